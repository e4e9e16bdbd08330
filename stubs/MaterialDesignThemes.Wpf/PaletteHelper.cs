// Stands in for MaterialDesignThemes: reads and replaces the theme brushes of the running application.
using System.Windows;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    /// <summary>
    /// Only the six brush keys below are read and written, far fewer than the library's theme
    /// holds. GetTheme gives a fixed light theme and primary colour for any key it cannot find.
    /// </summary>
    public class PaletteHelper
    {
        internal const string PrimaryLightKey = "PrimaryHueLightBrush";
        internal const string PrimaryMidKey = "PrimaryHueMidBrush";
        internal const string PrimaryMidForegroundKey = "PrimaryHueMidForegroundBrush";
        internal const string BackgroundKey = "MaterialDesignBackground";
        internal const string PaperKey = "MaterialDesignPaper";
        internal const string ForegroundKey = "MaterialDesignDarkForeground";

        /// <summary>The theme now in use; colours not found in the resources fall back to the light theme's.</summary>
        public Theme GetTheme()
        {
            var theme = new Theme();
            theme.SetLightTheme();
            theme.SetPrimaryColor(Color.FromRgb(0x67, 0x3A, 0xB7));
            theme.PrimaryLight = Read(PrimaryLightKey, theme.PrimaryLight);
            theme.PrimaryMid = Read(PrimaryMidKey, theme.PrimaryMid);
            theme.PrimaryMidForeground = Read(PrimaryMidForegroundKey, theme.PrimaryMidForeground);
            theme.Background = Read(BackgroundKey, theme.Background);
            theme.Paper = Read(PaperKey, theme.Paper);
            theme.Foreground = Read(ForegroundKey, theme.Foreground);
            return theme;
        }

        /// <summary>Puts the theme's colours into the application's resources; DynamicResource users follow.</summary>
        public void SetTheme(Theme theme)
        {
            ResourceDictionary resources = Application.Current.Resources;
            Write(resources, PrimaryLightKey, theme.PrimaryLight);
            Write(resources, PrimaryMidKey, theme.PrimaryMid);
            Write(resources, PrimaryMidForegroundKey, theme.PrimaryMidForeground);
            Write(resources, BackgroundKey, theme.Background);
            Write(resources, PaperKey, theme.Paper);
            Write(resources, ForegroundKey, theme.Foreground);
        }

        private static Color Read(string key, Color fallback)
        {
            return Application.Current?.TryFindResource(key) is SolidColorBrush brush ? brush.Color : fallback;
        }

        private static void Write(ResourceDictionary resources, string key, Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            resources[key] = brush;
        }
    }
}
