/*
 * Plain data holders. ADCCommon groups a reader ID, keypad mapping, SDK level and model.
 * Transition carries project and device details along with one ADCCommon, which its constructor
 * creates so that Common is never null on a new object.
 */
using MobileDeployment.Model;
using System.Windows;
using Newtonsoft.Json;
using MobileDeployment.Properties;

namespace MobileDeployment.Helper.Inner
{
    public class ADCCommon
    {
        public int ReaderID { get; set; }
        public int KeypadMapping { get; set; }
        public int SDKLevel { get; set; }
        public DeviceModel ModelID { get; set; }

        /// <summary>
        /// Copies each of the four properties into a fresh instance. A property added to the class
        /// later must also be added here, or clones will leave it at its default.
        /// </summary>
        public ADCCommon Clone()
        {
            return new ADCCommon() {
                ReaderID = ReaderID,
                KeypadMapping = KeypadMapping,
                SDKLevel = SDKLevel,
                ModelID = ModelID };
        }
    }

    public class Transition
    {
        public string ProjectName { get; set; }
        public string DeviceName { get; set; }
        public int KeypadType { get; set; }
        public string DeviceVer { get; set; }
        public ADCCommon Common {  get; set; }
        public string UHFModule { get; set; }
        public string UHFCountryCode { get; set; }
        public bool ColdChain { get; set; }
        public string Identifier {  get; set; }

        public Transition()
        {
            Common = new ADCCommon();
        }
    }
}
