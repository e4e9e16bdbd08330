/*
 * Builds an ordered auto-run list from three source lists (install/cab records, records synced
 * from the device, and rows the user types in), and the cbo_source index 0, 1 or 2 picks which
 * source list is shown. Rows are AdcFileRecord objects. The source and auto-run lists are filled
 * by filtering the record list from the Global singleton's GetTotalRecord on Selected and
 * CurrentID, so moving a row means flipping Selected and moving the same object between
 * ItemControls. SaveData writes the run order and delay into the operation definition from
 * GetApplicationData(2), and ProductPDF feeds checked rows into a ToBarcode. CtrlJoinArea drives
 * the add buttons and CtrlWeedOutArea drives the remove and reorder buttons, and most handlers end
 * by resyncing one or both.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using ADCtoBarcode;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for AutoRunPage.xaml.
    /// </summary>
    public partial class AutoRunPage : System.Windows.Controls.UserControl
    {
        #region Var

        /// <summary>
        /// Every list here is refilled from the record list returned by GetTotalRecord on this
        /// instance, and typed-in rows are added to and removed from that list through the same
        /// call.
        /// </summary>
        private MobileDeployment.Helper.Inner.Global MDSHelper = MobileDeployment.Helper.Inner.Global.getInstance();

        #endregion

        #region Control

        public AutoRunPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Commits page state in three passes: unsaved typed-in rows are registered in the shared
        /// list as unselected, rows left in the cab list are written back as unselected with their
        /// package names, and then FileList is rebuilt in AutoRunList order. Returns false only
        /// when an exception is caught and logged. It returns true even when there is no operation
        /// definition.
        /// </summary>
        public bool SaveData()
        { 
            try 
            { 
                MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();

                // Rows without a filename are dropped. CheckItemExist skips rows whose filename
                // and package pair is already in the shared list, so calling SaveData repeatedly
                // does not add duplicates. Rows already moved to the auto-run list were registered
                // when they moved.
                foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromInput.Items)
                {
                    if (String.IsNullOrEmpty(ListItem.Filename) == false)
                    {
                        if(CheckItemExist(ListItem.Filename, ListItem.PackageName) == false)
                        { 
                            ListItem.Selected = false;
                            dictionary.Add(ListItem);
                        }
                    }
                }

                // Cab rows are matched to shared records by filename and source id, and only the
                // first match is updated. Clearing Selected keeps them out of LoadItemToList on
                // the next load.
                foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromCab.Items)
                {
                    foreach (MobileDeployment.Helper.Inner.AdcFileRecord e in dictionary)
                    {
                        if (string.Compare(e.Filename, ListItem.Filename) == 0 && e.CurrentID == ListItem.CurrentID)
                        {
                            e.PackageName = ListItem.PackageName;
                            e.Selected = false;
                            break;
                        }
                    }
                }

                // When GetApplicationData(2) yields null, the run order and delay are not stored,
                // but the typed-in rows added above stay in the shared list.
                MobileDeployment.Helper.Include.OperationDefinition operationDefinition =
                    (MobileDeployment.Helper.Include.OperationDefinition)(MDSHelper.GetApplicationData(2));
                if (operationDefinition != null)
                {
                    operationDefinition.FileList.Clear();
                    // Number is the zero-based row position. For example, three auto-run rows A,
                    // B, C become operations 0, 1, 2, and the same numbers are stamped on the
                    // matching shared records so LoadItemToList can restore this order by sorting
                    // on Number.
                    int num = 0;
                    foreach (MobileDeployment.Helper.Inner.AdcFileRecord info in this.AutoRunList.Items)
                    {
                        MobileDeployment.Helper.Include.Operation operations = new MobileDeployment.Helper.Include.Operation
                        {
                            Number = (num++),
                            Filename = info.Filename,
                            FilePath = info.PackageName
                        };
                        operationDefinition.FileList.Add(operations);
                        // A shared record must match both the filename and the package name. Only
                        // the first such record receives the number.
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord adcFileRecord in dictionary)
                        {
                            if (string.Compare(adcFileRecord.Filename, info.Filename) == 0 &&
                                string.Compare(adcFileRecord.PackageName, info.PackageName) == 0)
                            {
                                adcFileRecord.Number = operations.Number;
                                break;
                            }
                        }
                    }
                    // The delay is the combo index times 500, so index 3 stores 1500.
                    // UserControl_Loaded divides by 500 to restore the index, so the combo entries
                    // must stay in steps of 500.
                    operationDefinition.Delay = this.cbo_delay.SelectedIndex * 500;
                }
                return true; 
            }
            catch(Exception ex)
            {
                // Only the innermost frame's line and method name are logged, and the exception
                // message is not. GetFileLineNumber returns 0 when no symbol information is
                // available.
                int lineNumber = new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
                string methodName = new StackTrace(ex, true).GetFrame(0).GetMethod().Name;

                Log.Error($"AutoRunPage error ,line={lineNumber}, method={methodName}");

                return false; 
            }
        }

        /// <summary>
        /// Moves every row of the source list currently shown into the auto-run list. The cab and
        /// typed-in sources are validated in full before anything moves. The duplicate-package
        /// check runs per row, so a duplicate found partway through returns after the rows
        /// processed before it have already moved.
        /// </summary>
        private void btn_addall_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            switch(this.cbo_source.SelectedIndex)
            {
                case 0:
                    // Nothing happens on an empty list, so the add buttons keep their state.
                    if (this.ListFromCab.Items.Count > 0)
                    {
                        // 20220523 檢查來源.cab裡的資料是否有缺packagename
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromCab.Items)
                        {
                            if (string.IsNullOrEmpty(ListItem.PackageName))
                            {
                                MessageBox.Show((string)Application.Current.FindResource("MSG_InputPackageName"),
                                    (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }

                        // The loop walks backwards because removing index i only shifts rows that
                        // have already been handled. It also appends in reverse, so cab rows A, B,
                        // C arrive in the auto-run list as C, B, A.
                        for (int i = this.ListFromCab.Items.Count - 1; i >= 0; i--)
                        {
                            MobileDeployment.Helper.Inner.AdcFileRecord ListItem = ((MobileDeployment.Helper.Inner.AdcFileRecord)this.ListFromCab.Items[i]);
                            // 20220524 先檢查packagename是否有重複
                            bool exist = false;
                            foreach (MobileDeployment.Helper.Inner.AdcFileRecord existItem in this.AutoRunList.Items)
                            {
                                // string.Compare is case-sensitive and culture-sensitive. Two null
                                // package names compare equal, but empty packages were already
                                // rejected above.
                                if (string.Compare(existItem.PackageName, ListItem.PackageName) == 0)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist)
                            {
                                MessageBox.Show((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"),
                                    (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);

                                // After a duplicate, the first source row is selected, not the
                                // offending row.
                                this.ListFromCab.SelectedIndex = 0;
                                this.ListFromCab.Focus();

                                return;
                            }

                            ListItem.Selected = true;
                            this.AutoRunList.Items.Add(ListItem);
                            this.ListFromCab.Items.Remove(ListItem);
                        }
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                        // The source list is now empty, so the add buttons are disabled. Setting
                        // AutoRunList.SelectedIndex above fires AutoRunList_SelectionChanged,
                        // which enables the remove and reorder buttons.
                        CtrlJoinArea(false);
                    }
                    break;
                // Synced rows go through no empty-field or duplicate-package checks. A forward
                // foreach works here because ListFromSync is cleared only after the loop, so
                // source order is kept.
                case 1:
                    if (this.ListFromSync.Items.Count > 0)
                    {
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromSync.Items)
                        {
                            ListItem.Selected = true;
                            this.AutoRunList.Items.Add(ListItem);
                        }
                        this.ListFromSync.Items.Clear();
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                        CtrlJoinArea(false);
                    }
                    break;
                case 2:
                    if (this.ListFromInput.Items.Count > 0)
                    {
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromInput.Items)
                        {
                            if (String.IsNullOrEmpty(ListItem.Filename))
                            {
                                MessageBox.Show((string)Application.Current.FindResource("MSG_InputNameEmpty"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                            if (String.IsNullOrEmpty(ListItem.PackageName))
                            {
                                MessageBox.Show((string)Application.Current.FindResource("MSG_InputPathEmpty"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }

                        // This uses the same backward walk as the cab case, so typed rows are also
                        // appended in reverse order.
                        for (int i = this.ListFromInput.Items.Count-1; i>=0; i--)
                        {
                            MobileDeployment.Helper.Inner.AdcFileRecord ListItem = ((MobileDeployment.Helper.Inner.AdcFileRecord)this.ListFromInput.Items[i]);
                            // 20220524 先檢查packagename是否有重複
                            bool exist = false;
                            foreach (MobileDeployment.Helper.Inner.AdcFileRecord existItem in this.AutoRunList.Items)
                            {
                                if (string.Compare(existItem.PackageName, ListItem.PackageName) == 0)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist)
                            {
                                MessageBox.Show((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"),
                                    (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);

                                this.ListFromInput.SelectedIndex = 0;
                                this.ListFromInput.Focus();

                                return;
                            }

                            ListItem.Selected = true;
                            this.AutoRunList.Items.Add(ListItem);
                            // A typed-in row is registered in the shared list as it moves, unless
                            // its filename and package pair is already there. This lets
                            // LoadItemToList find it again after a reload.
                            if (CheckItemExist(ListItem.Filename, ListItem.PackageName) == false)
                            { 
                                MDSHelper.GetTotalRecord().Add(ListItem);
                            }
                            this.ListFromInput.Items.Remove(ListItem);
                        }
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                        CtrlJoinArea(false);
                    }
                    break;
            }        
        }

        /// <summary>
        /// Moves only the selected row of the source list shown, applying the same per-row checks
        /// as btn_addall_Click for the cab and typed-in sources. Nothing happens when no row is
        /// selected (index -1).
        /// </summary>
        private void btn_add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            switch(this.cbo_source.SelectedIndex)
            {
                case 0:
                    if(this.ListFromCab.SelectedIndex != -1)
                    {
                        // The index is captured before removal so the selection can be put back
                        // near the same place.
                        int current = this.ListFromCab.SelectedIndex;

                        MobileDeployment.Helper.Inner.AdcFileRecord ListItem = (MobileDeployment.Helper.Inner.AdcFileRecord)this.ListFromCab.SelectedItem;
                        // 20220523 add 如果packagename等於空值，就不能放到autoruner去
                        if (string.IsNullOrEmpty(ListItem.PackageName))
                        {
                            MessageBox.Show((string)Application.Current.FindResource("MSG_InputPackageName"),
                                (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        // 20220524 檢查packagename是否有重複
                        bool exist = false;
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord existItem in this.AutoRunList.Items)
                        {
                            if (string.Compare(existItem.PackageName, ListItem.PackageName) == 0)
                            {
                                exist = true;
                                break;
                            }
                        }
                        if (exist)
                        {
                            MessageBox.Show((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"),
                                (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);

                            this.ListFromCab.SelectedIndex = 0;       
                            this.ListFromCab.Focus();

                            return;
                        }


                        ListItem.Selected = true;
                        this.AutoRunList.Items.Add(ListItem);
                        this.ListFromCab.Items.Remove(ListItem);
                        if (this.ListFromCab.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                        {
                            // Keeping the same index selects the row that slid up into the removed
                            // row's place. If the last row was removed, the new last row is
                            // selected instead. For example, removing index 2 of 3 leaves 2 rows,
                            // and index 1 is selected.
                            if (current <= (this.ListFromCab.Items.Count - 1))
                                this.ListFromCab.SelectedIndex = current;
                            else if (current > (this.ListFromCab.Items.Count - 1))
                                this.ListFromCab.SelectedIndex = this.ListFromCab.Items.Count - 1;
                            else
                                this.ListFromCab.SelectedIndex = 0;
                        }
                        // Selecting the first auto-run row fires AutoRunList_SelectionChanged,
                        // which enables the remove and reorder buttons.
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                    }
                    break;
                case 1:
                    if(this.ListFromSync.SelectedIndex != -1)
                    {
                        int current = this.ListFromSync.SelectedIndex;

                        // Synced rows are moved without package or duplicate checks.
                        MobileDeployment.Helper.Inner.AdcFileRecord info =
                            (MobileDeployment.Helper.Inner.AdcFileRecord) this.ListFromSync.SelectedItem;
                        info.Selected = true;
                        this.AutoRunList.Items.Add(info);
                        this.ListFromSync.Items.Remove(info);
                        if (this.ListFromSync.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                        {
                            if (current <= (this.ListFromSync.Items.Count - 1))
                                this.ListFromSync.SelectedIndex = current;
                            else if (current > (this.ListFromSync.Items.Count - 1))
                                this.ListFromSync.SelectedIndex = this.ListFromSync.Items.Count - 1;
                            else
                                this.ListFromSync.SelectedIndex = 0;
                        }
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                    }
                    break;
                case 2:
                    if(this.ListFromInput.SelectedIndex != -1)
                    {
                        int current = this.ListFromInput.SelectedIndex;

                        MobileDeployment.Helper.Inner.AdcFileRecord ListItem = (MobileDeployment.Helper.Inner.AdcFileRecord)this.ListFromInput.SelectedItem;
                        if (String.IsNullOrEmpty(ListItem.Filename))
                        {
                            MessageBox.Show((string)Application.Current.FindResource("MSG_InputNameEmpty"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        if (String.IsNullOrEmpty(ListItem.PackageName))
                        {
                            MessageBox.Show((string)Application.Current.FindResource("MSG_InputPathEmpty"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        // 20220524 檢查packagename是否有重複
                        bool exist = false;
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord existItem in this.AutoRunList.Items)
                        {
                            if (string.Compare(existItem.PackageName, ListItem.PackageName) == 0)
                            {
                                exist = true;
                                break;
                            }
                        }
                        if (exist)
                        {
                            MessageBox.Show((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"),
                                (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);

                            this.ListFromInput.SelectedIndex = 0;
                            this.ListFromInput.Focus();

                            return;
                        }



                        ListItem.Selected = true;
                        this.AutoRunList.Items.Add(ListItem);
                        // The typed-in row is registered in the shared list here, as in
                        // btn_addall_Click, so it is not lost if the page reloads before SaveData
                        // runs.
                        if (CheckItemExist(ListItem.Filename, ListItem.PackageName) == false)
                        { 
                            MDSHelper.GetTotalRecord().Add(ListItem);
                        }
                        this.ListFromInput.Items.Remove(ListItem);
                        if (this.ListFromInput.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                        {
                            if (current <= (this.ListFromInput.Items.Count - 1))
                                this.ListFromInput.SelectedIndex = current;
                            else if (current > (this.ListFromInput.Items.Count - 1))
                                this.ListFromInput.SelectedIndex = this.ListFromInput.Items.Count - 1;
                            else
                                this.ListFromInput.SelectedIndex = 0;
                        }
                        this.AutoRunList.SelectedIndex = 0;
                        this.AutoRunList.Focus();
                    }
                    break;
            }      
        }

        /// <summary>
        /// Returns the selected auto-run row to the source list that matches its CurrentID,
        /// whichever source is currently shown. The row is appended at the end of that list, but
        /// the first row is selected. A record with any other CurrentID is only dropped from the
        /// auto-run list. With nothing selected, the SelectItem resource text is shown instead.
        /// </summary>
        private void btn_del_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(this.AutoRunList.SelectedIndex != -1)
            {
                int current = this.AutoRunList.SelectedIndex;

                MobileDeployment.Helper.Inner.AdcFileRecord ListItem = (MobileDeployment.Helper.Inner.AdcFileRecord)this.AutoRunList.SelectedItem;
                switch (ListItem.CurrentID)
                {
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL:
                        ListItem.Selected = false;
                        // The same object moves back with Selected cleared, which matches what the
                        // Load* filters expect for source rows.
                        ListFromCab.Items.Add(ListItem);
                        ListFromCab.SelectedIndex = 0;
                        ListFromCab.Focus();
                        if (this.ListFromCab.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                            CtrlJoinArea(true);
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_DEVICE:
                        ListItem.Selected = false;
                        this.ListFromSync.Items.Add(ListItem);
                        this.ListFromSync.SelectedIndex = 0;
                        this.ListFromSync.Focus();
                        if (this.ListFromSync.Items.Count == 0)
                            CtrlJoinArea(false);
                        else 
                            CtrlJoinArea(true);
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INPUT:
                        ListItem.Selected = false;
                        ListFromInput.Items.Add(ListItem);
                        ListFromInput.SelectedIndex = 0;
                        ListFromInput.Focus();
                        if (this.ListFromInput.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                            CtrlJoinArea(true);
                        break;
                    default:
                        break;
                }

                this.AutoRunList.Items.Remove(ListItem);
                // When the auto-run list becomes empty, the remove and reorder buttons are
                // disabled and the add buttons are enabled. Otherwise the selection is repaired in
                // the same way as for the source lists.
                if (this.AutoRunList.Items.Count == 0)
                {
                    CtrlJoinArea(true);
                    CtrlWeedOutArea(false);
                }
                else
                { 
                    if (current <= (this.AutoRunList.Items.Count - 1))
                        this.AutoRunList.SelectedIndex = current;
                    else if (current > (this.AutoRunList.Items.Count - 1))
                        this.AutoRunList.SelectedIndex = this.AutoRunList.Items.Count - 1;
                    else
                        this.AutoRunList.SelectedIndex = 0;
                }
            }
            else
                MessageBox.Show((string)Application.Current.FindResource("SelectItem"));
        }

        /// <summary>
        /// Returns every auto-run row to its source list by CurrentID, then clears the auto-run
        /// list. Iterating AutoRunList.Items directly is fine because the collection is changed
        /// only by the Clear after the loop. Selection and focus move only in the source list that
        /// cbo_source currently shows.
        /// </summary>
        private void btn_delall_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.AutoRunList.Items)
            {
                switch (ListItem.CurrentID)
                {
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL:
                        ListItem.Selected = false;
                        ListFromCab.Items.Add(ListItem);
                        if (this.cbo_source.SelectedIndex == 0)
                        {
                            ListFromCab.SelectedIndex = 0;
                            ListFromCab.Focus();
                        }
                        if (this.ListFromCab.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_DEVICE:
                        ListItem.Selected = false;
                        this.ListFromSync.Items.Add(ListItem);
                        if (this.cbo_source.SelectedIndex == 1)
                        {
                            ListFromSync.SelectedIndex = 0;
                            ListFromSync.Focus();
                        }
                        if (this.ListFromSync.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INPUT:
                        ListItem.Selected = false;
                        ListFromInput.Items.Add(ListItem);
                        if (this.cbo_source.SelectedIndex == 2)
                        {
                            ListFromInput.SelectedIndex = 0;
                            ListFromInput.Focus();
                        }
                        if (this.ListFromInput.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    default:
                        break;
                }
            }

            this.AutoRunList.Items.Clear();
            CtrlWeedOutArea(false);
        }

        /// <summary>
        /// The selected row moves up one place by removing it and inserting it one index earlier.
        /// current &gt; 0 excludes both the top row and no selection (-1). For example, the row at
        /// index 2 ends at index 1 and stays selected.
        /// </summary>
        private void btn_up_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int current = this.AutoRunList.SelectedIndex;
            if (current > 0)
            {
                var tmp = this.AutoRunList.Items[current];
                this.AutoRunList.Items.RemoveAt(current);
                this.AutoRunList.Items.Insert(current - 1, tmp);
                this.AutoRunList.SelectedIndex = current - 1;

                AutoRunList.Items.Refresh();
            }
        }

        private void btn_down_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int current = this.AutoRunList.SelectedIndex;
            // When nothing is selected, current is -1 and the branch is skipped.
            if (current >= 0 && current + 1 < this.AutoRunList.Items.Count)
            {
                // This is the same remove-and-insert swap as btn_up_Click, in the other direction.
                // With 3 rows, index 2 fails the bound check because 2 + 1 is not less than 3.
                var tmp = this.AutoRunList.Items[current];
                this.AutoRunList.Items.RemoveAt(current);
                this.AutoRunList.Items.Insert(current + 1, tmp);
                this.AutoRunList.SelectedIndex = current + 1;

                AutoRunList.Items.Refresh();
            }
        }

        /// <summary>
        /// Resets the shared records through ResetFileRecord, empties all four lists, and then
        /// refills only the device list. The cab list is refilled by UserControl_IsVisibleChanged
        /// when the control becomes visible. Typed-in rows are not reloaded here.
        /// </summary>
        public void ResetAllData()
        {
            Log.Information("AutoRunPage ResetData");

            MDSHelper.ResetFileRecord();

            this.ListFromCab.Items.Clear();
            this.ListFromSync.Items.Clear();
            this.ListFromInput.Items.Clear();
            this.AutoRunList.Items.Clear();

            MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();
            LoadItemFromDevice(ref dictionary);

            CtrlButtonStatus();

            CtrlWeedOutArea(false);
        }

        /// <summary>
        /// Keeps the shared records but puts them back into an unselected state. Install records
        /// also lose their package name, so the cab add handlers reject them until a package is
        /// entered again. Typed-in records are deleted outright. The loop runs backwards because
        /// Remove shifts later indexes.
        /// </summary>
        public void ResetData()
        {
            MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();

            for (var i = dictionary.Count - 1; i >= 0 ; i--)
            {
                MobileDeployment.Helper.Inner.AdcFileRecord adcFileRecord =  ((MobileDeployment.Helper.Inner.AdcFileRecord)dictionary[i]);
                switch (adcFileRecord.CurrentID)
                {
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL:
                        adcFileRecord.PackageName = String.Empty;   // 20220428 change
                        adcFileRecord.Selected = false;
                        // Number goes back to 0, so no saved order survives the reset.
                        adcFileRecord.Number = 0;
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_DEVICE:
                        adcFileRecord.Selected = false;
                        adcFileRecord.Number = 0;
                        break;
                    case MobileDeployment.Helper.Inner.RecordSourceId.FROM_INPUT:
                        dictionary.Remove(adcFileRecord);
                        break;
                    default:
                        break;
                }
            }         
           
            // All install and device records are now unselected, so these reloads show every one
            // of them. The typed-in and auto-run lists are emptied because their records were
            // either removed or deselected.
            LoadItemFromCab(ref dictionary);
            LoadItemFromDevice(ref dictionary);

            this.ListFromInput.Items.Clear();
            this.AutoRunList.Items.Clear();

            CtrlButtonStatus();

            CtrlWeedOutArea(false);
        }

        /// <summary>
        /// Sets the add buttons from whether the source list shown has rows. When cbo_source has no
        /// selection (-1), the buttons are left unchanged.
        /// </summary>
        private void CtrlButtonStatus()
        {
            switch (cbo_source.SelectedIndex)
            {
                case 0:
                    if (this.ListFromCab.Items.Count == 0)
                        CtrlJoinArea(false);
                    else
                        CtrlJoinArea(true);
                    break;
                case 1:
                    if (this.ListFromSync.Items.Count == 0)
                        CtrlJoinArea(false);
                    else
                        CtrlJoinArea(true);
                    break;
                case 2:
                    if (this.ListFromInput.Items.Count == 0)
                        CtrlJoinArea(false);
                    else
                        CtrlJoinArea(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads the device list from the shared records. Dispatcher.Invoke runs the work on the
        /// control's UI thread and blocks the caller until it finishes, so this can be called from
        /// a background thread. The add buttons are only ever enabled here, never disabled.
        /// </summary>
        public void SetSyncList()
        {
            this.Dispatcher.Invoke(() =>
            {
                MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();
                LoadItemFromDevice(ref dictionary);
                ListFromSync.Items.Refresh();
                switch (cbo_source.SelectedIndex)
                {
                    case 0:
                        if (this.ListFromCab.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    case 1:
                        if (this.ListFromSync.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    case 2:
                        if (this.ListFromInput.Items.Count != 0)
                            CtrlJoinArea(true);
                        break;
                    default:
                        break;
                }

                Log.Information("AutoRunPage update ok");
            }
            );
        }

        /// <summary>
        /// Shows exactly one source list. The create and delete buttons are visible only for the
        /// typed-in source, and the add buttons follow the row count of the list now shown. Setting
        /// cbo_source.SelectedIndex in UserControl_Loaded also runs this handler.
        /// </summary>
        private void cbo_source_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (((System.Windows.Controls.ComboBox)sender).SelectedIndex)
            {
                case 0:
                    this.Dispatcher.Invoke(() =>
                    {
                        ListFromCab.Visibility = System.Windows.Visibility.Visible;
                        ListFromSync.Visibility = System.Windows.Visibility.Hidden;
                        ListFromInput.Visibility = System.Windows.Visibility.Hidden;
                        btn_create.Visibility = System.Windows.Visibility.Hidden;
                        btn_delete.Visibility = System.Windows.Visibility.Hidden;
                        if (this.ListFromCab.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                            CtrlJoinArea(true);
                    }
                    );
                    break;
                case 1:
                    this.Dispatcher.Invoke(() =>
                    {
                        ListFromCab.Visibility = System.Windows.Visibility.Hidden;
                        ListFromSync.Visibility = System.Windows.Visibility.Visible;
                        ListFromInput.Visibility = System.Windows.Visibility.Hidden;
                        btn_create.Visibility = System.Windows.Visibility.Hidden;
                        btn_delete.Visibility = System.Windows.Visibility.Hidden;
                        if (this.ListFromSync.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                            CtrlJoinArea(true);
                    }
                    );
                    break;
                case 2:
                    this.Dispatcher.Invoke(() =>
                    {
                        ListFromCab.Visibility = System.Windows.Visibility.Hidden;
                        ListFromSync.Visibility = System.Windows.Visibility.Hidden;
                        ListFromInput.Visibility = System.Windows.Visibility.Visible;
                        btn_create.Visibility = System.Windows.Visibility.Visible;
                        btn_delete.Visibility = System.Windows.Visibility.Visible;
                        if (this.ListFromInput.Items.Count == 0)
                            CtrlJoinArea(false);
                        else
                            CtrlJoinArea(true);
                    }
                    );
                    break;
            }
        }

        /// <summary>
        /// Selects the cab row whose filename matches the record bound to the focused text box, so
        /// the highlighted row follows the row being edited. Scanning stops at the first row with
        /// that filename.
        /// </summary>
        private void TextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            TextBox s = sender as TextBox;
            if (s != null)
            {
                // go to corresponding select line
                MobileDeployment.Helper.Inner.AdcFileRecord adcFileRecord = s.DataContext as MobileDeployment.Helper.Inner.AdcFileRecord;
                int ptr = 0;
                foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromCab.Items)
                {
                    if (string.Compare(ListItem.Filename, adcFileRecord.Filename) == 0)
                    {
                        break;
                    }
                    ptr++;
                }
                this.ListFromCab.SelectedIndex = ptr;
            }
        }

        /// <summary>
        /// Appends a blank FROM_INPUT record to the typed-in list only. It reaches the shared list
        /// when it is moved to the auto-run list or saved by SaveData. The add buttons are enabled,
        /// but the add handlers reject the row while its filename or package is empty.
        /// </summary>
        private void btn_create_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MobileDeployment.Helper.Inner.AdcFileRecord adcFileRecord = new MobileDeployment.Helper.Inner.AdcFileRecord();
            adcFileRecord.CurrentID =  MobileDeployment.Helper.Inner.RecordSourceId.FROM_INPUT;
            this.ListFromInput.Items.Add(adcFileRecord);
            this.ListFromInput.SelectedIndex = this.ListFromInput.Items.Count - 1;
            this.ListFromInput.Focus();
            CtrlJoinArea(true);
        }

        /// <summary>
        /// Removes the selected typed-in row from both the input list and the shared list, then
        /// repairs the selection in the same way as the add handlers.
        /// </summary>
        private void btn_delete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int current = this.ListFromInput.SelectedIndex;
            MobileDeployment.Helper.Inner.AdcFileRecord info = (MobileDeployment.Helper.Inner.AdcFileRecord)this.ListFromInput.SelectedItem;
            this.ListFromInput.Items.Remove(info);
            MDSHelper.GetTotalRecord().Remove(info);
            if (this.ListFromInput.Items.Count == 0)
                CtrlJoinArea(false);
            else
            {
                if (current <= (this.ListFromInput.Items.Count - 1))
                    this.ListFromInput.SelectedIndex = current;
                else if (current > (this.ListFromInput.Items.Count - 1))
                    this.ListFromInput.SelectedIndex = this.ListFromInput.Items.Count - 1;
                else
                    this.ListFromInput.SelectedIndex = 0;
            }
            this.ListFromInput.Focus();
        }

        /// <summary>
        /// Selects the typed-in row that belongs to the text box that just got focus.
        /// </summary>
        private void TextBox_GotFocus_1(object sender, System.Windows.RoutedEventArgs e)
        {
            TextBox s = sender as TextBox;
            // go to corresponding select line
            MobileDeployment.Helper.Inner.AdcFileRecord adcFileRecord = s.DataContext as MobileDeployment.Helper.Inner.AdcFileRecord;
            int ptr = 0;
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in this.ListFromInput.Items)
            {
                // Scanning stops at the row bound to the focused text box, so a blank row gets
                // its own index.
                if (ReferenceEquals(ListItem, adcFileRecord))
                    break;
                ptr++;
            }
            this.ListFromInput.SelectedIndex = ptr;
        }

        /// <summary>
        /// Switches the text box to ADCTextStyle2 while it is empty and to ADCTextStyle1 once it
        /// has text.
        /// </summary>
        private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            TextBox s = sender as TextBox;
            if (s != null)
            {
                if (s.Text.Length == 0)
                    s.Style = this.FindResource("ADCTextStyle2") as Style;
                else
                    s.Style = this.FindResource("ADCTextStyle1") as Style;
            }
        }

        /// <summary>
        /// Only enables the remove and reorder buttons. Disabling them is left to the remove
        /// handlers and the reset and load paths.
        /// </summary>
        private void AutoRunList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (((System.Windows.Controls.ListView)sender).SelectedIndex != -1)
                CtrlWeedOutArea(true);
        }

        /// <summary>
        /// Fills the source lists and the auto-run list from the shared records, then restores the
        /// delay. Setting cbo_source to 0 afterwards runs cbo_source_SelectionChanged, which shows
        /// the cab list and sets the add buttons. Loaded can fire again when the control is
        /// re-added to a visual tree, and each run rebuilds the lists.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();
                LoadItemFromCab(ref dictionary);
                LoadItemFromDevice(ref dictionary);

                LoadItemFromInput(ref dictionary);

                // Restores the auto-run list from records marked Selected, ordered by the Number
                // values that SaveData wrote.
                LoadItemToList(ref dictionary);

                MobileDeployment.Helper.Include.OperationDefinition operationDefinition =
                    (MobileDeployment.Helper.Include.OperationDefinition)(MDSHelper.GetApplicationData(2));
                if (operationDefinition != null)
                {
                    // Integer division turns a Delay of 1500 into index 3. A value that is not a
                    // multiple of 500 is truncated, so 1200 becomes index 2.
                    this.cbo_delay.SelectedIndex = (operationDefinition.Delay / 500);
                    this.cbo_source.SelectedIndex = 0;
                }
            }
            catch (Exception tx)
            {
                int lineNumber = new StackTrace(tx, true).GetFrame(0).GetFileLineNumber();
                string methodName = new StackTrace(tx, true).GetFrame(0).GetMethod().Name;

                // The same location text is both logged and shown to the user.
                string msg = $"AutoRunPage error ,line={lineNumber}, method={methodName}";
                Log.Error(msg);

                MessageBox.Show(msg, (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        #region Function


        /// <summary>
        /// Returns true when any shared record has exactly the same filename and package name.
        /// string.Equals here is an ordinal comparison.
        /// </summary>
        private bool CheckItemExist(string name, string packagename)
        {
            if(MDSHelper.GetTotalRecord().FindAll((MobileDeployment.Helper.Inner.AdcFileRecord e) => e.Filename.Equals(name) && e.PackageName.Equals(packagename)).Count != 0)
                return true;

            return false;
        }
        /// <summary>
        /// Lists unselected install records in shared-list order. Unlike the device and input
        /// loaders, it also sets the add buttons from its own row count, whichever source is shown.
        /// </summary>
        private void LoadItemFromCab(ref MobileDeployment.Helper.Inner.AdcFileRecordList dictionary)
        {
            System.Collections.Generic.List<MobileDeployment.Helper.Inner.AdcFileRecord> all =
                dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord e) => e.Selected == false && e.CurrentID == MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL);

            this.ListFromCab.Items.Clear();
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in all)
                this.ListFromCab.Items.Add(ListItem);

            if (this.ListFromCab.Items.Count != 0)
            {
                CtrlJoinArea(true);

                this.ListFromCab.SelectedIndex = 0;
                this.ListFromCab.Items.Refresh();
            }
            else
                CtrlJoinArea(false);
        }

        /// <summary>
        /// Lists unselected device records sorted by filename. Any record whose package name is
        /// sw.programme.applock is left out, so it can never be added to the auto-run list from
        /// here.
        /// </summary>
        private void LoadItemFromDevice(ref MobileDeployment.Helper.Inner.AdcFileRecordList dictionary)
        {
            System.Collections.Generic.List<MobileDeployment.Helper.Inner.AdcFileRecord> itemList =
                dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord e) => e.Selected == false && e.CurrentID == MobileDeployment.Helper.Inner.RecordSourceId.FROM_DEVICE);
            itemList.Sort((x, y) => x.Filename.CompareTo(y.Filename));

            this.ListFromSync.Items.Clear();
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in itemList)
            {
                if (string.Compare("sw.programme.applock", item.PackageName) != 0)
                {
                    this.ListFromSync.Items.Add(item);
                }
            }

            if (this.ListFromSync.Items.Count != 0)
            {
                this.ListFromSync.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists unselected typed-in records in shared-list order, selects the first row when there
        /// is one, and leaves the buttons alone.
        /// </summary>
        private void LoadItemFromInput(ref MobileDeployment.Helper.Inner.AdcFileRecordList dictionary)
        {
            System.Collections.Generic.List<MobileDeployment.Helper.Inner.AdcFileRecord> itemList =
                dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord e) => e.Selected == false && e.CurrentID == MobileDeployment.Helper.Inner.RecordSourceId.FROM_INPUT);

            this.ListFromInput.Items.Clear();
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in itemList)
            {
                this.ListFromInput.Items.Add(item);
            }

            if (this.ListFromInput.Items.Count != 0)
            {
                this.ListFromInput.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the auto-run list from every Selected record, whatever its source, sorted by
        /// Number. List.Sort is not stable, so records with equal numbers, for example all 0 after
        /// ResetData, can come out in any order.
        /// </summary>
        private void LoadItemToList(ref MobileDeployment.Helper.Inner.AdcFileRecordList dictionary)
        {
            System.Collections.Generic.List<MobileDeployment.Helper.Inner.AdcFileRecord> itemList = dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord e) => e.Selected == true);
            itemList.Sort((x, y) => x.Number.CompareTo(y.Number));

            AutoRunList.Items.Clear();
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in itemList)
            {
                AutoRunList.Items.Add(item);
            }

            if (AutoRunList.Items.Count != 0)
            {
                AutoRunList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// When the control becomes visible, the cab list is reconciled against the shared records
        /// instead of rebuilt, so rows already shown keep their position. Auto-run rows from the
        /// install source whose filename no longer appears among Selected shared records are then
        /// removed. Both matches use the filename only.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue == true)
            {
                bool exist_item = false;
                MobileDeployment.Helper.Inner.AdcFileRecordList dictionary = MDSHelper.GetTotalRecord();
                System.Collections.Generic.List<MobileDeployment.Helper.Inner.AdcFileRecord> itemList = dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord ee) => ee.Selected == false && ee.CurrentID == MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL);
                // With no unselected install records, the cab list is emptied, and the add buttons
                // are not updated in this branch.
                if (itemList.Count == 0)
                {
                    //If there is no more new item , 

                    //Remove non-exist item in ListFromCab
                    ListFromCab.Items.Clear();
                }
                else
                {
                    //First find and remove the item which doesn't exist
                    for (int i = ListFromCab.Items.Count - 1; i >= 0; i--)
                    {
                        // The loop walks backwards because rows are removed by index position as
                        // it goes.
                        MobileDeployment.Helper.Inner.AdcFileRecord item = (MobileDeployment.Helper.Inner.AdcFileRecord)ListFromCab.Items[i];
                        if (!itemList.Exists(delegate (MobileDeployment.Helper.Inner.AdcFileRecord x) { return x.Filename == item.Filename; }))
                        {
                            ListFromCab.Items.Remove(item);
                        }
                    }

                    //then find and add new item
                    foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in itemList)
                    {
                        exist_item = false;
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord cab in this.ListFromCab.Items)
                        {
                            if (string.Compare(ListItem.Filename, cab.Filename) == 0)
                            {
                                exist_item = true;
                                break;
                            }
                        }
                        if (exist_item == false)
                            this.ListFromCab.Items.Add(ListItem);
                    }

                    // The add buttons are only touched while the cab source is the one shown.
                    if(cbo_source.SelectedIndex == 0)
                    {
                        if (this.ListFromCab.Items.Count != 0)
                            CtrlJoinArea(true);
                        else
                            CtrlJoinArea(false);
                    }
                }

                itemList = null;
                // Every Selected record from any source is collected, but only install rows in the
                // auto-run list are checked against it below.
                itemList = dictionary.FindAll((MobileDeployment.Helper.Inner.AdcFileRecord ee) => ee.Selected == true);
                for (int i = AutoRunList.Items.Count - 1; i >= 0; i--)
                {
                    MobileDeployment.Helper.Inner.AdcFileRecord item = (MobileDeployment.Helper.Inner.AdcFileRecord)AutoRunList.Items[i];
                    if (item.CurrentID == MobileDeployment.Helper.Inner.RecordSourceId.FROM_INSTALL)
                    {
                        exist_item = false;
                        foreach (MobileDeployment.Helper.Inner.AdcFileRecord ListItem in itemList)
                        {
                            if (String.Compare(ListItem.Filename, item.Filename) == 0)
                            {
                                exist_item = true;
                                break;
                            }
                        }
                        if (exist_item == false)
                            AutoRunList.Items.Remove(item);
                    }
                }

                // The remove and reorder buttons follow whether any auto-run rows remain after
                // pruning.
                if (AutoRunList.Items.Count == 0)
                {
                    CtrlWeedOutArea(false);
                }
                else
                    CtrlWeedOutArea(true);
            }
        }

        /// <summary>
        /// One flag drives all four auto-run buttons: remove, remove all, down and up.
        /// </summary>
        private void CtrlWeedOutArea(bool flag)
        {
            this.btn_del.IsEnabled = this.btn_delall.IsEnabled = this.btn_down.IsEnabled = this.btn_up.IsEnabled = flag;
        }

        /// <summary>
        /// One flag drives both add buttons for the source list that is shown.
        /// </summary>
        private void CtrlJoinArea(bool flag)
        {
            this.btn_addall.IsEnabled = this.btn_add.IsEnabled = flag;
        }

        /// <summary>
        /// Counts auto-run rows whose Generator flag is set. This is the same test ProductPDF uses
        /// to choose which rows to encode.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in AutoRunList.Items)
            {
                if (item.Generator == true)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// colOne is 50 wide in barcode mode and 0 wide otherwise.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag)
                this.colOne.Width = 50;
            else
                this.colOne.Width = 0;
        }

        /// <summary>
        /// Clears Generator on every auto-run row, so GetCheckedCount returns 0 afterwards.
        /// </summary>
        public void ClearBarcodeState()
        {
            foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in AutoRunList.Items)
            {
                item.Generator = false;
            }
        }

        /// <summary>
        /// Adds three entries for each auto-run row with Generator set, with each key being a fixed
        /// base plus the row's position in AutoRunList. Unchecked rows leave gaps, so checked rows
        /// 0 and 2 use offsets 0 and 2. The delay is added only when at least one row was checked.
        /// On an exception the error is logged, and entries already added stay in AdcB.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int number = 0;
            int count = 0;
            try
            {
                foreach (MobileDeployment.Helper.Inner.AdcFileRecord item in AutoRunList.Items)
                {
                    if (item.Generator == true)
                    {
                        // item.Number is the value stored by SaveData or loaded from the shared
                        // records, not the offset used in the key.
                        AdcB.AddItem(12884902144L + number, item.Number);
                        AdcB.AddItem(12884902400L + number, item.Filename);
                        AdcB.AddItem(12884902656L + number, item.PackageName);
                        count++;
                    }
                    number++;
                }

                if (count != 0)
                    AdcB.AddItem(ADCUniqueIdentifier.AUTORUN_DELAY, this.cbo_delay.SelectedIndex * 500);
            }
            catch(Exception ex)
            {
                int lineNumber = new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
                string methodName = new StackTrace(ex, true).GetFrame(0).GetMethod().Name;

                Log.Error($"AutoRunPage error ,line={lineNumber}, method={methodName}");

            }

            // The count logged and returned is the number of rows encoded before any exception
            // stopped the loop.
            Log.Information($"Autorun barcode={count}");
            return count;   
        }

        #endregion
    }
}
