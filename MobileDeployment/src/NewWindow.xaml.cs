/*
 * Collects the settings of a new project in a dialog and creates it. Picking a device refills the
 * version, reader, keypad and UHF lists from that product and enables only the options it
 * supports. Typing a name enables Apply. Apply checks the name and builds a Transition from the
 * choices. It then hands the Transition to Global, lets Global build the project's modules and
 * finally rebuilds the button assignment for the chosen keypad, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Helper.Utility;

namespace MobileDeployment
{
    /// <summary>
    /// Asks what a new project needs (name, device, Android version, reader, keypad, UHF module,
    /// cold chain, identifier) and starts it through Global.SetTransition and Global.InitialModule.
    /// DialogResult true means the project was created and ProjectPage("") can open it.
    /// </summary>
    public partial class NewWindow : Window
    {
        private readonly Global MDSHelper = Global.getInstance();

        public NewWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the products marked to show in the menu are offered.
            cbo_device.ItemsSource = TalvavelProduct.GetList().FindAll(c => c.Visibility);
            // Setting the index raises Cbo_device_SelectionChanged, which fills every other list
            // for the first product.
            cbo_device.SelectedIndex = 0;
            txt_name.Focus();
        }

        private void Cbo_device_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ProjectContent target = cbo_device.SelectedItem as ProjectContent;
            if (target == null)
            {
                return;
            }

            // Each list is refilled and set to its first entry on every device change, so no
            // choice from the previous device survives.
            cbo_os.ItemsSource = target.GetSupportSDKList();
            cbo_os.SelectedIndex = 0;
            cbo_reader.ItemsSource = target.GetSupportReaderList();
            cbo_reader.SelectedIndex = 0;

            List<ComboBoxIntegerItem> keypads = new List<ComboBoxIntegerItem>();
            if (target.Keypad_ID.Count == 0)
            {
                // A product without keypads still offers one None entry with value 0, the same
                // value Apply uses when nothing is selected.
                keypads.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_None"), Value = 0 });
            }
            foreach (int id in target.Keypad_ID)
            {
                // Pane ids name their layout as STR_Keyboard_<keys>[_<model>], e.g. PANE_KEYBOARD_28_RK25.
                string text = Enum.IsDefined(typeof(DefinedPaneID), id)
                    ? Application.Current.TryFindResource("STR_Keyboard_" + ((DefinedPaneID)id).ToString().Substring("PANE_KEYBOARD_".Length)) as string
                    : null;
                // An id outside DefinedPaneID, or one without a matching string resource, is shown
                // as its plain number.
                keypads.Add(new ComboBoxIntegerItem() { Text = text ?? id.ToString(), Value = id });
            }
            cbo_keypad.ItemsSource = keypads;
            cbo_keypad.SelectedIndex = 0;

            cbo_uhf.ItemsSource = target.GetSupportUHFList();
            cbo_uhf.SelectedIndex = 0;
            // The UHF list is usable only for products with UHF; for other products Apply ignores
            // it and stores an empty module.
            lbl_uhf.IsEnabled = cbo_uhf.IsEnabled = target.UHF;

            chk_coldchain.IsChecked = false;
            // Cold chain is unchecked on every device change and can be ticked only when the
            // product supports it.
            chk_coldchain.IsEnabled = target.ColdChain;
        }

        private void Txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txt_name.Text.Length == 0)
            {
                btn_apply.IsEnabled = false;
                txt_name.Style = this.FindResource("ADCTextStyle2") as Style;
            }
            else
            {
                btn_apply.IsEnabled = true;
                txt_name.Style = this.FindResource("ADCTextStyle1") as Style;
            }
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            string title = (string)Application.Current.FindResource("STR_AppName");
            // The trimmed name becomes the project's folder name under the stored path, so it is
            // checked for emptiness, then illegal characters, then an existing Description.json in
            // that folder.
            string name = txt_name.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show(this, (string)Application.Current.FindResource("MSG_InputNameEmpty"), title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (App.CheckIllegalString(name))
            {
                MessageBox.Show(this, (string)Application.Current.FindResource("MSG_InvalidCharacters") + Environment.NewLine + @"\ / : * ? "" < > |", title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (File.Exists(Path.Combine(App.GetStoredPath(), name, "Description.json")))
            {
                MessageBox.Show(this, (string)Application.Current.FindResource("MSG_DuplicateFile"), title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ProjectContent target = cbo_device.SelectedItem as ProjectContent;
            if (target == null)
            {
                return;
            }

            Transition data = new Transition();
            data.ProjectName = name;
            data.DeviceName = target.ModelName;
            data.DeviceVer = (cbo_os.SelectedItem as ComboBoxStringItem)?.Value ?? string.Empty;
            // A missing selection falls back to NoReader, keypad 0 or an empty version.
            data.Common.ReaderID = (cbo_reader.SelectedItem as ComboBoxIntegerItem)?.Value ?? Helper.Include.CoreDefinition.NoReader;
            data.Common.KeypadMapping = (cbo_keypad.SelectedItem as ComboBoxIntegerItem)?.Value ?? 0;
            data.UHFModule = target.UHF ? (cbo_uhf.SelectedItem as ComboBoxStringItem)?.Value : string.Empty;
            // Every new project starts with the US country code for UHF.
            data.UHFCountryCode = "US";
            data.ColdChain = chk_coldchain.IsChecked == true;
            data.Identifier = txt_identifier.Text;

            MDSHelper.SetTransition(data);
            MDSHelper.InitialModule();
            // Sets Description.json's keypad id from the mapping (InitialModule leaves it at Transition.KeypadType, 0).
            MDSHelper.RebuildButtonAssignment(data.Common.KeypadMapping);

            // DialogResult true is set only on this path; every early return leaves the dialog
            // open.
            DialogResult = true;
            Close();
        }
    }
}
