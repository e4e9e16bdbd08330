/*
 * Wraps a list of ClModel values that starts empty, so entries can be added immediately.
 */
using System.Collections.Generic;

namespace GaldeVik.Declare
{
    class ClDevice
    {
        public List<ClModel> List { get; set; }

        public ClDevice()
        {
            List = new List<ClModel>();
        }
    }
}
