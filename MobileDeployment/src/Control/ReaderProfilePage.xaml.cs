/*
 * A WPF user control that keeps a working list of reader profiles (ReaderDefinition items) in
 * Profile_List and lets the user add, copy, rename, edit and delete them. SaveData writes that
 * list back into the shared application data. On load the list is filled with clones of the
 * application's ReaderProfileList, and SyncDeviceData can replace it from a JSON file, running the
 * UI update through the Dispatcher. Each item added here is subscribed to Item_PropertyChanged and
 * recorded so that Unloaded can detach it, and Generator changes are forwarded to CountEventPost
 * listeners. The item at index 0 acts as the default profile: its delete and rename buttons are
 * disabled and it is left out of the reset list, while barcode counting, character checks and
 * barcode output run over every profile through ReaderProductBarcode.
 */
using ADCtoBarcode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MobileDeployment.Model;

using MDSUtility = MobileDeployment.Helper.Inner.Global;
using MobileDeployment.Helper.Barcode;
using static MobileDeployment.UI.Main.BarcodeResetWindow;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.UI.Reader;
using MobileDeployment.UI.Main;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for ReaderProfilePage.xaml
    /// </summary>
    public partial class ReaderProfilePage : UserControl
    {
        /// <summary>
        /// Raised with a profile's new Generator value when that property changes, and with false
        /// when a generator profile is deleted in work mode 1; this class always passes 0 as the
        /// id.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;

        public delegate void UpdateOtherCallBack();
        /// <summary>
        /// Called with no arguments after the barcode reset window closes with a true result; it
        /// may be left null.
        /// </summary>
        public UpdateOtherCallBack UpdateDelegate { get; set; }

        /// <summary>
        /// Helper obtained through getInstance; it supplies the application data, project info and
        /// file names used below.
        /// </summary>
        private MDSUtility MDSHelper = MDSUtility.getInstance();
        /// <summary>
        /// Every item subscribed to Item_PropertyChanged is added here so that UserControl_Unloaded
        /// can detach the handler from all of them.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();

        /// <summary>
        /// Set only by SetBarcodeMode and passed on to the edit window.
        /// </summary>
        private bool BarcodeMode = false;
        /// <summary>
        /// Stays 0 until UserControl_Loaded finds reader profile data; new and reset profiles are
        /// built with this value.
        /// </summary>
        private int ReaderID = 0;

        public ReaderProfilePage()
        {
            InitializeComponent();
        }

        #region Event
        /// <summary>
        /// Fills the list only when the application data is a ReaderProfileList; otherwise the list
        /// is left as it is. Any exception is logged and not rethrown.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The type pattern fails for both null and any other type, so neither case reaches
                // SetControlValue.
                if (MDSHelper.GetApplicationData(BusinessEnum.ApplicationEnum.ReaderProfile) is ReaderProfileList profile)
                {
                    ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);
                    SetControlValue(profile);
                    // In work mode 1 the barcode state is cleared after the list is filled, so the
                    // clear acts on the clones that were just added.
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1)
                    {
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Detaches the handler from every recorded item and empties the record, so a later load
        /// starts with no stale subscriptions.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (var subscription in _propertyChangedSubscriptions)
            {
                subscription.PropertyChanged -= Item_PropertyChanged;
            }

            _propertyChangedSubscriptions.Clear();
        }
        #endregion

        #region Button operate
        /// <summary>
        /// Replaces the list contents. Each entry is cloned, and the clone rather than the original
        /// is shown and subscribed, then the first row is selected.
        /// </summary>
        private void SetControlValue(ReaderProfileList list)
        {
            Profile_List.Items.Clear();
            foreach (var item in list)
            { 
                ReaderDefinition temp = item.Clone();
                temp.PropertyChanged += this.Item_PropertyChanged;
                _propertyChangedSubscriptions.Add(temp);
                Profile_List.Items.Add(temp);
            }

            Profile_List.SelectedIndex = 0;
        }

        /// <summary>
        /// Reacts only to the "Generator" property and only when the sender is a ReaderDefinition.
        /// The new Generator value is passed as the add flag.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Generator")
            {
                var obj = sender as ReaderDefinition;
                if (obj != null)
                {
                    CountEventPost?.Invoke(obj.Generator, 0);
                }
            }
        }

        /// <summary>
        /// Builds the file path from the given folder and the reader profile file name. It first
        /// reads the file as a full ReaderProfileList and, if that yields null, as a single
        /// ReaderDefinition. It returns READER_DEFINE_NOT_FOUND only when both reads give null.
        /// Otherwise it returns NONE, even if the UI update throws, because that exception is only
        /// logged.
        /// </summary>
        public MDSErr SyncDeviceData(string path)
        {
            string profilefilename = System.IO.Path.Combine(path, MDSHelper.GetFilename(BusinessEnum.AppFileName.ReaderProfile));
            ReaderProfileList Data = (ReaderProfileList)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderProfileList), profilefilename);
            if (Data == null)
            {
                // Fallback for a file that holds one definition instead of a list.
                ReaderDefinition temp = (ReaderDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderDefinition), profilefilename);
                if (temp == null)
                {
                    Log.Information("ReaderProfilePage not found");
                    return MDSErr.READER_DEFINE_NOT_FOUND;
                }
                else
                {
                    // A single definition becomes the profile named "Default" and is wrapped in a
                    // one-element list, so that SetControlValue can take it.
                    temp.mProfileName = "Default";
                    // A ReaderID of 0 is replaced by the project's reader id. Any non-zero value
                    // from the file is kept.
                    if (temp.mSymbology.ReaderID == 0)
                    {
                        temp.mSymbology.ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);
                    }
                    temp.mSymbology.CheckAllSymbology();
                    ReaderProfileList syncBarcode = new ReaderProfileList();
                    syncBarcode.Add(temp);
                    // Dispatcher.Invoke runs the list update on the control's UI thread and waits
                    // for it, so this method can be called from another thread.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        try
                        {
                            if (syncBarcode != null)
                            {
                                SetControlValue(syncBarcode);
                                Log.Information("ReaderProfilePage update ok");
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerManager.Print(ex);
                        }
                    }));
                }
            }
            else
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    try
                    {
                        if (Data != null)
                        {
                            // The same id fill-in and CheckAllSymbology call are applied to every
                            // definition in the list before it is shown.
                            foreach (ReaderDefinition itr in Data)
                            {
                                if (itr.mSymbology.ReaderID == 0)
                                {
                                    itr.mSymbology.ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);
                                }
                                itr.mSymbology.CheckAllSymbology();
                                // A missing formatting list is replaced with an empty one, so
                                // later code can iterate it without a null check.
                                if (itr.mFormatting == null)
                                {
                                    itr.mFormatting = new List<ReaderFormatting>();
                                }
                            }
                            SetControlValue(Data);
                            Log.Information("ReaderProfilePage update ok");
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerManager.Print(ex);
                    }
                }));
            }
            return MDSErr.NONE;
        }

        /// <summary>
        /// Discards all current items and leaves one new "Default" profile built from ReaderID,
        /// then selects it. The source text is only written to the log.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<ReaderProfile> ResetData = " + source);
            Profile_List.Items.Clear();
            ReaderDefinition TempProfile = new ReaderDefinition(ReaderID) { mProfileName = "Default" };
            TempProfile.PropertyChanged += this.Item_PropertyChanged;
            _propertyChangedSubscriptions.Add(TempProfile);
            Profile_List.Items.Add(TempProfile);
            Profile_List.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the contents of the application's ReaderProfileList with the items now in the
        /// list, in display order. If the application data is not a ReaderProfileList, nothing is
        /// stored and the method still returns true. It returns false only when an exception is
        /// caught.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (MDSHelper.GetApplicationData(BusinessEnum.ApplicationEnum.ReaderProfile) is ReaderProfileList profile)
                {
                    profile.Clear();
                    foreach (ReaderDefinition itr in Profile_List.Items)
                    {
                        profile.Add(itr);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
                return false;
            }
        }

        /// <summary>
        /// Linear scan that uses string.Equals, so the match is exact and case-sensitive; "Default"
        /// and "default" count as different names.
        /// </summary>
        private bool CheckNameDuplicate(string name)
        {
            bool bret = false;
            foreach (ReaderDefinition itr in Profile_List.Items)
            {
                if (itr.mProfileName.Equals(name))
                {
                    bret = true;
                    break;
                }
            }
            return bret;
        }

        /// <summary>
        /// Opens a text-input dialog and, on a true result with a name not already used, appends a
        /// new profile with Generator off at the end of the list. The selection is not moved, and
        /// focus returns to the list in every case.
        /// </summary>
        private async void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel vm = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_NewProfile"),
                Message = (string)Application.Current.FindResource("STR_CopySummary"),
            };
            // DialogHost.Show returns an object; the pattern passes only a boxed bool, so a
            // cancelled or non-bool result skips the whole block.
            if (await DialogHost.Show(new TextInputDialog(vm), "ConfigureDialogHost") is bool result)
            {
                if (result == true)
                {
                    if (CheckNameDuplicate(vm.Text))
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_READER_DuplicateProfile"), "ConfigureDialogHost");
                        return;
                    }
                    ReaderDefinition TempProfile = new ReaderDefinition(ReaderID) { mProfileName = vm.Text, Generator = false };
                    TempProfile.PropertyChanged += this.Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(TempProfile);
                    Profile_List.Items.Add(TempProfile);
                }
            }

            Profile_List.Focus();
        }

        private void Profile_List_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_edit_Click(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Gathers the non-empty package names of all profiles, the selected one included, and
        /// gives them to the modal edit window together with the selected profile. Nothing happens
        /// when no row is selected.
        /// </summary>
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            List<string> cModel = new List<string>();
            foreach (ReaderDefinition itr in Profile_List.Items)
            {
                if (!string.IsNullOrEmpty(itr.mPackageName))
                {
                    cModel.Add(itr.mPackageName);
                }
            }
            ReaderDefinition TempProfile = (ReaderDefinition)Profile_List.SelectedItem;
            if (TempProfile != null)
            {
                ReaderDetailEditWindow Eidtwindow = new ReaderDetailEditWindow(TempProfile, cModel);
                Eidtwindow.SetBarcodeMode(BarcodeMode);
                Eidtwindow.ShowDialog();
                Profile_List.Focus();
            }
        }

        /// <summary>
        /// After a true result and a unique name, clones the selected profile and appends the
        /// clone. The clone is disabled, renamed and has its package name cleared. Nothing is added
        /// when no row is selected.
        /// </summary>
        private async void Btn_copy_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel vm = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_CopyProfile"),
                Message = (string)Application.Current.FindResource("STR_CopySummary"),
            };
            if (await DialogHost.Show(new TextInputDialog(vm), "ConfigureDialogHost") is bool result)
            {
                if (result == true)
                {
                    if (CheckNameDuplicate(vm.Text))
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_READER_DuplicateProfile"), "ConfigureDialogHost");
                        return;
                    }
                    ReaderDefinition TempProfile = (ReaderDefinition)Profile_List.SelectedItem;
                    if (TempProfile != null)
                    {
                        ReaderDefinition NewProfile = TempProfile.Clone();
                        NewProfile.mProfileEnable = false;
                        NewProfile.mProfileName = vm.Text;
                        NewProfile.mPackageName = string.Empty;
                        NewProfile.PropertyChanged += this.Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(NewProfile);
                        Profile_List.Items.Add(NewProfile);
                    }
                }
            }
            Profile_List.Focus();
        }

        /// <summary>
        /// On a true result the entered text is assigned directly as the selected profile's name.
        /// </summary>
        private async void Btn_rename_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel vm = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_RenameProfile"),
                Message = (string)Application.Current.FindResource("STR_RenameSummary"),
            };
            if (await DialogHost.Show(new TextInputDialog(vm), "ConfigureDialogHost") is bool result)
            {
                if (result == true)
                {
                    ReaderDefinition TempProfile = (ReaderDefinition)Profile_List.SelectedItem;
                    if (TempProfile != null)
                    {
                        TempProfile.mProfileName = vm.Text;
                    }
                }
            }
            Profile_List.Focus();
        }

        /// <summary>
        /// Builds one reset parameter for each profile from index 1 on, so the default row is left
        /// out. For example, a list of three profiles gives two parameters. UpdateDelegate runs
        /// only when the window returns true.
        /// </summary>
        private void Btn_restart_Click(object sender, RoutedEventArgs e)
        {
            List<RresetParameter> paralist = new List<RresetParameter>();
            const int base_num = 1;
            for (int i = base_num; i < Profile_List.Items.Count; i++)
            {
                ReaderDefinition TempProfile = (ReaderDefinition)Profile_List.Items[i];
                paralist.Add(new RresetParameter()
                {
                    ProfileName = TempProfile.mProfileName,
                    PackageName = TempProfile.mPackageName,
                });
            }
            BarcodeResetWindow window = new BarcodeResetWindow(paralist);
            if (window.ShowDialog() == true)
            {
                if (UpdateDelegate != null)
                {
                    UpdateDelegate();
                }
            }
        }

        /// <summary>
        /// The selected profile is captured before the confirmation dialog opens. In work mode 1,
        /// deleting a generator profile sends a decrement to CountEventPost and detaches the
        /// handler before removal.
        /// </summary>
        private async void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            ReaderDefinition TempProfile = (ReaderDefinition)Profile_List.SelectedItem;
            if (await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_DeleteProfile"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            }), "ConfigureDialogHost") is bool result)
            {
                if (result == true)
                {
                    int iIndex = Profile_List.SelectedIndex;
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1)
                    {
                        if (TempProfile.Generator)
                        {
                            CountEventPost?.Invoke(false, 0);
                            TempProfile.PropertyChanged -= this.Item_PropertyChanged;
                        }
                    }
                    Profile_List.Items.Remove(TempProfile);
                    // Keeps the same index when a row still exists there, otherwise moves to the
                    // new last row. For example, deleting index 3 of 4 leaves 3 rows and selects
                    // index 2, while deleting index 1 of 4 selects the row that moved up into
                    // index 1.
                    if (iIndex <= Profile_List.Items.Count - 1)
                    {
                        Profile_List.SelectedIndex = iIndex;
                    }
                    else if (iIndex > Profile_List.Items.Count - 1)
                    {
                        Profile_List.SelectedIndex = Profile_List.Items.Count - 1;
                    }
                    else
                    {
                        Profile_List.SelectedIndex = 0;
                    }
                }
            }
            Profile_List.Focus();
        }

        /// <summary>
        /// Index 0 disables delete and rename and enables edit and copy. Any other row enables all
        /// four buttons. No selection (-1) leaves the buttons as they were.
        /// </summary>
        private void Profile_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedIndex != -1)
            {
                if (lb.SelectedIndex == 0)
                {
                    btn_delete.IsEnabled = btn_rename.IsEnabled = false;
                    btn_edit.IsEnabled = btn_copy.IsEnabled = true;
                }
                else
                {
                    btn_edit.IsEnabled = btn_delete.IsEnabled = btn_copy.IsEnabled = btn_rename.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Barcode mode shows the 50-wide column and the restart button; otherwise the column width
        /// is 0 and the button is collapsed.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            BarcodeMode = flag;
            if (flag)
            {
                colOne.Width = 50;
                btn_restart.Visibility = Visibility.Visible;
            }
            else
            {
                colOne.Width = 0;
                btn_restart.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Calls ReaderProductBarcode.ClearAll on every profile in the list.
        /// </summary>
        public void ClearBarcodeState()
        {
            foreach(ReaderDefinition itr in Profile_List.Items)
            {
                ReaderProductBarcode.ClearAll(itr);
            }
        }

        /// <summary>
        /// A generator profile adds exactly 1; any other profile adds whatever
        /// ReaderProductBarcode.GetCount returns for it. For example, one generator profile plus
        /// one profile with a count of 3 gives 4.
        /// </summary>
        public int GetCheckedCount()
        {
            int iret = 0;
            foreach (ReaderDefinition itr in Profile_List.Items)
            {
                if (itr.Generator)
                {
                    iret++;
                }
                else
                {
                    iret += ReaderProductBarcode.GetCount(itr);
                }
            }
            return iret;
        }

        private bool CheckCondition(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                // Check if the low byte is 0
                if ((byte)c == 0)
                {
                    return true;
                }
            }
            return false;
        }

        //例外文字の確認
        public bool CheckLegalCharacters()
        {
            // For a generator profile all nine fields are checked. For other profiles, only the
            // groups whose own generator flag is set are checked. A flag that is not rewritten
            // keeps its value from an earlier profile, but that value is always false, because any
            // true returns at once.
            bool falseFlagPrefix = false;
            bool falseFlagSuffix= false;
            bool falseFlagGS1128sep = false;
            bool falseFlagGS1128M1 = false;
            bool falseFlagGS1128M2 = false;
            bool falseFlagGS1DBsep = false;
            bool falseFlagDMsep = false;
            bool falseFlagDMM1 = false;
            bool falseFlagDMM2 = false;

            foreach (ReaderDefinition itr in Profile_List.Items)
            {
                if (itr.Generator)
                {
                    falseFlagPrefix = CheckCondition(itr.mOutput.szPrefixCode);
                    falseFlagSuffix = CheckCondition(itr.mOutput.szSuffixCode);
                    falseFlagGS1128sep = CheckCondition(itr.mSymbology.gs1128.fieldSeparator);
                    falseFlagGS1128M1 = CheckCondition(itr.mSymbology.gs1128.applicationIdentifierMark1);
                    falseFlagGS1128M2 = CheckCondition(itr.mSymbology.gs1128.applicationIdentifierMark2);
                    falseFlagGS1DBsep = CheckCondition(itr.mSymbology.gs1databarexpanded.fieldSeparator);
                    falseFlagDMsep = CheckCondition(itr.mSymbology.datamatrix.fieldSeparator);
                    falseFlagDMM1 = CheckCondition(itr.mSymbology.datamatrix.applicationIdentifierMark1);
                    falseFlagDMM2 = CheckCondition(itr.mSymbology.datamatrix.applicationIdentifierMark2);
                }
                else
                {
                    if (itr.mOutput.GeneratorPrefixCode)
                    {
                        falseFlagPrefix = CheckCondition(itr.mOutput.szPrefixCode);
                    }
                    if (itr.mOutput.GeneratorSuffixCode)
                    {
                        falseFlagSuffix = CheckCondition(itr.mOutput.szSuffixCode);
                    }
                    if(itr.mSymbology.gs1128.generator)
                    {
                        falseFlagGS1128sep = CheckCondition(itr.mSymbology.gs1128.fieldSeparator);
                        falseFlagGS1128M1 = CheckCondition(itr.mSymbology.gs1128.applicationIdentifierMark1);
                        falseFlagGS1128M2 = CheckCondition(itr.mSymbology.gs1128.applicationIdentifierMark2);
                    }
                    if (itr.mSymbology.gs1databarexpanded.generator)
                    {
                        falseFlagGS1DBsep = CheckCondition(itr.mSymbology.gs1databarexpanded.fieldSeparator);
                    }
                    if(itr.mSymbology.datamatrix.generator)
                    {
                        falseFlagDMsep = CheckCondition(itr.mSymbology.datamatrix.fieldSeparator);
                        falseFlagDMM1 = CheckCondition(itr.mSymbology.datamatrix.applicationIdentifierMark1);
                        falseFlagDMM2 = CheckCondition(itr.mSymbology.datamatrix.applicationIdentifierMark2);
                    }
                }

                // The test runs after each profile, so the method returns true at the first
                // profile with an offending field and returns false only after all profiles pass.
                if ((falseFlagPrefix) ||
                    (falseFlagSuffix) ||
                    (falseFlagGS1128sep) ||
                    (falseFlagGS1128M1) ||
                    (falseFlagGS1128M2) ||
                    (falseFlagGS1DBsep) ||
                    (falseFlagDMsep) ||
                    (falseFlagDMM1) ||
                    (falseFlagDMM2))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region ADCtoBarcode
        /// <summary>
        /// Passes each profile to ReaderProductBarcode.Process together with its zero-based list
        /// position and its Generator value, and adds up the returned counts. If an exception
        /// occurs, it is logged and the total reached so far is returned. The count is logged only
        /// when it is non-zero.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int pos = 0;
            int barnum = 0;
            try
            {
                foreach (ReaderDefinition itr in Profile_List.Items)
                {
                    if(itr.Generator)
                    {
                        barnum += ReaderProductBarcode.Process(ref AdcB, itr, pos, true);
                    }
                    else
                    {
                        barnum += ReaderProductBarcode.Process(ref AdcB, itr, pos, false);
                    }
                    pos++;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            if(barnum != 0)
            {
                Log.Information(string.Format("Reader Profile <barcode = {0}>", barnum));
            }
            return barnum;
        }
        #endregion
    }
}
