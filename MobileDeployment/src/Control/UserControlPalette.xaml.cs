/*
 * Lets the user pick one of eighteen fixed color palettes and a dark-mode toggle, apply them to
 * the running app and keep them in user settings. The constructor binds the combo box to the
 * static Choice table. Loaded selects the entry whose Origin matches the saved Palette setting and
 * restores the toggle. The apply button passes the chosen Origin and dark flag to App.ChangeTheme
 * and then saves both settings. The Origin string is the key shared by the table, the saved
 * setting and ChangeTheme, so all three must agree for a saved choice to be found again.
 */
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Properties;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Control
{
    public partial class UserControlPalette : UserControl
    {
        /// <summary>
        /// Built once, when the class is first used. Each Name is looked up in the application
        /// resources at that moment, so the string resources must already be loaded, and a missing
        /// key throws during type initialization. Display holds an ARGB hex color string, Name the
        /// localized label and Origin the palette key. Array order sets the combo box order, and
        /// index 0 is the fallback in Loaded.
        /// </summary>
        private static PaletteRecord[] Choice =
        {
            new PaletteRecord()  // Pink
            {
                Display = "#FFE91E63",
                Name = (string)Application.Current.FindResource("STR_Pink"),
                Origin = "pink"
            },
            new PaletteRecord()  // purple
            {
                Display = "#FF9C27B0",
                Name = (string)Application.Current.FindResource("STR_Purple"),
                Origin = "purple"
            },
            new PaletteRecord()  // Deep purple
            {
                Display = "#FF673AB7",
                Name = (string)Application.Current.FindResource("STR_Deeppurple"),
                Origin = "deeppurple"
            },
            new PaletteRecord()  // Indigo
            {
                Display = "#FF3F51B5",
                Name = (string)Application.Current.FindResource("STR_Indigo"),
                Origin = "indigo"
            },
            new PaletteRecord()  // Blue
            {
                Display = "#FF2196F3",
                Name = (string)Application.Current.FindResource("STR_Blue"),
                Origin = "blue"
            },
            new PaletteRecord()  // Light Blue
            {
                Display = "#FF03A9F4",
                Name = (string)Application.Current.FindResource("STR_Lightblue"),
                Origin = "lightblue"
            },
            new PaletteRecord()  // cyan
            {
                Display = "#FF00BCD4",
                Name = (string)Application.Current.FindResource("STR_Cyan"),
                Origin = "cyan"
            },
            new PaletteRecord()  // Teal
            {
                Display = "#FF009688",
                Name = (string)Application.Current.FindResource("STR_Teal"),
                Origin = "teal"
            },
            new PaletteRecord()  // green
            {
                Display = "#FF4CAF50",
                Name = (string)Application.Current.FindResource("STR_Green"),
                Origin = "green"
            },
            new PaletteRecord()  // Light green
            {
                Display = "#FF8BC34A",
                Name = (string)Application.Current.FindResource("STR_Llightgreen"),
                Origin = "lightgreen"
            },
            new PaletteRecord()  // Lime
            {
                Display = "#FFBFFF00",
                Name = (string)Application.Current.FindResource("STR_Lime"),
                Origin = "lime"
            },
            new PaletteRecord()  // yellow
            {
                Display = "#FFFFEB3B",
                Name = (string)Application.Current.FindResource("STR_Yellow"),
                Origin = "yellow"
            },
            new PaletteRecord()  // Amber
            {
                Display = "#FFFFC170",
                Name = (string)Application.Current.FindResource("STR_Amber"),
                Origin = "amber"
            },
            new PaletteRecord()  // Orange
            {
                Display = "#FFFF9800",
                Name = (string)Application.Current.FindResource("STR_Orange"),
                Origin = "orange"
            },
            new PaletteRecord()  // Deep Orange
            {
                Display = "#FFFF5722",
                Name = (string)Application.Current.FindResource("STR_Deeporange"),
                Origin = "deeporange"
            },
            new PaletteRecord()  // Brown
            {
                Display = "#FF795548",
                Name = (string)Application.Current.FindResource("STR_Brown"),
                Origin = "brown"
            },
            new PaletteRecord() // Grey
            {
                Display = "#FF9E9E9E",
                Name = (string)Application.Current.FindResource("STR_Grey"),
                Origin = "grey"
            },
            new PaletteRecord() // Blue Grey
            {
                Display = "#FF607D8B",
                Name = (string)Application.Current.FindResource("STR_Bluegrey"),
                Origin = "bluegrey"
            }
        };

        public UserControlPalette()
        {
            InitializeComponent();
            // The items are set in the constructor so they already exist when Loaded sets
            // SelectedIndex.
            cbo_palette.ItemsSource = Choice;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            string palette = Properties.Settings.Default.Palette;
            // Fallback index. A saved value of "teal" selects index 7; a saved value that matches
            // no Origin leaves index 0, the pink entry.
            int idx = 0;
            for (int i = 0; i < Choice.Length; i++)
            {
                // Case-sensitive comparison, so the saved value must match an Origin exactly.
                if (Choice[i].Origin.Equals(palette))
                {
                    idx = i;
                    break;
                }
            }
            cbo_palette.SelectedIndex = idx;
            // Restores the dark toggle from settings.
            btn_dark.IsChecked = Properties.Settings.Default.isDark;
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // The palette is applied and saved only when an entry is selected, but the dark flag
            // is saved either way. ChangeTheme runs before the settings change, and Save persists
            // both values so the next Loaded reads them back.
            PaletteRecord current = (PaletteRecord)cbo_palette.SelectedItem;
            if (current != null)
            {
                App.ChangeTheme(current.Origin, btn_dark.IsChecked.Value);
                Settings.Default.Palette = current.Origin;
            }
            Settings.Default.isDark = btn_dark.IsChecked.Value;
            Settings.Default.Save();
        }
    }
}
