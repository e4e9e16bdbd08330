/*
 * Lets the user keep a list of pending file and folder transfers in a list view, and converts
 * between its ADCTransport rows and the Transfer entries stored as application data under key 9.
 * UserControl_Loaded fills the rows from that stored list, the buttons and drag and drop add,
 * edit, reorder and delete rows, and SaveData writes the pending rows back. Rows with a Status
 * above zero are locked against edit and delete. Changes to each row's Generator tick are reported
 * to the host through CountEventPost with id 12. ProductPDF passes the ticked pending rows to a
 * ToBarcode builder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using ADCtoBarcode;
using AdcProductLib;
using MaterialDesignThemes.Wpf;

namespace MobileDeployment.Control
{
    public partial class TransferPage : UserControl
    {
        /// <summary>
        /// Raised with add true when a row's barcode tick is set and false when it is cleared or a
        /// ticked row is removed; the id passed from this page is always 12.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);

        private ConnectManager Mgr = ConnectManager.getInstance();
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Text stored in Transfer.Extension to mark a folder row; UserControl_Loaded maps it back
        /// to FolderOption 1.
        /// </summary>
        private const string Operation1 = "CopyFolder";
        /// <summary>
        /// Written for any nonzero FolderOption other than 1; on load, any Extension that is not
        /// empty and not Operation1 becomes FolderOption 2.
        /// </summary>
        private const string Operation2 = "MoveFolder";

        /// <summary>
        /// Names the DialogHost that shows this page's confirm and error dialogs; the host can
        /// change it through Identifier.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";

        public event TransferPage.PostCountHandler CountEventPost;

        /// <summary>
        /// Returns the selected row as a Transfer built the same way SaveData builds one, or null
        /// when nothing is selected. The result is a new object, so changing it does not change the
        /// row.
        /// </summary>
        public Transfer Select
        {
            get
            {
                ADCTransport lsi = (ADCTransport)HandleList.SelectedItem;
                if (lsi != null)
                {
                    Transfer tr = new Transfer();
                    // A folder row keeps its path only in SourcePath, with Filename and LocalPath
                    // empty, and its copy or move kind in Extension.
                    if (lsi.FolderOption != 0)
                    {
                        tr.Filename = string.Empty;
                        tr.LocalPath = string.Empty;
                        tr.Status = lsi.Status;
                        tr.SourcePath = lsi.LocalPath;
                        tr.DestinationPath = lsi.DestinationPath;
                        if (lsi.FolderOption == 1) 
                            tr.Extension = Operation1;
                        else
                            tr.Extension = Operation2;
                    }
                    else
                    {
                        tr.Filename = lsi.Filename;
                        tr.LocalPath = lsi.LocalPath;
                        tr.Status = lsi.Status;
                        tr.Extension = null;
                        // A file row's source is its own local path only when the destination is a
                        // URL; otherwise the folder location 3003 is used. For example, a row
                        // going to a URL with local path C:\a.txt gets SourcePath C:\a.txt.
                        if (UtilityHelp.CheckIsURL(lsi.DestinationPath))
                            tr.SourcePath = lsi.LocalPath;
                        else
                            tr.SourcePath = MDSHelper.GetFolderLocation(3003, false);

                        tr.DestinationPath = lsi.DestinationPath;
                    }
                    return tr;
                }
                return null;
            }
        }

        public string Identifier
        {
            set
            {
                HostIdentifier = value;
            }
        }

        /// <summary>
        /// Every row that gets Item_PropertyChanged attached is recorded here so
        /// UserControl_Unloaded can detach them all.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();

        public TransferPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the edit dialog on an empty row and appends the result, unless a row with the same
        /// LocalPath already exists; the compare is an exact, case-sensitive string match.
        /// </summary>
        private void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            FileEditWindow window = new FileEditWindow()
            {
                Data = new ADCTransport(),
                Title = (string)Application.Current.FindResource("STR_New")
            };

            bool? flag = window.ShowDialog();
            if (flag == true)
            {
                bool found = false;
                ADCTransport lsi = window.Data;
                for (int i = 0; i < HandleList.Items.Count; i++)
                {
                    ADCTransport ltmp = HandleList.Items[i] as ADCTransport;
                    if (ltmp != null && ltmp.LocalPath == lsi.LocalPath)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_DuplicateFile"), HostIdentifier);
                    return;
                }
                lsi.PropertyChanged += Item_PropertyChanged;
                _propertyChangedSubscriptions.Add(lsi);
                HandleList.Items.Add(lsi);
                // After the append, focuses the list and selects the new last row so it shows as
                // the current one.
                this.Dispatcher.Invoke(new Action(() => {
                    HandleList.Focus();
                    HandleList.SelectedIndex = HandleList.Items.Count - 1;
                    HandleList.Items.Refresh();
                }), null);
            }
        }

        /// <summary>
        /// Edits the selected row in place. The dialog gets the row object itself; on OK its fields
        /// are copied back from the dialog's Data. Locked rows (Status above zero) are ignored,
        /// which also covers double-click.
        /// </summary>
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            ADCTransport lsi = HandleList.SelectedItem as ADCTransport;
            if (lsi != null)
            {
                if (lsi.Status > 0) return;

                FileEditWindow window = new FileEditWindow()
                {
                    Data = lsi,
                    Title = (string)Application.Current.FindResource("STR_Edit")
                };

                bool? flag = window.ShowDialog();
                if (flag == true)
                {
                    ADCTransport tmp = window.Data;
                    lsi.LocalPath = tmp.LocalPath;
                    lsi.DestinationPath = tmp.DestinationPath;
                    lsi.Filename = tmp.Filename;
                    lsi.FolderOption = tmp.FolderOption;
                    // A row whose local path is neither a URL nor an FTP path, by UtilityHelp,
                    // loses its barcode tick.
                    if (!UtilityHelp.CheckIsURL(lsi.LocalPath) && !UtilityHelp.CheckIsFTP(lsi.LocalPath))
                        lsi.Generator = false;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation through the DialogHost, then removes the selected row and keeps a
        /// selection on the row now in its place.
        /// </summary>
        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (HandleList.SelectedIndex != -1)
            {
                object var = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                }), HostIdentifier);
                // The confirm dialog's result is an object, so it is compared with a boxed true; a
                // cancelled or closed dialog gives any other value and nothing is deleted.
                if (object.Equals(true, var))
                {
                    int index = HandleList.SelectedIndex;
                    ADCTransport lsi = (ADCTransport)HandleList.SelectedItem;
                    // Removing a ticked row raises no Generator change, so in WorkMode 1 the
                    // decrement is posted here by hand.
                    if (Settings.Default.WorkMode == 1 && lsi.Generator)
                    {
                        if (CountEventPost != null)
                            CountEventPost?.Invoke(false, 12);
                        lsi.PropertyChanged -= Item_PropertyChanged;
                    }
                    HandleList.Items.Remove(lsi);
                    int size = HandleList.Items.Count;
                    // Keeps the same index if it is still in range, otherwise selects the new last
                    // row. For example, deleting index 2 of three rows leaves size 2, so index 1
                    // is selected.
                    if (size != 0)
                    {
                        if (index <= size - 1)
                            HandleList.SelectedIndex = index;

                        else if (index > size - 1)
                            HandleList.SelectedIndex = size - 1;
                        else
                            HandleList.SelectedIndex = 0;
                        HandleList.Items.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every pending row after one confirmation; rows with Status above zero are kept.
        /// </summary>
        private async void Btn_delall_Click(object sender, RoutedEventArgs e)
        {
            if (HandleList.Items.Count > 0)
            {
                object var = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_DeleteAll"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                }), HostIdentifier);
                if (Equals(true, var))
                {
                    // Walks backwards so that removing a row does not shift the rows still to be
                    // visited.
                    for (int i = (HandleList.Items.Count - 1); i >= 0; i--)
                    {
                        ADCTransport m = HandleList.Items[i] as ADCTransport;
                        if (m != null && m.Status == 0)
                        {
                            if (Settings.Default.WorkMode == 1 && m.Generator)
                                CountEventPost?.Invoke(false, 12);
                            m.PropertyChanged -= Item_PropertyChanged;
                            HandleList.Items.Remove(m);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always reports no error; this page has nothing to check before saving.
        /// </summary>
        public MDSErr PreCheck()
        {
            return MDSErr.NONE;
        }

        /// <summary>
        /// Writes the page's pending rows into the stored transfer list, leaving its non-pending
        /// entries in place.
        /// </summary>
        public bool SaveData()
        {
            string abspath = MDSHelper.GetFolderLocation(3001, false);
            string cfgpath = MDSHelper.GetFolderLocation(3009, false);
            try
            {
                // Pending rows of the transfer list under key 9 are replaced by this page's. If that list is
                // null nothing is saved, but the method still returns true. It returns false only
                // when an exception is caught.
                TransferList list = MDSHelper.GetApplicationData(9) as TransferList;
                if(list != null)
                {
                    // Dropping the old pending entries first means the page's rows replace them
                    // rather than being added a second time.
                    list.RemoveAll(t => t.Status == 0);
                    foreach(ADCTransport item in HandleList.Items)
                    {
                        if(item.Status == 0)
                        {
                            Transfer tr = new Transfer();
                            //folder
                            if(item.FolderOption != 0)
                            {
                                tr.Filename = string.Empty;
                                tr.LocalPath = string.Empty;
                                tr.Status = item.Status;
                                tr.SourcePath = item.LocalPath;
                                tr.DestinationPath = item.DestinationPath;
                                if(item.FolderOption == 1)
                                    tr.Extension = Operation1;
                                else
                                    tr.Extension = Operation2;
                                list.Add(tr);
                            }
                            else
                            {
                                // A file row is skipped if the list already holds an entry with
                                // the same Filename and LocalPath, which may be a kept non-pending
                                // entry or a row added earlier in this loop. Folder rows get no
                                // such check.
                                bool found = false;
                                foreach(Transfer exm in list)
                                {
                                    if(string.Compare(exm.Filename, item.Filename) == 0 && string.Compare(exm.LocalPath, item.LocalPath) == 0)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if(!found)
                                {
                                    tr.Filename = item.Filename;
                                    tr.LocalPath = item.LocalPath;
                                    tr.Status = item.Status;
                                    tr.Extension = null;
                                    if (UtilityHelp.CheckIsURL(item.DestinationPath))
                                        tr.SourcePath = item.LocalPath;
                                    else
                                        tr.SourcePath = MDSHelper.GetFolderLocation(3003, false);

                                    tr.DestinationPath = item.DestinationPath;
                                    list.Add(tr);
                                }
                            }
                        }

                    }
                }
                return true;
            }
            catch(Exception e)
            {
                LoggerManager.Print(e, "SaveData", "D:\\old_project\\1.3.30\\MobileDeployment_org\\MobileDeployment\\Control\\TransferPage.xaml.cs", 291);
            }
            return false;
        }

        /// <summary>
        /// Clears all rows; source is written to the log to show which caller asked for the reset.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<FileTransfer> ResetData = " + source);
            HandleList.Items.Clear();
        }

        /// <summary>
        /// Allows the drop only when every dropped path is an existing file, so a dropped directory
        /// turns the effect to None. Data that is not a file drop leaves the flag true. Marking the
        /// event handled keeps the list's own drag handling from changing the effect.
        /// </summary>
        private void HandleList_PreviewDragEnter(object sender, DragEventArgs e)
        {
            bool flag = true;
            //get file
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, true);
                foreach (string str in files)
                {
                    if (!File.Exists(str))
                    {
                        flag = false;
                        break;
                    }
                }
            }
            if (flag)
                e.Effects = DragDropEffects.All;
            else
                e.Effects = DragDropEffects.None;

            e.Handled = true;
        }

        /// <summary>
        /// Handles each dropped file on its own: a duplicate LocalPath shows an error and the loop
        /// moves on, and any other file opens the edit dialog with the name and full path filled
        /// in, and is added only on OK.
        /// </summary>
        private void HandleList_PreviewDrop(object sender, DragEventArgs e)
        {
            if (sender is ListView)
            {
                //get file
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, true);
                if (files == null)
                    return;
                foreach (string str in files)
                {
                    FileInfo fi = new FileInfo(str);
                    bool found = false;
                    for (int i = 0; i < HandleList.Items.Count; i++)
                    {
                        ADCTransport ltmp = HandleList.Items[i] as ADCTransport;
                        if (ltmp != null && ltmp.LocalPath == fi.FullName)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_DuplicateFile"), HostIdentifier);

                    }
                    else
                    {
                        ADCTransport lsi = new ADCTransport() { LocalPath = fi.FullName, DestinationPath = string.Empty, Filename = fi.Name };
                        FileEditWindow window = new FileEditWindow() { Data = lsi };
                        bool? flag = window.ShowDialog();
                        if (flag == true)
                        {
                            ADCTransport tmp = window.Data;
                            lsi.LocalPath = tmp.LocalPath;
                            lsi.DestinationPath = tmp.DestinationPath;
                            lsi.Filename = tmp.Filename;
                            lsi.PropertyChanged += Item_PropertyChanged;
                            _propertyChangedSubscriptions.Add(lsi);
                            HandleList.Items.Add(lsi);
                        }
                    }
                    // This runs for every dropped file, added or not, so after the drop the last
                    // row ends up selected.
                    this.Dispatcher.Invoke(new Action(() => {
                        HandleList.Focus();
                        HandleList.SelectedIndex = HandleList.Items.Count - 1;
                        HandleList.Items.Refresh();
                    }), null);
                } //foreach
            }
        }

        /// <summary>
        /// Up and down follow whether anything is selected; edit and delete are also turned off for
        /// a locked row, while delete-all stays on because it skips locked rows.
        /// </summary>
        private void HandleList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView lv = (ListView)sender;
            if (lv.SelectedIndex != -1)
            {
                btn_up.IsEnabled = btn_down.IsEnabled = true;
                if (((ADCTransport)lv.SelectedItem).Status > 0)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = false;
                    btn_delall.IsEnabled = true;
                }
                else
                    btn_edit.IsEnabled = btn_del.IsEnabled = btn_delall.IsEnabled = true;
            }
            else
            {
                btn_del.IsEnabled = btn_delall.IsEnabled = btn_edit.IsEnabled = btn_down.IsEnabled = btn_up.IsEnabled = false;
            }
        }

        /// <summary>
        /// Double-clicking a row edits it the same way as the edit button.
        /// </summary>
        private void HandleList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_edit_Click(this, new RoutedEventArgs());
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if(sender is TextBox text)
            {
                ADCTransport lsi = text.DataContext as ADCTransport;
                // This selects the text box's own row. i
                // counts the rows before it.
                int i = 0;
                for(int j = 0; j < HandleList.Items.Count; j++)
                {
                    ADCTransport ltmp = HandleList.Items[j] as ADCTransport;
                    if(lsi != null && ltmp != null)
                    {
                        // Compared by reference, so two rows with equal values still resolve to
                        // the row that owns the text box. If the data context is not an
                        // ADCTransport, i stays 0 and the first row is selected.
                        if(ReferenceEquals(ltmp, lsi))
                        {
                            break;
                        }
                        i++;
                    }
                }
                HandleList.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Moves the selected row one place up by removing and reinserting it, then reselects it at
        /// its new index.
        /// </summary>
        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = HandleList.SelectedIndex;
            //往上挪一個位置
            if (index > 0)
            {
                object obj = HandleList.Items[index];
                HandleList.Items.RemoveAt(index);
                HandleList.Items.Insert(index - 1, obj);
                HandleList.SelectedIndex = index - 1;
                HandleList.Items.Refresh();
            }
        }

        /// <summary>
        /// Moves the selected row one place down, the same way as Btn_up_Click; nothing happens on
        /// the last row.
        /// </summary>
        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = HandleList.SelectedIndex;
            if (index + 1 < HandleList.Items.Count)
            {
                object obj = HandleList.Items[index];
                HandleList.Items.RemoveAt(index);
                HandleList.Items.Insert(index + 1, obj);
                HandleList.SelectedIndex = index + 1;
                HandleList.Items.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the rows from the stored transfer list each time the page is loaded, and
        /// attaches the property handler to each new row.
        /// </summary>
        private
            void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                TransferList list = MDSHelper.GetApplicationData(9) as TransferList;
                if(list != null)
                {
                    //清空
                    HandleList.Items.Clear();

                    // j counts the entries with a nonzero status so delete-all can be turned off
                    // when nothing would be deleted.
                    int j = 0;
                    foreach(Transfer item in list)
                    {
                        //如果有item非0
                        if(item.Status != 0)
                        {
                            j++;
                        }
                        ADCTransport tmp = new ADCTransport();
                        // An empty Extension marks a file entry; folder entries show their
                        // SourcePath as both name and local path.
                        if (string.IsNullOrEmpty(item.Extension))
                        {
                            tmp.Filename = item.Filename;
                            tmp.LocalPath = item.LocalPath;
                            tmp.DestinationPath = item.DestinationPath;
                            tmp.Status = item.Status;
                            tmp.FolderOption = 0;
                        }
                        else if (string.Compare(item.Extension, Operation1) == 0)
                        {
                            tmp.Filename = item.SourcePath;
                            tmp.LocalPath = item.SourcePath;
                            tmp.DestinationPath = item.DestinationPath;
                            tmp.Status = item.Status;
                            tmp.FolderOption = 1;
                        }
                        else
                        {
                            tmp.Filename = item.SourcePath;
                            tmp.LocalPath = item.SourcePath;
                            tmp.DestinationPath = item.DestinationPath;
                            tmp.Status = item.Status;
                            tmp.FolderOption = 2;
                        }
                        tmp.PropertyChanged += Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(tmp);
                        HandleList.Items.Add(tmp);
                    }
                    // Equal counts mean no row is pending; this includes an empty list, where 0
                    // equals 0. For example, three entries all with Status 1 give j 3 and disable
                    // delete-all.
                    if(j == HandleList.Items.Count)
                    {
                        btn_delall.IsEnabled = false;
                    }
                    else if(HandleList.Items.Count > 0)
                    {
                        btn_delall.IsEnabled = true;
                    }
                    // In WorkMode 1 every barcode tick starts cleared after loading.
                    if (Settings.Default.WorkMode == 1)
                        ClearBarcodeState();
                }
            }
            catch (Exception n)
            {
                LoggerManager.Print(n, "UserControl_Loaded", "D:\\old_project\\1.3.30\\MobileDeployment_org\\MobileDeployment\\Control\\TransferPage.xaml.cs", 538);
            }
        }

        /// <summary>
        /// Detaches the handler from every recorded row and empties the record, so rows no longer
        /// post counts once the page is unloaded.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (var sub in _propertyChangedSubscriptions)
            {
                sub.PropertyChanged -= Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the barcode tick are forwarded, as id 12, together with the new
            // ticked state.
            if (e.PropertyName == "Generator")
            {
                ADCTransport tmp = sender as ADCTransport;
                if(tmp != null)
                {
                    if (CountEventPost != null)
                        CountEventPost?.Invoke(tmp.Generator, 12);
                }
            }
        }

        /// <summary>
        /// 設定此page狀態
        /// </summary>
        /// <param name="flag"></param>
        public void SetBarcodeMode(bool flag)
        {
            // Shows the barcode tick column at width 50 or hides it by setting its width to 0.
            if (flag)
            {
                colOne.Width = 50; // recover
            }
            else
            {
                colOne.Width = 0;
            }
        }

        /// <summary>
        /// Counts ticked rows of any status, while ProductPDF only takes the ticked rows whose
        /// Status is 0.
        /// </summary>
        public int GetCheckedCount()
        {
            int i = 0;

            foreach (ADCTransport ls in HandleList.Items)
            {
                if (ls.Generator)
                    i++;
            }
            return i;
        }

        /// <summary>
        /// Clears every row's tick; if setting Generator raises its change notification, each
        /// cleared tick is posted through Item_PropertyChanged as a decrement.
        /// </summary>
        public void ClearBarcodeState()
        {
            foreach (ADCTransport ls in HandleList.Items)
            {
                ls.Generator = false;
            }
        }

        /// <summary>
        /// wrapping barcode op for push_file app
        /// </summary>
        /// <param name="AdcB">AdcB ref for appending task.</param>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            // index follows each row's place in the list, and total counts the items actually
            // handed to AdcB, which becomes the return value.
            int index = 0;
            int total = 0;

            foreach (ADCTransport item in HandleList.Items)
            {
                if (item.Status == 0 && item.Generator)
                {
                    try
                    {
                        if (item.FolderOption != 0)
                        {
                            // Each row fills five fields whose keys are a fixed base plus the
                            // row's index; for example, the row at index 1 uses each base plus 1.
                            AdcB.AddItem(4294967552L + index, String.Empty);
                            AdcB.AddItem(4294967808L + index, item.LocalPath);
                            AdcB.AddItem(4294968064L + index, item.DestinationPath);
                            AdcB.AddItem(4294968320L + index, String.Empty);

                            if (item.FolderOption == 1)
                                AdcB.AddItem(4294968576L + index, Operation1);
                            else
                                AdcB.AddItem(4294968576L + index, Operation2);
                        }
                        else
                        {
                            // The source location is picked the same way as in Select and
                            // SaveData: the row's own path for a URL destination, otherwise the
                            // folder location 3003.
                            string localpath;

                            if (UtilityHelp.CheckIsURL(item.DestinationPath))
                                localpath = item.LocalPath;
                            else
                                localpath = MDSHelper.GetFolderLocation(3003, false);

                            AdcB.AddItem(4294967552L + index, item.Filename);
                            AdcB.AddItem(4294967808L + index, localpath);
                            AdcB.AddItem(4294968064L + index, item.DestinationPath);
                            AdcB.AddItem(4294968320L + index, item.LocalPath);
                            AdcB.AddItem(4294968576L + index, "None");
                        }
                        // A row whose AddItem throws is logged and left out of total, but index
                        // still moves on.
                        total++;
                    }
                    catch (Exception e)
                    {
                        Serilog.Log.Error(e.Message);
                    }
                } // end if
                // index also moves past unticked and locked rows, so their key slots stay unused.
                // For example, ticked pending rows at 0 and 2 use offsets 0 and 2, and the extra
                // files start at 3.
                index++;
            } // end foreach

            // The extra barcode files from GetBarcodeFileList continue after the last row's index,
            // fill only the first four fields, and each one counts toward total.
            foreach (Transfer z in MDSHelper.GetBarcodeFileList())
            {
                AdcB.AddItem(4294967552L + index, z.Filename);
                AdcB.AddItem(4294967808L + index, z.SourcePath);
                AdcB.AddItem(4294968064L + index, z.DestinationPath);
                AdcB.AddItem(4294968320L + index, z.LocalPath);
                index++;
                total++;
            }
            if (total != 0)
                Serilog.Log.Information(string.Format("Transfer <barcode = {0}>", total));
            return total;
        }
    }
}
