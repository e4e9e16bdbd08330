/*
 * Converts a JSON document picked by the user into a new file of the same name in a chosen folder.
 * The combo box index selects which document class reads the source, and that class writes the
 * output only when its Open reports no error. Browse buttons fill the two text boxes and reset
 * clears them. The convert handler checks both boxes before any file work, reports success or
 * failure in message boxes and logs exceptions.
 */
using Microsoft.Win32;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Document;
using MobileDeployment.Helper.Inner;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using WinForm = System.Windows.Forms;

namespace MobileDeployment
{
    /// <summary>
    /// DecodeJsonWindow.xaml 的交互逻辑
    /// </summary>
    public partial class DecodeJsonWindow : Window
    {
        public DecodeJsonWindow()
        {
            InitializeComponent();
        }

        private void Btn_convert_Click(object sender, RoutedEventArgs e)
        {
            // Both paths are only checked for emptiness; whether the file or folder exists is left
            // to the document classes and the catch block.
            if (string.IsNullOrEmpty(txt_source.Text))
            {
                MessageBox.Show("Source file location is empty!", (string)System.Windows.Application.Current.FindResource( "STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (string.IsNullOrEmpty(txt_destination.Text))
            {
                MessageBox.Show("Destination folder is empty!", (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            try
            {
                // The output keeps the source's file name, so for source C:\in\a.json and folder
                // D:\out the target is D:\out\a.json.
                string fileName = System.IO.Path.GetFileName(txt_source.Text);
                string to_file = System.IO.Path.Combine(txt_destination.Text, fileName);

                // Starts at NONE, so an index outside 0 to 2 matches no case and falls through to
                // the success message.
                MDSErr result = MDSErr.NONE;
                switch (cbo_app.SelectedIndex)
                {
                    case 0://wifi
                        WiFiDocument wifiDoc = new WiFiDocument();
                        result = wifiDoc.Open(txt_source.Text);
                        if (result == MDSErr.NONE)
                        {
                            wifiDoc.Save(to_file, false);
                        }
                        wifiDoc = null;
                        break;
                    case 1://system setting
                        // Only this document type gets a common block before Open, carrying the
                        // model ID taken from the global singleton.
                        SystemSettingDocument systemSettingDoc = new SystemSettingDocument() { Common = new ADCCommon() { ModelID = Global.getInstance().GetModelID() } };
                        result = systemSettingDoc.Open(txt_source.Text);
                        if (result == MDSErr.NONE)
                        {
                            systemSettingDoc.Save(to_file, false);
                        }
                        systemSettingDoc = null;
                        break;
                    case 2://app setting
                        AppLockDocument appLockDoc = new AppLockDocument();
                        result = appLockDoc.Open(txt_source.Text);
                        if (result == MDSErr.NONE)
                        {
                            appLockDoc.Save(to_file, false);
                        }
                        appLockDoc = null;
                        break;
                }

                // Only the Open result decides the message; Save's outcome is not inspected here,
                // so a problem there shows up only as an exception.
                if (result == MDSErr.NONE)
                {
                    MessageBox.Show("Convert json file successfully", (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show("Incorrect file!", (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                // Frame 0 is the frame where the exception was thrown; its line number is 0 when
                // no debug symbols are available.
                var frame = new StackTrace(ex, true).GetFrame(0);
                var lineNumber = frame.GetFileLineNumber();
                var methodName = frame.GetMethod().Name;
                Log.Error($"DecodeJsonWindow error ,line={lineNumber}, method={methodName}");

                MessageBox.Show("Failed to convert json file!", (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 selects the Wi-Fi document type, matching the first case of the convert
            // switch.
            cbo_app.SelectedIndex = 0;
            txt_source.Text = txt_destination.Text = string.Empty;
        }

        private void Btn_source_Click(object sender, RoutedEventArgs e)
        {
            // Multiselect is enabled, but only the first chosen file is used.
            var openDlg = new OpenFileDialog()
            {
                AddExtension = true,
                CheckFileExists = true,
                Multiselect = true,
                Filter = "Json file|*.json"
            };

            bool? result = openDlg.ShowDialog();

            if (result == true)
            {
                this.txt_source.Text = openDlg.FileNames[0];
            }
        }

        private void Btn_destination_Click(object sender, RoutedEventArgs e)
        {
            WinForm.FolderBrowserDialog folderBrowserDialog = new WinForm.FolderBrowserDialog();
            // The Windows Forms dialog returns its own DialogResult enum, hence the comparison
            // against WinForm.DialogResult.OK.
            if (folderBrowserDialog.ShowDialog() == WinForm.DialogResult.OK)
            {
                txt_destination.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
