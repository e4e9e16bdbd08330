/*
 * Lets the user edit application options and saves them when Apply is pressed. Window_Loaded
 * copies the saved settings into the controls, and the handlers adjust the controls and the
 * language list as the user works. Btn_apply_Click writes the controls back to Settings, the ADC
 * registry key and Global, then closes with DialogResult true. SupportedCultures is the list
 * behind cbo_language: combo entry i is the EnglishName of SupportedCultures[i], so every handler
 * that reloads one also reloads the other. Adding, modifying, deleting and restoring languages,
 * and clearing logs, take effect at once through EZLocalize or the file system, without waiting
 * for Apply.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AdcProductLib;
using Serilog;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using Microsoft.Win32;
using Configuration;

namespace MobileDeployment
{
    public partial class OptionWindow : Window
    {
        /// <summary>
        /// Cultures reported by EZLocalize, kept in the same order as the cbo_language items, so a
        /// combo index can also be used as an index into this list.
        /// </summary>
        private List<CultureInfo> SupportedCultures;
        /// <summary>
        /// Shared EZLocalize instance used to list, change and delete languages.
        /// </summary>
        private EZLocalize localize = EZLocalize.getInstance();
        public OptionWindow()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Fills the controls from Settings.Default. The language combo is selected by matching
        /// EnglishName against the saved default culture; if nothing matches, nothing is selected,
        /// and Apply returns early until the user picks a language.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            int index = 0;
            txt_path.Text = App.GetStoredPath();
            SupportedCultures = localize.GetSupportLanguagesList();
            foreach (CultureInfo info in SupportedCultures)
            {
                cbo_language.Items.Add(info.EnglishName);
            }
            foreach (CultureInfo info in SupportedCultures)
            {
                if (info.EnglishName == Settings.Default.DefaultCulture.EnglishName)
                {
                    cbo_language.SelectedIndex = index;
                    break;
                }
                index++;
            }
            chk_clever.IsChecked = Settings.Default.Plug;
            chk_log.IsChecked = Settings.Default.LogFile;
            chk_event.IsChecked = Settings.Default.USBPlugin;
            chk_show.IsChecked = Settings.Default.ShowMessage;
            // Called directly because Unchecked only fires on a change; if the box already held
            // false, the timeout controls would otherwise stay enabled.
            if (chk_show.IsChecked == false) { SnackbarControl(false); }
            // Maps a stored millisecond timeout to a combo index, the inverse of Apply's 5000 +
            // index * 5000: 20000 gives index 3, and index 3 gives back 20000. Any value not
            // listed, such as 15000 or 7000, falls to the default index 2, which Apply then saves
            // as 15000.
            switch (Settings.Default.Timeout)
            {
                case 5000:
                    cbo_timeout.SelectedIndex = 0;
                    break;
                case 10000:
                    cbo_timeout.SelectedIndex = 1;
                    break;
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
        /// Disables Modify and Delete for the three built-in languages, matched by English name.
        /// When the items are cleared during a reload, SelectedItem is null and
        /// string.Compare(null, ...) is non-zero, so both buttons become enabled.
        /// </summary>
        private void Cbo_language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbo;
            if ((cbo = sender as ComboBox) != null)
            {
                string cbo_text = cbo.SelectedItem as string;
                if (string.Compare(cbo_text, "English") == 0 || string.Compare(cbo_text, "Japanese") == 0 || string.Compare(cbo_text, "Chinese (Traditional)") == 0)
                {
                    btn_delete.IsEnabled = btn_modify.IsEnabled = false;
                }
                else
                {
                    btn_delete.IsEnabled = btn_modify.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Shows the WinForms folder picker; only an OK result replaces the path text, which in
        /// turn runs Txt_path_TextChanged.
        /// </summary>
        private void Btn_path_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog() { ShowNewFolderButton = true })
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    txt_path.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Validates, then saves. An empty path, a path that App.CheckIllegalPath rejects, or no
        /// selected language stops here without saving anything. The language is applied through
        /// EZLocalize before Settings.Default is written and saved; the path and language are then
        /// copied to the registry and to Global.
        /// </summary>
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txt_path.Text)) { return; }
            if (App.CheckIllegalPath(txt_path.Text))
            {
                // The message shows the characters treated as illegal on a second line.
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_InvalidCharacters") as string + Environment.NewLine + @"/ : * ? "" < > |", "OptionDialogHost");
                return;
            }
            if (cbo_language.SelectedIndex < 0) { return; }
            CultureInfo info = SupportedCultures[cbo_language.SelectedIndex];
            localize.ChangeLanguage(info);
            // Index 0 to 5 becomes 5000 to 30000 ms in steps of 5000; for example, index 2 gives
            // 15000.
            Settings.Default.Timeout = 5000 + cbo_timeout.SelectedIndex * 5000;
            Settings.Default.ShowMessage = chk_show.IsChecked.Value;
            // Only the two listed operation types store the path in Settings; for any other type
            // the saved path setting is left unchanged, though the registry and Global still
            // receive the path.
            switch (ProductCoreHelper.GetOperationType())
            {
                case ProductCoreHelper.Company.TalvaVel:
                    Settings.Default.StoredPath = txt_path.Text;
                    break;
                case ProductCoreHelper.Company.LANMEMEX:
                    Settings.Default.StoredPath_mplus = txt_path.Text;
                    break;
            }
            Settings.Default.Plug = chk_clever.IsChecked.Value;
            Settings.Default.LogFile = chk_log.IsChecked.Value;
            Settings.Default.USBPlugin = chk_event.IsChecked.Value;
            Settings.Default.DefaultCulture = SupportedCultures[cbo_language.SelectedIndex];
            Settings.Default.Save();

            //將註冊檔修改路徑與語系更新
            string registPath = ProductCoreHelper.GetADCRegistry();
            // Skipped when GetADCRegistry returns null or empty. Registry.SetValue stores the
            // CultureInfo object as a string through ToString, which yields the culture name.
            if (!string.IsNullOrEmpty(registPath))
            {
                Registry.SetValue(registPath, "ADCFolder", txt_path.Text);
                Registry.SetValue(registPath, "ADCLanguage", SupportedCultures[cbo_language.SelectedIndex]);
            }
            // Btn_clear_Click passes the same 2001 id to GetFolderLocation, so log clearing uses
            // the folder set here.
            Global.getInstance().SetRootFolder(2001, txt_path.Text);
            // Tells the ShowDialog caller that the options were saved; the early returns above
            // leave DialogResult unset.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Edits the selected language in LanguageWindow, passing its CompareInfo and false, where
        /// Btn_add_Click passes true. On a true result, the combo and SupportedCultures are rebuilt
        /// together and the entry whose Name equals window.SelectCulture is selected; if nothing
        /// matches, the combo is left with no selection.
        /// </summary>
        private void Btn_modify_Click(object sender, RoutedEventArgs e)
        {
            if (cbo_language.SelectedIndex != -1)
            {
                LanguageWindow window = new LanguageWindow(SupportedCultures[cbo_language.SelectedIndex].CompareInfo, false)
                {
                    Owner = this
                };
                bool? result = window.ShowDialog();
                if (result == true)
                {
                    int index = 0;
                    // Clearing first keeps the items and SupportedCultures aligned by index; it
                    // also raises SelectionChanged with a null item.
                    cbo_language.Items.Clear();
                    SupportedCultures = localize.GetSupportLanguagesList();
                    foreach (CultureInfo info in SupportedCultures)
                    {
                        cbo_language.Items.Add(info.EnglishName);
                    }
                    foreach (CultureInfo info in SupportedCultures)
                    {
                        if (info.Name == window.SelectCulture)
                        {
                            cbo_language.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same reload as Btn_modify_Click, but LanguageWindow starts from the neutral
        /// English culture's CompareInfo with true, and it runs whether or not a language is
        /// selected.
        /// </summary>
        private void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            LanguageWindow window = new LanguageWindow(new CultureInfo("en").CompareInfo, true)
            {
                Owner = this
            };
            bool? result = window.ShowDialog();
            if (result == true)
            {
                int index = 0;
                cbo_language.Items.Clear();
                SupportedCultures = localize.GetSupportLanguagesList();
                foreach (CultureInfo info in SupportedCultures)
                {
                    cbo_language.Items.Add(info.EnglishName);
                }
                foreach (CultureInfo info in SupportedCultures)
                {
                    if (info.Name == window.SelectCulture)
                    {
                        cbo_language.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Deletes the selected language after a confirmation shown on the OptionDialogHost dialog
        /// host. The index is read after the await, so the culture removed is whichever is selected
        /// when the user confirms. Afterwards the list is reloaded and the first entry is selected.
        /// </summary>
        private async void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            if (cbo_language.SelectedIndex >= 0)
            {
                var confirm = new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("MSG_ConfirmDeleteLanguage") as string
                });
                var result = await DialogHost.Show(confirm, "OptionDialogHost");
                // Only a true result from the confirm dialog leads to deletion.
                if ((bool)result)
                {
                    CultureInfo info = SupportedCultures[cbo_language.SelectedIndex];
                    localize.DeleteLanguage(info);
                    SupportedCultures = null;
                    cbo_language.Items.Clear();
                    SupportedCultures = localize.GetSupportLanguagesList();
                    foreach (CultureInfo info2 in SupportedCultures)
                    {
                        cbo_language.Items.Add(info2.EnglishName);
                    }
                    cbo_language.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Asks EZLocalize to restore the language list and reports success or failure; the combo
        /// and SupportedCultures are not reloaded here.
        /// </summary>
        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            if (EZLocalize.getInstance().RestoreLanguagesList())
            {
                DialogAgent.ShowMessage(Application.Current.FindResource("MSG_RestoreLanguageSuccess") as string, "OptionDialogHost");
            }
            else
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_RestoreLanguageFail") as string, "OptionDialogHost");
            }
        }

        /// <summary>
        /// After confirmation, deletes *.log files in the root log folder and in each immediate
        /// subfolder of the stored path, going no deeper and skipping the stored path's own top
        /// level. A file that fails to delete is logged and skipped. The final message reports
        /// success if at least one file was deleted, and otherwise that there was nothing to clear.
        /// </summary>
        private async void Btn_clear_Click(object sender, RoutedEventArgs e)
        {
            var confirm = new ConfirmDialog(new ADCDialogModel()
            {
                Title = Application.Current.FindResource("STR_ClearLog") as string, //清除Log
                Message = Application.Current.FindResource("MSG_ConfirmClearLog") as string
            });
            var result = await DialogHost.Show(confirm, "OptionDialogHost");
            if (!(bool)result) return;
            bool clearLog = false;

            //刪除根目錄內的Log
            List<string> fileName = Directory.GetFiles(Global.getInstance().GetFolderLocation(2001, false), "*.log").ToList();
            if (fileName.Count != 0)
            {
                foreach (string fpath in fileName)
                {
                    try
                    {
                        if (File.Exists(fpath))
                        {
                            File.Delete(fpath);
                            // clearLog becomes true when the first file is removed and stays true.
                            clearLog = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Takes the line and method from the exception's top stack frame;
                        // GetFileLineNumber returns 0 when no symbol information is available.
                        var df = new StackTrace(ex, true).GetFrame(0);
                        var linenumber = df.GetFileLineNumber();
                        var methodName = df.GetMethod().Name;
                        Log.Error($"OptionWindow error ,line={linenumber}, method={methodName}");
                    }
                }
            }

            //清除專案資料夾內的Log
            string directory = App.GetStoredPath();
            if (Directory.Exists(directory))
            {
                // LogHelp is paused while project logs are deleted and resumed after the loop.
                LogHelp.onPause();
                foreach (string DirPath in Directory.GetDirectories(directory))
                {
                    fileName = null;
                    fileName = Directory.GetFiles(DirPath, "*.log").ToList();
                    if (fileName.Count != 0)
                    {
                        foreach (string fpath in fileName)
                        {
                            try
                            {
                                if (File.Exists(fpath))
                                {
                                    File.Delete(fpath);
                                    clearLog = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                var df = new StackTrace(ex, true).GetFrame(0);
                                var linenumber = df.GetFileLineNumber();
                                var methodName = df.GetMethod().Name;
                                Log.Error($"OptionWindow error ,line={linenumber}, method={methodName}");
                            }
                        }
                    }
                }
                LogHelp.onResume();
            }

            if (clearLog)
            {
                DialogAgent.ShowMessage(Application.Current.FindResource("MSG_ClearSuccessfully") as string, "OptionDialogHost");
            }
            else
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_ClearEmpty") as string, "OptionDialogHost");
            }
        }

        /// <summary>
        /// An empty path disables Apply and switches the box to ADCTextStyle2; any text re-enables
        /// Apply with ADCTextStyle1.
        /// </summary>
        private void Txt_path_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt;
            if ((txt = sender as TextBox) != null)
            {
                if (txt.Text.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    Style resource = this.FindResource("ADCTextStyle2") as Style;
                    txt_path.Style = resource;
                    return;
                }
                btn_apply.IsEnabled = true;
                Style resource2 = this.FindResource("ADCTextStyle1") as Style;
                txt_path.Style = resource2;
            }
        }

        private void Chk_show_Checked(object sender, RoutedEventArgs e)
        {
            SnackbarControl(true);
        }

        private void Chk_show_Unchecked(object sender, RoutedEventArgs e)
        {
            SnackbarControl(false);
        }

        /// <summary>
        /// Enables or disables the timeout label and combo as one unit, following chk_show.
        /// </summary>
        private void SnackbarControl(bool enable)
        {
            lbl_timeout.IsEnabled = cbo_timeout.IsEnabled = enable;
        }
    }
}
