using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Collections.ObjectModel;
using ADCtoBarcode;
using GaldeVik;
using GaldeVik.Declare;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using SharpCompress.Compressors.Deflate;
using SharpCompress.Writers;
using SharpCompress.Writers.Zip;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Model;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Setting;
using Serilog;

namespace MobileDeployment.UI.Flow
{
    public partial class DeployActionWindow : Window
    {
        public const string SD_STORAGE_PATH1 = "\\ADC";
        public const string SD_STORAGE_PATH2 = "\\ADC\\Settings";
        public const string SD_STORAGE_PATH3 = "\\ADC\\AppInfo";
        public const string SD_STORAGE_PATH4 = "\\ADC\\AppInfo\\icon";
        public const string SD_STORAGE_PATH5 = "\\ADC\\Program";
        public const string SD_STORAGE_PATH6 = "\\ADC\\Program\\icon";
        public const string SD_STORAGE_PATH8 = "\\ADC\\File";
        private const int SLEEP_DURATION = 100;

        private String HostIdentifier = "ActionDialogHost";
        private Global MDSHelper = Global.getInstance();
        private ObservableCollection<ActionSubstance> Items = new ObservableCollection<ActionSubstance>();
        private ConnectManager Mgr;

        //list_action按鈕的移動功能
        private Point startPoint;
        private int startIndex = -1;
        private ActionSubstance CurrentAction;

        private bool NewItem;
        private String PdfPath = String.Empty;

        private BackgroundWorker DeployWorker;
        private BackgroundWorker ZipWorker;
        private BackgroundWorker OutputWorker;

        /// <summary>
        /// Editor window for the ordered list of action steps. Items holds plaintext passwords;
        /// only the copies written by SaveAllData are encrypted.
        /// </summary>
        public DeployActionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved action list, fills the type list, wires the three background workers and
        /// the connection events, and picks which toolbar buttons the work mode shows.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CopyInfo actionInfo = new CopyInfo { OpenPath = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false) };
            // Items are reloaded only when the setting file reads back with code 0; otherwise the
            // list starts empty.
            if ((int)MDSHelper.ReadSettingFile((int)ActiveType.OnlyAction, ref actionInfo) == 0)
            {
                Items.Clear();
                ActionDefinition page = MDSHelper.GetApplicationData((int)ActiveType.OnlyAction) as ActionDefinition;
                if (page != null)
                {
                    foreach (ActionSubstance item in page.Actions)
                    {
                        // Only files written with Encryption set hold encrypted passwords. A step
                        // carries either a Wi-Fi profile or a certificate, never both, so one
                        // else-if is enough.
                        if (page.Encryption)
                        {
                            if (item.ConnectWifi != null)
                            {
                                item.ConnectWifi.Password = JSONSerializerHelper.DecryptAndDeserializeString(item.ConnectWifi.Password);
                            }
                            else if (item.InstallCert != null)
                            {
                                item.InstallCert.CertPassword = JSONSerializerHelper.DecryptAndDeserializeString(item.InstallCert.CertPassword);
                            }
                        }

                        // Certificate steps are dropped unless CheckMinVer(10) holds, matching
                        // CreateSupportList, which offers certificates only for SDK levels ten to
                        // sixteen.
                        if (MDSHelper.CheckMinVer(10) || item.InstallCert == null)
                        {
                            Items.Add(item);
                        }
                    }

                    // The export buttons stay disabled until the list has at least one step.
                    if (Items.Count > 0)
                    {
                        EnableToolbarBtn(true);
                    }
                }
            }

            list_action.ItemsSource = Items;
            cbo_type.ItemsSource = CreateSupportList();

            //Send to device
            DeployWorker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
            DeployWorker.DoWork += new DoWorkEventHandler(Background_DoUploadAll);
            DeployWorker.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);
            DeployWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_RunUploadCompleted);

            //Output ZIP
            ZipWorker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
            ZipWorker.DoWork += new DoWorkEventHandler(Background_DoCopyZipWork);
            ZipWorker.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);
            ZipWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_RunZipCompleted);

            //Output Barcode
            OutputWorker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
            OutputWorker.DoWork += new DoWorkEventHandler(Background_DoOutputWork);
            OutputWorker.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);
            OutputWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_RunOutputCompleted);

            Mgr = ConnectManager.getInstance();
            Mgr.ConnectPost += new ConnectManager.PostEventHandler(Mgr_ConnectEvent);
            Mgr.DisconnectPost += new ConnectManager.PostEventHandler(Mgr_DisconnectEvent);

            // Mass-deploy mode can only print barcodes; the other modes can only upload or zip.
            if (Properties.Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable)
            {
                btn_upload.Visibility = btn_zip.Visibility = Visibility.Collapsed;
                btn_pdf.Visibility = Visibility.Visible;
            }
            else
            {
                btn_upload.Visibility = btn_zip.Visibility = Visibility.Visible;
                btn_pdf.Visibility = Visibility.Collapsed;
            }

            Window main = Window.GetWindow(btn_more);
            if (main != null)
            {
                // A Popup does not follow its owner window when the window moves. Changing the
                // offset and restoring it forces the popup arrow to be placed again next to
                // btn_more.
                main.LocationChanged += (sender2, args) =>
                {
                    double horizontalOffset = pop.HorizontalOffset;
                    pop.HorizontalOffset = horizontalOffset + 1;
                    pop.HorizontalOffset = horizontalOffset;
                };
            }
        }

        /// <summary>
        /// Detaches from the shared ConnectManager singleton so events stop reaching this closed
        /// window, then releases the workers.
        /// </summary>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a freshly built delegate works because delegates compare equal when their
            // target and method match.
            Mgr.ConnectPost -= new ConnectManager.PostEventHandler(Mgr_ConnectEvent);
            Mgr.DisconnectPost -= new ConnectManager.PostEventHandler(Mgr_DisconnectEvent);

            DeployWorker.DoWork -= new DoWorkEventHandler(Background_DoUploadAll);
            DeployWorker.ProgressChanged -= new ProgressChangedEventHandler(Background_ProgressChanged);
            DeployWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Background_RunUploadCompleted);
            DeployWorker.Dispose();

            ZipWorker.DoWork -= new DoWorkEventHandler(Background_DoCopyZipWork);
            ZipWorker.ProgressChanged -= new ProgressChangedEventHandler(Background_ProgressChanged);
            ZipWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Background_RunZipCompleted);
            ZipWorker.Dispose();

            OutputWorker.DoWork -= new DoWorkEventHandler(Background_DoOutputWork);
            OutputWorker.ProgressChanged -= new ProgressChangedEventHandler(Background_ProgressChanged);
            OutputWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Background_RunOutputCompleted);
            OutputWorker.Dispose();
        }

        /// <summary>
        /// Builds the step types offered in cbo_type. The order and count vary with SDK level and
        /// model, so code must look up entries by Value, never by position.
        /// </summary>
        private List<ComboBoxIntegerItem> CreateSupportList()
        {
            List<ComboBoxIntegerItem> list = new List<ComboBoxIntegerItem>();

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_ConnectWifi"),
                Value = (int)ActionType.ConnectWifi
            });

            int level = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);
            // Certificate installation is offered only within this SDK range; Delete Wi-Fi is
            // offered on both branches.
            if ((level >= (int)AndroidSDKVersion.ANDROID_TEN && level <= (int)AndroidSDKVersion.ANDROID_SIXTEEN))
            {
                list.Add(new ComboBoxIntegerItem()
                {
                    Text = (String)System.Windows.Application.Current.FindResource("STR_DeleteWifi"),
                    Value = (int)ActionType.DeleteWifi
                });

                list.Add(new ComboBoxIntegerItem()
                {
                    Text = (String)System.Windows.Application.Current.FindResource("STR_Certificate"),
                    Value = (int)ActionType.InstallCert
                });
            }
            else
            {
                list.Add(new ComboBoxIntegerItem()
                {
                    Text = (String)System.Windows.Application.Current.FindResource("STR_DeleteWifi"),
                    Value = (int)ActionType.DeleteWifi
                });
            }

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_AutoInstallation"),
                Value = (int)ActionType.InstallApp
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_AutoRun"),
                Value = (int)ActionType.AutoRun
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_AutoPermission"),
                Value = (int)ActionType.PermissionApp
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_BroadcastIntent"),
                Value = (int)ActionType.Intent
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_UninstallList"),
                Value = (int)ActionType.UninstallApp
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_DeleteFile"),
                Value = (int)ActionType.DeleteFile
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_FileTransfer"),
                Value = (int)ActionType.FileTransfer
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_DeviceReboot"),
                Value = (int)ActionType.Reboot
            });

            list.Add(new ComboBoxIntegerItem()
            {
                Text = (String)System.Windows.Application.Current.FindResource("STR_Wait"),
                Value = (int)ActionType.Delay
            });

            // System update is not offered for the RS20 model.
            if (MDSHelper.GetModelID() != DeviceModel.Device_RS20)
            {
                list.Add(new ComboBoxIntegerItem()
                {
                    Text = (String)System.Windows.Application.Current.FindResource("STR_SystemUpdates"),
                    Value = (int)ActionType.Ota
                });
            }
            return list;
        }

        //將所有項目全部存入Define Collection
        /// <summary>
        /// Description:
        ///    Save all data to dataSet.
        /// </summary>
        /// <param name="info"></param>
        private void SaveAllData(CopyInfo info)
        {
            ActionDefinition page = MDSHelper.GetApplicationData((int)ActiveType.OnlyAction) as ActionDefinition;
            if (page != null)
            {
                try
                {
                    page.Actions.Clear();
                    //Save the data to appsub
                    foreach (ActionSubstance item in Items.OrderBy(i => i.RebootDevice == null && i.Command == null ? 0 : 1))
                    {
                        if (item.ConnectWifi != null)
                        {
                            // Clones before encrypting so the step in Items keeps its plaintext
                            // password for editing and barcode output; only the saved copy is
                            // encrypted.
                            ActionSubstance preferenceSubstance = new ActionSubstance();
                            preferenceSubstance.ConnectWifi = (WiFiConfiguration)item.ConnectWifi.Clone();
                            preferenceSubstance.ConnectWifi.Password = JSONSerializerHelper.EncryptAndSerializeString(item.ConnectWifi.Password);
                            page.Actions.Add(preferenceSubstance);
                        }
                        else if (item.InstallCert != null)
                        {
                            ActionSubstance certSubstance = new ActionSubstance();
                            certSubstance.InstallCert = (CertificateDefinition)item.InstallCert.Clone();
                            certSubstance.InstallCert.CertPassword = JSONSerializerHelper.EncryptAndSerializeString(item.InstallCert.CertPassword);
                            page.Actions.Add(certSubstance);
                        }
                        else
                        {
                            // All other steps are stored by reference, shared with Items.
                            page.Actions.Add(item);
                        }
                    }

                    page.ActionCount = page.Actions.Count.ToString();
                    // Marks the file encrypted so Window_Loaded decrypts the passwords on the next
                    // load.
                    page.Encryption = true;
                    MDSHelper.WriteSettingFile((int)ActiveType.OnlyAction, info);
                }
                catch (System.Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            }
        }

        /// <summary>
        /// Saves and closes the window; ProjectPage opens it with Show(), where DialogResult cannot be set.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            CopyInfo copyInfo = new CopyInfo()
            {
                SourcePath = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false),
            };

            SaveAllData(copyInfo);
            this.Close();
        }

        /// <summary>
        /// Description:
        ///    Check if the usb connection mode is correct.
        /// </summary>
        /// <returns>Return false if connection mode is incorrect.</returns>
        private bool CheckUSBDebugMode()
        {
            List<DeviceStatus> list = Mgr.SearchAndroidDevice();
            if (list == null)
            {
                //show error message
                ShowErrorMessage(MDSErr.ANDROID_DEBUG_BRIDGE_NOT_FOUND);
                return false;
            }

            if (list.Count == 0)
            {
                IntroductionWindow dialog = new IntroductionWindow()
                    { Owner = System.Windows.Application.Current.MainWindow };
                dialog.ShowDialog();
                return false;
            }

            if (list.Count > 1)
            {
                //show error message
                ShowErrorMessage(MDSErr.SURPLUS_DEVICE);
                return false;
            }

            if (!list[0].Authorized)
            {
                //show message : Need to check mobile phone
                ShowErrorMessage(MDSErr.NEED_DEVELOPER_OPTION);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the password only when the dialog closes with true. A wrong password cancels the
        /// close, so the dialog stays open and shows the message; any other result closes it
        /// untouched.
        /// </summary>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (e.Parameter is Boolean bl && bl)
            {
                PasswordDialog viewModelBase = e.Session.Content as PasswordDialog;
                PasswordDialog dialog = viewModelBase;
                if (dialog != null && string.Compare(dialog.Text, Properties.Settings.Default.CurrentPassword) != 0)
                {
                    dialog.Message = (String)System.Windows.Application.Current.FindResource("MSG_PasswordIncorrect");
                    e.Cancel();
                    return;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Description:
        ///    用戶點選上傳資料按鈕.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_upload_Click(object sender, RoutedEventArgs e)
        {
            // A password is asked only when one is set and this item is protected.
            if (Properties.Settings.Default.IsHasPassword && Properties.Settings.Default.ProtectedItem3)
            {
                PasswordDialog password = new PasswordDialog();
                // This dialog opens on the main window's host, not on this window's
                // ActionDialogHost.
                var result = await DialogHost.Show(password, "MainDialogHost", DialogClosing) as Nullable<Boolean>;
                if (!Object.Equals(true, result))
                    return;
            }

            if (!CheckUSBDebugMode())
                return;

            AppearProgressArea();

            CopyInfo info = new CopyInfo()
            {
                SourcePath = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false),
                DestinationPath = MDSHelper.GetFolderLocation((int)PathType.Temp_Deploy, false),
            };

            // Saves first because the worker sends the saved settings file from SourcePath.
            SaveAllData(info);
            DeployWorker.RunWorkerAsync(info);
        }

        /// <summary>
        /// Stages the settings and referenced files under Script\&lt;name&gt;, then the worker
        /// packs them into Script\&lt;name&gt;.zip.
        /// </summary>
        private void Btn_zip_Click(object sender, RoutedEventArgs e)
        {
            ZipWindow dialog = new ZipWindow();
            if (dialog.ShowDialog() == false)
                return;

            AppearProgressArea();

            String path = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false);
            CopyInfo info = new CopyInfo()
            {
                SourcePath = path,
                DestinationPath = path + "\\Script\\" + dialog.EditName,
                NewName = dialog.EditName,
                OperationType = dialog.Type
            };

            // File.Copy does not create folders, so both staging subfolders must exist before the
            // worker copies into them.
            if (!Directory.Exists(info.DestinationPath + SD_STORAGE_PATH2))
                Directory.CreateDirectory(info.DestinationPath + SD_STORAGE_PATH2);

            if (!Directory.Exists(info.DestinationPath + SD_STORAGE_PATH8))
                Directory.CreateDirectory(info.DestinationPath + SD_STORAGE_PATH8);

            SaveAllData(info);
            ZipWorker.RunWorkerAsync(info);
        }

        private void Btn_location_Click(object sender, RoutedEventArgs e)
        {
            StdOut.OpenFolder(MDSHelper.GetFolderLocation((int)PathType.Temp_PdfType, false));
        }

        private void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            // NewItem tells AssginItem and Btn_change_Click whether to add a new step or change
            // the selected one.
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

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            ActionSubstance temp = (ActionSubstance)list_action.SelectedItem;
            if (temp == null)
                return;

            var message = new ADCDialogModel()
            {
                Title = (String)System.Windows.Application.Current.FindResource("STR_Delete"),
                Message = (String)System.Windows.Application.Current.FindResource("STR_DeleteSummary")
            };
            var dialog = new ConfirmDialog(message);
            var result = await DialogHost.Show(dialog, HostIdentifier) as Nullable<Boolean>;

            if (Object.Equals(true, result))
            {
                // The selection stays at the same position, or moves to the last step when the
                // removed step was last.
                int nowIndex = list_action.SelectedIndex;
                Items.Remove(temp);

                int size = Items.Count;
                if (size != 0)
                {
                    if (nowIndex <= size - 1)
                        list_action.SelectedIndex = nowIndex;
                    else if (nowIndex > size - 1)
                        list_action.SelectedIndex = size - 1;
                    else
                        list_action.SelectedIndex = 0;
                }
            }
        }

        private async void Btn_delall_Click(object sender, RoutedEventArgs e)
        {
            if (Items.Count > 0)
            {
                var message = new ADCDialogModel()
                {
                    Title = (String)System.Windows.Application.Current.FindResource("STR_DeleteAll"),
                    Message = (String)System.Windows.Application.Current.FindResource("STR_DeleteSummary")
                };
                var dialog = new ConfirmDialog(message);
                var result = await DialogHost.Show(dialog, HostIdentifier) as Nullable<Boolean>;

                if (Object.Equals(true, result))
                {
                    Items.Clear();
                    // With the list empty, the export buttons are disabled.
                    EnableToolbarBtn(false);
                }
            }
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int temp = -1;
            if (list_action.SelectedItems.Count != 1)
                return;

            ActionSubstance name = list_action.SelectedItems[0] as ActionSubstance;
            if (name != null)
            {
                temp = Items.IndexOf(name);
                if (temp > 0)
                {
                    Items.Move(temp, temp - 1);
                }
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int temp = -1;
            if (list_action.SelectedItems.Count != 1)
                return;

            ActionSubstance name = list_action.SelectedItems[0] as ActionSubstance;
            if (name != null)
            {
                temp = Items.IndexOf(name);
                if (temp < Items.Count - 1)
                {
                    Items.Move(temp, temp + 1);
                }
            }
        }

        /// <summary>
        /// Returns the delay in milliseconds, or -1 when the box is empty or not a number. The
        /// value is clamped to DelaySecond.MIN..MAX before conversion; for example "5" gives 5000.
        /// </summary>
        private int CheckAndConvert()
        {
            if (String.IsNullOrEmpty(txt_delay.Text))
                return -1;

            //getting Value
            int temp;
            if (!int.TryParse(txt_delay.Text, out temp))
                return -1;
            if (temp < (int)DelaySecond.MIN)
                temp = (int)DelaySecond.MIN;
            if (temp > (int)DelaySecond.MAX)
                temp = (int)DelaySecond.MAX;

            return temp * 1000;
        }

        /// <summary>
        /// Description:
        ///    User want to save changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            if (NewItem)
            {
                ComboBoxIntegerItem selectedItem = cbo_type.SelectedItem as ComboBoxIntegerItem;
                if (selectedItem == null)
                    return;

                int type = selectedItem.Value;
                switch (type)
                {
                    case (int)ActionType.Reboot:
                        {
                            // checking delay is correct
                            int delay = CheckAndConvert();
                            if (delay < 0)
                            {
                                // The error style marks the delay box; returning here keeps the
                                // detail panel open.
                                this.txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                                return;
                            }

                            // Only one reboot step may exist, and reboot and system update exclude
                            // each other. SaveAllData relies on this when it moves them to the
                            // end.
                            if (Items.Any(i => i.RebootDevice != null))
                            {
                                DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_RebootCheck"), HostIdentifier);
                                return;
                            }

                            if (Items.Any(i => i.Command != null))
                            {
                                DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_BothCheck"), HostIdentifier);
                                return;
                            }

                            ActionSubstance preference = new ActionSubstance();
                            preference.RebootDevice = new ActionWait(delay);
                            Items.Add(preference);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                            break;
                        }

                    case (int)ActionType.Delay:
                        {
                            // checking delay is correct
                            int delay = CheckAndConvert();
                            if (delay < 0)
                            {
                                this.txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                                return;
                            }

                            ActionSubstance preference = new ActionSubstance();
                            preference.Wait = new ActionWait(delay);
                            Items.Add(preference);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                            break;
                        }

                    case (int)ActionType.Ota:
                        {
                            if (Items.Any(i => i.Command != null))
                            {
                                DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_OtaCheck"), HostIdentifier);
                                return;
                            }

                            if (Items.Any(i => i.RebootDevice != null))
                            {
                                DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_BothCheck"), HostIdentifier);
                                return;
                            }

                            ActionSubstance preference = new ActionSubstance();
                            // The system update step is stored as a Command. AssginItem and the
                            // barcode output recognize it only by Command being set.
                            preference.Command = new ActionExecute("sw.programme.adcclient.AutoOtaUpdate", String.Empty);
                            Items.Add(preference);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                            break;
                        }

                    default:
                        {
                            // CurrentAction is set only after a picker opened by btn_more returns
                            // true. It is cleared after use so a later add cannot reuse it.
                            if (CurrentAction == null)
                            {
                                DialogAgent.ShowMessage("Action Empty!", HostIdentifier);
                                break;
                            }

                            Items.Add(CurrentAction);
                            list_action.SelectedIndex = list_action.Items.Count - 1;
                            CurrentAction = null;
                            break;
                        }
                }
            }
            else
            {
                ActionSubstance preference = list_action.SelectedItem as ActionSubstance;
                if (preference != null)
                {
                    if (preference.ConnectWifi != null)
                    {
                        // A null CurrentAction means no new selection was made, so the step keeps
                        // its payload. The clone keeps the list step independent of the picker's
                        // object.
                        if (CurrentAction != null)
                            preference.ConnectWifi = (WiFiConfiguration)CurrentAction.ConnectWifi.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.DeleteWifi != null)
                    {
                        if (CurrentAction != null)
                            preference.DeleteWifi = (WiFiRemove)CurrentAction.DeleteWifi.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.InstallCert != null)
                    {
                        if (CurrentAction != null)
                            preference.InstallCert = (CertificateDefinition)CurrentAction.InstallCert.Clone();
                        
                        CurrentAction = null;
                    }
                    else if (preference.InstallApp != null)
                    {
                        if (CurrentAction != null)
                            preference.InstallApp = (Installation)CurrentAction.InstallApp.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.AutoRun != null)
                    {
                        if (CurrentAction != null)
                            preference.AutoRun = (Operation)CurrentAction.AutoRun.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.PermissionApp != null)
                    {
                        if (CurrentAction != null)
                            preference.PermissionApp =(PermissionSetting)CurrentAction.PermissionApp.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.BroadcastIntent != null)
                    {
                        if (CurrentAction != null)
                            preference.BroadcastIntent = (IntentDefinition)CurrentAction.BroadcastIntent.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.UninstallApp != null)
                    {
                        if (CurrentAction != null)
                        {
                            // Uninstall and delete steps hold one entry; editing replaces the
                            // whole list with the new single entry.
                            preference.UninstallApp.Clear();
                            preference.UninstallApp.Add(CurrentAction.UninstallApp[0]);
                        }
                            
                        CurrentAction = null;
                    }
                    else if (preference.DeleteFile != null)
                    {
                        if (CurrentAction != null)
                        {
                            preference.DeleteFile.Clear();
                            preference.DeleteFile.Add(CurrentAction.DeleteFile[0]);
                        }

                        CurrentAction = null;
                    }
                    else if (preference.FileTransfer != null)
                    {
                        if (CurrentAction != null)
                            preference.FileTransfer = (Transfer)CurrentAction.FileTransfer.Clone();

                        CurrentAction = null;
                    }
                    else if (preference.Wait != null)
                    {
                        // Wait and reboot steps are edited only through the delay box, not through
                        // CurrentAction.
                        int delay = CheckAndConvert();
                        if (delay < 0)
                        {
                            this.txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                            return;
                        }

                        preference.Wait.WaitTime = delay;
                    }
                    else if (preference.RebootDevice != null)
                    {
                        int delay = CheckAndConvert();
                        if (delay < 0)
                        {
                            this.txt_delay.Style = this.FindResource("ADCTextStyle2") as Style;
                            return;
                        }

                        preference.RebootDevice.WaitTime = delay;
                    }
                }
            }

            HideDetail();
        }

        private void Btn_back_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        /// <summary>
        /// Opens the picker for the selected type. On success it stores the choice in CurrentAction
        /// and shows its name in txt_prompt; a cancelled picker leaves CurrentAction as it was.
        /// </summary>
        private void Btn_more_Click(object sender, RoutedEventArgs e)
        {
            pop.IsOpen = false;

            ComboBoxIntegerItem selectedItem = cbo_type.SelectedItem as ComboBoxIntegerItem;
            if (selectedItem == null)
                return;

            int type = selectedItem.Value;
            switch (type)
            {
                case (int)ActionType.ConnectWifi:
                    {
                        WiFiWindow editor = new WiFiWindow(ProcessState.Only_Configuration);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.ConnectWifi = editor.SelectConfiguration;
                            txt_prompt.Text = CurrentAction.ConnectWifi.SSID;
                        }
                        break;
                    }

                case (int)ActionType.DeleteWifi:
                    {
                        RemoveWindow editor = new RemoveWindow(ProcessState.Only_RemoveWiFi);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.DeleteWifi = editor.Select;
                            txt_prompt.Text = CurrentAction.DeleteWifi.SSID;
                        }
                        break;
                    }

                case (int)ActionType.InstallCert:
                    {
                        WiFiWindow editor = new WiFiWindow(ProcessState.Only_Certificate);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.InstallCert = editor.SelectCertificate;
                            txt_prompt.Text = CurrentAction.InstallCert.CertName;
                        }
                        break;
                    }

                case (int)ActionType.InstallApp:
                    {
                        AppWindow editor = new AppWindow(ProcessState.Only_AutoInstallation);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.InstallApp = (Installation)editor.Select;
                            txt_prompt.Text = CurrentAction.InstallApp.Filename;
                        }
                        break;
                    }

                case (int)ActionType.AutoRun:
                    {
                        AppWindow editor = new AppWindow(ProcessState.Only_AutoRun);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.AutoRun = (Operation)editor.Select;
                            txt_prompt.Text = CurrentAction.AutoRun.Filename;
                        }
                        break;
                    }

                case (int)ActionType.PermissionApp:
                    {
                        AppWindow editor = new AppWindow(ProcessState.Only_AutoPermission);
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.PermissionApp = (PermissionSetting)editor.Select;
                            txt_prompt.Text = CurrentAction.PermissionApp.Name;
                        }
                        break;
                    }

                case (int)ActionType.Intent:
                    {
                        BrodcastWindow editor = new BrodcastWindow();
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.BroadcastIntent = editor.Select;
                            txt_prompt.Text = CurrentAction.BroadcastIntent.ProfileName;
                        }
                        break;
                    }

                case (int)ActionType.UninstallApp:
                    {
                        DeleteWindow editor = new DeleteWindow(ProcessState.Only_Uninstall);
                        if (editor.ShowDialog() == true)
                        {
                            String sel = editor.Select;
                            // A null selection from the picker is ignored even when the dialog
                            // returned true.
                            if (sel != null)
                            {
                                txt_prompt.Text = sel;
                                CurrentAction = new ActionSubstance();
                                CurrentAction.UninstallApp = new List<String>();
                                CurrentAction.UninstallApp.Add(sel);
                            }
                        }
                        break;
                    }

                case (int)ActionType.DeleteFile:
                    {
                        DeleteWindow editor = new DeleteWindow(ProcessState.Only_Delete);
                        if (editor.ShowDialog() == true)
                        {
                            String sel = editor.Select;
                            if (sel != null)
                            {
                                txt_prompt.Text = sel;
                                CurrentAction = new ActionSubstance();
                                CurrentAction.DeleteFile = new List<String>();
                                CurrentAction.DeleteFile.Add(sel);
                            }
                        }
                        break;
                    }

                case (int)ActionType.FileTransfer:
                    {
                        TransferWindow editor = new TransferWindow();
                        if (editor.ShowDialog() == true)
                        {
                            CurrentAction = new ActionSubstance();
                            CurrentAction.FileTransfer = editor.Select;
                            // A transfer with no file name is shown by its source path.
                            if (string.IsNullOrEmpty(CurrentAction.FileTransfer.Filename))
                                txt_prompt.Text = CurrentAction.FileTransfer.SourcePath;
                            else
                                txt_prompt.Text = CurrentAction.FileTransfer.Filename;
                        }
                        break;
                    }

                default:
                    {
                        DialogAgent.ShowMessage("Under Construction!", this.HostIdentifier);
                        break;
                    }
            }
        }

        /// <summary>
        /// Row buttons follow the selection, but the toolbar follows only whether the list is
        /// empty.
        /// </summary>
        public void EnablePanelBtn(Boolean flag)
        {
            btn_delall.IsEnabled = btn_del.IsEnabled = btn_edit.IsEnabled = btn_down.IsEnabled = btn_up.IsEnabled = flag;

            if (Items.Count == 0)
            {
                EnableToolbarBtn(false);
            }
            else
            {
                EnableToolbarBtn(true);
            }
        }

        public void EnableToolbarBtn(Boolean flag)
        {
            btn_upload.IsEnabled = btn_zip.IsEnabled = btn_location.IsEnabled = btn_pdf.IsEnabled = flag;
        }
    
        //連動工具列按鈕enable
        private void List_action_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listBox;

            listBox = sender as ListBox;

            if (listBox != null)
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
        /// Allows only digits, arrows, Backspace and Delete in the delay box; MaxLength limits it
        /// to three digits.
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
                    e.Handled = false;
                    return;

                case Key.Select:
                case Key.Print:
                case Key.Execute:
                case Key.Snapshot:
                case Key.Insert:
                case Key.Help:
                    e.Handled = true;
                    return;

                default:
                    // For numeric keyboard
                    if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
                    {
                        e.Handled = false;
                        return;
                    }
                    e.Handled = true;
                    return;
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox temp;
            temp = sender as TextBox;

            if (temp != null)
            {
                // An empty box gets the error style; any text clears it.
                if (temp.Text.Length == 0)
                {
                    temp.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    temp.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Runs when the fade-out ends, so the list returns only after the panel has faded.
        /// </summary>
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            panel_farther.Visibility = Visibility.Visible;
            panel_content.Visibility = Visibility.Collapsed;
            list_action.Visibility = Visibility.Visible;
            list_action.Focus();

            //重新判斷按鈕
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
        /// Swaps the list for the detail panel and locks the toolbar and side buttons until
        /// HideDetail.
        /// </summary>
        private void ShowDetail()
        {
            panel_toolbar.IsEnabled = false;
            panel_main.IsEnabled = false;

            panel_content.Visibility = Visibility.Visible;
            panel_farther.Visibility = Visibility.Collapsed;

            list_action.Visibility = Visibility.Collapsed;   //暗藏List

            DoubleAnimation fadeIn = new DoubleAnimation(0.0, 1.0, TimeSpan.FromMilliseconds(250));
            panel_content.BeginAnimation(UIElement.OpacityProperty, fadeIn);

            ComboBoxIntegerItem btemp = cbo_type.SelectedItem as ComboBoxIntegerItem;
            if (btemp != null)
            {
                // Relies on enum order: types at or above Reboot are treated as having no picker,
                // so the arrow pointing at btn_more is hidden. A new type added after Reboot would
                // lose the arrow.
                if (btemp.Value >= (int)ActionType.Reboot)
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
            panel_main.IsEnabled = true;

            DoubleAnimation fadeOut = new DoubleAnimation(1.0, 0.0, TimeSpan.FromMilliseconds(250));
            // The panel is collapsed in the Completed handler, not here, so the fade-out stays
            // visible.
            fadeOut.Completed += new EventHandler(ShowAnimation_Completed);
            panel_content.BeginAnimation(UIElement.OpacityProperty, fadeOut);

            pop.IsOpen = false;
        }

        private void List_action_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView item = sender as ListView;
            if (item != null && item.SelectedIndex >= 0 && item.Items.Count > 0)
            {
                // A double-click on a row acts like the edit button.
                Btn_edit_Click(null, null);
            }
        }

        //Start checking the location
        private void lstView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Window-relative start point; MouseMove compares against it to tell a drag from a
            // click.
            startPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element, for example a text inside a row, to
        /// the first ancestor of type T, or returns null.
        /// </summary>
        private static T FindAnchestor<T>(DependencyObject current) where T : DependencyObject
        {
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

        private void lstView_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // A drag starts only after the mouse moves beyond the system drag threshold with
                // the left button held.
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListView listView = sender as ListView;
                    ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);

                    if (listViewItem == null)
                    {
                        return;
                    }

                    ActionSubstance selectItem = (ActionSubstance)listView.ItemContainerGenerator.ItemFromContainer(listViewItem);
                    if (selectItem == null)
                    {
                        return;
                    }

                    // The press has already selected the row, so SelectedIndex is the index of the
                    // dragged step.
                    startIndex = listView.SelectedIndex;

                    DataObject dragData = new DataObject("ActionSubstance", selectItem);
                    DragDrop.DoDragDrop(listViewItem, dragData, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        private void lstView_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only ActionSubstance data dragged within this same list.
            if (!e.Data.GetDataPresent("ActionSubstance") || sender != e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        //Drop and execute
        private void lstView_Drop(object sender, DragEventArgs e)
        {
            int nowIndex = -1;

            if (e.Data.GetDataPresent("ActionSubstance") && sender == e.Source)
            {
                ListView listView = sender as ListView;

                ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);

                if (listViewItem == null)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                ActionSubstance targetItem = (ActionSubstance)listView.ItemContainerGenerator.ItemFromContainer(listViewItem);


                e.Effects = DragDropEffects.Move;
                nowIndex = Items.IndexOf(targetItem);

                // Moves the step from its start index to the index of the row it is dropped on. A
                // drop off any row or with no recorded start changes nothing.
                if (startIndex >= 0 && nowIndex >= 0)
                {
                    Items.Move(startIndex, nowIndex);
                }

                startIndex = -1;
            }
        }

        /// <summary>
        /// Reboot and wait show the delay box, system update shows neither input, and all other
        /// types show the picker button.
        /// </summary>
        private void Cbo_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbo = sender as ComboBox;
            if (cbo != null)
            {
                ComboBoxIntegerItem select = cbo.SelectedItem as ComboBoxIntegerItem;
                // Assumes every entry in cbo_type is a ComboBoxIntegerItem.
                if (select.Value == (int)ActionType.Reboot ||
                    select.Value == (int)ActionType.Delay)
                {
                    item_more.Height = new GridLength(0);
                    item_delay.Height = new GridLength(40);

                    txt_delay.Visibility = Visibility.Visible;
                    btn_more.Visibility = Visibility.Collapsed;
                    pop.IsOpen = false;
                }
                else if (select.Value == (int)ActionType.Ota)
                {
                    item_more.Height = item_delay.Height = new GridLength(0);
                    txt_delay.Visibility = btn_more.Visibility = Visibility.Collapsed;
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
        /// Fills the detail panel. A new step starts at the first type with a 5-second delay; an
        /// existing step locks the type box to its own kind.
        /// </summary>
        private void AssginItem()
        {
            CurrentAction = null;
            if (NewItem)
            {
                this.cbo_type.IsEnabled = true;
                this.cbo_type.SelectedIndex = 0;

                this.txt_delay.Text = "5";
                this.txt_prompt.Text = String.Empty;
            }
            else
            {
                ActionSubstance p = (ActionSubstance)list_action.SelectedItem;
                if (p != null)
                {
                    if (p.ConnectWifi != null)
                    {
                        SelectedIndex((int)ActionType.ConnectWifi);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.ConnectWifi.SSID;
                    }
                    else if (p.DeleteWifi != null)
                    {
                        SelectedIndex((int)ActionType.DeleteWifi);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.DeleteWifi.SSID;
                    }
                    else if (p.InstallCert != null)
                    {
                        SelectedIndex((int)ActionType.InstallCert);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.InstallCert.CertName;
                    }
                    else if (p.InstallApp != null)
                    {
                        SelectedIndex((int)ActionType.InstallApp);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.InstallApp.Filename;
                    }
                    else if (p.AutoRun != null)
                    {
                        SelectedIndex((int)ActionType.AutoRun);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.AutoRun.Filename;
                    }
                    else if (p.PermissionApp != null)
                    {
                        SelectedIndex((int)ActionType.PermissionApp);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.PermissionApp.Name;
                    }
                    else if (p.BroadcastIntent != null)
                    {
                        SelectedIndex((int)ActionType.Intent);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.BroadcastIntent.ProfileName;
                    }
                    else if (p.UninstallApp != null)
                    {
                        SelectedIndex((int)ActionType.UninstallApp);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.UninstallApp[0];
                    }
                    else if (p.DeleteFile != null)
                    {
                        SelectedIndex((int)ActionType.DeleteFile);
                        this.txt_delay.Text = string.Empty;
                        this.txt_prompt.Text = p.DeleteFile[0];
                    }
                    else if (p.FileTransfer != null)
                    {
                        SelectedIndex((int)ActionType.FileTransfer);
                        this.txt_delay.Text = string.Empty;
                        if (string.IsNullOrEmpty(p.FileTransfer.Filename))
                            this.txt_prompt.Text = p.FileTransfer.SourcePath;
                        else
                            this.txt_prompt.Text = p.FileTransfer.Filename;
                    }
                    else if (p.RebootDevice != null)
                    {
                        SelectedIndex((int)ActionType.Reboot);
                        // Stored milliseconds go back to whole seconds for the box; 5000 shows
                        // "5".
                        this.txt_delay.Text = (p.RebootDevice.WaitTime / 1000).ToString();
                    }
                    else if (p.Wait != null)
                    {
                        SelectedIndex((int)ActionType.Delay);
                        this.txt_delay.Text = (p.Wait.WaitTime / 1000).ToString();
                    }
                    else if (p.Command != null)
                    {
                        SelectedIndex((int)ActionType.Ota);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the combo entry whose Value matches the type; despite its name, index is an
        /// ActionType value. Falls back to the first entry when the type is not offered, for
        /// example a certificate on a device without certificate support.
        /// </summary>
        private void SelectedIndex(int index)
        {
            this.cbo_type.IsEnabled = false;

            if (index == 0)
            {
                this.cbo_type.SelectedIndex = 0;
            }
            else
            {
                int tempSelect = -1;
                int listCount = this.cbo_type.Items.Count;
                for (int i = 1; i < listCount; i++)
                {
                    if ((this.cbo_type.Items[i] as ComboBoxIntegerItem).Value == index)
                    {
                        tempSelect = i;
                        break;
                    }
                }

                if (tempSelect == -1)
                {
                    this.cbo_type.SelectedIndex = 0;
                }
                else
                {
                    this.cbo_type.SelectedIndex = tempSelect;
                }
            }
        }

        #region Progress

        private void AppearProgressArea()
        {
            this.panel_toolbar.IsEnabled = false;
            this.panel_main.IsEnabled = false;
            this.panel_farther.IsEnabled = false;
            this.list_action.IsEnabled = false;

            progressBar1.Value = 0;
            this.txt_transfer.Visibility = Visibility.Collapsed;

            this.ProgressArea.Visibility = Visibility.Visible;
            this.ProgressArea.Focus();
        }

        private void DisappearProgressArea()
        {
            this.ProgressArea.Visibility = Visibility.Collapsed;
            txt_msg.Content = String.Empty;

            this.panel_toolbar.IsEnabled = true;
            this.panel_main.IsEnabled = true;
            this.panel_farther.IsEnabled = true;
            this.list_action.IsEnabled = true;
        }

        /// <summary>
        /// Lists the files to deliver: the saved settings JSON, which is always included so
        /// JsonList is never empty, plus every local file referenced by install, certificate and
        /// transfer steps.
        /// </summary>
        private ExchangeList CreateProcessList(String folder)
        {
            ExchangeList list = new ExchangeList();
            list.JsonList.Add(Path.Combine(folder + "\\Script", MDSHelper.GetFilename((int)ActiveType.OnlyAction)));

            foreach (ActionSubstance result in Items)
            {
                if (result.InstallApp != null)
                {
                    // URL sources are fetched by the device and local paths that no longer exist
                    // are skipped, so neither is copied.
                    if (!UtilityHelp.CheckIsURL(result.InstallApp.LocalPath) && File.Exists(result.InstallApp.LocalPath))
                    {
                        list.FileList.Add(result.InstallApp.LocalPath);
                    }
                }
                else if (result.InstallCert != null)
                {
                    if (!UtilityHelp.CheckIsURL(result.InstallCert.CertLocalPath) && File.Exists(result.InstallCert.CertLocalPath))
                    {
                        list.FileList.Add(result.InstallCert.CertLocalPath);
                    }
                }
                else if (result.FileTransfer != null)
                {
                    if (!UtilityHelp.CheckIsURL(result.FileTransfer.LocalPath) && File.Exists(result.FileTransfer.LocalPath))
                    {
                        list.FileList.Add(result.FileTransfer.LocalPath);
                    }
                }
            }
            return list;
        }

        #endregion

        #region Background Worker Method

        /// <summary>
        /// Pushes the referenced files to /sdcard/ADC/File and the settings to
        /// /sdcard/ADC/Settings, then asks the device to apply the settings.
        /// </summary>
        private void Background_DoUploadAll(object sender, DoWorkEventArgs e)
        {
            double progress = (double)(ProgressRange)ProgressRange.NoProgress;
            CopyInfo argument = (CopyInfo)e.Argument;

            DeployWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);

            //取得所有信息
            ExchangeList list = CreateProcessList(argument.SourcePath);

            //Send Run
            if (list.JsonList.Count != 0)
            {
                //Create all list
                progress = (double)(ProgressRange)ProgressRange.HasProgress;
                DeployWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
                Thread.Sleep(SLEEP_DURATION);

                Exhibit exhibit = new Exhibit();
                exhibit.ItemNow = (int)(ProgressRange)ProgressRange.NoProgress;
                exhibit.ItemCount = list.FileList.Count + list.JsonList.Count;
                // CanProgress is spread evenly over all files; with four items, each file adds a
                // quarter of it.
                exhibit.Interval = Convert.ToDouble((double)ProgressRange.CanProgress / exhibit.ItemCount);

                if (list.FileList.Count >= 1)
                {
                    for (int i = 0; i < list.FileList.Count; i++)
                    {
                        string localPath = list.FileList.ElementAt(i);
                        exhibit.Text = Path.GetFileName(localPath);
                        progress += exhibit.Interval;
                        exhibit.ItemNow++;
                        
                        DeployWorker.ReportProgress(Convert.ToInt32(progress), exhibit);
                        Thread.Sleep(SLEEP_DURATION);
                        Mgr.SendFile(localPath, "/sdcard/ADC/File/" + exhibit.Text, null);
                    }
                }

                // Settings are sent after the files they reference.
                for (int i = 0; i < list.JsonList.Count; i++)
                {
                    string localPath = list.JsonList.ElementAt(i);
                    exhibit.Text = Path.GetFileName(localPath);
                    progress += exhibit.Interval;
                    exhibit.ItemNow++;

                    DeployWorker.ReportProgress(Convert.ToInt32(progress), exhibit);
                    Thread.Sleep(SLEEP_DURATION);
                    Mgr.SendFile(localPath, "/sdcard/ADC/Settings/" + exhibit.Text, null);
                }

                if (exhibit.ItemCount >= 1)
                    Mgr.SetSetting((int)ActiveType.OnlyAction);

                e.Result = MDSErr.NONE;
            }

            // Runs on the worker thread; FindResource and the list are read here without
            // dispatching.
            ADCSQL.getInstance().UpdateHistory("Deploy", "OneAction", (int)e.Result);
            Log.Information($"[Deploy process] Error={(int)e.Result}");
            DeployWorker.ReportProgress((int)ProgressRange.FinalProgress);

            Thread.Sleep(500);
        }

        private void Background_RunUploadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DisappearProgressArea();
                Log.Information($"[Deploy error] type={e.Error.GetType().Name} messamge={e.Error.Message}");
            }
            else
            {
                DisappearProgressArea();
                // A null result counts as success.
                MDSErr code = (e.Result != null) ? (MDSErr)e.Result : MDSErr.NONE;

                if (code == MDSErr.NONE)
                {
                    DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_UploadSuccess"), HostIdentifier);
                }
                else
                {
                    ShowErrorMessage(code);
                }
            }
        }

        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            if (e.UserState != null)
            {
                if (e.UserState is String t)
                {
                    txt_msg.Content = t;
                    txt_total.Visibility = Visibility.Collapsed;
                }
                else if (e.UserState is Exhibit exhibit)
                {
                    txt_msg.Content = exhibit.Text;
                    txt_total.Visibility = Visibility.Visible;
                    txt_total.Text = String.Format(" {0}/{1}", exhibit.ItemNow, exhibit.ItemCount);
                }
            }
        }

        /// <summary>
        /// Copies the referenced files and settings into the staging folder, zips it with UTF-8
        /// entry names, then deletes the staging folder. A failed single copy is only logged, and
        /// packing goes on without that file.
        /// </summary>
        private void Background_DoCopyZipWork(object sender, DoWorkEventArgs e)
        {
            double progress = (double)(ProgressRange)ProgressRange.NoProgress;
            CopyInfo argument = (CopyInfo)e.Argument;
            ZipWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);

            //取得所有信息
            ExchangeList list = CreateProcessList(argument.SourcePath);

            //Copy Run
            if (list.JsonList.Count != 0)
            {
                //Create all list
                progress = (double)(ProgressRange)ProgressRange.HasProgress;
                ZipWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
                Thread.Sleep(SLEEP_DURATION);

                Exhibit exhibit = new Exhibit();
                exhibit.ItemNow = (int)(ProgressRange)ProgressRange.NoProgress;
                exhibit.ItemCount = list.FileList.Count + list.JsonList.Count;
                exhibit.Interval = Convert.ToDouble((double)ProgressRange.CanProgress / exhibit.ItemCount);

                if (list.FileList.Count >= 1)
                {
                    for (int i = 0; i < list.FileList.Count; i++)
                    {
                        string localPath = list.FileList.ElementAt(i);
                        string name = Path.GetFileName(localPath);
                        progress += exhibit.Interval;
                        exhibit.Text = $"{(String)System.Windows.Application.Current.FindResource("STR_Copy")}: {name}";
                        exhibit.ItemNow++;

                        ZipWorker.ReportProgress(Convert.ToInt32(progress), exhibit);
                        Thread.Sleep(SLEEP_DURATION);

                        try
                        {                            
                            // The leading backslash keeps Path.Combine from discarding the first
                            // part, giving DestinationPath\ADC\File\<name>.
                            string target = argument.DestinationPath + Path.Combine(SD_STORAGE_PATH8, name);
                            File.Copy(localPath, target, true);
                            Log.Information($"[ZIP Copy] {target}");
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"[ZIP Copy error] {ex.Message}");
                        }
                    }
                }

                for (int i = 0; i < list.JsonList.Count; i++)
                {
                    string localPath = list.JsonList.ElementAt(i);
                    string name = Path.GetFileName(localPath);
                    progress += exhibit.Interval;
                    exhibit.Text = $"{(String)System.Windows.Application.Current.FindResource("STR_Copy")}: {name}";
                    exhibit.ItemNow++;

                    ZipWorker.ReportProgress(Convert.ToInt32(progress), exhibit);
                    Thread.Sleep(SLEEP_DURATION);

                    try
                    {
                        string target = argument.DestinationPath + Path.Combine(SD_STORAGE_PATH2, name);
                        File.Copy(localPath, target, true);
                        Log.Information($"[ZIP Copy] {target}");

                    }
                    catch (Exception ex)
                    {
                        Log.Error($"[ZIP Copy error] {ex.Message}");
                    }
                }

                // Zip file process
                ZipWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_PackingFile"));
                Thread.Sleep(SLEEP_DURATION);

                try
                {
                    string target = argument.SourcePath + "\\Script\\" + argument.NewName + ".zip";
                    // An existing zip of the same name is replaced.
                    if (File.Exists(target))
                    {
                        File.Delete(target);
                    }
                    using (var archive = ZipArchive.Create())
                    {
                        // Entries are relative to the staging folder, so the ADC folder sits at
                        // the zip root.
                        archive.AddAllFromDirectory(argument.DestinationPath, "*.*", SearchOption.AllDirectories);

                        ZipWriterOptions options = new ZipWriterOptions(CompressionType.Deflate, CompressionLevel.Default);
                        options.LeaveStreamOpen = false;
                        options.ArchiveEncoding = new ArchiveEncoding()
                        {
                            Default = Encoding.UTF8
                        };
                        archive.SaveTo(target, options);
                    }
                    Log.Information($"[ZIP Save] {target}");
                    Directory.Delete(argument.DestinationPath, true);
                    e.Result = 0;
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                    e.Result = MDSErr.ZIP_FILE_ERROR;
                }
            }

            ADCSQL.getInstance().UpdateHistory("Zip", "OneAction", (int)e.Result);
            Log.Information($"[Zip process] Error code={((int)e.Result).ToString()}");
            ZipWorker.ReportProgress((int)ProgressRange.FinalProgress);

            Thread.Sleep(500);
        }

        private void Background_RunZipCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DisappearProgressArea();
                Log.Error($"[Zip error] type={e.Error.GetType().Name} messamge={e.Error.Message}");
            }
            else
            {
                DisappearProgressArea();
                MDSErr code = (e.Result != null) ? (MDSErr)e.Result : MDSErr.NONE;

                if (code == MDSErr.NONE)
                {
                    DialogAgent.ShowMessage((String)System.Windows.Application.Current.FindResource("MSG_ZipFilesSuccess"), HostIdentifier);
                }
                else
                {
                    ShowErrorMessage(code);
                }
            }
        }

        /// <summary>
        /// Feeds every step, in list order, to the barcode library and writes a PDF into the chosen
        /// folder. The order here is Items order, not the reordered saved order.
        /// </summary>
        private void Background_DoOutputWork(object sender, DoWorkEventArgs e)
        {
            double progress = (double)(ProgressRange)ProgressRange.NoProgress;
            PdfInfo argument = (PdfInfo)e.Argument;
            OutputWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);

            ClBarcode mgr = new ClBarcode();
            if (argument.PrintLog)
            {
                mgr.SetLogPath(Path.Combine(MDSHelper.GetFolderLocation((int)PathType.Program_PdfRoute, false), "Barcode_V2.log"));
            }

            mgr.SetTargetModel(MDSHelper.GetTargetModel());
            string basedir = AppDomain.CurrentDomain.BaseDirectory;
            mgr.SetCryptFile(Path.Combine(basedir, "Data_1030.enc"));

            foreach (ActionSubstance item in Items)
            {
                if (item.ConnectWifi != null)
                {
                    ClWlan wifi = new ClWlan();
                    wifi.SSID = item.ConnectWifi.SSID;
                    wifi.SecurityType = (WlanSecurity)item.ConnectWifi.SecurityType;
                    // Items hold plaintext passwords, because SaveAllData encrypted only its
                    // copies.
                    wifi.Password = item.ConnectWifi.Password;
                    wifi.EapType = item.ConnectWifi.EapType;
                    wifi.Identity = item.ConnectWifi.Identity;
                    wifi.CaCert = item.ConnectWifi.CaCert;
                    wifi.AdvancedOptions = item.ConnectWifi.AdvancedOptions;
                    wifi.ProxyType = (WlanProxyType)item.ConnectWifi.ProxyType;
                    wifi.PAC = item.ConnectWifi.PAC;
                    wifi.ProxyHostName = item.ConnectWifi.ProxyHostName;
                    wifi.ProxyPort = item.ConnectWifi.ProxyPort;
                    wifi.BypassProxy = item.ConnectWifi.BypassProxy;
                    wifi.IPType = (WlanAssignment)item.ConnectWifi.IPType;
                    wifi.Address = item.ConnectWifi.Address;
                    wifi.Gateway = item.ConnectWifi.Gateway;
                    wifi.PrefixLength = item.ConnectWifi.PrefixLength;
                    wifi.DNS1 = item.ConnectWifi.DNS1;
                    wifi.DNS2 = item.ConnectWifi.DNS2;
                    wifi.Privacy = (WlanMac)item.ConnectWifi.Privacy;
                    mgr.SetWLAN(wifi);
                }
                else if (item.DeleteWifi != null)
                {
                    mgr.SetRemoveWlan(item.DeleteWifi.SSID);
                }
                else if (item.Wait != null)
                {
                    mgr.SetWaitInterval(item.Wait.WaitTime);
                }
                else if (item.RebootDevice != null)
                {
                    mgr.SetReboot(item.RebootDevice.WaitTime);
                }
                else if (item.FileTransfer != null)
                {
                    ClTransfer transfer = new ClTransfer();
                    transfer.Filename = item.FileTransfer.Filename;
                    transfer.DestinationPath = item.FileTransfer.DestinationPath;
                    transfer.LocalPath = item.FileTransfer.LocalPath;
                    mgr.SetFileTransfer(transfer);
                }
                else if (item.InstallCert != null)
                {
                    mgr.SetCertificateFile(item.InstallCert.CertName, item.InstallCert.CertLocalPath, item.InstallCert.CertFilePath, item.InstallCert.CertPassword);
                }
                else if (item.InstallApp != null)
                {
                    ClInstall launch = new ClInstall();
                    launch.Filename = item.InstallApp.Filename;
                    launch.LocalPath = item.InstallApp.LocalPath;
                    mgr.SetInstallApp(launch);
                }
                else if (item.UninstallApp != null)
                {
                    // Uninstall and delete steps hold a single entry, so only index 0 is used.
                    mgr.SetUninstallApp(item.UninstallApp[0]);
                }
                else if (item.AutoRun != null)
                {
                    ClLaunchApp launch = new ClLaunchApp();
                    launch.Name = item.AutoRun.Filename;
                    launch.PackageName = item.AutoRun.FilePath;
                    launch.RunOnce = item.AutoRun.RunOnce;
                    // Any run condition other than "Reboot" maps to Now.
                    if (String.Compare(item.AutoRun.RunContion, "Reboot") == 0)
                    {
                        launch.RunCondition = ClLaunchCondition.Reboot;
                    }
                    else
                    {
                        launch.RunCondition = ClLaunchCondition.Now;
                    }
                    mgr.SetLaunchApp(launch);
                }
                else if (item.PermissionApp != null)
                {
                    ClPermission permission = new ClPermission();
                    permission.Name = item.PermissionApp.Name;
                    permission.PackageName = item.PermissionApp.PackageName;
                    permission.ClassName = item.PermissionApp.ClassName;
                    permission.AllPermissions = item.PermissionApp.AllPermissions;
                    permission.DeviceAdmin = item.PermissionApp.DeviceAdmin;
                    permission.InstallUnknown = item.PermissionApp.InstallUnknown;
                    permission.DeviceOwner = item.PermissionApp.DeviceOwner;
                    mgr.SetPermission(permission);
                }
                else if (item.DeleteFile != null)
                {
                    mgr.SetDeleteFile(item.DeleteFile[0]);
                }
                else if (item.BroadcastIntent != null)
                {
                    ClBroadcast manager = new ClBroadcast();
                    manager.Package = item.BroadcastIntent.Package;
                    manager.Class = item.BroadcastIntent.Class;
                    manager.ActionName = item.BroadcastIntent.ActionName;

                    foreach (ExtraDefinition temp in item.BroadcastIntent.ActionList)
                    {
                        ExtraData data = new ExtraData();
                        data.ExtraName = temp.ExtraName;
                        data.ExtraType = temp.ExtraType;
                        data.ExtraValue = temp.ExtraValue;
                        manager.ActionList.Add(data);
                    }
                    mgr.SetBroadcastIntent(manager);
                }
                else if (item.Command != null)
                {
                    mgr.SetOTAUpdate();
                }

                // Progress moves a fixed ItemForward per step, not a share of the total.
                progress += (int)ProgressRange.ItemForward;
                OutputWorker.ReportProgress(Convert.ToInt32(progress), (String)System.Windows.Application.Current.FindResource("STR_Preparing"));
                Thread.Sleep(SLEEP_DURATION);
            }

            // Stored for the completed handler, which opens this folder.
            PdfPath = argument.OpenFolder;
            ClEncodingOptions option = new ClEncodingOptions();
            option.Filename = argument.Filename;
            option.StorageFolder = argument.OpenFolder;
            option.DatabasePath = MDSHelper.GetFolderLocation((int)PathType.Program_PdfRoute, false);
            option.Source = "OneAction";
            option.Format = ClBarcodeFormat.QR_CODE;
            option.Output = ClBarcodeOutput.PDF;

            // A limit of 2048 selects large barcodes; any other value selects small ones.
            if (Properties.Settings.Default.Limit == 2048)
            {
                option.Size = ClBarcodeSize.Large;
                option.Pixel = ClPixelSize.Pixel_600;
            }
            else
            {
                option.Size = ClBarcodeSize.Small;
                option.Pixel = ClPixelSize.Pixel_400;
            }

            option.Attribute.TopOfPage = argument.Attributes.TopOfPage;
            option.Attribute.Comment = argument.Attributes.Comment;
            option.Attribute.FontSize = argument.Attributes.FontSize;
            option.Attribute.FontFamily = argument.Attributes.FontFamily;
            // An unlisted colour leaves the library's default colour.
            switch (argument.Attributes.FontColor)
            {
                case "black":
                    option.Attribute.FontColor = PdfFontColor.BLACK;
                    break;
                case "blue":
                    option.Attribute.FontColor = PdfFontColor.BLUE;
                    break;
                case "orange":
                    option.Attribute.FontColor = PdfFontColor.ORANGE;
                    break;
                case "green":
                    option.Attribute.FontColor = PdfFontColor.GREEN;
                    break;
                case "red":
                    option.Attribute.FontColor = PdfFontColor.RED;
                    break;
                case "pink":
                    option.Attribute.FontColor = PdfFontColor.MAGENTA;
                    break;
            }

            ClResult result = mgr.StartProcess(option);
            mgr.Dispose();

            // A result other than Result_OK (e.g. the key file missing) is reported, not the folder opened.
            e.Result = result == ClResult.Result_OK ? MDSErr.NONE : MDSErr.FILE_WRITE_FAIL;

            ADCSQL.getInstance().UpdateHistory("Barocde", "OneAction", (int)e.Result);
            Log.Information($"[Output process] Error code={((int)e.Result).ToString()}");
            OutputWorker.ReportProgress((int)ProgressRange.FinalProgress);

            Thread.Sleep(500);
        }

        private void Background_RunOutputCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DisappearProgressArea();
                Log.Error($"[Output error] type={e.Error.GetType().Name} messamge={e.Error.Message}");
            }
            else
            {
                DisappearProgressArea();
                MDSErr code = (e.Result != null) ? (MDSErr)e.Result : MDSErr.NONE;

                if (code == MDSErr.NONE)
                {
                    StdOut.OpenFolder(PdfPath);
                }
                else
                {
                    ShowErrorMessage(code);
                }
            }
        }
        #endregion

        private void ShowErrorMessage(MDSErr ShowID)
        {
            DialogAgent.ShowErrorMessage(MDSErrMessage.Get(ShowID), this.HostIdentifier);
            return;
        }

        private void Mgr_ConnectEvent(object sender, EventArgs e)
        {
            // ConnectManager raises these events off the UI thread, so the handlers marshal to the
            // dispatcher.
            this.Dispatcher.Invoke(() =>
            {
                // The buttons stay disabled while the detail panel or progress card has disabled
                // the toolbar.
                if (this.panel_toolbar.IsEnabled) EnableToolbarBtn(true);
            });
        }

        private void Mgr_DisconnectEvent(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(() =>
            {
                // Only when the USBPlugin setting is on does unplugging disable export.
                if (Properties.Settings.Default.USBPlugin) EnableToolbarBtn(false);
            });
        }

        /// <summary>
        /// With Customize set, the user edits the file name, page top and comment; otherwise only
        /// the file name is asked and the page top is fixed.
        /// </summary>
        private async void Btn_pdf_Click(object sender, RoutedEventArgs e)
        {
            if (Items.Count == 0)
            {
                return;
            }

            PdfInfo info = MDSHelper.GetPdfInformation(BarcodeType.OnlyAction, false);
            if (Properties.Settings.Default.Customize)
            {
                ADCDialogModel2 viewModel = new ADCDialogModel2()
                {
                    Title = (String)System.Windows.Application.Current.FindResource("STR_PdfGenerator"),
                    Message1 = (String)System.Windows.Application.Current.FindResource("STR_Filename"),
                    Message2 = (String)System.Windows.Application.Current.FindResource("STR_TopOfPage"),
                    Message3 = (String)System.Windows.Application.Current.FindResource("STR_Annotations"),
                    Text1 = info.Filename,
                    Text2 = "Deploy one Action"
                };

                var dialog = new PdfInputDialog(viewModel);
                var result = await DialogHost.Show(dialog, HostIdentifier) as Nullable<Boolean>;

                if (Object.Equals(true, result))
                {
                    AppearProgressArea();

                    CopyInfo info2 = new CopyInfo()
                    {
                        SourcePath = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false),
                    };

                    // Saves the list before export, in the same way as upload and zip.
                    SaveAllData(info2);
                    info.Filename = viewModel.Text1;
                    info.Attributes.TopOfPage = viewModel.Text2;
                    info.Attributes.Comment = viewModel.Text3;

                    OutputWorker.RunWorkerAsync(info);
                }
            }
            else
            {
                var viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_PdfGenerator"),
                    Message = (String)System.Windows.Application.Current.FindResource("STR_Filename")
                };
                var dialog = new TextInputDialog(viewModel);
                var result = await DialogHost.Show(dialog, HostIdentifier) as Nullable<Boolean>;

                if (Object.Equals(true, result))
                {
                    AppearProgressArea();

                    CopyInfo info2 = new CopyInfo()
                    {
                        SourcePath = MDSHelper.GetFolderLocation((int)PathType.Temp_ActionType, false),
                    };

                    SaveAllData(info2);
                    info.Filename = viewModel.Text;
                    info.Attributes.TopOfPage = "Deploy one Action";

                    OutputWorker.RunWorkerAsync(info);
                }
            }
        }
    }
}
