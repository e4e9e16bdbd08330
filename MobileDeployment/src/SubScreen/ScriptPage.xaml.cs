/*
 * Edits, saves, deploys and packages an ordered list of actions for a device script, kept in the
 * observable Items collection that the list view shows. Page_Loaded reads the saved action file
 * into Items, decrypting stored passwords. Btn_more_Click and Btn_change_Click build or edit one
 * action at a time through the detail panel. SaveAllData writes Items back with passwords
 * encrypted and then restores them in memory. Upload and zip each call SaveAllData on the UI
 * thread first and then start their own BackgroundWorker. That worker collects the script file and
 * local payload files through CreateProcessList and reports progress to a handler that both
 * workers share.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.UI.Flow;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Serilog;
using Ionic.Zip;
using Ionic.Zlib;
using MobileDeployment.Helper.File;
using MobileDeployment.Properties;

namespace MobileDeployment.SubScreen
{
    /// <summary>
    /// Interaction logic for ScriptPage.xaml
    /// </summary>
    public partial class ScriptPage : Page
    {
        #region Fields       
        /// <summary>
        /// Relative folder layout under a staging root; Btn_zip_Click creates SD_STORAGE_PATH2 and
        /// SD_STORAGE_PATH8 inside the staging folder, and the zip worker copies into
        /// "\ADC\Settings" and "\ADC\File", which match those two.
        /// </summary>
        public const string SD_STORAGE_PATH1 = "\\ADC";
        public const string SD_STORAGE_PATH2 = "\\ADC\\Settings";
        public const string SD_STORAGE_PATH3 = "\\ADC\\AppInfo";
        public const string SD_STORAGE_PATH4 = "\\ADC\\AppInfo\\icon";
        public const string SD_STORAGE_PATH5 = "\\ADC\\Program";
        public const string SD_STORAGE_PATH6 = "\\ADC\\Program\\icon";

        /// <summary>
        /// Payload files are flattened into this single folder, both in the zip staging area and
        /// under /sdcard/ADC/File on the device.
        /// </summary>
        public const string SD_STORAGE_PATH8 = "\\ADC\\File";
        /// <summary>
        /// Milliseconds the workers pause after each progress report; the workers also pass it as
        /// the final progress value, so the bar ends at 100.
        /// </summary>
        private const int SLEEP_DURATION = 100;
        /// <summary>
        /// DialogHost identifier used for the confirm, message and error dialogs shown by this
        /// page; the password dialog uses "MainDialogHost" instead.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Assigned in Page_Loaded, where its connect and disconnect events are hooked;
        /// Page_Unloaded unhooks them.
        /// </summary>
        private ConnectManager Mgr;

        /// <summary>
        /// The working copy of the script that the list view binds to; its order is the order
        /// written to the file, and it is changed by add, edit, delete, the up/down buttons and
        /// drag-and-drop.
        /// </summary>
        private ObservableCollection<ActionSubstance> Items = new ObservableCollection<ActionSubstance>();
        /// <summary>
        /// Index of the item being dragged, taken from the list selection when a drag starts; -1
        /// means no drag is in progress, and lstView_Drop resets it to -1.
        /// </summary>
        private int startIndex = -1;
        /// <summary>
        /// Screen-independent position of the last left-button press over the list;
        /// lstView_MouseMove measures the drag distance from here.
        /// </summary>
        private Point startPoint;

        /// <summary>
        /// Action kinds offered in the type combo box, where Value is the kind code that
        /// Btn_change_Click, ShowDetail and Btn_more_Click switch on (10 reboot, 11 wait, 0 to 9
        /// the dialog-based kinds). In this full list, SelectedIndex equals Value.
        /// </summary>
        private ComboBoxIntegerItem[] Option_All = new ComboBoxIntegerItem[]{
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_ConnectWifi"), Value=0},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeleteWifi"), Value=1},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_Certificate"), Value=2},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoInstallation"), Value=3},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoRun"), Value=4},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoPermission"), Value=5},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_BroadcastIntent"), Value=6},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_UninstallList"), Value=7},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeleteFile"), Value=8},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_FileTransfer"), Value=9},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeviceReboot"), Value=10},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_Wait"), Value=11},
        };

        /// <summary>
        /// Same list without Value 2, used when CheckMinVer(10) is false. From the third entry on,
        /// SelectedIndex is one less than Value, for example index 2 holds Value 3; AssginItem
        /// applies that shift when it selects an entry by index.
        /// </summary>
        private ComboBoxIntegerItem[] Option_Partial = new ComboBoxIntegerItem[]{
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_ConnectWifi"), Value=0},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeleteWifi"), Value=1},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoInstallation"), Value=3},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoRun"), Value=4},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_AutoPermission"), Value=5},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_BroadcastIntent"), Value=6},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_UninstallList"), Value=7},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeleteFile"), Value=8},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_FileTransfer"), Value=9},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_DeviceReboot"), Value=10},
            new ComboBoxIntegerItem(){Text=(string)Application.Current.FindResource("STR_Wait"), Value=11},
        };

        /// <summary> Worker object </summary>
        BackgroundWorker DeployWorker;
        /// <summary>
        /// Runs Background_DoCopyZipWork; both workers share Background_ProgressChanged, and
        /// neither supports cancellation.
        /// </summary>
        BackgroundWorker ZipWorker;

        /// <summary> The todo metadata item. </summary>
        ActionSubstance CurrentAction = null;

        /// <summary>
        /// True when the detail panel was opened by Btn_new_Click and false when opened by
        /// Btn_edit_Click; AssginItem and Btn_change_Click both branch on it.
        /// </summary>
        bool NewItem = false;
        #endregion

        #region Initializer
        public ScriptPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the page is loaded, which is why it rebuilds the workers and re-hooks the
        /// manager events that Page_Unloaded removes.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // OpenPath is the folder for code 2001, the same folder later used as SourcePath when
            // saving, uploading and zipping.
            CopyInfo info = new CopyInfo()
            {
                OpenPath = MDSHelper.GetFolderLocation(2001, false)
            };
            var ret = MDSHelper.ReadSettingFile(28, ref info);
            // Items is only replaced when the read succeeds; otherwise it keeps whatever it
            // already held and the toolbar state is left unchanged.
            if (ret == MDSErr.NONE)
            {
                Items.Clear();

                // The decoded document comes back from the global helper under the same id 28 used
                // for ReadSettingFile and WriteSettingFile.
                ActionDefinition article = MDSHelper.GetApplicationData(28) as ActionDefinition;
                if (article != null)
                {
                    //
                    // 拆解Actions，將不支援的Item剔除
                    //
                    foreach (ActionSubstance act in article.Actions)
                    {
                        // When the file was written with Encryption set, each Wi-Fi or certificate
                        // password is decrypted in place, so Items holds plain text in memory. A
                        // Wi-Fi action is checked first and the certificate only otherwise, which
                        // is the same order SaveAllData uses when encrypting.
                        if (article.Encryption == true)
                        {
                            var wifi = act.ConnectWifi;
                            if (wifi != null)
                            {
                                wifi.Password = JSONSerializerHelper.DecryptAndDeserializeString(wifi.Password);
                            }
                            else
                            {
                                var cert = act.InstallCert;
                                if (cert != null)
                                {
                                    cert.CertPassword = JSONSerializerHelper.DecryptAndDeserializeString(cert.CertPassword);
                                }
                            }
                        }

                        // 如果是 v1.0.10(含) 以下版本，不要讀入憑證設定
                        if (MDSHelper.CheckMinVer(10) || act.InstallCert is null)
                        {
                            // When CheckMinVer(10) is false, certificate actions are dropped from
                            // Items. They do not return to the file on the next save, because
                            // SaveAllData rebuilds article.Actions from Items.
                            Items.Add(act);
                        }
                    }

                    // With at least one action present, upload, zip and the folder button are
                    // enabled straight away; otherwise they keep their current state until the
                    // list changes.
                    if (Items.Count > 0) EnableToolbarBtn(true);
                }
            }
            list_action.ItemsSource = Items;

            // The choice of combo list here must agree with the index arithmetic in AssginItem,
            // which uses the same CheckMinVer(10) test.
            if (MDSHelper.CheckMinVer(10))
            {
                cbo_type.ItemsSource = Option_All;
            }
            else
            {
                cbo_type.ItemsSource = Option_Partial;
            }

            // Setup the worker.
            DeployWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = false
            };
            // Both workers get their handlers attached here and detached in Page_Unloaded, and the
            // field is then set to null, so a worker exists only while the page is loaded.
            DeployWorker.DoWork += Background_DoUploadAll;
            DeployWorker.ProgressChanged += Background_ProgressChanged;
            DeployWorker.RunWorkerCompleted += Background_RunUploadCompleted;

            ZipWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = false
            };
            ZipWorker.DoWork += Background_DoCopyZipWork;
            ZipWorker.ProgressChanged += Background_ProgressChanged;
            ZipWorker.RunWorkerCompleted += Background_RunZipCompleted;

            //
            // 啟動事件
            //
            Mgr = ConnectManager.getInstance();
            // The manager may raise these events while the page is hidden; the handlers marshal
            // onto the page Dispatcher before touching controls.
            Mgr.ConnectPost += new ConnectManager.PostEventHandler(Mgr_ConnectEvent);
            Mgr.DisconnectPost += new ConnectManager.PostEventHandler(Mgr_DisconnectEvent);

      
            // A WPF Popup does not follow its owner window when the window moves. Changing
            // HorizontalOffset by one and back makes it recompute its position, so the popup stays
            // next to btn_more.
            var owner_window = Window.GetWindow(btn_more);
            if (owner_window != null)
            {
                owner_window.LocationChanged += (sender2, args) =>
                {
                    double offset = pop.HorizontalOffset;
                    pop.HorizontalOffset = offset + 1;
                    pop.HorizontalOffset = offset;
                };
            }
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so this detaches the handlers added in Page_Loaded.
            Mgr.ConnectPost -= new ConnectManager.PostEventHandler(Mgr_ConnectEvent);
            Mgr.DisconnectPost -= new ConnectManager.PostEventHandler(Mgr_DisconnectEvent);

            DeployWorker.DoWork -= Background_DoUploadAll;
            DeployWorker.ProgressChanged -= Background_ProgressChanged;
            DeployWorker.RunWorkerCompleted -= Background_RunUploadCompleted;

            DeployWorker = null;

            ZipWorker.DoWork -= Background_DoCopyZipWork;
            ZipWorker.ProgressChanged -= Background_ProgressChanged;
            ZipWorker.RunWorkerCompleted -= Background_RunZipCompleted;

            ZipWorker = null;
        }

        /// <summary>
        /// Rebuilds the stored action document from Items and writes it with WriteSettingFile(28,
        /// info). Any exception is logged and swallowed, so callers such as upload and zip carry on
        /// even when the write failed.
        /// </summary>
        private void SaveAllData(CopyInfo info)
        {
            var article = MDSHelper.GetApplicationData(28) as ActionDefinition;
            if (article != null)
            {
                // Plain passwords are collected in Items order so the finally block can hand them
                // back to the same objects.
                var plain = new List<string>();
                try
                {
                    // article.Actions ends up holding the same ActionSubstance objects as Items,
                    // not copies, which is why the encrypted text has to be put back afterwards.
                    article.Actions.Clear();
                    foreach (ActionSubstance act in Items)
                    {
                        // Passwords are replaced by their encrypted form on the same objects that
                        // stay in Items until the file is written, and put back afterwards. The file
                        // is then marked Encryption = true so Page_Loaded decrypts them.
                        if (act.ConnectWifi != null)
                        {
                            plain.Add(act.ConnectWifi.Password);
                            act.ConnectWifi.Password = JSONSerializerHelper.EncryptAndSerializeString(act.ConnectWifi.Password);
                        }
                        else if (act.InstallCert != null)
                        {
                            plain.Add(act.InstallCert.CertPassword);
                            act.InstallCert.CertPassword = JSONSerializerHelper.EncryptAndSerializeString(act.InstallCert.CertPassword);
                        }

                        article.Actions.Add(act);
                    }
                    // ActionCount is stored as text; for example, three actions give "3".
                    article.ActionCount = article.Actions.Count.ToString();
                    article.Encryption = true;

                    MDSHelper.WriteSettingFile(28, info);
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
                finally
                {
                    // Runs even when the write throws, so the in-memory passwords are always
                    // returned to plain text. The walk uses the same Wi-Fi-then-certificate test
                    // as the loop above. For example, with Items [wifi A, wait, cert B], plain is
                    // [pA, pB]; the restore gives pA to A, skips the wait, and gives pB to B.
                    int restored = 0;
                    foreach (ActionSubstance act in Items)
                    {
                        if (restored >= plain.Count)
                            break;
                        if (act.ConnectWifi != null)
                        {
                            act.ConnectWifi.Password = plain[restored++];
                        }
                        else if (act.InstallCert != null)
                        {
                            act.InstallCert.CertPassword = plain[restored++];
                        }
                    }
                }
            }
        }
        #endregion

        #region Operation
        /// <summary>
        /// Only SourcePath is filled here, while Page_Loaded sets OpenPath for reading; both use
        /// the folder for code 2001.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            CopyInfo info = new CopyInfo()
            {
                SourcePath = MDSHelper.GetFolderLocation(2001, false),
            };

            SaveAllData(info);
        }

        // Check USB is debug mode
        private bool CheckUSBDebugMode()
        {
            // Allows an upload only when exactly one device is attached and it reports Authorized.
            // A null result shows the bridge-not-found error, an empty list opens the introduction
            // window instead of an error dialog, and more than one device shows the surplus-device
            // error.
            List<DeviceStatus> Devices = Mgr.SearchAndroidDevice();
            if (Devices is null)
            {
                ShowErrorMessage(MDSErr.ANDROID_DEBUG_BRIDGE_NOT_FOUND);
                return false;
            }

            if (Devices.Count == 0)
            {
                IntroductionWindow window = new IntroductionWindow()
                {
                    Owner = Application.Current.MainWindow
                };
                window.ShowDialog();
                return false;
            }

            if (Devices.Count > 1)
            {
                ShowErrorMessage(MDSErr.SURPLUS_DEVICE);
                return false;
            }

            if (Devices[0].Authorized == false)
            {
                ShowErrorMessage(MDSErr.NEED_DEVELOPER_OPTION);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closing handler for the password dialog. Only a confirming close (Parameter true) is
        /// checked: if the typed text differs from the stored password, the message is set and the
        /// close is cancelled, so the dialog stays open until the password matches or the user
        /// dismisses it another way.
        /// </summary>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if ((bool?)e.Parameter == true)
            {
                if (e.Session.Content is PasswordDialog dlg)
                {
                    if (String.Compare(dlg.Text, Settings.Default.CurrentPassword) != 0)
                    {
                        dlg.Message = (string)Application.Current.FindResource("MSG_PasswordIncorrect");
                        e.Cancel();
                    }
                }
            }
        }

        async private void Btn_upload_Click(object sender, RoutedEventArgs e)
        {
            // The password prompt is required only when a password exists and ProtectedItem3 is
            // set; any result other than true from the dialog stops the upload.
            if (Settings.Default.IsHasPassword == true && Settings.Default.ProtectedItem3 == true)
            {
                var result = await DialogHost.Show(new PasswordDialog(), "MainDialogHost", DialogClosing);
                if (!Equals(true, result))
                    return;
            }

            if (CheckUSBDebugMode() == false)
                return;

            // The order matters: the progress area locks the page first, SaveAllData then writes
            // the current Items to disk, and only after that does the worker start and read the
            // script file from disk.
            AppearProgressArea();
            // DestinationPath (code 3004) is filled but not read by Background_DoUploadAll; the
            // device targets are fixed /sdcard paths there.
            CopyInfo info = new CopyInfo()
            {
                SourcePath = MDSHelper.GetFolderLocation(2001, false),
                DestinationPath = MDSHelper.GetFolderLocation(3004, false),
            };

            SaveAllData(info);

            DeployWorker.RunWorkerAsync(info);
        }

        private void Btn_zip_Click(object sender, RoutedEventArgs e)
        {
            // ZipWindow supplies the package name that names both the staging folder Script\<name>
            // and the archive Script\<name>.zip.
            ZipWindow dialog = new ZipWindow();
            if (dialog.ShowDialog() == false)
                return;

            AppearProgressArea();
            var folder = MDSHelper.GetFolderLocation(2001, false);
            CopyInfo info = new CopyInfo()
            {
                SourcePath = folder,
                DestinationPath = folder + "\\Script\\" + dialog.EditName,
                NewName = dialog.EditName,
                OperationType = dialog.Type
            };

            // Both ADC subfolders must exist before the worker copies into them;
            // Directory.CreateDirectory also creates the intermediate Script\<name> and ADC
            // folders.
            if (!Directory.Exists(info.DestinationPath + SD_STORAGE_PATH2))
            {
                Directory.CreateDirectory(info.DestinationPath + SD_STORAGE_PATH2);
            }
            if (!Directory.Exists(info.DestinationPath + SD_STORAGE_PATH8))
            {
                Directory.CreateDirectory(info.DestinationPath + SD_STORAGE_PATH8);
            }

            SaveAllData(info);

            ZipWorker.RunWorkerAsync(info);
        }

        private void Btn_previous_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.GoBack();
        }

        private void Btn_location_Click(object sender, RoutedEventArgs e)
        { 
            StdOut.OpenFolder(MDSHelper.GetFolderLocation(2008, false));
        }

        private void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            // NewItem must be set before AssginItem, which reads it to decide between resetting
            // the form and loading the selected action.
            NewItem = true;     
            
            AssginItem();
            ShowDetail();
        }

        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            NewItem = false;

            AssginItem();
            ShowDetail();
        }

        async private void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no action is selected, so the confirm dialog is only shown for
            // a real target.
            ActionSubstance temp = list_action.SelectedItem as ActionSubstance;
            if (temp is null)
                return;

            var result = await DialogHost.Show(
                new ConfirmDialog(
                    new ADCDialogModel()
                    {
                        Title = (string)Application.Current.FindResource("STR_Delete"),
                        Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                    }), HostIdentifier);

            if (Equals(true, result))
            {
                // The index is read before removal so the selection can land on the item that slid
                // into that slot. Example: with five items, deleting index 2 leaves four and
                // selects index 2; deleting index 4 leaves four and selects index 3, the new last
                // item.
                var index = list_action.SelectedIndex;
                Items.Remove(temp);
                var count = Items.Count;

                if (count != 0)
                {
                    if (index <= count - 1)
                    {
                        list_action.SelectedIndex = index;
                    }
                    else if (index > count - 1)
                    {
                        list_action.SelectedIndex = count - 1;
                    }
                    else
                    {
                        list_action.SelectedIndex = 0;
                    }

                }
            }
        }

        async private void Btn_delall_Click(object sender, RoutedEventArgs e)
        {
            if (Items.Count > 0)
            {
                var result = await DialogHost.Show(new ConfirmDialog(
                    new ADCDialogModel()
                    {
                        Title = (string)Application.Current.FindResource("STR_DeleteAll"),
                        Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                    }), HostIdentifier);

                if (Equals(true, result))
                {
                    // After clearing, upload, zip and the folder button are disabled; the saved
                    // file is unchanged until the next save.
                    Items.Clear();

                    EnableToolbarBtn(false);
                }
            }
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            ActionSubstance item = null;
            int index = -1;
            // Moves only apply to a single selection; Items.Move raises a move notification, so
            // the list view reorders without rebuilding.
            if (list_action.SelectedItems.Count != 1)
                return;

            item = list_action.SelectedItems[0] as ActionSubstance;
            index = Items.IndexOf(item);
            if (index > 0)
            {
                Items.Move(index, index - 1);
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            ActionSubstance item = null;
            int index = -1;
            if (list_action.SelectedItems.Count != 1)
                return;

            item = list_action.SelectedItems[0] as ActionSubstance;
            index = Items.IndexOf(item);
            // The bound check prevents moving the last item past the end of the list.
            if (index < Items.Count - 1)
            {
                Items.Move(index, index + 1);
            }
        }

        /// <summary>
        /// Turns the delay text, in seconds, into milliseconds, clamped to 1..255 seconds; it
        /// returns -1 for empty or non-numeric text, including numbers too large for int. Examples:
        /// "5" gives 5000, "0" is raised to 1 and gives 1000, "300" is capped at 255 and gives
        /// 255000.
        /// </summary>
        private int CheckAndConvert()
        {
            int result;

            if (string.IsNullOrEmpty(txt_delay.Text))
            {
                return -1;
            }

            if (!int.TryParse(txt_delay.Text, out result))
                return -1;
            if (result < 1)
                result = 1;
            if (result > 255)
                result = 255;

            result *= 1000;
            return result;
        }

        /// <summary>
        /// Confirms the detail panel. For a new item, reboot (10) and wait (11) are built directly
        /// from the delay box, and every other kind adds the CurrentAction prepared by
        /// Btn_more_Click. In edit mode, the kind of the selected action decides which payload is
        /// replaced, since AssignType has locked the combo box to that kind.
        /// </summary>
        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            if (NewItem)
            {
                var text = cbo_type.SelectedItem as ComboBoxIntegerItem;
                if (text is null)
                {
                    return;
                }

                switch (text.Value)
                {
                    case 10:
                        {
                            // On invalid delay text the box is given the red-border style and the
                            // method returns before HideDetail, so the panel stays open for
                            // correction.
                            int delay = CheckAndConvert();
                            if (delay < 0)
                            {
                                // Set border to red
                                txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                                return;
                            }

                            // The reboot action reuses ActionWait, holding the delay in
                            // milliseconds that AssginItem later divides by 1000 for display.
                            ActionSubstance action = new ActionSubstance();
                            action.RebootDevice = new ActionWait(delay);
                            Items.Add(action);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                        }
                        break;
                    case 11:
                        {
                            int delay = CheckAndConvert();
                            if (delay < 0)
                            {
                                // Set border to red
                                txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                                return;
                            }

                            ActionSubstance temp = new ActionSubstance();
                            temp.Wait = new ActionWait(delay);
                            Items.Add(temp);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                        }
                        break;
                    default:
                        // CurrentAction stays null until a dialog opened through Btn_more_Click
                        // returns true. Confirming without one shows a message and still closes
                        // the panel through HideDetail.
                        if (CurrentAction is null)
                        {
                            DialogAgent.ShowMessage("Action Empty!", HostIdentifier);
                        }
                        else
                        {
                            // The newly added action is selected, and CurrentAction is cleared so
                            // the same object cannot be added twice.
                            Items.Add(CurrentAction);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                            CurrentAction = null;
                        }
                        break;
                }
            }
            else
            {
                var current = list_action.SelectedItem as ActionSubstance;
                if (current != null)
                {
                    if (current.ConnectWifi != null)
                    {
                        if (CurrentAction != null)
                        {
                            // The payload is replaced by a clone of what the dialog returned, so
                            // the edited action does not share that object with CurrentAction. If
                            // no dialog was confirmed, CurrentAction is null and the old payload
                            // is kept.
                            current.ConnectWifi = (WiFiConfiguration)CurrentAction.ConnectWifi.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.DeleteWifi != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.DeleteWifi = (WiFiRemove)CurrentAction.DeleteWifi.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.InstallCert != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.InstallCert = (CertificateDefinition)CurrentAction.InstallCert.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.InstallApp != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.InstallApp = (Installation)CurrentAction.InstallApp.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.AutoRun != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.AutoRun = (Operation)CurrentAction.AutoRun.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.PermissionApp != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.PermissionApp = (PermissionSetting)CurrentAction.PermissionApp.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.BroadcastIntent != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.BroadcastIntent = (IntentDefinition)CurrentAction.BroadcastIntent.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.UninstallApp != null)
                    {
                        if (CurrentAction != null)
                        {

                            // The uninstall list is changed in place and ends up holding only the
                            // single entry picked in the dialog.
                            current.UninstallApp.Clear();
                            current.UninstallApp.Add(CurrentAction.UninstallApp[0]);
                        }
                        CurrentAction = null;
                    }
                    else if (current.DeleteFile != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.DeleteFile.Clear();
                            current.DeleteFile.Add(CurrentAction.DeleteFile[0]);
                        }
                        CurrentAction = null;
                    }
                    else if (current.FileTransfer != null)
                    {
                        if (CurrentAction != null)
                        {
                            current.FileTransfer = (Transfer)CurrentAction.FileTransfer.Clone();
                        }
                        CurrentAction = null;
                    }
                    else if (current.Wait != null)
                    {
                        // Wait and reboot edits take their new time from the delay box instead of
                        // from CurrentAction; invalid text keeps the panel open.
                        int delay = CheckAndConvert();
                        if (delay < 0)
                        {
                            // Set border to red
                            txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                            return;
                        }
                        current.Wait.WaitTime = delay;
                    }
                    else if (current.RebootDevice != null)
                    {
                        int delay = CheckAndConvert();
                        if (delay < 0)
                        {
                            // Set border to red
                            txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                            return;
                        }
                        current.RebootDevice.WaitTime = delay;
                    }
                }
            }
            // Reached for every path that did not return early; the fade-out ends in
            // ShowAnimation_Completed, which shows the list again.
            HideDetail();
        }

        private void Btn_back_Click(object sender, RoutedEventArgs e)
        {
            CurrentAction = null;
            HideDetail();
        }

        /// <summary>
        /// Opens the chooser dialog for the selected kind. When the dialog returns true, it stores
        /// the result in a fresh CurrentAction and shows a short label in txt_prompt. A cancelled
        /// dialog leaves any earlier CurrentAction and prompt as they were.
        /// </summary>
        private void Btn_more_Click(object sender, RoutedEventArgs e)
        {
            // The popup is closed first so it does not sit above the modal dialog.
            pop.IsOpen = false;

            ComboBoxIntegerItem target = cbo_type.SelectedItem as ComboBoxIntegerItem;
            if (target is null)
            {
                return;
            }

            switch (target.Value)
            {
                // 連結WiFi
                case 0:
                    WiFiWindow dlg = new WiFiWindow(ProcessState.Only_Configuration);
                    var ret1 = dlg.ShowDialog();
                    if (ret1 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.ConnectWifi = dlg.SelectConfiguration;
                        txt_prompt.Text = CurrentAction.ConnectWifi.SSID;
                    }
                    break;
                // 刪除WiFi
                case 1:
                    RemoveWindow dlg1 = new RemoveWindow(ProcessState.Only_RemoveWiFi);
                    var ret2 = dlg1.ShowDialog();
                    if (ret2 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.DeleteWifi = dlg1.Select;
                        txt_prompt.Text = CurrentAction.DeleteWifi.SSID;
                    }
                    break;
                // 安裝憑證
                case 2:
                    WiFiWindow dlg2 = new WiFiWindow(ProcessState.Only_Certificate);
                    var ret3 = dlg2.ShowDialog();
                    if (ret3 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.InstallCert = dlg2.SelectCertificate;
                        txt_prompt.Text = CurrentAction.InstallCert.CertName;
                    }
                    break;
                // 自動安裝
                case 3:
                    AppWindow dlg3 = new AppWindow(ProcessState.Only_AutoInstallation);
                    var ret4 = dlg3.ShowDialog();
                    if (ret4 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        // AppWindow.Select is cast to the type each kind expects, so the same
                        // window class serves install, run and permission choices.
                        CurrentAction.InstallApp = (Installation)dlg3.Select;
                        txt_prompt.Text = CurrentAction.InstallApp.Filename;
                    }
                    break;
                // 自動執行
                case 4:
                    AppWindow dlg4 = new AppWindow(ProcessState.Only_AutoRun);
                    var ret5 = dlg4.ShowDialog();
                    if (ret5 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.AutoRun = (Operation)dlg4.Select;
                        txt_prompt.Text = CurrentAction.AutoRun.Filename;
                    }
                    break;
                // 自動授權
                case 5:
                    AppWindow dlg5 = new AppWindow(ProcessState.Only_AutoPermission);
                    var ret6 = dlg5.ShowDialog();
                    if (ret6 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.PermissionApp = (PermissionSetting)dlg5.Select;
                        txt_prompt.Text = CurrentAction.PermissionApp.Name;
                    }
                    break;
                // 發送廣播
                case 6:
                    BrodcastWindow dlg6 = new BrodcastWindow();
                    var ret7 = dlg6.ShowDialog();
                    if (ret7 == true)
                    {
                        CurrentAction = new ActionSubstance();
                        CurrentAction.BroadcastIntent = dlg6.Select;
                        txt_prompt.Text = CurrentAction.BroadcastIntent.ProfileName;
                    }
                    break;
                // 解除安裝
                case 7:
                    {
                        DeleteWindow dlg7 = new DeleteWindow(ProcessState.Only_Uninstall);
                        var ret8 = dlg7.ShowDialog();
                        if (ret8 == true)
                        {
                            var id = dlg7.Select;
                            txt_prompt.Text = id;

                            CurrentAction = new ActionSubstance();
                            // Uninstall and delete actions hold lists, but the dialogs here always
                            // create them with one entry, and AssginItem and the edit path read
                            // only element 0.
                            CurrentAction.UninstallApp = new List<string>();
                            CurrentAction.UninstallApp.Add(id);
                        }
                    }
                    break;
                // 刪除檔案
                case 8:
                    {
                        DeleteWindow dlg8 = new DeleteWindow(ProcessState.Only_Delete);
                        var ret9 = dlg8.ShowDialog();
                        if (ret9 == true)
                        {
                            var path = dlg8.Select;
                            txt_prompt.Text = path;

                            CurrentAction = new ActionSubstance();
                            CurrentAction.DeleteFile = new List<string>();
                            CurrentAction.DeleteFile.Add(path);
                        }
                    }
                    break;
                // 檔案傳輸
                case 9:
                    {
                        TransferWindow dlg9 = new TransferWindow();
                        var ret10 = dlg9.ShowDialog();
                        if (ret10 == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.FileTransfer = dlg9.Select;
                            // A transfer with no file name is labelled by its source path instead.
                            if (string.IsNullOrEmpty(CurrentAction.FileTransfer.Filename))
                            {
                                txt_prompt.Text = CurrentAction.FileTransfer.SourcePath;
                            }
                            else
                            {
                                txt_prompt.Text = CurrentAction.FileTransfer.Filename;
                            }
                        }
                    }
                    break;
                // Reached only for codes with no dialog here, such as 10 and 11, whose values come
                // from the delay box instead.
                default:
                    DialogAgent.ShowMessage("Under Construction!", HostIdentifier);
                    break;
            }
        }

        /// <summary>
        /// The flag covers only the list-editing buttons; the toolbar buttons follow whether Items
        /// has any entries, whatever the flag is.
        /// </summary>
        public void EnablePanelBtn(bool flag)
        {
            btn_previous.IsEnabled = btn_up.IsEnabled = btn_down.IsEnabled =
                btn_edit.IsEnabled = btn_del.IsEnabled = btn_delall.IsEnabled = flag;

            if (Items.Count == 0)
            {
                EnableToolbarBtn(false);
            }
            else
            {
                EnableToolbarBtn(true);
            }
        }

        public void EnableToolbarBtn(bool flag)
        {
            btn_upload.IsEnabled = btn_zip.IsEnabled = btn_location.IsEnabled = flag;
        }

        /// <summary>
        /// Editing buttons are enabled only while something is selected; SelectedIndex is -1 after
        /// the list is cleared or the selection is removed.
        /// </summary>
        private void List_action_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListBox listBox)
            {
                if (listBox.SelectedIndex != -1)
                {
                    EnablePanelBtn(true);
                }
                else
                {
                    EnablePanelBtn(false);
                }
            }
        }

        /// <summary>
        /// Lets through only digits, arrow keys, Back and Delete; every other key is marked handled
        /// and does not reach the box. Keys are checked by Key alone, without modifiers.
        /// </summary>
        private void Updown_PreviewNumberKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Back:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Delete:
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// An empty box gets ADCTextStyle2, the same style the delay checks use to mark bad input,
        /// and any text restores ADCTextStyle1.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Runs when HideDetail's fade-out ends. It shows the list and its surrounding panel again,
        /// returns focus to the list, and sets the toolbar from the current item count.
        /// </summary>
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            panel_farther.Visibility = Visibility.Visible;
            panel_content.Visibility = Visibility.Collapsed;
            list_action.Visibility = Visibility.Visible;
            list_action.Focus();

            if (Items.Count > 0)
            {
                EnableToolbarBtn(true);
            }
            else
            {
                EnableToolbarBtn(false);
            }
        }

        /// <summary>
        /// Swaps the list for the detail panel, disables both toolbars so no other command can run
        /// while an action is edited, and fades the panel in over 250 ms.
        /// </summary>
        private void ShowDetail()
        {
            panel_toolbar.IsEnabled = false;
            panel_toolbar2.IsEnabled = false;

            panel_content.Visibility = Visibility.Visible;
            panel_farther.Visibility = Visibility.Collapsed;
            list_action.Visibility = Visibility.Collapsed;

            DoubleAnimation da = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(250));
            this.panel_content.BeginAnimation(Page.OpacityProperty, da);

            var target = cbo_type.SelectedItem as ComboBoxIntegerItem;
            if (target != null)
            {
                // Reboot and wait need only the delay box, so the popup holding the more button
                // stays closed for them.
                if (target.Value == 10 || target.Value == 11)
                {
                    pop.IsOpen = false;
                }
                else
                {
                    pop.IsOpen = true;
                }
            }
        }

        private void HideDetail()
        {
            panel_toolbar.IsEnabled = true;
            panel_toolbar2.IsEnabled = true;

            DoubleAnimation da = new DoubleAnimation(1.0, 0.0, TimeSpan.FromMilliseconds(250));
            // A new animation and handler are made on each call, so ShowAnimation_Completed runs
            // once per hide.
            da.Completed += new EventHandler(ShowAnimation_Completed);
            this.panel_content.BeginAnimation(Page.OpacityProperty, da);

            pop.IsOpen = false;
        }

        /// <summary>
        /// lstview鼠標雙擊一下開啟
        /// </summary>
        private void List_action_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a selected row opens it in edit mode exactly as the edit button
            // does.
            ListView item = sender as ListView;
            var view = item as ListView;
            if (view != null && view.SelectedIndex >= 0 && view.Items.Count > 0)
            {
                Btn_edit_Click(null, null);
            }
        }

        /// <summary>
        /// 鼠標按下時的座標
        /// </summary>
        private void lstView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passing null gives a position relative to the window root, so it is comparable with
            // the MouseMove position even if the list scrolls.
            startPoint = e.GetPosition(null);
        }

        /// <summary>
        /// ListViewItem默認是不接受Drop的
        /// 需要遍歷系統中視覺樹元素來找到每項綁定的數據
        /// 最終通過執行真正的move來實現
        /// </summary>
        private static T FindAnchestor<T>(DependencyObject current) where T : DependencyObject
        {
            // Walks up the visual tree from the element under the mouse, starting with the element
            // itself, and returns the first ancestor of type T, or null at the root.
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            } while (current != null);
            return null;
        }

        /// <summary>
        /// 移動MouseMove時，檢查鼠標當前位置與初次按下時位置判斷是否是拖放動作。
        /// 雙重驗證保證能直接MouseMove而不用再PreviewMouseLeftButtonDown的時候即可
        /// </summary>
        private void lstView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the pointer has moved beyond
            // the system minimum drag distance on either axis from startPoint; this keeps plain
            // clicks and double-clicks from becoming drags.
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListView lv = sender as ListView;
                    ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                    if (listViewItem is null)
                    {
                        return;
                    }
                    var todo = lv.ItemContainerGenerator.ItemFromContainer(listViewItem) as ActionSubstance;
                    if (todo is null)
                    {
                        return;
                    }
                    // The drag source index comes from the list selection, which the button press
                    // has already set to the pressed row.
                    startIndex = lv.SelectedIndex;
                    DataObject dragData = new DataObject("ActionSubstance", todo);
                    // DoDragDrop blocks until the drop finishes, and the data is tagged
                    // "ActionSubstance" so only this list's handlers accept it.
                    DragDrop.DoDragDrop(listViewItem, dragData, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Refuses drags that do not carry an action or that come from a control other than this
        /// list.
        /// </summary>
        private void lstView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent("ActionSubstance") || sender != e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drop即調整Collection中數據的順序
        /// </summary>
        private void lstView_Drop(object sender, DragEventArgs e)
        {
            // The dropped-on row is found from the element under the pointer, and the dragged item
            // is moved from startIndex to that row's index. Example: dragging index 0 onto index 3
            // makes the old item 0 the new item 3 and shifts items 1 to 3 up by one.
            if (e.Data.GetDataPresent("ActionSubstance") && sender == e.Source)
            {
                ListView lv = sender as ListView;
                ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                if (listViewItem is null)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                ActionSubstance todo = lv.ItemContainerGenerator.ItemFromContainer(listViewItem) as ActionSubstance;
                e.Effects = DragDropEffects.Move;

                var destination = Items.IndexOf(todo);
              
                if (startIndex >= 0 && destination >= 0)
                {
                    Items.Move(startIndex, destination);
                }
                startIndex = -1;
            }
        }

        /// <summary>
        /// Switches the detail rows: reboot and wait show a 40-unit delay row and hide the more
        /// button, while every other kind shows the 50-unit more-button row and hides the delay
        /// box.
        /// </summary>
        private void Cbo_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                var flag = comboBox.SelectedItem as ComboBoxIntegerItem;
                if (flag.Value == 10 || flag.Value == 11)
                {
                    item_more.Height = new GridLength(0);
                    item_delay.Height = new GridLength(40);
                    txt_delay.Visibility = Visibility.Visible;
                    btn_more.Visibility = Visibility.Collapsed;

                    pop.IsOpen = false;
                }
                else
                {
                    item_more.Height = new GridLength(50);
                    item_delay.Height = new GridLength(0);
                    txt_delay.Visibility = Visibility.Collapsed;
                    btn_more.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Fills the detail form. A new item gets an unlocked combo set to the first kind, a delay
        /// of 5 and an empty prompt. An existing one selects its kind by index through AssignType
        /// and shows its label or delay. When CheckMinVer(10) is false, every kind after
        /// certificate uses one less than its Value, matching Option_Partial.
        /// </summary>
        private void AssginItem()
        {
            if (NewItem)
            {
                cbo_type.IsEnabled = true;
                cbo_type.SelectedIndex = 0;

                txt_delay.Text = "5";
                txt_prompt.Text = string.Empty;
            }
            else
            {
                ActionSubstance temp = list_action.SelectedItem as ActionSubstance;
                if (temp != null)
                {
                    if (temp.ConnectWifi != null)
                    {
                        AssignType(0);

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.ConnectWifi.SSID;
                    }
                    else if (temp.DeleteWifi != null)
                    {
                        AssignType(1);

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.DeleteWifi.SSID;
                    }
                    else if (temp.InstallCert != null)
                    {
                        AssignType(2);

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.InstallCert.CertName;
                    }
                    else if (temp.InstallApp != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(3);
                        }
                        else
                        {
                            AssignType(2);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.InstallApp.Filename;
                    }
                    else if (temp.AutoRun != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(4);
                        }
                        else
                        {
                            AssignType(3);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.AutoRun.Filename;
                    }
                    else if (temp.PermissionApp != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(5);
                        }
                        else
                        {
                            AssignType(4);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.PermissionApp.Name;
                    }
                    else if (temp.BroadcastIntent != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(6);
                        }
                        else
                        {
                            AssignType(5);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.BroadcastIntent.ProfileName;
                    }
                    else if (temp.UninstallApp != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(7);
                        }
                        else
                        {
                            AssignType(6);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.UninstallApp[0];
                    }
                    else if (temp.DeleteFile != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(8);
                        }
                        else
                        {
                            AssignType(7);
                        }

                        txt_delay.Text = string.Empty;
                        txt_prompt.Text = temp.DeleteFile[0];
                    }
                    else if (temp.FileTransfer != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(9);
                        }
                        else
                        {
                            AssignType(8);
                        }

                        txt_delay.Text = string.Empty;
                        if (string.IsNullOrEmpty(temp.FileTransfer.Filename))
                        {
                            txt_prompt.Text = temp.FileTransfer.SourcePath;
                        }
                        else
                        {
                            txt_prompt.Text = temp.FileTransfer.Filename;
                        }
                    }
                    else if (temp.RebootDevice != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(10);
                        }
                        else
                        {
                            AssignType(9);
                        }

                        // Delays are stored in milliseconds and shown in whole seconds through
                        // integer division; for example, 5000 shows "5".
                        txt_delay.Text = (temp.RebootDevice.WaitTime / 1000).ToString();
                    }
                    else if (temp.Wait != null)
                    {
                        if (MDSHelper.CheckMinVer(10))
                        {
                            AssignType(11);
                        }
                        else
                        {
                            AssignType(10);
                        }

                        txt_delay.Text = (temp.Wait.WaitTime / 1000).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Locks the combo box so an edited action cannot change kind, which Btn_change_Click
        /// relies on when it picks the payload to replace.
        /// </summary>
        private void AssignType(int value)
        {
            cbo_type.IsEnabled = false;
            cbo_type.SelectedIndex = value;
        }

        /// <summary>
        /// Locks the toolbars, panel and list for the whole worker run; DisappearProgressArea,
        /// called from both completion handlers, undoes this.
        /// </summary>
        private void AppearProgressArea()
        {
            // disable action control
            this.panel_toolbar.IsEnabled = false;
            this.panel_toolbar2.IsEnabled = false;
            this.panel_farther.IsEnabled = false;
            this.list_action.IsEnabled = false;

            this.progressBar1.Value = 0;
            txt_transfer.Visibility = Visibility.Collapsed;
            ProgressArea.Visibility = Visibility.Visible;
            ProgressArea.Focus();
        }

        /// <summary>
        /// Called on every completion path, including errors, so the page is always unlocked when a
        /// worker ends.
        /// </summary>
        private void DisappearProgressArea()
        {
            ProgressArea.Visibility = Visibility.Collapsed;
            txt_msg.Content = string.Empty;

            // enable action control
            this.panel_toolbar.IsEnabled = true;
            this.panel_toolbar2.IsEnabled = true;
            this.panel_farther.IsEnabled = true;
            this.list_action.IsEnabled = true;
        }

        // 此處實作決定應該傳送哪些檔案
        private ExchangeList CreateProcessList(string folder)
        {
            // The script file, Script\ plus the name GetFilename(28) returns, is added to JsonList
            // first. Each install, certificate or transfer action then adds its local path to
            // FileList, but only when the path is not a URL and the file exists. A path used by
            // two actions is listed twice.
            ExchangeList result = new ExchangeList();

            result.JsonList.Add(Path.Combine(folder + "\\Script", MDSHelper.GetFilename(28)));
            foreach (ActionSubstance temp in Items)
            {
                if (temp.InstallApp != null)
                {
                    if (UtilityHelp.CheckIsURL(temp.InstallApp.LocalPath) == false)
                    {
                        if (File.Exists(temp.InstallApp.LocalPath))
                        {
                            Log.Information($"[Add to list] {temp.InstallApp.LocalPath}");
                            result.FileList.Add(temp.InstallApp.LocalPath);
                        }
                    }
                }
                else if (temp.InstallCert != null)
                {
                    if (UtilityHelp.CheckIsURL(temp.InstallCert.CertLocalPath) == false)
                    {
                        if (File.Exists(temp.InstallCert.CertLocalPath))
                        {
                            Log.Information($"[Add to list] {temp.InstallCert.CertLocalPath}");
                            result.FileList.Add(temp.InstallCert.CertLocalPath);
                        }
                    }
                }
                else if (temp.FileTransfer != null)
                {
                    if (UtilityHelp.CheckIsURL(temp.FileTransfer.LocalPath) == false)
                    {
                        if (File.Exists(temp.FileTransfer.LocalPath))
                        {
                            Log.Information($"[Add to list] {temp.FileTransfer.LocalPath}");
                            result.FileList.Add(temp.FileTransfer.LocalPath);
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region Delegate

        /// <summary>
        /// 執行部署工作
        /// </summary>
        private void Background_DoUploadAll(object sender, DoWorkEventArgs e)
        {
            // Upload steps: report 0%, build the file list, jump to 20%, then share the remaining
            // 80% evenly over every payload and script file while sending each with Mgr.SendFile.
            // Finally, call SetSetting(28) and report 100.
            double percent = 0.0;

            // The worker works from the CopyInfo passed to RunWorkerAsync; only SourcePath is used
            // here.
            CopyInfo info = e.Argument as CopyInfo;

            DeployWorker.ReportProgress(Convert.ToInt32(percent), (string)Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);

            var process_list = CreateProcessList(info.SourcePath);
            if (process_list.JsonList.Count != 0)
            {
                percent = 20.0;

                DeployWorker.ReportProgress(Convert.ToInt32(percent), (string)Application.Current.FindResource("STR_Preparing"));
                Thread.Sleep(SLEEP_DURATION);


                //
                // For Name
                //
                Exhibit msg = new Exhibit();
                msg.ItemNow = 0;
                msg.ItemCount = process_list.FileList.Count + process_list.JsonList.Count;
                // Example: two payload files plus the script make ItemCount 3 and Interval 26.67,
                // so the bar shows 47, 73 and 100 in turn.
                msg.Interval = Convert.ToDouble(80.0 / msg.ItemCount);

                //
                // 傳送檔案
                //
                if (process_list.FileList.Count != 0)
                {
                    for (int index = 0; index < process_list.FileList.Count; index++)
                    {
                        var localname = process_list.FileList.ElementAt(index);
                        msg.Text = Path.GetFileName(localname);
                        percent += msg.Interval;
                        msg.ItemNow += 1;

                        DeployWorker.ReportProgress(Convert.ToInt32(percent), msg);
                        Thread.Sleep(SLEEP_DURATION);

                        // All payloads land in one device folder under their bare file name, so
                        // two local files with the same name reach the same target path.
                        Mgr.SendFile(localname, "/sdcard/ADC/File/" + msg.Text, null);
                    }
                }

                //
                // 傳送設定檔
                //
                for (int index = 0; index < process_list.JsonList.Count; index++)
                {
                    var localname = process_list.JsonList.ElementAt(index);
                    msg.Text = Path.GetFileName(localname);
                    percent += msg.Interval;
                    msg.ItemNow += 1;

                    DeployWorker.ReportProgress(Convert.ToInt32(percent), msg);
                    Thread.Sleep(SLEEP_DURATION);

                    Mgr.SendFile(localname, "/sdcard/ADC/Settings/" + msg.Text, null);
                }

                // SetSetting(28) runs after every file has been sent.
                if (msg.ItemCount >= 1)
                {
                    Mgr.SetSetting(28);
                }

                // e.Result is set only inside this branch; Background_RunUploadCompleted treats a
                // null result as success.
                e.Result = MDSErr.NONE;
            }

            Log.Information($"[Deploy process] Error={(int)e.Result}");


            // SLEEP_DURATION is 100, so this final report fills the bar, and the half-second pause
            // keeps it visible before the completed handler hides the progress area.
            DeployWorker.ReportProgress(SLEEP_DURATION);
            Thread.Sleep(500);
        }

        /// <summary>
        /// An exception thrown in the worker is only logged, with no dialog; otherwise a success
        /// message or the mapped error text is shown through ShowErrorMessage.
        /// </summary>
        private void Background_RunUploadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DisappearProgressArea();
                Log.Information($"[Deploy error] type={e.Error.GetType().Name} messamge={e.Error.Message}");
                return;
            }

            DisappearProgressArea();

            MDSErr ret;
            if (e.Result != null)
            {
                ret = (MDSErr)e.Result;
            }
            else
            {
                ret = MDSErr.NONE;
            }
            if (ret == MDSErr.NONE)
            {
                DialogAgent.ShowMessage((string)Application.Current.FindResource("MSG_UploadSuccess"), HostIdentifier);
            }
            else
            {
                ShowErrorMessage(ret);
            }
        }

        /// <summary>
        /// Shared by both workers. A plain string shows a phase text and hides the counter, while
        /// an Exhibit shows the current file name and an "n/m" counter such as " 2/3".
        /// </summary>
        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;

            if (e.UserState != null)
            {
                if (e.UserState is string)
                {
                    txt_msg.Content = (string)e.UserState;
                    txt_total.Visibility = Visibility.Collapsed;

                }
                else if (e.UserState is Exhibit msg)
                {
                    txt_msg.Content = msg.Text;
                    txt_total.Visibility = Visibility.Visible;
                    txt_total.Text = string.Format($" {msg.ItemNow}/{msg.ItemCount}");
                }
            }
        }

        /// <summary>
        /// 執行打包工作
        /// </summary>
        private void Background_DoCopyZipWork(object sender, DoWorkEventArgs e)
        {
            // Zip steps: copy payload files into the staging ADC\File folder and the script into
            // ADC\Settings, delete any older archive, zip the staging folder as Script\<name>.zip,
            // then delete the staging folder. Progress uses the same 0, 20 and 80-split scheme as
            // the upload.
            double percent = 0.0;

            CopyInfo info = e.Argument as CopyInfo;

            ZipWorker.ReportProgress(Convert.ToInt32(percent), (string)Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);

            var process_list = CreateProcessList(info.SourcePath);
            if (process_list.JsonList.Count != 0)
            {
                percent = 20.0;

                ZipWorker.ReportProgress(Convert.ToInt32(percent), (string)Application.Current.FindResource("STR_Preparing"));
                Thread.Sleep(SLEEP_DURATION);


                //
                // For Name
                //
                Exhibit msg = new Exhibit();
                msg.ItemNow = 0;
                msg.ItemCount = process_list.FileList.Count + process_list.JsonList.Count;
                msg.Interval = Convert.ToDouble(80.0 / msg.ItemCount);

                //
                // 複製檔案
                //
                if (process_list.FileList.Count != 0)
                {
                    for (int index = 0; index < process_list.FileList.Count; index++)
                    {
                        var localname = process_list.FileList.ElementAt(index);
                        var name = Path.GetFileName(localname);
                        percent += msg.Interval;
                        msg.Text = string.Format($"{(string)Application.Current.FindResource("STR_Copy")}: {name}");
                        msg.ItemNow += 1;

                        ZipWorker.ReportProgress(Convert.ToInt32(percent), msg);
                        Thread.Sleep(SLEEP_DURATION);

                        try
                        {
                            // A failed copy is logged and skipped, so the archive can still be
                            // built without that file; overwrite is on, so a repeated name
                            // replaces the earlier copy.
                            File.Copy(localname, info.DestinationPath + @"\ADC\File\" + name, true);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"[Copy error] {ex.Message}");
                        }
                    }
                }

                //
                // 複製設定檔
                //
                for (int index = 0; index < process_list.JsonList.Count; index++)
                {
                    var localname = process_list.JsonList.ElementAt(index);
                    var name = Path.GetFileName(localname);
                    percent += msg.Interval;
                    msg.Text = string.Format($"{(string)Application.Current.FindResource("STR_Copy")}: {name}");
                    msg.ItemNow += 1;

                    ZipWorker.ReportProgress(Convert.ToInt32(percent), msg);
                    Thread.Sleep(SLEEP_DURATION);

                    try
                    {
                        File.Copy(localname, info.DestinationPath + @"\ADC\Settings\" + name, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"[Copy error] {ex.Message}");
                    }
                }

                process_list.Dispose();

                //
                // 進入壓縮階段
                //
                ZipWorker.ReportProgress(Convert.ToInt32(percent), (string)Application.Current.FindResource("STR_PackingFile"));
                Thread.Sleep(SLEEP_DURATION);

                try
                {
                    // The archive sits beside the staging folder in Script, not inside it, so
                    // deleting the staging folder afterwards leaves the archive in place.
                    var name = info.SourcePath + @"\Script\" + info.NewName + @".zip";
                    if (File.Exists(name))
                    {
                        File.Delete(name);
                    }
                    using (ZipFile zip = new ZipFile(name))
                    {
                        // Level 6 compression, Zip64 only when sizes require it, and UTF-8 entry
                        // names so non-ASCII file names survive in the archive.
                        zip.CompressionLevel = CompressionLevel.Level6;
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.AlternateEncoding = Encoding.UTF8;
                        zip.AlternateEncodingUsage = ZipOption.Always;

                        zip.AddDirectory(info.DestinationPath);
                        zip.Save();
                    }

                    //
                    // 刪除暫存目錄
                    //
                    Directory.Delete(info.DestinationPath, true);

                    e.Result = MDSErr.NONE;
                }
                catch (Exception ex)
                {
                    // The error code is chosen by the method name in the innermost stack frame:
                    // "ThrowIfExceptional" maps to CANCEL_GOOGLE_CREDENTIAL, and anything else to
                    // ZIP_FILE_ERROR.
                    int lineNuber = new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
                    string methodName = new StackTrace(ex, true).GetFrame(0).GetMethod().Name;
                    Log.Error($"MainWindow error ,line={lineNuber}, method={methodName}");
                    if (string.Compare("ThrowIfExceptional", methodName) == 0)
                    {
                        e.Result = MDSErr.CANCEL_GOOGLE_CREDENTIAL;
                    }
                    else
                    {
                        e.Result = MDSErr.ZIP_FILE_ERROR;
                    }
                }
            }

            Log.Information($"[Zip process] Error code={(int)e.Result}");

            // As in the upload, this reports 100 to fill the bar before the completed handler
            // closes the progress area.
            ZipWorker.ReportProgress(SLEEP_DURATION);
            Thread.Sleep(500);
        }

        private void Background_RunZipCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DisappearProgressArea();
                Log.Error($"[Zip error] type={e.Error.GetType().Name} messamge={e.Error.Message}");
                return;
            }

            DisappearProgressArea();

            MDSErr ret;
            if (e.Result != null)
            {
                ret = (MDSErr)e.Result;
            }
            else
            {
                ret = MDSErr.NONE;
            }
            if (ret == MDSErr.NONE)
            {
                DialogAgent.ShowMessage((string)Application.Current.FindResource("MSG_ZipFilesSuccess"), HostIdentifier);
            }
            else
            {
                ShowErrorMessage(ret);
            }
        }

        /// <summary>
        /// Looks up the text for the error code and shows it on this page's dialog host.
        /// </summary>
        private void ShowErrorMessage(MDSErr ShowID)
        {
            DialogAgent.ShowErrorMessage(MDSErrMessage.Get(ShowID), HostIdentifier);
        }

        /// <summary>
        /// Dispatcher.Invoke runs the update on the page's UI thread. The toolbar is re-enabled
        /// only while panel_toolbar is enabled, so a connect during detail editing or a worker run
        /// does not unlock upload or zip.
        /// </summary>
        private void Mgr_ConnectEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (panel_toolbar.IsEnabled == true)
                {
                    EnableToolbarBtn(true);
                }
            }));
        }

        /// <summary>
        /// A disconnect disables upload, zip and the folder button only when the USBPlugin setting
        /// is on; otherwise the buttons keep their state.
        /// </summary>
        private void Mgr_DisconnectEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (Settings.Default.USBPlugin == true)
                {
                    EnableToolbarBtn(false);
                }
            }));
        }
        #endregion
    }
}
