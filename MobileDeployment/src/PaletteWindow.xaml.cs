/*
 * Lets the user pick a theme colour palette and a dark or light mode, then applies and saves both.
 * The static Choice table feeds the palette combo; each record pairs a display colour, a localized
 * name and an Origin key. Window_Loaded selects the record whose Origin matches
 * Settings.Default.Palette and sets the dark toggle from the saved setting. btn_apply_Click passes
 * the chosen Origin and the toggle state to App.ChangeTheme, then saves both settings and closes.
 */
using System.Windows;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Properties;
using Serilog;

namespace MobileDeployment
{
    /// <summary>
    /// PaletteWindow.xaml 的互動邏輯
    /// </summary>
    public partial class PaletteWindow : Window
    {
        /// <summary>
        /// Built once, when the class is first used, so each Name is looked up in the application
        /// resources at that moment and does not follow a later language change. Origin is the key
        /// saved in Settings.Palette and passed to App.ChangeTheme; Display holds an ARGB colour
        /// string.
        /// </summary>
        private static readonly PaletteRecord[] Choice =
        {
            // https://material.google.com/style/color.html#color-palettes-by-166-material_color1_hex___
            new PaletteRecord { Display = "#FFE91E63", Name = Application.Current.FindResource("STR_Pink") as string, Origin = "pink" },
            new PaletteRecord { Display = "#FF9C27B0", Name = Application.Current.FindResource("STR_Purple") as string,Origin = "purple" },
            new PaletteRecord { Display = "#FF673AB7", Name = Application.Current.FindResource("STR_Deeppurple") as string,Origin = "deeppurple" },
            new PaletteRecord { Display = "#FF3F51B5", Name = Application.Current.FindResource("STR_Indigo") as string,Origin = "indigo" },
            new PaletteRecord { Display = "#FF2196F3", Name = Application.Current.FindResource("STR_Blue") as string,Origin = "blue"},
            new PaletteRecord { Display = "#FF03A9F4", Name = Application.Current.FindResource("STR_Lightblue") as string ,Origin = "lightblue"},
            new PaletteRecord { Display = "#FF00BCD4", Name = Application.Current.FindResource("STR_Cyan") as string,Origin = "cyan"},
            new PaletteRecord { Display = "#FF009688", Name = Application.Current.FindResource("STR_Teal") as string,Origin = "teal"},
            new PaletteRecord { Display = "#FF4CAF50", Name = Application.Current.FindResource("STR_Green") as string,Origin = "green"},
            new PaletteRecord { Display = "#FF8BC34A", Name = Application.Current.FindResource("STR_Llightgreen") as string,Origin = "lightgreen"},
            new PaletteRecord { Display = "#FFCDDC39", Name = Application.Current.FindResource("STR_Lime") as string,Origin = "lime"},
            new PaletteRecord { Display = "#FFFFEB3B", Name = Application.Current.FindResource("STR_Yellow") as string,Origin = "yellow"},
            new PaletteRecord { Display = "#FFFFC170", Name = Application.Current.FindResource("STR_Amber") as string,Origin = "amber"},
            new PaletteRecord { Display = "#FFFF9800", Name = Application.Current.FindResource("STR_Orange") as string,Origin = "orange"},
            new PaletteRecord { Display = "#FFFF5722", Name = Application.Current.FindResource("STR_Deeporange") as string ,Origin = "deeporange"},
            new PaletteRecord { Display = "#FF795548", Name = Application.Current.FindResource("STR_Brown") as string ,Origin = "brown"},
            new PaletteRecord { Display = "#FF9E9E9E", Name = Application.Current.FindResource("STR_Grey") as string,Origin = "grey" },
            new PaletteRecord { Display = "#FF607D8B", Name = Application.Current.FindResource("STR_Bluegrey") as string,Origin = "bluegrey"}
        };

        public PaletteWindow()
        {
            InitializeComponent();

            // Binding in the constructor means the items already exist when Window_Loaded sets
            // SelectedIndex.
            cbo_palette.ItemsSource = Choice;
        }

        /// <summary>
        /// A saved palette that matches no Origin, including a null setting, leaves index at 0, so
        /// the first record is selected.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var currentOrigin = Settings.Default.Palette;
            int index = 0;
            for (int i = 0; i < Choice.Length; i++)
            {
                // 找到目前色盤是哪一個
                if (Choice[i].Origin.Equals(currentOrigin))
                {
                    index = i;
                    break;
                }
            }
            cbo_palette.SelectedIndex = index;
            btn_dark.IsChecked = Settings.Default.isDark;
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when nothing is chosen; the palette and theme then stay
            // unchanged, but the dark setting below is still saved.
            var focusedPalette = cbo_palette.SelectedItem as PaletteRecord;
            if (focusedPalette != null)
            {
                App.ChangeTheme(focusedPalette.Origin, (bool)btn_dark.IsChecked);
                Settings.Default.Palette = focusedPalette.Origin;
            }
            // The (bool) cast expects the toggle to hold true or false rather than null.
            Settings.Default.isDark = (bool)btn_dark.IsChecked;
            Settings.Default.Save();
            Close();
        }
    }
}
