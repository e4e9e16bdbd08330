using MobileDeployment.Helper.Inner;
using System;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Display part of SystemSetting.json. DisplaySize is "Small", "Default" or "Large"; Sleep is
    /// in seconds (0 = never); ScreenDensity is always written as -1; TouchMode is 1 normal,
    /// 2 glove, 3 wet finger.
    /// </summary>
    public class SystemDisplay
    {
        public string DisplaySize { get; set; }
        public int ScreenDensity { get; set; }
        public int FontDensity { get; set; }
        public string HomeLauncher { get; set; }
        public bool UpdateWallpaper { get; set; }
        public string PCWallpaperPath { get; set; }
        public string DeviceWallpaperPath { get; set; }
        public int BrightnessLevel { get; set; }
        public bool AdaptiveBrightness { get; set; }
        public int Sleep { get; set; }
        public bool AutoRotate { get; set; }
        public int TouchMode { get; set; }
        public bool TouchProtector { get; set; }

        /// <summary>
        /// Sets the display defaults; the brightness starts at the lowest level the model allows.
        /// </summary>
        public void InitialParam(DeviceModel model)
        {
            DisplaySize = "Default";
            ScreenDensity = -1;
            FontDensity = 1;
            HomeLauncher = String.Empty;
            UpdateWallpaper = false;
            PCWallpaperPath = String.Empty;
            DeviceWallpaperPath = String.Empty;
            AdaptiveBrightness = false;
            Sleep = 60;
            AutoRotate = false;
            TouchMode = 1;
            TouchProtector = false;
            switch (model)
            {
                case DeviceModel.Device_RS30:
                    BrightnessLevel = 30;
                    break;
                default:
                    BrightnessLevel = 10;
                    break;
            }
        }
    }
}
