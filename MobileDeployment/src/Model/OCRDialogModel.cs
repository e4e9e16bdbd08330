/*
 * Holds a DeviceModel plus two plain integer properties, Key and Source, and has no logic of its
 * own.
 */
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Model
{
    public class OCRDialogModel
    {
        public DeviceModel Model { get; set; }

        public int Key { set; get; }

        public int Source { set; get; }
    }

}
