/*
 * Maps numeric folder IDs to absolute paths on an Android device's storage. SetModel picks the
 * internal storage root and the SD path by model. GetFolderLocation then builds each path from
 * that root and adds the application settings folder from ProductCoreHelper for the configuration
 * folders. It only builds strings and touches no local directory.
 */
using MobileDeployment.Helper.Inner;
using System.IO;
using System.Xml.Serialization;
using AdcProductLib;

namespace MobileDeployment.Helper.Route
{
    public class AndroidRoute : RouteInterface
    {
        /// <summary>
        /// Both roots stay null until SetModel is called. string.Format renders the null as empty,
        /// so paths such as "/ADC" come back unrooted.
        /// </summary>
        private string CurrentRoot;
        private string CurrentSD;
        /// <summary>
        /// These IDs sit in the 3000 range, apart from the 1000 and 2000 ranges used by ServerRoute
        /// and ProjectRoute.
        /// </summary>
        public const int ANDROID_ROOT = 3001;
        public const int ANDROID_ADC_ROOT = 3002;
        public const int ANDROID_ADC_FILE = 3003;
        public const int ANDROID_ADC_SETTING = 3004;
        public const int ANDROID_READER = 3005;
        public const int ANDROID_TERMINAL_EMULATION = 3006;
        public const int ANDROID_BUTTON_ASSIGNMENT = 3007;
        public const int ANDROID_SSH = 3008;
        public const int ANDROID_SD = 3009;
        public const int ANDROID_EZCONFIG = 3010;
        public const int ANDROID_DOWNLOAD = 3011;

        public void SetModel(DeviceModel model)
        {
            // Only Device_RS30 gets the sdcard0/sdcard1 mount points, and every other model gets
            // the emulated paths.
            if (model == DeviceModel.Device_RS30)
            {
                CurrentRoot = @"/storage/sdcard0";
                CurrentSD = @"/storage/sdcard1";
            }
            else
            {
                CurrentRoot = @"/storage/emulated/0"; ;
                CurrentSD = @"/storage/emulated/1";
            }
        }

        public string GetFolderLocation(int index, bool clear)
        {
            string path = string.Empty;
            // An ID outside the constants above returns an empty string. For a model other than
            // Device_RS30, ANDROID_ADC_FILE gives "/storage/emulated/0/ADC/File".
            switch (index)
            {
                case ANDROID_ROOT:
                    path = CurrentRoot;
                    break;
                case ANDROID_ADC_ROOT:
                    path = string.Format(@"{0}/ADC", CurrentRoot);
                    break;
                case ANDROID_ADC_FILE:
                    path = string.Format(@"{0}/ADC/File", CurrentRoot);
                    break;
                case ANDROID_ADC_SETTING:
                    path = string.Format(@"{0}/ADC/Settings", CurrentRoot);
                    break;
                case ANDROID_READER:
                    path = string.Format(@"{0}/{1}/ReaderConfig", CurrentRoot, ProductCoreHelper.GetAppSettingPath());
                    break;
                case ANDROID_TERMINAL_EMULATION:
                    path = string.Format(@"{0}/{1}/TerminalEmulation", CurrentRoot, ProductCoreHelper.GetAppSettingPath());
                    break;
                case ANDROID_BUTTON_ASSIGNMENT:
                    path = string.Format(@"{0}/{1}/ButtonAssignment", CurrentRoot, ProductCoreHelper.GetAppSettingPath());
                    break;
                case ANDROID_SSH:
                    path = string.Format(@"{0}/{1}/TerminalEmulation/SSH", CurrentRoot, ProductCoreHelper.GetAppSettingPath());
                    break;
                case ANDROID_SD:
                    path = CurrentSD;
                    break;
                case ANDROID_EZCONFIG:
                    path = string.Format(@"{0}/{1}/EZConfig", CurrentRoot, ProductCoreHelper.GetAppSettingPath());
                    break;
                case ANDROID_DOWNLOAD:
                    path = CurrentRoot + "/Download";
                    break;
            }
            return path;
        }

      





    }
}
