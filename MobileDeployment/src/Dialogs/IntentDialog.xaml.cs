/*
 * Backs a dialog that edits one intent extra: a type chosen from a combo box, plus a name and a
 * value. Item converts between the dialog's controls and an ExtraDefinition. Combo box indexes 0
 * to 5 map to the type names int, float, string, bool, long and double, and the getter and setter
 * use that same order.
 */
using MobileDeployment.Helper.Include;
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    public partial class IntentDialog : UserControl
    {
        public IntentDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
        public ExtraDefinition Item
        {
            get
            {
                string type = "int";
                // An index outside 0 to 5, such as -1 when nothing is selected, leaves the type as
                // int.
                switch (cbo_type.SelectedIndex)
                {
                    case 0: type = "int"; break;
                    case 1: type = "float"; break;
                    case 2: type = "string"; break;
                    case 3: type = "bool"; break;
                    case 4: type = "long"; break;
                    case 5: type = "double"; break;
                }
                return new ExtraDefinition()
                {
                    ExtraType = type,
                    ExtraName = txt_extra_name.Text,
                    ExtraValue = txt_extra_value.Text
                };
            }
            set
            {
                // An unknown or null type name selects index 0, so it reads back as int.
                switch (value.ExtraType)
                {
                    case "int": cbo_type.SelectedIndex = 0; break;
                    case "float": cbo_type.SelectedIndex = 1; break;
                    case "string": cbo_type.SelectedIndex = 2; break;
                    case "bool": cbo_type.SelectedIndex = 3; break;
                    case "long": cbo_type.SelectedIndex = 4; break;
                    case "double": cbo_type.SelectedIndex = 5; break;
                    default: cbo_type.SelectedIndex = 0; break;
                }
                txt_extra_name.Text = value.ExtraName;
                txt_extra_value.Text = value.ExtraValue;
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox != null)
            {
                // Empty boxes take ADCTextStyle2 and filled ones ADCTextStyle1.
                if(textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
                // Confirm is enabled only while both the name and the value hold text. The type
                // always resolves to a value, so it isn't checked.
                btn_positive_btn.IsEnabled = !string.IsNullOrEmpty(txt_extra_name.Text) && !string.IsNullOrEmpty(txt_extra_value.Text);
            }
        }
    }
}
