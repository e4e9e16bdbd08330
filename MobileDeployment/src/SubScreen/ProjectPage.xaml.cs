/*
 * Opens a project and lets the user edit, save, pull, deploy or print it. Given a folder path,
 * Page_Loaded reads every setting slot into Global, description first. It then hides the menu
 * items that the model, RFID support or work mode rule out, and selects the first item. Each menu
 * item's name picks a module page that is created once, cached in Modules and driven through Call,
 * which invokes public methods by name and skips a module that lacks one. Save checks every opened
 * module before any of them saves, then writes all slots. Upload reuses that writer on a staging
 * folder and pushes the result through ConnectManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ADCtoBarcode;
using MobileDeployment.Control;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using Serilog;

namespace MobileDeployment.SubScreen
{
    /// <summary>
    /// Opens a project folder (or the project NewWindow has just started, for an empty path) and
    /// hosts its setting modules; Save, Reset, Sync, Upload and PDF act on the modules opened here.
    /// </summary>
    public partial class ProjectPage : Page
    {
        /// <summary>
        /// Project data lives in the Global singleton and device access in the ConnectManager
        /// singleton; the page keeps only its controls and modules.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        private ConnectManager Mgr = ConnectManager.getInstance();
        /// <summary>
        /// Null or empty shows the project Global already holds, without reading any files.
        /// </summary>
        private string ProjectLocation;
        /// <summary>
        /// Loaded runs again when the page is returned to, so this flag makes the slots be read and
        /// the menu set up only once.
        /// </summary>
        private bool Opened;
        /// <summary>
        /// Read once when the page is built, so a later WorkMode change does not reach a page that
        /// is already open.
        /// </summary>
        private bool BarcodeMode = Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable;
        /// <summary>
        /// The module shown now; Reset and Sync act only on it.
        /// </summary>
        private UserControl Current;

        // Modules in the order they were opened; only these have loaded their data into controls.
        private Dictionary<string, UserControl> Modules = new Dictionary<string, UserControl>();

        // Module -> { ConnectManager.GetSettings command, Global sync slot }.
        private static readonly Dictionary<string, int[]> SyncCommand = new Dictionary<string, int[]>
        {
            { "ItemReaderProfile", new[] { 0x04, 4 } },
            { "ItemReaderSecurity", new[] { (int)FunctionItem.Get_Reader_Setting, 5 } },
            { "ItemRfid", new[] { (int)FunctionItem.Get_RfidReader, 14 } },
            { "ItemRfidSecurity", new[] { (int)FunctionItem.Get_RfidReader_Setting, 15 } },
            { "ItemSoftwareTrigger", new[] { (int)FunctionItem.Get_SoftTrigger, 13 } },
            { "ItemWireless", new[] { 0x08, 8 } },
            { "ItemSystem", new[] { (int)FunctionItem.Get_System_Setting, 12 } },
            { "ItemEnterprise", new[] { (int)FunctionItem.Get_EnterpriseSetting, 20 } },
            { "ItemSip", new[] { (int)FunctionItem.Get_SipController, 21 } },
            { "ItemWmdsAgent", new[] { (int)FunctionItem.Get_WMDSAgent_Setting, 25 } },
            { "ItemAppLockView", new[] { (int)FunctionItem.Get_AlLock_Setting, 10 } },
            { "ItemAppLockOption", new[] { (int)FunctionItem.Get_AlLock_Setting, 10 } },
            { "ItemButton", new[] { 0x03, 3 } },
            { "ItemTerminal", new[] { (int)FunctionItem.Get_Valderia_Emu_Setting, 11 } },
        };

        public ProjectPage(string pcLocation)
        {
            InitializeComponent();
            ProjectLocation = pcLocation;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (Opened)
            {
                return;
            }
            Opened = true;

            if (!string.IsNullOrEmpty(ProjectLocation))
            {
                // One CopyInfo is passed by reference to every read, so whatever one read leaves
                // in it is seen by the next.
                CopyInfo info = new CopyInfo { OpenPath = ProjectLocation };
                // Slot 0 (Description.json) sets model, reader and SDK that the later slots read; slot 24 resets
                // the app list that a version 0 project's slots 1 and 2 then fill, so it is read before them.
                IEnumerable<int> order = new[] { Global.XML_DESCRIPTION, Global.XML_PROGRAM }
                    .Concat(Enumerable.Range(1, Global.XML_EINK).Where(i => i != Global.XML_PROGRAM));
                // With slot 0 for the description and 24 for the app list, the order is 0, 24, 1,
                // 2, ..., 23, 25, ..., XML_EINK. Enumerable.Range(1, XML_EINK) yields XML_EINK
                // numbers starting at 1, so the last one is XML_EINK itself.
                foreach (int index in order)
                {
                    MDSErr err = MDSHelper.ReadSettingFile(index, ref info);
                    // A failed slot other than the description is only logged, and the project
                    // opens with what was read; a failed description shows its error and leaves
                    // the page.
                    if (err != MDSErr.NONE)
                    {
                        Log.Warning($"[Open] slot {index} = {err}");
                        if (index == Global.XML_DESCRIPTION)
                        {
                            ShowErrorMessage(err);
                            NavigationService.GoBack();
                            return;
                        }
                    }
                }
            }

            DeviceModel model = MDSHelper.GetModelID();
            // Both RFID menu items follow the project's RFID flag.
            ItemRfid.Visibility = ItemRfidSecurity.Visibility = MDSHelper.GetRFID() ? Visibility.Visible : Visibility.Collapsed;
            // Global.InitialModule makes no trigger or SIP data for RS20.
            ItemSoftwareTrigger.Visibility = ItemSip.Visibility = model == DeviceModel.Device_RS20 ? Visibility.Collapsed : Visibility.Visible;

            // Barcode mode offers the PDF sheet and the checked-item count; device mode offers
            // Upload and Sync instead.
            btn_pdf.Visibility = txt_count.Visibility = BarcodeMode ? Visibility.Visible : Visibility.Collapsed;
            btn_upload.Visibility = btn_sync.Visibility = BarcodeMode ? Visibility.Collapsed : Visibility.Visible;
            // The hidden option (HideOptionWindow) shows the firmware update.
            btn_firmware.Visibility = TalvavelProduct.GetEnhanceOption().FirmwareUpdate ? Visibility.Visible : Visibility.Collapsed;

            // Raises ListViewMenu_SelectionChanged, which creates and shows the first module.
            ListViewMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps menu item names to new module instances; any other name gives null, which GetModule
        /// neither wires nor caches.
        /// </summary>
        private UserControl CreateModule(string name)
        {
            switch (name)
            {
                case "ItemReaderProfile": return new ReaderProfilePage();
                case "ItemReaderSecurity": return new SecurityPage();
                case "ItemRfid": return new EZConfigPage();
                case "ItemRfidSecurity": return new EZConfigSecurityPage();
                case "ItemSoftwareTrigger": return new SoftWareTriggerPage();
                case "ItemWiFi": return new WiFiPage();
                case "ItemWireless": return new WirelessPage();
                case "ItemCellular": return new CellularPage();
                case "ItemSystem": return new SettingPage();
                case "ItemEnterprise": return new EnterpriseSettingPage();
                case "ItemSip": return new SIPControlPage();
                case "ItemWmdsAgent": return new WmdsAgentPage();
                case "ItemAppLockView": return new AppLockViewPage();
                case "ItemAppLockOption": return new AppLockOptionPage();
                case "ItemApps": return new AppsPage();
                case "ItemCustom": return new CustomPage();
                case "ItemIntent": return new IntentPage();
                case "ItemTransfer": return new TransferPage();
                case "ItemButton": return new ButtonAssignmentPage();
                case "ItemTerminal": return new TerminalMainPage();
                default: return null;
            }
        }

        private UserControl GetModule(string name)
        {
            // A cached module is only asked to refresh its display, so edits made on it earlier
            // stay in its controls.
            if (Modules.TryGetValue(name, out UserControl module))
            {
                Call(module, "RestoreDisplay");
                return module;
            }

            module = CreateModule(name);
            if (module == null)
            {
                return null;
            }
            // Modules that raise CountEventPost are wired to Module_CountEventPost by reflection;
            // the event's delegate type must take (bool, int), or CreateDelegate throws.
            EventInfo count = module.GetType().GetEvent("CountEventPost");
            if (count != null)
            {
                count.AddEventHandler(module, Delegate.CreateDelegate(count.EventHandlerType, this, GetType().GetMethod(nameof(Module_CountEventPost), BindingFlags.NonPublic | BindingFlags.Instance)));
            }
            // Every new module is told the work mode before it is cached and shown.
            Call(module, "SetBarcodeMode", BarcodeMode);
            Modules.Add(name, module);
            return module;
        }

        /// <summary>
        /// Calls a module's common method by name; a module without it is skipped (null), and
        /// parameters not given take their defaults.
        /// </summary>
        private static object Call(UserControl module, string name, params object[] args)
        {
            // GetMethods finds public methods only, inherited ones included; when a name is
            // overloaded, the first one returned is used.
            MethodInfo method = module.GetType().GetMethods().FirstOrDefault(m => m.Name == name);
            if (method == null)
            {
                return null;
            }
            // For a method Foo(int a, bool b = true) called with the single argument 5, this
            // builds { 5, true }; every parameter beyond the given arguments therefore needs a
            // default.
            object[] values = method.GetParameters().Select((p, i) => i < args.Length ? args[i] : p.DefaultValue).ToArray();
            // Returns what the method returns, or null for a void method.
            return method.Invoke(module, values);
        }

        private void Module_CountEventPost(bool add, int id)
        {
            // The event's arguments are not used: the total is recomputed over all opened modules,
            // and a module without GetCheckedCount counts as 0.
            int count = Modules.Values.Sum(m => Call(m, "GetCheckedCount") as int? ?? 0);
            txt_count.Text = count.ToString();
        }

        private void ListViewMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The pattern also rejects a null selection.
            if (!(ListViewMenu.SelectedItem is ListViewItem item))
            {
                return;
            }
            if (item == ItemBack)
            {
                NavigationService.GoBack();
                return;
            }

            Current = GetModule(item.Name);
            // The enterprise page takes AutoRotate from the opened system page, which may hold
            // unsaved edits. Otherwise it takes the value from the saved system slot, or false
            // when that slot is missing.
            if (Current is EnterpriseSettingPage enterprise)
            {
                enterprise.Rotate = Modules.TryGetValue("ItemSystem", out UserControl system)
                    ? ((SettingPage)system).AutoRotate
                    : (MDSHelper.GetApplicationData(Global.XML_SETTING) as SystemSetting)?.Display.AutoRotate ?? false;
            }
            // Each module is added to GridMain once and only the current one is shown, so its Loaded runs once.
            if (!GridMain.Children.Contains(Current))
            {
                GridMain.Children.Add(Current);
            }
            // Hiding rather than removing keeps each module's state while another one is shown.
            foreach (UIElement child in GridMain.Children)
            {
                child.Visibility = child == Current ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private bool SaveProject()
        {
            foreach (KeyValuePair<string, UserControl> module in Modules)
            {
                // Any result other than a non-NONE MDSErr passes, so a module without PreCheck
                // never blocks. The first failing module is selected in the menu before its error
                // is shown, and nothing is saved.
                if (Call(module.Value, "PreCheck") is MDSErr err && err != MDSErr.NONE)
                {
                    // FindName works because the Modules keys are the names of the menu items.
                    ListViewMenu.SelectedItem = FindName(module.Key);
                    ShowErrorMessage(err);
                    return false;
                }
            }
            // Saving starts only after all checks pass, and only modules opened on this page save;
            // the others keep what Global already holds.
            foreach (UserControl module in Modules.Values)
            {
                Call(module, "SaveData");
            }
            // True only when every slot is written to the folder Global returns for id 2001.
            return WriteProject(MDSHelper.GetFolderLocation(2001, false)) == MDSErr.NONE;
        }

        private MDSErr WriteProject(string folder)
        {
            // Creates the project's subfolders (AutoRun, TE, Script, ...) the slots are written into.
            Directory.CreateDirectory(folder + "\\TE");
            // CreateDirectory does nothing for a folder that already exists, so repeated saves
            // need no check.
            Directory.CreateDirectory(folder + "\\AutoRun");
            Directory.CreateDirectory(folder + "\\Script");

            // Whether the files are written encrypted follows the project's Encryped setting.
            CopyInfo info = new CopyInfo { SourcePath = folder, Encryped = MDSHelper.GetEncryped() };
            // Slots are written in number order; the first error shows its message and stops the
            // loop, leaving the earlier slots written.
            for (int index = Global.XML_DESCRIPTION; index <= Global.XML_EINK; index++)
            {
                // Global.InitialModule makes no trigger or SIP data for RS20: none is written.
                if (MDSHelper.GetModelID() == DeviceModel.Device_RS20 && (index == Global.XML_SOFTWARE_TRIGGER || index == Global.XML_SIP_CONTROL))
                {
                    continue;
                }
                MDSErr err = MDSHelper.WriteSettingFile(index, info);
                if (err != MDSErr.NONE)
                {
                    Log.Error($"[Save] slot {index} = {err}");
                    ShowErrorMessage(err);
                    return err;
                }
            }
            return MDSErr.NONE;
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            if (SaveProject())
            {
                // The changed flag is cleared only after a save in which every check and every
                // slot write succeeded.
                MDSHelper.ProjectChanged = false;
                MessageBox.Show((string)Application.Current.FindResource("STR_SettingsSaved"),
                    (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            if (Current != null)
            {
                // Only the shown module is reset; other opened modules keep their edits.
                Call(Current, "ResetData");
            }
        }

        /// <summary>
        /// Pulls the current module's file from the device into a temporary folder and shows it.
        /// </summary>
        private async void Btn_sync_Click(object sender, RoutedEventArgs e)
        {
            string name = (ListViewMenu.SelectedItem as ListViewItem)?.Name;
            // An item not listed in SyncCommand returns before any device check; a device problem
            // returns after CheckUSBDebugMode has shown its message.
            if (Current == null || name == null || !SyncCommand.TryGetValue(name, out int[] command) || !CheckUSBDebugMode())
            {
                return;
            }

            string folder = Path.Combine(Path.GetTempPath(), "MobileDeployment", "Sync");
            // The Sync folder is emptied each time, so files from an earlier pull are never read.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            string settings = Path.Combine(folder, "Settings");
            Directory.CreateDirectory(settings);
            // Captured before the await, so the pulled data goes to the module that was shown when
            // the button was clicked.
            UserControl module = Current;

            Mouse.OverrideCursor = Cursors.Wait;
            object result = await Task.Run(() =>
            {
                // command[0] goes to GetSettings with the folder, and command[1] is the slot
                // ReadXmlFile2 reads from Settings; ItemButton, for example, uses 0x03 and reads
                // slot 3.
                Mgr.GetSettings(command[0], folder);
                // Only the app lock and terminal slots keep a sync copy (Global.GetSyncData).
                MDSHelper.ReadXmlFile2(command[1], settings);
                return Call(module, "SyncDeviceData", settings);
            });
            Mouse.OverrideCursor = null;

            // A module without SyncDeviceData returns null, and nothing is shown.
            if (result is MDSErr err && err != MDSErr.NONE)
            {
                ShowErrorMessage(err);
            }
        }

        /// <summary>
        /// Saves the project, writes it with the files it queues for transfer into a staging folder,
        /// pushes the settings to /sdcard/ADC/Settings and the files to /sdcard/ADC/File, and asks
        /// the device to apply them all.
        /// </summary>
        private async void Btn_upload_Click(object sender, RoutedEventArgs e)
        {
            // The device is checked first; short-circuiting means nothing is saved unless exactly
            // one authorised device is attached.
            if (!CheckUSBDebugMode() || !SaveProject())
            {
                return;
            }

            TransferList transfer = MDSHelper.GetApplicationData(Global.XML_TRANSFER) as TransferList;
            // A copy of the user's own list, put back after the staging write so the added items
            // never stay in the project.
            List<Transfer> original = new List<Transfer>(transfer);
            // Extra files are queued only for modules whose menu items are shown for this project;
            // the e-ink and firmware additions are called every time.
            if (Visible(ItemTerminal)) MDSHelper.AddTerminalEmulationItemToTransferList();
            if (Visible(ItemAppLockOption)) MDSHelper.AddAppLockItemToTransferList();
            if (Visible(ItemReaderSecurity)) MDSHelper.AddReaderItemToTransferList();
            if (Visible(ItemSystem)) MDSHelper.AddSystemSettingItemToTransferList();
            if (Visible(ItemRfid)) MDSHelper.AddEZConfigItemToTransferList();
            if (Visible(ItemWiFi)) MDSHelper.AddCertificateItemToTransferList();
            MDSHelper.AddEInkItemToTransferList();
            MDSHelper.AddFirmwareItemToTransferList();
            // A snapshot of everything queued, still needed for the push after the list has been
            // restored.
            List<Transfer> queued = new List<Transfer>(transfer);

            string folder = Path.Combine(Path.GetTempPath(), "MobileDeployment", "Upload");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            MDSErr result = WriteProject(folder);
            // The list is restored whether or not the write succeeded.
            transfer.Clear();
            transfer.AddRange(original);
            if (result != MDSErr.NONE)
            {
                return;
            }

            Mouse.OverrideCursor = Cursors.Wait;
            await Task.Run(() =>
            {
                foreach (Transfer item in queued)
                {
                    // An item without a local path is looked up by file name anywhere under the
                    // staging folder, and the first match is used; an item whose file is not found
                    // is skipped.
                    string local = string.IsNullOrEmpty(item.LocalPath)
                        ? Directory.GetFiles(folder, item.Filename, SearchOption.AllDirectories).FirstOrDefault()
                        : item.LocalPath;
                    if (!string.IsNullOrEmpty(local) && File.Exists(local))
                    {
                        Mgr.SendFile(local, ConnectManager.DEVICE_FILE + item.Filename, null);
                    }
                }
                // Only JSON files at the top level of the staging folder go to the device's
                // settings folder.
                foreach (string json in Directory.GetFiles(folder, "*.json"))
                {
                    Mgr.SendFile(json, ConnectManager.DEVICE_SETTING + Path.GetFileName(json), null);
                }
                // One apply request is sent after every file has been sent.
                Mgr.SetSetting((int)FunctionItem.Set_All_Setting);
            });
            Mouse.OverrideCursor = null;

            // The deploy is recorded in the history once the push task has finished.
            ADCSQL.getInstance().UpdateHistory("Deploy", "Project", (int)MDSErr.NONE);
        }

        private bool Visible(ListViewItem item)
        {
            return item.Visibility == Visibility.Visible;
        }

        /// <summary>
        /// The project barcode sheet: every opened module adds its checked items to one ToBarcode;
        /// File transfer goes last because it also takes the files the others queued.
        /// </summary>
        private void Btn_pdf_Click(object sender, RoutedEventArgs e)
        {
            PdfInfo pdfInfo = MDSHelper.GetPdfInformation(BarcodeType.TwoD, true);
            // The content log is written only when the PDF settings ask for it; otherwise
            // ToBarcode gets an empty path.
            string log = pdfInfo.PrintLog ? Path.Combine(MDSHelper.GetFolderLocation(2006, false), "Barcode_V1.log") : string.Empty;
            ToBarcode AdcB = new ToBarcode(log);
            // The barcode builder and Global's barcode file list both start empty, so items from
            // an earlier sheet are not repeated.
            AdcB.Clear();
            MDSHelper.GetBarcodeFileList().Clear();

            int count = 0;
            foreach (KeyValuePair<string, UserControl> module in Modules.Where(m => m.Key != "ItemTransfer"))
            {
                // ProductPDF returns a module's item count; a module without that method, or one
                // returning anything but an int, adds 0.
                count += Call(module.Value, "ProductPDF", AdcB) as int? ?? 0;
            }
            // An unopened File transfer page still adds the queued files; it is not kept, so Save never takes its empty list.
            UserControl transfer = Modules.TryGetValue("ItemTransfer", out UserControl opened) ? opened : new TransferPage();
            count += Call(transfer, "ProductPDF", AdcB) as int? ?? 0;

            // The top-of-page text shows the project name.
            pdfInfo.Attributes.TopOfPage = string.Format("{0} : {1}", (string)Application.Current.FindResource("STR_ProjectName"), MDSHelper.GetProjectName());
            // When no destination is set, the sheet goes to OpenFolder with the PDF file name; for
            // example, Filename "Proj" gives OpenFolder\Proj.pdf.
            if (string.IsNullOrEmpty(pdfInfo.Attributes.Destination))
            {
                pdfInfo.Attributes.Destination = Path.Combine(pdfInfo.OpenFolder, pdfInfo.Filename + ".pdf");
            }
            Mouse.OverrideCursor = Cursors.Wait;
            ToBarERR ret = AdcB.GenerateBarcode(pdfInfo.Attributes);
            // Disposed right after generating, before the result is checked.
            AdcB.Dispose();
            Mouse.OverrideCursor = null;

            Log.Information($"[Project PDF] {pdfInfo.Attributes.Destination} = {ret}");
            if (ret == ToBarERR.ToBarERR_SUCCESS)
            {
                // On success, the output folder is opened.
                StdOut.OpenFolder(pdfInfo.OpenFolder);
            }
            else
            {
                // A module's count may leave out items it added (TerminalMainPage counts only its access block), so
                // "nothing to send" is GenerateBarcode finding no item (ToBarERR_PARAMETER) where the count is 0 too.
                ShowErrorMessage(ret == ToBarERR.ToBarERR_PARAMETER && count == 0 ? MDSErr.USER_TASK_EMPTY : MDSErr.FILE_WRITE_FAIL);
            }
        }

        private void Btn_action_Click(object sender, RoutedEventArgs e)
        {
            // Not modal: its password dialog opens on MainWindow's "MainDialogHost".
            new UI.Flow.DeployActionWindow { Owner = Application.Current.MainWindow }.Show();
        }

        private void Btn_wizard_Click(object sender, RoutedEventArgs e)
        {
            new SetupWizardWindow { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        private void Btn_history_Click(object sender, RoutedEventArgs e)
        {
            new UI.Main.BarcodeHistoryWindow { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        private void Btn_os_Click(object sender, RoutedEventArgs e)
        {
            new OperatingSystemWindow { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        /// <summary>
        /// Edits the project's firmware entries (Description.json); a file chosen on the PC goes
        /// with the project's files on Upload.
        /// </summary>
        private void Btn_firmware_Click(object sender, RoutedEventArgs e)
        {
            // The window edits the current firmware list; only on OK does it replace the list and
            // mark the project changed.
            UI.Main.FmUpdateWindow window = new UI.Main.FmUpdateWindow { Owner = Application.Current.MainWindow, List = MDSHelper.GetFirmwareList() };
            if (window.ShowDialog() == true)
            {
                MDSHelper.SetFirmwareList(window.List);
                MDSHelper.ProjectChanged = true;
            }
        }

        private void Btn_information_Click(object sender, RoutedEventArgs e)
        {
            new InformationWindow(0) { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        private void Btn_device_Click(object sender, RoutedEventArgs e)
        {
            new UI.Engineer.DeviceWindow { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        /// <summary>
        /// Exactly one authorised device must be attached, as DeployActionWindow checks it.
        /// </summary>
        private bool CheckUSBDebugMode()
        {
            // Null means adb could not be found, an empty list means no device, and more than one
            // means a surplus. A single device must also be authorised, and each failure shows its
            // own message or window.
            List<DeviceStatus> list = Mgr.SearchAndroidDevice();
            if (list == null)
            {
                ShowErrorMessage(MDSErr.ANDROID_DEBUG_BRIDGE_NOT_FOUND);
                return false;
            }
            if (list.Count == 0)
            {
                new IntroductionWindow { Owner = Application.Current.MainWindow }.ShowDialog();
                return false;
            }
            if (list.Count > 1)
            {
                ShowErrorMessage(MDSErr.SURPLUS_DEVICE);
                return false;
            }
            if (!list[0].Authorized)
            {
                ShowErrorMessage(MDSErr.NEED_DEVELOPER_OPTION);
                return false;
            }
            return true;
        }

        private void ShowErrorMessage(MDSErr code)
        {
            // Every error is shown through MDSErrMessage with the application name as the title.
            MessageBox.Show(MDSErrMessage.Get(code), (string)Application.Current.FindResource("STR_AppName"),
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
