/*
 * Loads the stored path, language list, check boxes and snackbar timeout from the application
 * settings when the control loads, and writes them back on Save. The language combo box holds the
 * EnglishName of each entry in SupportedCultures in the same order, so a combo index is also an
 * index into that list. Add, Modify and Delete each change the language set and then rebuild the
 * list and the combo items together. Save checks the path, switches the language, stores the
 * settings, updates the registry only if the path changed, and sets the deployment root folder.
 * Clear log deletes .log files in two places after the user confirms.
 */
using System;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MaterialDesignThemes.Wpf;
using Serilog;
using MobileDeployment.Dialogs;
using MobileDeployment.Model;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Extern;
using Configuration;

namespace MobileDeployment.Control
{
    /// <summary>
    /// User control for settings (Settings Controls Interaction logic)
    /// </summary>
    public partial class UserControlSetting : UserControl
    {
        #region Property, Private Variable
        /// <summary>
        /// Shared instance used to set the AssetsDeployment root folder on Save and to find that
        /// folder when clearing logs.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        private EZLocalize localize = EZLocalize.getInstance();
        /// <summary>
        /// Kept index-parallel with cbo_language.Items; any code that replaces this list must also
        /// rebuild the combo items in the same order, or Save and Modify will pick the wrong
        /// culture.
        /// </summary>
        private List<CultureInfo> SupportedCultures;
        #endregion

        #region Initialization Method
        /// <summary>
        /// Default Initialization User control.
        /// </summary>
        public UserControlSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region Event

        /// <summary>
        /// Loaded the information
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Counts positions while scanning SupportedCultures; because the combo items were
            // added in the same order, it ends on the matching combo index.
            int i = 0;
            txt_path.Text = App.GetStoredPath();

            SupportedCultures = localize.GetSupportLanguagesList();

            cbo_language.Items.Clear();
            foreach (CultureInfo ci in SupportedCultures)
            {
                cbo_language.Items.Add(ci.EnglishName);
            }

            // The stored DefaultCulture is matched by EnglishName, and the first match wins.
            foreach (CultureInfo ci in SupportedCultures)
            {
                if (ci.EnglishName == Properties.Settings.Default.DefaultCulture.EnglishName)
                {
                    cbo_language.SelectedIndex = i; break;
                }
                ++i;
            }
            // If the stored culture is not in the list, the first language is selected; with an
            // empty list the index stays -1.
            if (cbo_language.SelectedIndex < 0 && cbo_language.Items.Count > 0)
            {
                cbo_language.SelectedIndex = 0;
            }

            chk_log.IsChecked = Properties.Settings.Default.LogFile;
            chk_event.IsChecked = Properties.Settings.Default.USBPlugin;
            chk_show.IsChecked = Properties.Settings.Default.ShowMessage;
            // Unchecked is raised only when the value actually changes, so the timeout controls
            // are disabled directly here instead of relying on Chk_show_Unchecked.
            if (chk_show.IsChecked == false)
            {
                SnackbarControl(false);
            }

            // Maps milliseconds to a combo index; for example, 20000 gives index 3. Any value not
            // listed, such as 12000, falls to index 2, so the next Save stores it as 15000. Case
            // order has no effect in a C# switch.
            switch (Properties.Settings.Default.Timeout)
            {
                case 5000:
                    cbo_timeout.SelectedIndex = 0;
                    break;
                case 10000:
                    cbo_timeout.SelectedIndex = 1;
                    break;
                case 15000:
                default:
                    cbo_timeout.SelectedIndex = 2;
                    break;
                case 20000:
                    cbo_timeout.SelectedIndex = 3;
                    break;
                case 25000:
                    cbo_timeout.SelectedIndex = 4;
                    break;
                case 30000:
                    cbo_timeout.SelectedIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// Change language event
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Cbo_language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cBox)
            {
                // The languages are matched by the text shown in the combo box. For these three
                // entries, Modify and Delete are disabled. This handler also runs when the items
                // are cleared and when SelectedIndex is set in code.
                if (cBox.SelectedItem as string == "English" || cBox.SelectedItem as string == "Japanese"
                    || cBox.SelectedItem as string == "Chinese (Traditional)")
                {
                    btn_modify.IsEnabled = btn_delete.IsEnabled = false;
                }
                else
                {
                    btn_modify.IsEnabled = btn_delete.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Select the stored path
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Btn_path_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms folder picker. Cancelling leaves txt_path unchanged.
            var selectFolder = new System.Windows.Forms.FolderBrowserDialog
            {
                ShowNewFolderButton = true,
            };

            if (selectFolder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txt_path.Text = selectFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Save Button
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Txt_path_TextChanged already disables Save for empty text; this check also stops an
            // empty path if the method is reached another way.
            if (string.IsNullOrEmpty(txt_path.Text))
            {
                return;
            }

            if (App.CheckIllegalPath(txt_path.Text))
            {
                // The error message is followed by a new line and the list of characters the user
                // cannot use.
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_InvalidCharacters") as string + Environment.NewLine + @"/ : * ? "" < > |", "SettingHost");
                return;
            }

            // A reselect after Modify or Add that finds no match leaves no language selected.
            if (cbo_language.SelectedIndex < 0)
            {
                return;
            }

            // Valid because SupportedCultures and the combo items share an order, and the index
            // was checked to be non-negative just above.
            CultureInfo culture = SupportedCultures[cbo_language.SelectedIndex];
            localize.ChangeLanguage(culture);

            // The inverse of the switch in UserControl_Loaded. Index 3 gives 5000 + 3 × 5000 =
            // 20000 ms.
            Properties.Settings.Default.Timeout = 5000 + cbo_timeout.SelectedIndex * 5000;
            Properties.Settings.Default.ShowMessage = (bool)chk_show.IsChecked;

            // True when the path did not change, so StoredPath is rewritten only when the text
            // differs from the saved value.
            bool bNotFound = Properties.Settings.Default.StoredPath.Equals(txt_path.Text);
            if (!bNotFound)
            {
                Properties.Settings.Default.StoredPath = txt_path.Text;
            }

            Properties.Settings.Default.LogFile = (bool)chk_log.IsChecked;
            Properties.Settings.Default.USBPlugin = (bool)chk_event.IsChecked;
            Properties.Settings.Default.DefaultCulture = SupportedCultures[cbo_language.SelectedIndex];
            Properties.Settings.Default.Save();

            // Runs after Settings.Save() and only when the path changed.
            if (!bNotFound)
            {
                App.UpdateRegistry();
            }

            // Called on every save, even when the path is unchanged.
            MDSHelper.SetRootFolder(EnumFolder.AssetsDeployment, txt_path.Text);

            DialogAgent.ShowMessage(Application.Current.FindResource("STR_SettingsSaved") as string, "SettingHost");
        }

        /// <summary>
        /// Modify Button
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Btn_modify_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no language is selected. Otherwise the dialog gets the selected
            // culture's CompareInfo with false, while Add passes the CompareInfo of "en" with
            // true.
            if (cbo_language.SelectedIndex != -1)
            {
                LanguageWindow window = new LanguageWindow(SupportedCultures[cbo_language.SelectedIndex].CompareInfo, false);
                window.Owner = Application.Current.MainWindow;

                if (window.ShowDialog() == true)
                {
                    int i = 0;

                    // Clearing the items resets the selection. The list is then reloaded and
                    // reselected by matching CultureInfo.Name against window.SelectCulture. If
                    // nothing matches, the selection stays at -1, which is the case btn_save_Click
                    // returns early on.
                    cbo_language.Items.Clear();
                    SupportedCultures = localize.GetSupportLanguagesList();

                    foreach (CultureInfo ci in SupportedCultures)
                    {
                        cbo_language.Items.Add(ci.EnglishName);
                    }

                    foreach (CultureInfo ci in SupportedCultures)
                    {
                        if (ci.Name == window.SelectCulture)
                        {
                            cbo_language.SelectedIndex = i; break;
                        }
                        ++i;
                    }
                }
            }
        }

        /// <summary>
        /// Add
        /// </summary> 
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same rebuild-and-reselect steps as Btn_modify_Click, with no culture
            // selected beforehand.
            LanguageWindow window = new LanguageWindow(new CultureInfo("en").CompareInfo, true);
            window.Owner = Application.Current.MainWindow;

            if (window.ShowDialog() == true)
            {
                int i = 0;

                cbo_language.Items.Clear();
                SupportedCultures = localize.GetSupportLanguagesList();

                foreach (CultureInfo ci in SupportedCultures)
                {
                    cbo_language.Items.Add(ci.EnglishName);
                }

                foreach (CultureInfo ci in SupportedCultures)
                {
                    if (ci.Name == window.SelectCulture)
                    {
                        cbo_language.SelectedIndex = i; break;
                    }
                    ++i;
                }
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private async void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            if (cbo_language.SelectedIndex >= 0)
            {
                var dialogContent = new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("MSG_ConfirmDeleteLanguage") as string
                });

                // Waits for the confirm dialog on the "SettingHost" dialog host. The result is
                // treated as a bool, and only true goes on to delete.
                var result = await DialogHost.Show(dialogContent, "SettingHost");
                if ((bool)result == true)
                {
                    // The culture is read before the list is reloaded, while the index still
                    // refers to the old list.
                    var c = SupportedCultures[cbo_language.SelectedIndex];
                    localize.DeleteLanguage(c);

                    SupportedCultures = null;
                    cbo_language.Items.Clear();
                    SupportedCultures = localize.GetSupportLanguagesList();
                    foreach (CultureInfo ci in SupportedCultures)
                    {
                        cbo_language.Items.Add(ci.EnglishName);
                    }
                    // After a delete, the first language is selected instead of trying to reselect
                    // a neighbour.
                    cbo_language.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Restore
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            // Only reports the result of the restore through the "SettingHost" message dialog.
            if (EZLocalize.getInstance().RestoreLanguagesList())
            {
                DialogAgent.ShowMessage(Application.Current.FindResource("MSG_RestoreLanguageSuccess") as string, "SettingHost");
            }
            else
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_RestoreLanguageFail") as string, "SettingHost");
            }
        }

        /// <summary>
        /// Clear log
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private async void Btn_clear_Click(object sender, RoutedEventArgs e)
        {
            var dialogContent = new ConfirmDialog(new ADCDialogModel()
            {
                Title = Application.Current.FindResource("STR_ClearLog") as string,
                Message = Application.Current.FindResource("MSG_ConfirmClearLog") as string
            });

            // Declining the confirm dialog leaves every file in place.
            if ((bool)await DialogHost.Show(dialogContent, "SettingHost") == false)
            {
                return;
            }

            // Set when at least one file is deleted in either pass, and used to choose between the
            // success and "nothing to clear" messages.
            bool b = false;
            // First pass: .log files directly inside the AssetsDeployment folder.
            // Directory.GetFiles with a pattern does not search subfolders.
            var logFiles = Directory.GetFiles(MDSHelper.GetFolderLocation(EnumFolder.AssetsDeployment, false), "*.log").ToList();
            if (logFiles.Count != 0)
            {
                foreach (var fileName in logFiles)
                {
                    try
                    {
                        // Skips files that disappeared between listing and deletion.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                            b = true;
                        }
                    }
                    catch (Exception er)
                    {
                        // A file that fails to delete is logged with the line and method from the
                        // exception's first stack frame, and the loop moves on to the next file.
                        int line = new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetFileLineNumber();
                        string method = new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetMethod().Name;
                        Log.Error($"OptionWindow error ,line={line}, method={method}");
                    }
                }
            }

            // Second pass: only the immediate subfolders of the stored path. Files in the stored
            // path itself and in deeper folders are not searched here.
            string path = App.GetStoredPath();
            if (Directory.Exists(path))
            {
                // The deletions below take place between LogHelp.onPause() and LogHelp.onResume().
                LogHelp.onPause();
                var folders = Directory.GetDirectories(path);
                foreach (var folderName in folders)
                {
                    logFiles = null;
                    logFiles = Directory.GetFiles(folderName, "*.log").ToList();
                    if (logFiles.Count != 0)
                    {
                        foreach (var fileName in logFiles)
                        {
                            try
                            {
                                if (File.Exists(fileName))
                                {
                                    File.Delete(fileName);
                                    b = true;
                                }
                            }
                            catch (Exception er)
                            {
                                int line = new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetFileLineNumber();
                                string method = new System.Diagnostics.StackTrace(er, true).GetFrame(0).GetMethod().Name;
                                Log.Error($"OptionWindow error ,line={line}, method={method}");
                            }
                        }
                    }
                }
                LogHelp.onResume();
            }

            // If every file failed to delete, or none were found, the error message is shown.
            if (b)
            {
                DialogAgent.ShowMessage(Application.Current.FindResource("MSG_ClearSuccessfully") as string, "SettingHost");
            }
            else
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_ClearEmpty") as string, "SettingHost");
            }


        }

        /// <summary>
        /// Text Changed
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">TextChangedEventArg event data</param>
        private void Txt_path_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox text)
            {
                // Empty text disables Save and switches to ADCTextStyle2; any text enables Save
                // and switches back to ADCTextStyle1.
                if (text.Text.Length == 0)
                {
                    btn_save.IsEnabled = false;
                    Style style = this.FindResource("ADCTextStyle2") as Style;
                    txt_path.Style = style;
                }
                else
                {
                    btn_save.IsEnabled = true;
                    Style style = this.FindResource("ADCTextStyle1") as Style;
                    txt_path.Style = style;
                }
            }
        }

        /// <summary>
        /// Checked the show checkbox
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Chk_show_Checked(object sender, RoutedEventArgs e)
        {
            SnackbarControl(true);
        }

        /// <summary>
        /// Unchecked the show checkbox
        /// </summary>
        /// <param name="sender">Control sender object that triggers this event</param>
        /// <param name="e">RoutedEventArg event data</param>
        private void Chk_show_Unchecked(object sender, RoutedEventArgs e)
        {
            SnackbarControl(false);
        }

        /// <summary>
        /// Controls the status of the Snackbar
        /// </summary>
        /// <param name="enable">Enable Snackbar</param>
        private void SnackbarControl(bool enable)
        {
            // The timeout label and combo box follow the state of the show-message check box
            // together.
            lbl_timeout.IsEnabled = cbo_timeout.IsEnabled = enable;
        }
        #endregion
    }
}
