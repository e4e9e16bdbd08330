/*
 * Loads device system settings from a JSON file, trying the encrypted form first and then plain
 * JSON, and builds defaults for the current model when neither yields data. Common must be set
 * before InitialModule or Open, because both read its ModelID and SDKLevel. After loading, an
 * older density-based display value is mapped to a named DisplaySize for the model, and the
 * density is then set to -1. Save writes the same object back either encrypted or plain, the cache
 * methods do nothing, and GetData returns the object Save writes.
 */
using Serilog;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Helper.Document
{
    public class SystemSettingDocument : Document
    {
        /// <summary>
        /// Stays null until InitialModule or Open assigns it; Save and GetData use it as it is.
        /// </summary>
        private SystemSetting SysDeviceSettings;
        /// <summary>
        /// Write-only through Common; InitialModule and Open dereference it, so it must be set
        /// first.
        /// </summary>
        private ADCCommon _Common;
        /// <summary>
        /// Device model
        /// </summary>
        public ADCCommon Common
        {
            set { _Common = value; }
        }

        /// <summary>
        /// Initial module
        /// </summary>
        public override void InitialModule()
        {
            SysDeviceSettings = null;
            // Defaults depend on model and SDK level, so a missing file still yields settings that
            // match the selected device.
            SysDeviceSettings = new SystemSetting(_Common.ModelID, _Common.SDKLevel);
        }

        /// <summary>
        /// Open and get the document data
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns></returns>
        public override MDSErr Open(string path)
        {
            SysDeviceSettings = null;
            SysDeviceSettings = null;

            // An empty result sends the load to the plain JSON path below instead.
            var data = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (string.IsNullOrEmpty(data))
            {
                SysDeviceSettings = (SystemSetting)JSONSerializerHelper.OnlyDeserialize(typeof(SystemSetting), path);
                if (SysDeviceSettings == null)
                {
                    // Defaults are installed so the document stays usable, but FILE_NOT_EXIST
                    // still tells the caller nothing was read.
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            else
            {
                SysDeviceSettings = JsonConvert.DeserializeObject<SystemSetting>(data);
                if (SysDeviceSettings == null)
                {
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }
                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");

                // In compatibility with earlier changes
                if (_Common.ModelID == DeviceModel.Device_Common)
                {
                    // For Device_Common files without a DisplaySize, this sets "Default" and a
                    // density of -1, which also keeps the mapping below from overwriting it.
                    if (string.IsNullOrEmpty(SysDeviceSettings.Display.DisplaySize))
                    {
                        SysDeviceSettings.Display.DisplaySize = "Default";
                        SysDeviceSettings.Display.ScreenDensity = -1;
                    }
                }
            }

            // In compatibility with earlier changes
            // DisplaySize should be the priority rather than ScreenDensity
            if (SysDeviceSettings.Display.ScreenDensity >= 0)
            {
                // A density of zero or more marks the older format, and each model has its own
                // thresholds. For example, an RS38 at 480 becomes "Default", at 540 "Large", and
                // at 400 "Small". Models not listed keep their stored DisplaySize.
                switch (_Common.ModelID)
                {
                    case DeviceModel.Device_RK25:
                    case DeviceModel.Device_RK26:
                        // These two models have only two sizes: exactly 240 is "Default", and any
                        // other value, including a higher one, is "Small".
                        if (SysDeviceSettings.Display.ScreenDensity == 240)
                            SysDeviceSettings.Display.DisplaySize = "Default";
                        else
                            SysDeviceSettings.Display.DisplaySize = "Small";
                        break;

                    case DeviceModel.Device_RS30:
                        // Only exact matches count, so an RS30 stored at 250 falls through to
                        // "Small".
                        if (SysDeviceSettings.Display.ScreenDensity == 260) 
                            SysDeviceSettings.Display.DisplaySize = "Large";
                        else if (SysDeviceSettings.Display.ScreenDensity == 240)
                            SysDeviceSettings.Display.DisplaySize = "Default";
                        else
                            SysDeviceSettings.Display.DisplaySize = "Small";
                        break;

                    case DeviceModel.Device_RS31_D:
                    case DeviceModel.Device_RS31_C:
                    case DeviceModel.Device_RS50:
                    case DeviceModel.Device_RS51:
                    case DeviceModel.Device_Hera51:
                    case DeviceModel.Device_RS35:
                    case DeviceModel.Device_RS36:
                        if (SysDeviceSettings.Display.ScreenDensity == 360)
                            SysDeviceSettings.Display.DisplaySize = "Large";
                        else if (SysDeviceSettings.Display.ScreenDensity == 320)
                            SysDeviceSettings.Display.DisplaySize = "Default";
                        else
                            SysDeviceSettings.Display.DisplaySize = "Small";
                        break;

                    case DeviceModel.Device_RS38:
                        if (SysDeviceSettings.Display.ScreenDensity == 540)
                            SysDeviceSettings.Display.DisplaySize = "Large";
                        else if (SysDeviceSettings.Display.ScreenDensity == 480)
                            SysDeviceSettings.Display.DisplaySize = "Default";
                        else
                            SysDeviceSettings.Display.DisplaySize = "Small";
                        break;

                    case DeviceModel.Device_9700A:
                        if (SysDeviceSettings.Display.ScreenDensity == 240)
                            SysDeviceSettings.Display.DisplaySize = "Large";
                        else if (SysDeviceSettings.Display.ScreenDensity == 200)
                            SysDeviceSettings.Display.DisplaySize = "Default";
                        else
                            SysDeviceSettings.Display.DisplaySize = "Small";
                        break;

                    default:
                        break;
                }
                // Runs for every model, including ones not listed, so once the document is saved,
                // later loads skip this mapping.
                SysDeviceSettings.Display.ScreenDensity = -1;   // Setting initial value to invalid
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="path">Document save path</param>
        /// <param name="encryped">Document save encryped</param>
        /// <returns></returns>
        public override MDSErr Save(string path, bool encryped)
        {
            // Open accepts either format, so the flag alone decides how the file is written this
            // time.
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysDeviceSettings, path);
            else
                return JSONSerializerHelper.OnlySerialize(SysDeviceSettings, path);
        }

        /// <summary>
        /// Open the document cache
        /// </summary>
        /// <param name="path">Cache path</param>
        /// <returns></returns>
        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        /// <summary>
        /// Close the document cache
        /// </summary>
        public override void CloseCache()
        {
        }
        
        /// <summary>
        /// Get System Setting data
        /// </summary>
        /// <returns></returns>
        public SystemSetting GetData()
        {
            // Returns the field itself, so a caller's edits change what Save writes; it is null if
            // neither InitialModule nor Open has run.
            return SysDeviceSettings;
        }
    }
}
