/*
 * Code-behind for a dialog that builds a destination path from a storage root chosen in a combo
 * box plus a relative path typed by the user. The constructor fills the combo with two Deposition
 * entries, whose roots come from Global.GetFolderLocation(3001) and (3009), and splits any
 * existing viewModel.Text back into root and relative part. DestinationPath rejoins them with
 * forward slashes.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// PathInputDialog.xaml에 대한 상호 작용 논리 (File Deposition)
    /// </summary>
    public partial class PathInputDialog : UserControl
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both fields are ready when the
        /// constructor uses them.
        /// </summary>
        Global MDSHelper = Global.getInstance();
        private List<Deposition> DepositionDevice = new List<Deposition>();
        public PathInputDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();

            // Starts disabled for empty text because TextChanged is not raised when nothing has
            // been typed.
            if (string.IsNullOrEmpty(viewModel.Text))
            {
                btn_positive_btn.IsEnabled = false;
                txt_input.Style = FindResource("ADCTextStyle2") as Style;
            }

            DepositionDevice.Add(new Deposition { Photo = "/MobileDeployment;component/Image/phone_32.png", Path = MDSHelper.GetFolderLocation(3001, false) });
            DepositionDevice.Add(new Deposition { Photo = "/MobileDeployment;component/Image/SDcard.png", Path = MDSHelper.GetFolderLocation(3009, false) });

            cbo_source.ItemsSource = DepositionDevice;
            cbo_source.SelectedIndex = 0;

            DataContext = viewModel;

            // The same roots are fetched again to strip them from the incoming text.
            var Phone = MDSHelper.GetFolderLocation(3001, false);
            var SDcard = MDSHelper.GetFolderLocation(3009, false);

            // The phone root is tested first, so text containing both roots selects index 0; text
            // containing neither keeps whatever the binding put in txt_input.
            if (!string.IsNullOrEmpty(viewModel.Text))
            {
                if (viewModel.Text.Contains(Phone))
                {
                    // Substring assumes the root is a prefix: with a root R of 5 characters, R +
                    // "/docs/a.pdf" yields "/docs/a.pdf".
                    txt_input.Text = viewModel.Text.Substring(Phone.Length);
                    cbo_source.SelectedIndex = 0;
                    return;
                }
                else if (viewModel.Text.Contains(SDcard))
                {
                    txt_input.Text = viewModel.Text.Substring(SDcard.Length);
                    cbo_source.SelectedIndex = 1;
                    return;
                }
            }
            else
            {
                txt_input.Text = string.Empty;
                cbo_source.SelectedIndex = 0;
            }
        }

        public string DestinationPath
        {
            get
            {
                // Empty input, or no Deposition selected, returns string.Empty.
                if (!string.IsNullOrEmpty(txt_input.Text))
                {
                    if (cbo_source.SelectedItem is Deposition selectedDeposition)
                    {
                        string destinationPath;
                        string originalTxt = txt_input.Text;
                        string adjustedTxt;
                        // Ensures one leading separator: "docs/a.pdf" becomes "/docs/a.pdf", while
                        // "\docs" is kept as is.
                        if (originalTxt[0] == '\\' || originalTxt[0] == '/')
                            adjustedTxt = originalTxt;
                        else
                            adjustedTxt = "/" + originalTxt;
                        // For index 0, GetFileName("docs/a.pdf") is "a.pdf", which occurs in the
                        // text, so the result is root + "/docs/a.pdf", the same as the default
                        // case.
                        switch (cbo_source.SelectedIndex)
                        {
                            case 0:
                                string txtFileName = System.IO.Path.GetFileName(txt_input.Text);
                                if (originalTxt.IndexOf(txtFileName) < 0)
                                {
                                    destinationPath = (selectedDeposition.Path + System.IO.Path.Combine(adjustedTxt, txtFileName));
                                }
                                else
                                    destinationPath = (selectedDeposition.Path + adjustedTxt);
                                break;
                            default:
                                destinationPath = (selectedDeposition.Path + adjustedTxt);
                                break;
                        }
                        // Backslashes become forward slashes: "\docs\a.pdf" under root R gives R +
                        // "/docs/a.pdf".
                        return destinationPath.Replace("\\", "/");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same empty/non-empty toggle as the other input dialogs: ADCTextStyle2 and a disabled
        /// button while empty, ADCTextStyle1 otherwise.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox)sender;
            if (textBox != null)
            {
                if (textBox.Text.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }
    }
}
