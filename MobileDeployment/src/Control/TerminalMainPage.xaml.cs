/*
 * Edits terminal-emulation sessions, the access-protection password and flags, and, in ADC work
 * mode, a list of key-script entries with a text preview. UserControl_Loaded fills the lists and
 * checkboxes from the TESettingV2 object held by the Global singleton. The button handlers then
 * change only the ListView items, until SaveData copies them back into that object and writes or
 * deletes the key-script file. SyncDeviceData replaces the page contents with device sync data
 * after checking them. ProductPDF turns the sessions marked Generator and the access settings into
 * barcode tags. CountEventPost tells the host each time a barcode source is added or removed, so
 * the host can keep a running count.
 */
using ADCtoBarcode;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
// using MobileDeployment.File.Access.CtrlHelp;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.DataStruct;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using MobileDeployment.UI.TE;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace MobileDeployment.Control
{
    /// <summary>
    /// TerminalMainPage.xaml 的互動邏輯
    /// </summary>
    public partial class TerminalMainPage : UserControl
    {
        public delegate void EventCallBack(int action, int destination, int source);
        public EventCallBack EventDelegate { get; set; }
        /// <summary>
        /// CountEventPost is raised with add set to true when a barcode source is gained and false
        /// when one is lost, always with BAR_SOURCE.TermialEmulation as the id. It fires on a
        /// session's Generator change, on the output checkbox toggling, and when a generating
        /// session is deleted in Kiosk mode.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;

        private const string DEFAULT_ADDRESS = "192.168.1.100";
        /// <summary>
        /// Upper bound on the number of sessions, checked by Btn_new_Click and Btn_copy_Click
        /// before their dialogs open. With 30 sessions already listed, the next new or copy attempt
        /// shows MSG_TE_SessionLimit and adds nothing.
        /// </summary>
        private const int MAX_ITEM = 30;
        /// <summary>
        /// Set to true by Btn_new_script_Click and to false by Btn_edit_script_Click.
        /// Btn_apply_Click reads it to choose between building a new ADCScript and appending it, or
        /// changing the selected entry in place.
        /// </summary>
        private bool NewItem;
        /// <summary>
        /// Shared source of application data, folder locations and project info. The TESettingV2 it
        /// returns is the object that UserControl_Loaded reads and SaveData overwrites.
        /// </summary>
        Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Identifier passed to every DialogHost.Show and DialogAgent call. MaterialDesign only
        /// shows the dialog inside a DialogHost whose Identifier equals this string.
        /// </summary>
        string HostIdentifier = "ConfigureDialogHost";
        /// <summary>
        /// Holds every TE_setting that has had Item_PropertyChanged attached (in Loaded, new and
        /// copy), so that UserControl_Unloaded can detach exactly those handlers again.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();
        /// <summary>
        /// Key list for category 0 of cbo_category, used as cbo_physical's items. Index 0 is the
        /// Undefined placeholder with value 0, which Btn_apply_Click rejects in shortcut mode.
        /// Letters A to Z carry consecutive values 29 to 54. AssignlItem's switch maps exactly that
        /// range back to category 0, so for example a stored code of 31 reselects "C".
        /// </summary>
        private ComboBoxIntegerItem[] AlphabetsChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value=0 },
            new ComboBoxIntegerItem { Text = "A", Value=29 },
            new ComboBoxIntegerItem { Text = "B", Value=30 },
            new ComboBoxIntegerItem { Text = "C", Value=31 },
            new ComboBoxIntegerItem { Text = "D", Value=32 },
            new ComboBoxIntegerItem { Text = "E", Value=33 },
            new ComboBoxIntegerItem { Text = "F", Value=34 },
            new ComboBoxIntegerItem { Text = "G", Value=35 },
            new ComboBoxIntegerItem { Text = "H", Value=36 },
            new ComboBoxIntegerItem { Text = "I", Value=37 },
            new ComboBoxIntegerItem { Text = "J", Value=38 },
            new ComboBoxIntegerItem { Text = "K", Value=39 },
            new ComboBoxIntegerItem { Text = "L", Value=40 },
            new ComboBoxIntegerItem { Text = "M", Value=41 },
            new ComboBoxIntegerItem { Text = "N", Value=42 },
            new ComboBoxIntegerItem { Text = "O", Value=43 },
            new ComboBoxIntegerItem { Text = "P", Value=44 },
            new ComboBoxIntegerItem { Text = "Q", Value=45 },
            new ComboBoxIntegerItem { Text = "R", Value=46 },
            new ComboBoxIntegerItem { Text = "S", Value=47 },
            new ComboBoxIntegerItem { Text = "T", Value=48 },
            new ComboBoxIntegerItem { Text = "U", Value=49 },
            new ComboBoxIntegerItem { Text = "V", Value=50 },
            new ComboBoxIntegerItem { Text = "W", Value=51 },
            new ComboBoxIntegerItem { Text = "X", Value=52 },
            new ComboBoxIntegerItem { Text = "Y", Value=53 },
            new ComboBoxIntegerItem { Text = "Z", Value=54 }
        };
        /// <summary>
        /// Key list for category 1. Digits 0 to 9 carry values 7 to 16, and AssignlItem maps that
        /// range back to category index 1. A stored code of 12 therefore reselects "5".
        /// </summary>
        private ComboBoxIntegerItem[] NumbersChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value=0 },
            new ComboBoxIntegerItem { Text = "0", Value=7 },
            new ComboBoxIntegerItem { Text = "1", Value=8 },
            new ComboBoxIntegerItem { Text = "2", Value=9 },
            new ComboBoxIntegerItem { Text = "3", Value=10 },
            new ComboBoxIntegerItem { Text = "4", Value=11 },
            new ComboBoxIntegerItem { Text = "5", Value=12 },
            new ComboBoxIntegerItem { Text = "6", Value=13 },
            new ComboBoxIntegerItem { Text = "7", Value=14 },
            new ComboBoxIntegerItem { Text = "8", Value=15 },
            new ComboBoxIntegerItem { Text = "9", Value=16 }
        };
        /// <summary>
        /// Key list for category 2. AssignlItem's category-2 case lists the same thirteen values,
        /// so each entry here round-trips to this list.
        /// </summary>
        private ComboBoxIntegerItem[] PunctuationsChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value=0 },
            new ComboBoxIntegerItem { Text = "NUMPAD_ADD", Value=157 },
            new ComboBoxIntegerItem { Text = "NUMPAD_SUBTRACT", Value=156 },
            new ComboBoxIntegerItem { Text = "NUMPAD_MULTIPLY", Value=155 },
            new ComboBoxIntegerItem { Text = "BACKSLASH", Value=73 },
            new ComboBoxIntegerItem { Text = "NUMPAD_EQUALS", Value=161 },
            new ComboBoxIntegerItem { Text = "SEMICOLON", Value=74 },
            new ComboBoxIntegerItem { Text = "COMMA", Value=55 },
            new ComboBoxIntegerItem { Text = "LEFT_BRACKET", Value=71 },
            new ComboBoxIntegerItem { Text = "RIGHT_BRACKET", Value=72 },
            new ComboBoxIntegerItem { Text = "MINUS", Value=69 },
            new ComboBoxIntegerItem { Text = "PERIOD", Value=56 },
            new ComboBoxIntegerItem { Text = "APOSTROPHE", Value=75 },
            new ComboBoxIntegerItem { Text = "GRAVE", Value=68 }
        };
        /// <summary>
        /// Key list for category 4. Its eleven values are the ones AssignlItem maps to category
        /// index 4.
        /// </summary>
        private ComboBoxIntegerItem[] NavigationKeysChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value=0 },
            new ComboBoxIntegerItem { Text = "DPAD_LEFT", Value=21 },
            new ComboBoxIntegerItem { Text = "DPAD_RIGHT", Value=22 },
            new ComboBoxIntegerItem { Text = "DPAD_UP", Value=19 },
            new ComboBoxIntegerItem { Text = "DPAD_DOWN", Value=20 },
            new ComboBoxIntegerItem { Text = "PAGE_UP", Value=92 },
            new ComboBoxIntegerItem { Text = "PAGE_DOWN", Value=93 },
            new ComboBoxIntegerItem { Text = "MOVE_HOME", Value=122 },
            new ComboBoxIntegerItem { Text = "MOVE_END", Value=123 },
            new ComboBoxIntegerItem { Text = "ESCAPE", Value=111 },
            new ComboBoxIntegerItem { Text = "VOLUME UP", Value=24 },
            new ComboBoxIntegerItem { Text = "VOLUME DOWN", Value=25 }
        };
        /// <summary>
        /// Key list for category 5. Its six values are the ones AssignlItem maps to category index
        /// 5. Category 3 has no array here; CreateFunctionList builds it on demand.
        /// </summary>
        private ComboBoxIntegerItem[] EditingKeysChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value=0 },
            new ComboBoxIntegerItem { Text = "ENTER", Value=66 },
            new ComboBoxIntegerItem { Text = "DEL", Value = 67 },
            new ComboBoxIntegerItem { Text = "INSERT", Value=124 },
            new ComboBoxIntegerItem { Text = "FORWARD_DEL", Value=112 },
            new ComboBoxIntegerItem { Text = "TAB", Value=61 },
            new ComboBoxIntegerItem { Text = "SPACE", Value=62 }
        };
        /// <summary>
        /// Modifier choices for a script entry, bound to cbo_event only in ADC mode. The selected
        /// Value is stored in ADCScript.Event. AssignlItem looks the stored value up again and
        /// falls back to index 0 when it is absent.
        /// </summary>
        private ComboBoxIntegerItem[] EventChoice = {
            new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_None"), Value=0 },
            new ComboBoxIntegerItem { Text = "Ctrl", Value=1 },
            new ComboBoxIntegerItem { Text = "Shift", Value=2 },
            new ComboBoxIntegerItem { Text = "Alt", Value=4 }
        };
        private ComboBoxStringItem[] VTChoice = {
            new ComboBoxStringItem { Text="Enter", Value="find" },
            new ComboBoxStringItem { Text="Backspace", Value="find" },
            new ComboBoxStringItem { Text="Delete", Value="select" },
            new ComboBoxStringItem { Text="Tab", Value="insert" },
            new ComboBoxStringItem { Text="Left Arrow", Value="remove" },
            new ComboBoxStringItem { Text="Right Arrow", Value="remove" },
            new ComboBoxStringItem { Text="Up Arrow", Value="remove" },
            new ComboBoxStringItem { Text="Down Arrow", Value="remove" },
            new ComboBoxStringItem { Text="ESC", Value="remove" },
            new ComboBoxStringItem { Text="Line Feed", Value="remove" },
            new ComboBoxStringItem { Text="Find", Value="remove" },
            new ComboBoxStringItem { Text="Select", Value="remove" },
            new ComboBoxStringItem { Text="Insert", Value="remove" },
            new ComboBoxStringItem { Text="Remove", Value="remove" },
            new ComboBoxStringItem { Text="Previos Screen", Value="pre" },
            new ComboBoxStringItem { Text="Next Scrren", Value="next" },
            new ComboBoxStringItem { Text="Home", Value="remove" },
            new ComboBoxStringItem { Text="End", Value="remove" },
            new ComboBoxStringItem { Text="F1", Value="remove" },
            new ComboBoxStringItem { Text="F2", Value="remove" },
            new ComboBoxStringItem { Text="F3", Value="remove" },
            new ComboBoxStringItem { Text="F4", Value="remove" },
            new ComboBoxStringItem { Text="F5", Value="remove" },
            new ComboBoxStringItem { Text="F6", Value="remove" },
            new ComboBoxStringItem { Text="F7", Value="remove" },
            new ComboBoxStringItem { Text="F8", Value="remove" },
            new ComboBoxStringItem { Text="F9", Value="remove" },
            new ComboBoxStringItem { Text="F10", Value="remove" },
            new ComboBoxStringItem { Text="F11", Value="remove" },
            new ComboBoxStringItem { Text="F12", Value="remove" },
            new ComboBoxStringItem { Text="F13", Value="remove" },
            new ComboBoxStringItem { Text="F14", Value="remove" },
            new ComboBoxStringItem { Text="F15", Value="remove" },
            new ComboBoxStringItem { Text="F16", Value="remove" },
            new ComboBoxStringItem { Text="F17", Value="remove" },
            new ComboBoxStringItem { Text="F18", Value="remove" },
            new ComboBoxStringItem { Text="F19", Value="remove" },
            new ComboBoxStringItem { Text="F20", Value="remove" }
        };
        private ComboBoxStringItem[] TNChoice = {
            new ComboBoxStringItem { Text="Attention", Value="attn" },
            new ComboBoxStringItem { Text="Clear", Value="clear" },
            new ComboBoxStringItem { Text="Dup", Value="dup" },
            new ComboBoxStringItem { Text="Field Exit", Value="f_exit" },
            new ComboBoxStringItem { Text="Field Minus", Value="f_minus" },
            new ComboBoxStringItem { Text="Field Plus", Value="f_plus" }
        };
        /// <summary>
        /// Built on each call, so the labels come from the resources current at load time. The
        /// position of each entry matters: SelectedIndex n is turned into a command name by
        /// GetShortcutCommand and back by AssignlItem. Value equals the index, and for example
        /// index 6 pairs with "fullscreen".
        /// </summary>
        private List<ComboBoxIntegerItem> GetShortcutList()
        {
            return new List<ComboBoxIntegerItem> {
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_None"), Value=0 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_SessionConnect"), Value=1 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_SessionDisconnect"), Value=2 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_SessionPrevious"), Value=3 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_SessionNext"), Value=4 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Exit"), Value = 5 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_FullScreen"), Value = 6 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_ControlSip"), Value = 7 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_SessionDetails"), Value = 8 },
                new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Gboard"), Value = 9 },
            };
        }

        public TerminalMainPage()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Restores the file-type choice saved by SaveData. Index 0 makes SaveData write
                // key_script.js; any other index makes it write key_script.json.
                cbo_file_type.SelectedIndex = Settings.Default.ScriptType;
                cbo_shortcut.ItemsSource = GetShortcutList();
                // Collapses the VT and TN rows and their combo boxes so that neither is shown on
                // this page.
                item_vt.Height = item_tn.Height = new GridLength(0);
                cbo_tn_cmd.Visibility = cbo_vt_cmd.Visibility = Visibility.Collapsed;

                // When the buffered data is missing or is not a TESettingV2, the whole block is
                // skipped and the controls keep their previous contents.
                var session = MDSHelper.GetApplicationData((int)FileBuffer.TYPE.TERMINAL_EMU) as TESettingV2;
                if (session != null)
                {
                    // WPF can raise Loaded more than once for the same control. Clearing first
                    // keeps sessions from being listed twice. Each handler attached here is
                    // matched by a detach in UserControl_Unloaded, because every object is
                    // recorded in _propertyChangedSubscriptions.
                    Session_List.Items.Clear();
                    foreach (TE_setting setting in session.SETTINGS)
                    {
                        Session_List.Items.Add(setting);
                        setting.PropertyChanged += Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(setting);
                    }
                    this.chk_enable_protect.IsChecked = session.Protect.Enable;
                    this.chk_orientation.IsChecked = session.Protect.ScreenOrientation;
                    this.chk_setting.IsChecked = session.Protect.Settings;
                    this.chk_exit_app.IsChecked = session.Protect.ExitApp;
                    this.chk_exit_screen.IsChecked = session.Protect.FullScreen;
                    if (!string.IsNullOrEmpty(session.Protect.Password))
                    {
                        // The stored password is encrypted. The decrypted text goes into both
                        // boxes so that PreCheck sees a matching pair until the user edits one of
                        // them.
                        password_new.Password = password_confirm.Password = UtilityHelp.DecryptStringFromBytes_Aes(session.Protect.Password);
                    }
                    else
                    {
                        password_new.Password = string.Empty;
                    }
                    // Brings the password boxes and the four protection checkboxes into the
                    // enabled state that matches the stored Enable flag.
                    this.ChangeControl(session.Protect.Enable);

                    //For Wedge Only
                    if (Settings.Default.WorkMode == (int)WORK_MODE.ADC)
                    {
                        // The session's script file is checked here. If it is absent, the hardware script
                        // flag is turned off so the session does not name a missing file.
                        if (System.IO.File.Exists(System.IO.Path.Combine(MDSHelper.GetFolderLocation((int)FileBuffer.TYPE.TERMINAL_EMU_JSON, false), session.ScriptName)) == false)
                        {
                            // An empty ScriptName makes Path.Combine return the folder itself.
                            // File.Exists returns false for a directory, so a session with no
                            // script name also ends up with UseHWScript false.
                            session.UseHWScript = false;
                        }
                        // The list items are the same ADCScript objects held in the entity
                        // collection. Edits made through Btn_apply_Click therefore change those
                        // objects directly, even before SaveData rebuilds the collection.
                        ADCScriptList ScriptList = MDSHelper.GetEntityData();
                        Script_List.Items.Clear();
                        foreach (ADCScript s in ScriptList.Collect)
                        {
                            Script_List.Items.Add(s);
                        }
                        // Renders the loaded entries into Txt_Editor so the preview matches the
                        // list from the start.
                        UpdateEditorDisplay();
                        // cbo_event gets its items only here, in ADC mode. AssignlItem relies on
                        // these items when it casts them to ComboBoxIntegerItem.
                        cbo_event.ItemsSource = EventChoice;
                        cbo_event.SelectedIndex = 0;
                        tab_key.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        tab_key.Visibility = Visibility.Collapsed;
                    }

                    if (Settings.Default.WorkMode == (int)WORK_MODE.Kiosk)
                    {
                        // In Kiosk mode the output checkbox and every session's Generator flag are
                        // reset on each load. Item_PropertyChanged is already attached at this
                        // point, so any Generator change notification raised by the reset reaches
                        // CountEventPost.
                        this.ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, which can leave the page partly filled; for
                // example, sessions may be listed while the script list is still empty.
                LoggerManager.Print(ex);
            }
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches every handler attached by this page and empties the record, so that a later
            // Loaded starts from a clean list.
            foreach (var item in _propertyChangedSubscriptions)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Generator changes are forwarded. The new Generator value becomes the add flag:
            // true counts one more barcode source and false counts one fewer.
            if (e.PropertyName == "Generator")
            {
                if (sender is TE_setting item)
                {
                    CountEventPost?.Invoke(item.Generator, (int)BAR_SOURCE.TermialEmulation);
                }
            }
        }

        private void AppendText(RichTextBox textBox, string message, SolidColorBrush fontColor, SolidColorBrush backgroundColor)
        {
            // Every \r\n, \n\r and lone \n becomes a single \r. The two-character forms come first
            // in the alternation, so "a\r\nb\nc" becomes "a\rb\rc" rather than gaining a doubled
            // \r.
            message = Regex.Replace(message, @"(\r\n)|(\n\r)|(\n)", "\r");

            // The range starts and ends at ContentEnd, so assigning Text appends the message
            // instead of replacing the document. The two colours are then applied only to the
            // inserted text.
            TextRange tr = new TextRange(textBox.Document.ContentEnd, textBox.Document.ContentEnd);
            tr.Text = message;
            tr.ApplyPropertyValue(TextElement.ForegroundProperty, fontColor);
            tr.ApplyPropertyValue(TextElement.BackgroundProperty, backgroundColor);
        }
        public MDSErr PreCheck()
        {
            // Nothing is checked while both boxes are empty; that case means no password and
            // returns NONE.
            if (!string.IsNullOrEmpty(this.password_new.Password) || !string.IsNullOrEmpty(this.password_confirm.Password))
            {
                // Covers a confirmation typed with no new password. The box is restyled and
                // focused, and the caller gets TE_PASSWORD_NOT_MATCH.
                if (string.IsNullOrEmpty(this.password_new.Password) && !string.IsNullOrEmpty(this.password_confirm.Password))
                {
                    password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_confirm.Focus();
                    return MDSErr.TE_PASSWORD_NOT_MATCH;
                }
                // string.Compare does a case-sensitive, current-culture comparison. With "abc" and
                // "Abc" the result is non-zero, so a mismatch is reported and the confirm box is
                // restyled and focused.
                if (string.Compare(this.password_new.Password, this.password_confirm.Password) != 0)
                {
                    password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                    password_confirm.Focus();
                    return MDSErr.TE_PASSWORD_NOT_MATCH;
                }
            }
            return MDSErr.NONE;
        }
        /// <summary>
        /// Returns the page to one default session plus an empty script list and empty protection
        /// fields. The single session has isSelected true, so the delete button stays disabled for
        /// it. The source argument is used only in the log line.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<TerminalMain> ResetData = " + source);
            Session_List.Items.Clear();
            var setting = new TE_setting()
            {
                isSelected = true
            };

            // Loads key tables for the project's key-mapping id and SDK level, in the same way
            // Btn_new_Click does, so that a reset session and a new session start alike.
            setting.LoadKeyMapping(MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping),
                MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level));
            Session_List.Items.Add(setting);
            // The list now has no selection, so these buttons are disabled until
            // Session_List_SelectionChanged turns them back on.
            btn_edit.IsEnabled = btn_copy.IsEnabled = btn_delete.IsEnabled = false;

            Script_List.Items.Clear();
            Txt_Editor.Document.Blocks.Clear();
            password_new.Password = password_confirm.Password = string.Empty;
            chk_setting.IsChecked = false;
            chk_exit_app.IsChecked = false;
            chk_exit_screen.IsChecked = false;
            chk_orientation.IsChecked = false;
        }

        private void Password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var temp = (PasswordBox)sender;
            // Emptying the new password also empties the confirmation, so that a stale
            // confirmation cannot pass PreCheck against an empty password.
            if (temp != null && temp.Password.Length == 0)
            {
                this.password_confirm.Password = string.Empty;
            }
        }

        private void Password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var temp = (PasswordBox)sender;
            if (temp != null)
            {
                // ADCPasswordStyle2 marks an empty confirmation; the same style is applied by
                // PreCheck on a mismatch. Any non-empty text switches the box back to
                // ADCPasswordStyle1.
                if (temp.Password.Length == 0)
                {
                    temp.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    temp.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }
        private async void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            // The limit is checked before the dialog opens, so the user is not asked for a name
            // that could not be used.
            if (Session_List.Items.Count >= MAX_ITEM)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_TE_SessionLimit"), HostIdentifier);
                return;
            }
            var viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_New"),
                Message = (string)Application.Current.FindResource("STR_CopySessionSummary")
            };
            var result = await DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier);
            // DialogHost.Show returns an object. Equals(true, result) is true only for a boxed
            // true, so cancelling, closing the dialog or a null result adds nothing.
            if (Equals(true, result))
            {
                var setting = new TE_setting();
                setting.SessionName = viewModel.Text;
                // New sessions start with isSelected false, which leaves them deletable. The
                // handler is attached and recorded so that Generator toggles are counted and the
                // handler is detached on unload.
                setting.isSelected = false;
                setting.LoadKeyMapping(MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping),
                    MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level));
                setting.PropertyChanged += Item_PropertyChanged;
                _propertyChangedSubscriptions.Add(setting);
                Session_List.Items.Add(setting);
            }
            Session_List.Focus();
        }
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // Also reached by double-click. With no selection the cast yields null and nothing
            // happens.
            var temp = (TE_setting)Session_List.SelectedItem;
            if (temp != null)
            {
                var setting = new TEDetailEditWindow();
                setting.CurrentSettings = temp;
                // TEDetailEditWindow is shown modally, and only a true result is applied; false or
                // null leaves the list as it was.
                var result = setting.ShowDialog();
                if (result == true)
                {
                    // The row is removed and CurrentSettings is inserted at the same index, so the
                    // ListView shows the object the window returned. The index is then selected
                    // again, which re-runs Session_List_SelectionChanged for that row.
                    int selectedIndex = Session_List.SelectedIndex;
                    Session_List.Items.RemoveAt(selectedIndex);
                    Session_List.Items.Insert(selectedIndex, setting.CurrentSettings);
                    Session_List.SelectedIndex = selectedIndex;
                }
            }
        }
        private async void Btn_copy_Click(object sender, RoutedEventArgs e)
        {
            if (Session_List.Items.Count >= MAX_ITEM)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_TE_SessionLimit"), HostIdentifier);
                return;
            }
            var viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_Copy"),
                Message = (string)Application.Current.FindResource("STR_CopySessionSummary")
            };
            var result = await DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier);
            if (Equals(true, result))
            {
                // The selection is read after the dialog closes. If nothing is selected at that
                // point, the entered name is discarded and no copy is made.
                var temp = (TE_setting)Session_List.SelectedItem;
                if (temp != null)
                {
                    // The copy gets the typed name, and isSelected is forced to false so that the
                    // copy can be deleted even when the source session cannot.
                    var setting = temp.Clone();
                    setting.SessionName = viewModel.Text;
                    setting.isSelected = false;
                    setting.PropertyChanged += Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(setting);
                    Session_List.Items.Add(setting);
                }
            }
            Session_List.Focus();
        }
        private async void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            TE_setting TempSession = (TE_setting)Session_List.SelectedItem;

            // A session flagged isSelected is never removed; the user sees MSG_TE_DeleteWarring
            // instead. This keeps that session in the list.
            if (TempSession.isSelected)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_TE_DeleteWarring"), HostIdentifier);
                return;
            }

            var viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_Delete"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            };

            var result = await DialogHost.Show(new ConfirmDialog(viewModel), HostIdentifier);
            if (Equals(true, result))
            {
                int nSelected = Session_List.SelectedIndex;
                // Once removed, a session no longer adds to GetCheckedCount. In Kiosk mode, a
                // session that was generating first posts a decrement so the host's count stays
                // equal.
                if (Settings.Default.WorkMode == (int)WORK_MODE.Kiosk)
                {
                    if (TempSession.Generator)
                    {
                        CountEventPost?.Invoke(false, (int)BAR_SOURCE.TermialEmulation);
                    }
                }
                Session_List.Items.Remove(TempSession);
                // Keeps the same position when an item now occupies it, and otherwise moves to the
                // new last item. Example: with three sessions, deleting index 2 leaves two, 2 > 1,
                // so index 1 is selected.
                if (nSelected <= Session_List.Items.Count - 1)
                {
                    Session_List.SelectedIndex = nSelected;
                }
                else if (nSelected > Session_List.Items.Count - 1)
                {
                    Session_List.SelectedIndex = Session_List.Items.Count - 1;
                }
                else
                {
                    Session_List.SelectedIndex = 0;
                }
            }
            Session_List.Focus();
        }
        private void ChangeControl(bool enable)
        {
            // Sets the enabled state of both password boxes and the four protection checkboxes.
            // chk_enable_protect itself is not included, so it can always switch protection back
            // on.
            this.password_new.IsEnabled = this.password_confirm.IsEnabled = this.chk_orientation.IsEnabled = this.chk_setting.IsEnabled = this.chk_exit_app.IsEnabled = this.chk_exit_screen.IsEnabled = enable;
        }
        private void Chk_enable_protect_Checked(object sender, RoutedEventArgs e)
        {
            this.ChangeControl(true);
        }

        private void Chk_enable_protect_Unchecked(object sender, RoutedEventArgs e)
        {
            this.ChangeControl(false);
        }
        public void SetBarcodeMode(bool flag)
        {
            // true gives colOne and colThree a width of 50 and false gives both a width of 0.
            if (flag)
            {
                this.colOne.Width = 50;
                colThree.Width = new GridLength(50);
            }
            else
            {
                this.colOne.Width = 0;
                colThree.Width = new GridLength(0);
            }
        }
        private void Session_List_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_edit_Click(this, new RoutedEventArgs());
        }

        private void Session_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler does nothing when the selection becomes -1, for example while a row is
            // replaced in Btn_edit_Click, so the buttons keep their last state.
            if (sender is ListView listview && listview.SelectedIndex != -1)
            {
                // The delete button follows the row's isSelected flag, in line with the refusal in
                // Btn_delete_Click. Edit and copy are allowed for any row.
                if (((TE_setting)listview.SelectedItem).isSelected)
                    btn_delete.IsEnabled = false;
                else
                    btn_delete.IsEnabled = true;
                btn_edit.IsEnabled = true;
                btn_copy.IsEnabled = true;
            }
        }
        private void ShowDetail()
        {
            // Switches from the list-and-preview view to the attribute editor and disables
            // EditPanel2 while an entry is open. HideDetail reverses each of these changes, so
            // every call here must end in a call to HideDetail.
            EditPanel2.IsEnabled = false;
            Txt_Editor.Visibility = Visibility.Collapsed;
            Script_List.Visibility = Visibility.Collapsed;
            Attributes_Grid.Visibility = Visibility.Visible;
            sep.Visibility = cbo_file_type.Visibility = Visibility.Collapsed;
        }

        private void HideDetail()
        {
            // Restores the list view and gives focus back to Script_List. It is called after a
            // successful Apply and on Cancel.
            EditPanel2.IsEnabled = true;
            Txt_Editor.Visibility = Visibility.Visible;
            Script_List.Visibility = Visibility.Visible;
            Attributes_Grid.Visibility = Visibility.Collapsed;
            sep.Visibility = cbo_file_type.Visibility = Visibility.Visible;
            Script_List.Focus();
        }
        private void Btn_new_script_Click(object sender, RoutedEventArgs e)
        {
            // The field resets below set off selection handlers that turn btn_apply on. Disabling
            // it after them means a fresh entry starts with Apply off until the user changes
            // something.
            NewItem = true;
            this.rdo_shortcut.IsChecked = true;
            cbo_shortcut.SelectedIndex = 0;
            // Selecting category 0 rebinds cbo_physical to AlphabetsChoice through
            // Cbo_category_SelectionChanged. That handler only runs if the index actually changes.
            cbo_category.SelectedIndex = 0;
            cbo_physical.SelectedIndex = 0;
            cbo_event.SelectedIndex = 0;
            btn_apply.IsEnabled = false;
            txt_keycode.Text = string.Empty;
            ShowDetail();
        }
        private void Btn_edit_script_Click(object sender, RoutedEventArgs e)
        {
            if (Script_List.SelectedIndex != -1)
            {
                // NewItem is set to false before the fields are filled, so that Apply changes the
                // selected entry instead of adding a copy of it.
                NewItem = false;
                ADCScript SelectedItem = Script_List.SelectedItem as ADCScript;
                if (SelectedItem != null)
                {
                    this.AssignlItem(SelectedItem);
                    ShowDetail();
                }
            }
        }
        private void AssignlItem(ADCScript script)
        {
            // Category 0 is key-code mode: NewValue is raw text shown in txt_keycode, and the
            // shortcut selection is reset. Any category other than 0 or 1 leaves both radio
            // buttons and their fields as they were.
            if (script.Category == 0)
            {
                cbo_shortcut.SelectedIndex = 0;
                this.rdo_keycode.IsChecked = true;
                txt_keycode.Text = script.NewValue;
            }
            else if (script.Category == 1)
            {
                txt_keycode.Text = string.Empty;
                this.rdo_shortcut.IsChecked = true;
                // Turns the stored command name back into its shortcut index, the reverse of
                // GetShortcutCommand. An unknown name falls back to index 0, the None entry.
                switch (script.NewValue)
                {
                    case "connect":
                        cbo_shortcut.SelectedIndex = 1;
                        break;
                    case "disconnect":
                        cbo_shortcut.SelectedIndex = 2;
                        break;
                    case "previous":
                        cbo_shortcut.SelectedIndex = 3;
                        break;
                    case "next":
                        cbo_shortcut.SelectedIndex = 4;
                        break;
                    case "exit":
                        cbo_shortcut.SelectedIndex = 5;
                        break;
                    case "fullscreen":
                        cbo_shortcut.SelectedIndex = 6;
                        break;
                    case "sip":
                        cbo_shortcut.SelectedIndex = 7;
                        break;
                    case "detail":
                        cbo_shortcut.SelectedIndex = 8;
                        break;
                    case "gboard":
                        cbo_shortcut.SelectedIndex = 9;
                        break;
                    default:
                        cbo_shortcut.SelectedIndex = 0;
                        break;
                }
            }

            // Finds the cbo_event entry whose Value equals the stored Event. A value that is not
            // listed, where FindIndex gives -1, selects index 0 instead.
            var SelectedEvent = cbo_event.Items.Cast<ComboBoxIntegerItem>().ToList().FindIndex(item => item.Value == script.Event);
            cbo_event.SelectedIndex = SelectedEvent >= 0 ? SelectedEvent : 0;

            // HexCode must hold a decimal integer string, which is what Btn_apply_Click stores
            // through Convert.ToString. Int32.Parse raises an exception for any other text.
            int Code = Int32.Parse(script.HexCode);
            // Picks the category from the value range each category list uses. Changing
            // cbo_category makes Cbo_category_SelectionChanged rebind cbo_physical, so the search
            // below runs over the matching list. Example: code 62 picks category 5
            // (EditingKeysChoice). Any code not listed here picks category 3, the function-key
            // list.
            switch (Code)
            {
                case 0:
                    cbo_category.SelectedIndex = 0;
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    cbo_category.SelectedIndex = 1;
                    break;
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                    cbo_category.SelectedIndex = 0;
                    break;
                case 55:
                case 56:
                case 68:
                case 69:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 155:
                case 156:
                case 157:
                case 161:
                    cbo_category.SelectedIndex = 2;
                    break;
                case 61:
                case 62:
                case 66:
                case 67:
                case 112:
                case 124:
                    cbo_category.SelectedIndex = 5;
                    break;
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                case 25:
                case 92:
                case 93:
                case 111:
                case 122:
                case 123:
                    cbo_category.SelectedIndex = 4;
                    break;
                default:
                    cbo_category.SelectedIndex = 3;
                    break;
            }

            SelectedEvent = 0;
            // Linear search of the current cbo_physical items for the code. Example: code 62 in
            // EditingKeysChoice stops at index 6, "SPACE". If no entry matches, the loop ends with
            // the index equal to Count.
            for (SelectedEvent = 0; SelectedEvent < cbo_physical.Items.Count; SelectedEvent++)
            {
                if ((cbo_physical.Items[SelectedEvent] as ComboBoxIntegerItem).Value == Code)
                {
                    break;
                }
            }

            // A code absent from the list, such as a function value that is not offered for this
            // device, falls back to the Undefined placeholder at index 0.
            if (SelectedEvent == cbo_physical.Items.Count)
            {
                cbo_physical.SelectedIndex = 0;
            }
            else
            {
                cbo_physical.SelectedIndex = SelectedEvent;
            }
            // Setting the combo boxes above set off handlers that enable Apply. Disabling it here
            // means an entry just opened counts as unchanged.
            btn_apply.IsEnabled = false;

        }
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            var Choice_Shortcut = this.rdo_shortcut.IsChecked ?? false;
            var Choice_Keycode = this.rdo_keycode.IsChecked ?? false;

            // Shortcut mode needs both a physical key and a shortcut other than their index-0
            // placeholders. Each missing field gets focus and a STR_FieldRequired message, and the
            // entry stays open.
            if (Choice_Shortcut)
            {
                if (cbo_physical.SelectedIndex == 0)
                {
                    cbo_physical.Focus();
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("STR_FieldRequired"), HostIdentifier);
                    return;
                }
                if (cbo_shortcut.SelectedIndex == 0)
                {
                    cbo_shortcut.Focus();
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("STR_FieldRequired"), HostIdentifier);
                    return;
                }
            }
            else if (Choice_Keycode)
            {
                // Key-code mode needs only non-empty text. The physical key may stay at Undefined,
                // in which case the entry is stored with HexCode "0".
                if (string.IsNullOrEmpty(this.txt_keycode.Text))
                {
                    btn_apply.IsEnabled = false;
                    txt_keycode.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_keycode.Focus();
                    return;
                }
            }

            // Null when cbo_physical has no items bound, in which case nothing is written and the
            // editor stays open.
            var temp = cbo_physical.SelectedItem as ComboBoxIntegerItem;
            if (temp == null)
                return;

            // The key value is stored as a decimal string. Example: "A" is stored as "29", which
            // AssignlItem later parses back.
            var Code = Convert.ToString(temp.Value);
            ADCScript NewScript;
            if (NewItem)
            {
                NewScript = new ADCScript();
            }
            else
            {
                // An edited entry is changed in place. The same object is in Script_List and,
                // after loading, in the entity collection, so both see the change at once.
                NewScript = (ADCScript)Script_List.SelectedItem;
            }

            if (this.rdo_shortcut.IsChecked == true)
            {
                NewScript.HexCode = Code;
                NewScript.NewValue = GetShortcutCommand(cbo_shortcut.SelectedIndex);
                NewScript.Category = 1;
                // Remark takes the physical key's display text, for example "PERIOD", in both
                // modes.
                NewScript.Remark = temp.Text;
            }
            else
            {
                NewScript.HexCode = Code;
                NewScript.NewValue = this.txt_keycode.Text;
                NewScript.Category = 0;
                NewScript.Remark = temp.Text;
            }
            var SelectedEvent = cbo_event.SelectedItem as ComboBoxIntegerItem;
            if (SelectedEvent != null)
                NewScript.Event = SelectedEvent.Value;

            // Only new entries need adding, since edited ones are already in the list. The preview
            // is redrawn either way, because Txt_Editor does not follow changes to the list on its
            // own.
            if (NewItem)
                Script_List.Items.Add(NewScript);

            UpdateEditorDisplay();
            HideDetail();
        }
        private void UpdateEditorDisplay()
        {
            // Copies the list items into a List<ADCScript> to pass to RTT4. The document is
            // cleared first, so an empty script list leaves an empty preview. RTT4 produces the
            // same text that SaveData writes to key_script.js.
            List<ADCScript> Script = new List<ADCScript>();
            foreach (ADCScript script in Script_List.Items)
            {
                Script.Add(script);
            }

            Txt_Editor.Document.Blocks.Clear();
            if (Script.Count != 0)
            {
                RTT4 temp = new RTT4(Script);
                AppendText(Txt_Editor, temp.TransformText(), Brushes.Blue, Brushes.White);
            }
            Script.Clear();
            Script = null;
        }
        private string GetShortcutCommand(int index)
        {
            // Uses cbo_shortcut.SelectedIndex directly. Its only caller passes that same value, so
            // the result is the same. This is the reverse of the switch in AssignlItem: 1 gives
            // "connect" through 9 gives "gboard", and 0 or any other index gives an empty string.
            switch (cbo_shortcut.SelectedIndex)
            {
                case 1:
                    return "connect";
                case 2:
                    return "disconnect";
                case 3:
                    return "previous";
                case 4:
                    return "next";
                case 5:
                    return "exit";
                case 6:
                    return "fullscreen";
                case 7:
                    return "sip";
                case 8:
                    return "detail";
                case 9:
                    return "gboard";
                default:
                    break;
            }
            return string.Empty;
        }
        private void Txt_intent_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox temp)
            {
                // Empty text switches to ADCTextStyle2 and disables Apply, the same style
                // Btn_apply_Click applies when key-code mode has no text. Any text switches back
                // to ADCTextStyle1 and enables Apply.
                if (temp.Text.Length == 0)
                {
                    temp.Style = this.FindResource("ADCTextStyle2") as Style;
                    btn_apply.IsEnabled = false;
                }
                else
                {
                    temp.Style = this.FindResource("ADCTextStyle1") as Style;
                    btn_apply.IsEnabled = true;
                }
            }
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // Only Btn_apply_Click writes to an ADCScript, so cancelling leaves an edited entry
            // unchanged and creates no new entry.
            HideDetail();
        }

        private async void Btn_delete_script_Click(object sender, RoutedEventArgs e)
        {
            ADCScript TempScript = (ADCScript)Script_List.SelectedItem;
            if (TempScript == null)
                return;

            var viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_Delete"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            };

            var result = await DialogHost.Show(new ConfirmDialog(viewModel), HostIdentifier);
            if (Equals(true, result))
            {
                int nSelected = Script_List.SelectedIndex;
                // The selection rule after removal is the same as for sessions. Example: deleting
                // the last of four entries at index 3 leaves three, so index 2 is selected. The
                // preview is then redrawn without the removed entry.
                Script_List.Items.Remove(TempScript);
                int MaxCount = Script_List.Items.Count;

                if (nSelected <= MaxCount - 1)
                {
                    Script_List.SelectedIndex = nSelected;
                }
                else if (nSelected > MaxCount - 1)
                {
                    Script_List.SelectedIndex = MaxCount - 1;
                }
                else
                {
                    Script_List.SelectedIndex = 0;
                }
                UpdateEditorDisplay();
            }
            Script_List.Focus();
        }
        private void Script_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView temp)
            {
                // The buttons follow whether the list has any items, not whether a row is
                // selected. Btn_edit_script_Click and Btn_delete_script_Click each check the
                // selection themselves.
                if (temp.Items.Count != 0)
                {
                    btn_edit_script.IsEnabled = true;
                    btn_delete_script.IsEnabled = true;
                }
                else
                {
                    btn_edit_script.IsEnabled = false;
                    btn_delete_script.IsEnabled = false;
                }
            }
        }
        private void Cbo_category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox temp)
            {
                // Maps each category index to its key list. Category 3 is rebuilt through
                // CreateFunctionList on every change, so it reflects the current project info.
                // Indexes outside 0 to 5 leave the items bound as they were.
                switch (temp.SelectedIndex)
                {
                    case 0:
                        cbo_physical.ItemsSource = AlphabetsChoice;
                        break;
                    case 1:
                        cbo_physical.ItemsSource = NumbersChoice;
                        break;
                    case 2:
                        cbo_physical.ItemsSource = PunctuationsChoice;
                        break;
                    case 3:
                        cbo_physical.ItemsSource = CreateFunctionList();
                        break;
                    case 4:
                        cbo_physical.ItemsSource = NavigationKeysChoice;
                        break;
                    case 5:
                        cbo_physical.ItemsSource = EditingKeysChoice;
                        break;
                }
            }
            // The physical key always resets to index 0 after a category change. That is why
            // AssignlItem selects the category before it searches for the physical key.
            cbo_physical.SelectedIndex = 0;
        }
        private void Cbo_physical_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any real selection enables Apply, including the index-0 placeholder. In shortcut
            // mode Btn_apply_Click still rejects that placeholder.
            if (sender is ComboBox temp && temp.SelectedIndex != -1)
            {
                btn_apply.IsEnabled = true;
            }
        }
        private void Script_List_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_edit_script_Click(this, new RoutedEventArgs());
        }
        private void Cbo_shortcut_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }
        public bool SaveData()
        {
            try
            {
                // When the buffered data is not a TESettingV2, nothing is written and the method
                // still returns true.
                var session = MDSHelper.GetApplicationData((int)FileBuffer.TYPE.TERMINAL_EMU) as TESettingV2;
                if (session != null)
                {
                    // The file-type choice is saved to user settings first, so it is kept even if
                    // a later step throws and the method returns false.
                    Settings.Default.ScriptType = cbo_file_type.SelectedIndex;
                    Settings.Default.Save();

                    // The stored session list is rebuilt from the ListView in display order,
                    // replacing whatever it held before.
                    session.SETTINGS.Clear();
                    foreach (TE_setting setting in this.Session_List.Items)
                    {
                        session.SETTINGS.Add(setting);
                    }

                    session.Protect.Enable = this.chk_enable_protect.IsChecked ?? false;
                    session.Protect.ScreenOrientation = this.chk_orientation.IsChecked ?? false;
                    session.Protect.Settings = this.chk_setting.IsChecked ?? false;
                    session.Protect.ExitApp = this.chk_exit_app.IsChecked ?? false;
                    session.Protect.FullScreen = this.chk_exit_screen.IsChecked ?? false;
                    // An empty password is stored as an empty string. Otherwise the encrypted form
                    // is stored, which UserControl_Loaded later decrypts into both boxes.
                    if (!string.IsNullOrEmpty(this.password_new.Password))
                    {
                        session.Protect.Password = UtilityHelp.EncryptStringToBytes_Aes(this.password_new.Password);
                    }
                    else
                    {
                        session.Protect.Password = string.Empty;
                    }

                    //For Wedge Only
                    if (Settings.Default.WorkMode == (int)WORK_MODE.ADC)
                    {
                        // The entity collection is cleared and refilled from Script_List, so
                        // deletions made on this page reach the shared data.
                        ADCScriptList ScriptList = MDSHelper.GetEntityData();
                        ScriptList.Collect.Clear();
                        foreach (ADCScript script in this.Script_List.Items)
                        {
                            ScriptList.Collect.Add(script);
                        }

                        string dest_file;
                        // The file name follows the type choice: index 0 gives key_script.js and
                        // any other index gives key_script.json, both in the TERMINAL_EMU_JSON
                        // folder.
                        if (cbo_file_type.SelectedIndex == 0)
                        {
                            dest_file = MDSHelper.GetFolderLocation((int)FileBuffer.TYPE.TERMINAL_EMU_JSON, false) + "\\key_script.js";
                        }
                        else
                        {
                            dest_file = MDSHelper.GetFolderLocation((int)FileBuffer.TYPE.TERMINAL_EMU_JSON, false) + "\\key_script.json";
                        }
                        //Write Key Script File;
                        if (ScriptList.Collect.Count != 0)
                        {
                            // The .js file holds RTT4 output, the same text as the preview. The
                            // .json file holds the serialized ScriptList. In both cases the
                            // session names the file and switches UseHWScript on.
                            if (cbo_file_type.SelectedIndex == 0)
                            {
                                RTT4 key = new RTT4(ScriptList.Collect);
                                System.IO.File.WriteAllText(dest_file, key.TransformText());
                                session.ScriptName = "key_script.js";
                            }
                            else
                            { 
                                JSONSerializerHelper.OnlySerialize(ScriptList, dest_file);
                                session.ScriptName = "key_script.json";
                            }
                            Log.Information(string.Format("{0} list count={1}", session.ScriptName, ScriptList.Collect.Count));
                            session.UseHWScript = true;
                        }
                        else
                        {
                            // With no entries, the file for the current type is deleted if
                            // present, and the session is left pointing at no script.
                            if (System.IO.File.Exists(dest_file))
                            {
                                System.IO.File.Delete(dest_file);
                                Log.Information("[Del] key_script file");
                            }
                            session.UseHWScript = false;
                            session.ScriptName = string.Empty;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false. Changes already made to settings,
                // sessions or the file before the failure are kept.
                LoggerManager.Print(ex);
                return false;
            }
        }
        public MDSErr SyncDeviceData(string path)
        {
            TESettingV2 Data = MDSHelper.GetSyncData((int)FileBuffer.TYPE.TERMINAL_EMU) as TESettingV2;
            if (Data != null)
            {
                //Validation
                bool IncompleteFlag = false;
                // Every session must carry all four key configurations. The first session missing
                // any of them stops the check, and nothing on the page is changed.
                for (int i = 0, settingCount = Data.SETTINGS.Count; i < settingCount; i++)
                {
                    var session = Data.SETTINGS[i];
                    if (session.TN5250KeyConfig == null || session.TN3270KeyConfig == null ||
                        session.VT220KeyConfig == null || session.VT100_102KeyConfig == null)
                    {
                        IncompleteFlag = true;
                        break;
                    }
                }

                if (IncompleteFlag)
                {
                    return MDSErr.TE_SETTING_INCOMPLETE;
                }


                // Dispatcher.Invoke runs the block on the control's UI thread and waits for it to
                // finish. This lets the method be called from a worker thread while the controls
                // are still touched only on their own thread.
                Dispatcher.Invoke(() =>
                {
                    Session_List.Items.Clear();
                    for (int i = 0; i < Data.SETTINGS.Count; i++)
                    {
                        Session_List.Items.Add(Data.SETTINGS[i]);
                    }
                    this.chk_enable_protect.IsChecked = Data.Protect.Enable;
                    this.chk_orientation.IsChecked = Data.Protect.ScreenOrientation;
                    this.chk_setting.IsChecked = Data.Protect.Settings;
                    this.chk_exit_app.IsChecked = Data.Protect.ExitApp;
                    this.chk_exit_screen.IsChecked = Data.Protect.FullScreen;
                    // Both boxes get the decrypted device password, so PreCheck sees them as
                    // matching. ChangeControl then enables or disables the protection controls to
                    // match the device's Enable flag.
                    var tempPass = UtilityHelp.DecryptStringFromBytes_Aes(Data.Protect.Password);
                    password_new.Password = password_confirm.Password = tempPass;
                    this.ChangeControl(Data.Protect.Enable);
                });
                return MDSErr.NONE;
            }
            else
            {
                return MDSErr.TE_SETTING_NOT_FOUND;
            }
        }
        public int GetCheckedCount()
        {
            // Counts the output checkbox as one source plus one for each session marked Generator.
            // Example: checkbox checked and two generating sessions gives 3.
            int retValue = 0;
            if (this.chk_output_access.IsChecked == true)
            {
                retValue++;
            }
            foreach (TE_setting item in Session_List.Items)
            {
                if (item.Generator)
                {
                    retValue++;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Unchecking chk_output_access raises Chk_output_Unchecked when the box was checked, which
        /// posts a decrement. Generator changes go through Item_PropertyChanged for sessions that
        /// have it attached.
        /// </summary>
        public void ClearBarcodeState()
        {
            this.chk_output_access.IsChecked = false;
            foreach (TE_setting item in Session_List.Items)
            {
                item.Generator = false;
            }
        }
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int retValue = 0;
            //Access Control
            try
            {
                // Only generating sessions receive an index, numbered from 0 in list order.
                // Example: sessions [generating, not, generating] are given indices 0 and 1, then
                // a count of 2 and version "2.0" are added.
                int index = 0;
                foreach (TE_setting item in Session_List.Items)
                {
                    if (item.Generator)
                    {
                        TEProductBarcode.Process(ref AdcB, item, index);
                        index++;
                    }
                }

                if (index > 0)
                {
                    AdcB.AddItem((long)ADCTags.ADC_TE_Count, index);
                    AdcB.AddItem((long)ADCTags.ADC_TE_Ver, "2.0");
                }

                // Access-control tags are added only when the output checkbox is checked. With a
                // password, the encrypted text and the four protection flags follow. Without one,
                // only an empty password tag is added.
                if (this.chk_output_access.IsChecked == true)
                {
                    AdcB.AddItem((long)ADCTags.ADC_TE_Access, this.chk_enable_protect.IsChecked ?? false);
                    if (!string.IsNullOrEmpty(this.password_new.Password))
                    {
                        AdcB.AddItem((long)ADCTags.ADC_TE_Password, UtilityHelp.EncryptStringToBytes_Aes(this.password_new.Password));
                        AdcB.AddItem((long)ADCTags.ADC_TE_Orien, this.chk_orientation.IsChecked ?? false);
                        AdcB.AddItem((long)ADCTags.ADC_TE_Setting, this.chk_setting.IsChecked ?? false);
                        AdcB.AddItem((long)ADCTags.ADC_TE_Exit_App, this.chk_exit_app.IsChecked ?? false);
                        AdcB.AddItem((long)ADCTags.ADC_TE_FullScreen, this.chk_exit_screen.IsChecked ?? false);
                    }
                    else
                    {
                        AdcB.AddItem((long)ADCTags.ADC_TE_Password, string.Empty);
                    }
                    // The return value counts only the access-control block, so it is 1 or 0.
                    // Session tags do not raise it. An exception is logged, and the count reached
                    // so far is returned.
                    retValue++;
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            if (retValue != 0)
            {
                Log.Information($"Terminal emulation main <barcode = {retValue}>");
            }
            return retValue;
        }
        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // Checking and unchecking the output box each post one change to the host's source
            // count, which keeps it equal to GetCheckedCount's checkbox term.
            CountEventPost?.Invoke(true, (int)BAR_SOURCE.TermialEmulation);
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            CountEventPost?.Invoke(false, (int)BAR_SOURCE.TermialEmulation);
        }
        /// <summary>
        /// F1 to F12 always carry 131 to 142. F13 to F24 come from CombinationKeyCodes, with the
        /// set chosen by SDK level. Extra keys are then added according to the key-mapping id or,
        /// failing that, the device model.
        /// </summary>
        private List<ComboBoxIntegerItem> CreateFunctionList()
        {
            List<ComboBoxIntegerItem> retList = new List<ComboBoxIntegerItem>();

            retList.Add(new ComboBoxIntegerItem { Text = (string)Application.Current.FindResource("STR_Undefined"), Value = 0 });
            retList.Add(new ComboBoxIntegerItem { Text = "F1", Value = 131 });
            retList.Add(new ComboBoxIntegerItem { Text = "F2", Value = 132 });
            retList.Add(new ComboBoxIntegerItem { Text = "F3", Value = 133 });
            retList.Add(new ComboBoxIntegerItem { Text = "F4", Value = 134 });
            retList.Add(new ComboBoxIntegerItem { Text = "F5", Value = 135 });
            retList.Add(new ComboBoxIntegerItem { Text = "F6", Value = 136 });
            retList.Add(new ComboBoxIntegerItem { Text = "F7", Value = 137 });
            retList.Add(new ComboBoxIntegerItem { Text = "F8", Value = 138 });
            retList.Add(new ComboBoxIntegerItem { Text = "F9", Value = 139 });
            retList.Add(new ComboBoxIntegerItem { Text = "F10", Value = 140 });
            retList.Add(new ComboBoxIntegerItem { Text = "F11", Value = 141 });
            retList.Add(new ComboBoxIntegerItem { Text = "F12", Value = 142 });
            var sdkLevel = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);
            // Only an SDK level equal to 16 uses the first set of members. Any other level, higher
            // or lower, uses the _Legacy members.
            if (sdkLevel == 16)
            {
                retList.Add(new ComboBoxIntegerItem { Text = "F13", Value = (int)CombinationKeyCodes.KEYCODE_F13 });
                retList.Add(new ComboBoxIntegerItem { Text = "F14", Value = (int)CombinationKeyCodes.KEYCODE_F14 });
                retList.Add(new ComboBoxIntegerItem { Text = "F15", Value = (int)CombinationKeyCodes.KEYCODE_F15 });
                retList.Add(new ComboBoxIntegerItem { Text = "F16", Value = (int)CombinationKeyCodes.KEYCODE_F16 });
                retList.Add(new ComboBoxIntegerItem { Text = "F17", Value = (int)CombinationKeyCodes.KEYCODE_F17 });
                retList.Add(new ComboBoxIntegerItem { Text = "F18", Value = (int)CombinationKeyCodes.KEYCODE_F18 });
                retList.Add(new ComboBoxIntegerItem { Text = "F19", Value = (int)CombinationKeyCodes.KEYCODE_F19 });
                retList.Add(new ComboBoxIntegerItem { Text = "F20", Value = (int)CombinationKeyCodes.KEYCODE_F20 });
                retList.Add(new ComboBoxIntegerItem { Text = "F21", Value = (int)CombinationKeyCodes.KEYCODE_F21 });
                retList.Add(new ComboBoxIntegerItem { Text = "F22", Value = (int)CombinationKeyCodes.KEYCODE_F22 });
                retList.Add(new ComboBoxIntegerItem { Text = "F23", Value = (int)CombinationKeyCodes.KEYCODE_F23 });
                retList.Add(new ComboBoxIntegerItem { Text = "F24", Value = (int)CombinationKeyCodes.KEYCODE_F24 });
            }
            else
            {
                retList.Add(new ComboBoxIntegerItem { Text = "F13", Value = (int)CombinationKeyCodes.KEYCODE_F13_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F14", Value = (int)CombinationKeyCodes.KEYCODE_F14_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F15", Value = (int)CombinationKeyCodes.KEYCODE_F15_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F16", Value = (int)CombinationKeyCodes.KEYCODE_F16_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F17", Value = (int)CombinationKeyCodes.KEYCODE_F17_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F18", Value = (int)CombinationKeyCodes.KEYCODE_F18_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F19", Value = (int)CombinationKeyCodes.KEYCODE_F19_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F20", Value = (int)CombinationKeyCodes.KEYCODE_F20_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F21", Value = (int)CombinationKeyCodes.KEYCODE_F21_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F22", Value = (int)CombinationKeyCodes.KEYCODE_F22_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F23", Value = (int)CombinationKeyCodes.KEYCODE_F23_Legacy });
                retList.Add(new ComboBoxIntegerItem { Text = "F24", Value = (int)CombinationKeyCodes.KEYCODE_F24_Legacy });
            }
            int projInfo = MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping);
            // The listed key-mapping ids add P1 and P2. For any other id, FN is added only for the
            // four named device models; every other model gets function keys alone.
            switch (projInfo)
            {
                case 8:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 17:
                case 18:
                case 19:
                case 21:
                case 22:
                case 23:
                case 24:
                    retList.Add(new ComboBoxIntegerItem { Text = "P1", Value = (int)CombinationKeyCodes.KEYCODE_PROGRAMMABLE_1 });
                    retList.Add(new ComboBoxIntegerItem { Text = "P2", Value = (int)CombinationKeyCodes.KEYCODE_PROGRAMMABLE_2 });
                    break;
                default:
                    var device = MDSHelper.GetModelID();
                    if (device == DeviceModel.Device_RS20 || device == DeviceModel.Device_RS35 || device == DeviceModel.Device_RS36 || device == DeviceModel.Device_RS38)
                    {
                        retList.Add(new ComboBoxIntegerItem { Text = "FN", Value = (int)CombinationKeyCodes.KEYCODE_FUNCTION });
                    }
                    break;
            }

            return retList;
        }
    }
}
