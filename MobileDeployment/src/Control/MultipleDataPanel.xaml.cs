/*
 * Keeps a list of per-device data records and lets the user add, edit, delete, import and export
 * them, each record being a serial number plus one value per design object. Assigning Objects
 * builds one input row per design object in _dataFields and keeps those rows in step with later
 * changes to that collection. Each record keeps its values in three ordered lists (TextContent,
 * BarcodeContent, ImageSource), and a value is matched to an object by the object's position among
 * same-kind objects in _objects order. DispatchDataToInputs, BuildCustomData, import and export
 * all walk _objects in that order, so Objects must be assigned before any of them runs. The record
 * list and the input form share space, and ShowDetail/HideDetail switch between them.
 */
using ClosedXML.Excel;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using MobileDeployment.Model;
using MobileDeployment.UI;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Win32;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for MultipleDataPanel.xaml
    /// </summary>
    public partial class MultipleDataPanel : UserControl
    {
        /// <summary>
        /// Set by the add and edit buttons and read by Btn_change_Click to decide between appending
        /// a new record and replacing the selected one.
        /// </summary>
        bool NewItem;
        /// <summary>
        /// Design objects whose order fixes the input row order, the Excel column order and the
        /// per-kind list index; it stays null until Objects is assigned.
        /// </summary>
        ObservableCollection<CanvasObjectData> _objects;
        /// <summary>
        /// Holds the record most recently built by Btn_change_Click; Reset sets it back to null.
        /// </summary>
        EInkCustomData _customData;

        public event EventHandler BackRequested;            // 請求返回
        public event EventHandler RecordsChanged;           // Records 內容異動

		public MultipleDataPanel()
		{
			InitializeComponent();

			// 資料表內容異動時通知呼叫端
			((INotifyCollectionChanged)clump_list.Items).CollectionChanged += (s, e) => RecordsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Btn_back_Click(object sender, RoutedEventArgs e)
		{
            // An empty list may leave freely; otherwise at least two records are needed and each
            // must have a serial number, so a single record is rejected with MSG_AtLeastTwo.
            int count = clump_list.Items.Count;

            if (count == 0)                                 // 空清單：直接返回
            {
				BackRequested?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (count < 2)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_AtLeastTwo"), "ConfigureDialogHost");
                return;
            }

            // 檢查 SerialNumber 是否漏填
            if (Records.Any(record => string.IsNullOrWhiteSpace(record.SerialNumber)))
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_SN_Required"), "ConfigureDialogHost");
                return;
            }

            // 離開此頁
			BackRequested?.Invoke(this, EventArgs.Empty);
        }

        // 設計範本的物件清單；指派時重建資料輸入欄位
        public ObservableCollection<CanvasObjectData> Objects
        {
            // Subscribes to later collection changes first, then creates fields for the objects
            // already present and lays out the rows once; AddDataField ignores objects that
            // already have a field.
            set
            {
                _objects = value;
                _objects.CollectionChanged += Objects_CollectionChanged;
                foreach (CanvasObjectData data in _objects)
                    AddDataField(data);
                RebuildDataInputRows();
            }
        }

        // 目前內容面板中的資料列
        public IEnumerable<EInkCustomData> Records => clump_list.Items.OfType<EInkCustomData>();

        // 載入既有資料（例如開啟專案）
        public void SetRecords(IEnumerable<EInkData> data)
        {
            // Clearing raises RecordsChanged before the adds, and entries that are not
            // EInkCustomData are skipped.
            clump_list.Items.Clear();
            foreach (EInkData eInkData in data)
            {
                if (eInkData is EInkCustomData record)
                    clump_list.Items.Add(record);
            }
        }

        /// <summary>
        /// 清除資料清單與輸入欄位
        /// </summary>
        public void Reset()
        {
            clump_list.Items.Clear();
            _customData = null;
            ClearDataInputs();
        }

        // 物件對應資料輸入欄位（資料輸入區上排為 序號，下方依設計物件順序動態產生）
        readonly Dictionary<CanvasObjectData, DataInputField> _dataFields = new Dictionary<CanvasObjectData, DataInputField>();

        #region Dynamic data input fields

        /// <summary>
        /// 物件類型對應的 MaterialDesign 圖示
        /// </summary>
        static PackIconKind GetFieldIconKind(CanvasObjectData data)
        {
            // Comparisons are exact and case-sensitive; any other Type, or an unknown Type, falls
            // back to the textbox icon.
            if (data.Type == "Text")
                return PackIconKind.FormTextbox;
            if (data.Type == "Image")
            {
                if (data.ImageKind == "Code128")
                    return PackIconKind.BarcodeScan;
                if (data.ImageKind == "QRCode")
                    return PackIconKind.QrcodeScan;
                return PackIconKind.FileImageOutline;
            }
            return PackIconKind.FormTextbox;
        }

        /// <summary>
        /// 清除所有資料輸入（序號與動態產生的欄位）
        /// </summary>
        void ClearDataInputs()
        {
            txt_serial.Clear();

            // Only the typed text is cleared; the field rows themselves remain.
            foreach (DataInputField field in _dataFields.Values)
                field.Input.Clear();
        }

        /// <summary>
        /// 將既有紀錄 data 的各項資料分派（dispatch）到相對應的輸入欄位（依設計物件種類判斷）
        /// </summary>
        void DispatchDataToInputs(EInkCustomData record)
        {
            // 依設計物件種類從紀錄中取出相符型別的內容
            // （文字 → TextContent；影像按 Code128/QRCode/檔案 分流 → BarcodeContent/ImageSource）
            txt_serial.Text = record.SerialNumber;

            // Separate counters map each object to its kind's list. Example: objects [Text A,
            // QRCode B, Text C, File D] give A = TextContent[0], B = BarcodeContent[0], C =
            // TextContent[1], D = ImageSource[0]. Code128 and QRCode share the barcode counter,
            // and an index past the list's end yields an empty string.
            int textIndex = 0, barcodeIndex = 0, fileIndex = 0;
            foreach (CanvasObjectData data in _objects)
            {
                // An object without a field is skipped and does not advance any counter.
                if (!_dataFields.TryGetValue(data, out DataInputField field))
                    continue;

                if (data.Type == "Text")
                {
                    field.Input.Text = textIndex < record.TextContent.Count ? record.TextContent[textIndex] : string.Empty;
                    textIndex++;
                    continue;
                }

                if (data.Type == "Image")
                {
                    // An image with any other ImageKind gets no value, so its input keeps whatever
                    // text it had.
                    switch (data.ImageKind)
                    {
                        case "Code128":
                        case "QRCode":
                            field.Input.Text = barcodeIndex < record.BarcodeContent.Count ? record.BarcodeContent[barcodeIndex] : string.Empty;
                            barcodeIndex++;
                            break;
                        case "File":
                            field.Input.Text = fileIndex < record.ImageSource.Count ? record.ImageSource[fileIndex] : string.Empty;
                            fileIndex++;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 驗證所有輸入欄位皆已填寫
        /// </summary>
        bool ValidateDataInputs()
        {
            // The serial box goes first so that, when it is empty, it is the one reported and
            // focused.
            List<TextBox> inputs = new List<TextBox> { txt_serial };

            foreach (CanvasObjectData data in _objects)
            {
                if (_dataFields.TryGetValue(data, out DataInputField field))
                    inputs.Add(field.Input);
            }

            foreach (TextBox input in inputs)
            {
                // Stops at the first blank input in on-screen order, shows one message and focuses
                // that box.
                if (string.IsNullOrWhiteSpace(input.Text))
                {
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_FieldInputError"), "ConfigureDialogHost");
                    input.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 將輸入欄位重新組成資料顯示區上的一筆資料
        /// </summary>
        EInkCustomData BuildCustomData()
        {
            // Mirrors DispatchDataToInputs: values are appended in _objects order to their kind's
            // list, so reading them back by per-kind index puts each value in the same field.
            EInkCustomData build = new EInkCustomData
            {
                SerialNumber = txt_serial.Text
            };

            foreach (CanvasObjectData data in _objects)
            {
                if (data.Type == "Text")
                {
                    if (_dataFields.TryGetValue(data, out DataInputField field))
                        build.TextContent.Add(field.Input.Text);
                    continue;
                }

                if (data.Type == "Image")
                {
                    switch (data.ImageKind)
                    {
                        case "Code128":
                        case "QRCode":
                            if (_dataFields.TryGetValue(data, out DataInputField barcodeField))
                                build.BarcodeContent.Add(barcodeField.Input.Text);
                            break;
                        case "File":
                            if (_dataFields.TryGetValue(data, out DataInputField fileField))
                                build.ImageSource.Add(fileField.Input.Text);
                            break;
                    }
                }
            }

            return build;
        }

        void Objects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset notification carries no OldItems, so every known field is removed. The keys
            // are copied first because RemoveDataField changes the dictionary.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // 清單重設：移除所有欄位
                foreach (CanvasObjectData data in new List<CanvasObjectData>(_dataFields.Keys))
                    RemoveDataField(data);
            }
            else
            {
                // A Replace notification supplies both lists, so the old object's row is removed
                // and a blank one is created for the new object.
                if (e.OldItems != null)
                {
                    foreach (CanvasObjectData data in e.OldItems)
                        RemoveDataField(data);
                }
                if (e.NewItems != null)
                {
                    foreach (CanvasObjectData data in e.NewItems)
                        AddDataField(data);
                }
            }

            // Rows are rebuilt after every change so that the grid order follows _objects.
            RebuildDataInputRows();
        }

        void AddDataField(CanvasObjectData data)
        {
            // The dictionary allows one input row per object instance.
            if (_dataFields.ContainsKey(data))
                return;

            PackIcon icon = new PackIcon
            {
                Kind = GetFieldIconKind(data),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Width = 20,
                Height = 20
            };

            Label label = new Label
            {
                VerticalAlignment = VerticalAlignment.Center
            };

            // Undo is turned off on the generated inputs.
            TextBox input = new TextBox
            {
                TextWrapping = TextWrapping.NoWrap,
                IsUndoEnabled = false,
                VerticalAlignment = VerticalAlignment.Center
            };

            Grid.SetColumn(icon, 0);
            Grid.SetColumn(label, 1);
            Grid.SetColumn(input, 2);

            // 顯示物件名稱
            label.SetBinding(ContentControl.ContentProperty, new System.Windows.Data.Binding("Identify") { Source = data });

            // Only the columns are set here; RebuildDataInputRows assigns the row, so callers must
            // run it after adding fields.
            _dataFields[data] = new DataInputField
            {
                Icon = icon,
                Label = label,
                Input = input
            };

            grid_input.Children.Add(icon);
            grid_input.Children.Add(label);
            grid_input.Children.Add(input);
        }

        void RemoveDataField(CanvasObjectData data)
        {
            if (!_dataFields.TryGetValue(data, out DataInputField field))
                return;

            // The three controls are removed from the grid before the dictionary entry, which is
            // the only other reference this class keeps to them.
            grid_input.Children.Remove(field.Icon);
            grid_input.Children.Remove(field.Label);
            grid_input.Children.Remove(field.Input);
            _dataFields.Remove(data);
        }

        /// <summary>
        /// 依序號欄 + 各動態欄位 + 按鈕列，重新排列輸入區的 Grid 列
        /// </summary>
        void RebuildDataInputRows()
        {
            // The layout is row 0 for the serial number, then one row per field in _objects order,
            // then the button panel. For example, three objects give five 40-pixel rows with the
            // buttons in row 4.
            grid_input.RowDefinitions.Clear();

            grid_input.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });

            int row = 1;
            foreach (CanvasObjectData data in _objects)
            {
                if (!_dataFields.TryGetValue(data, out DataInputField field))
                    continue;

                grid_input.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                Grid.SetRow(field.Icon, row);
                Grid.SetRow(field.Label, row);
                Grid.SetRow(field.Input, row);

                row++;
            }

            grid_input.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            Grid.SetRow(pnl_data_buttons, row);
        }

        #endregion

        #region Detail buttons

        /// <summary>
        /// The form opens blank, and Btn_change_Click will append the result.
        /// </summary>
        private void Btn_add_data_Click(object sender, RoutedEventArgs e)
        {
            NewItem = true;

            ClearDataInputs();

            ShowDetail();
        }

        private void Btn_edit_data_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selection; a double-click on the list also comes here.
            if (!(clump_list.SelectedItem is EInkCustomData record))
                return;

            NewItem = false;

            DispatchDataToInputs(record);

            ShowDetail();
        }

        private async void Btn_del_data_Click(object sender, RoutedEventArgs e)
        {
            if (clump_list.SelectedItem == null)
                return;

            // The dialog result is true only when the user confirms; any other result leaves the
            // list unchanged.
            var response = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel
            {
                Title = (string)Application.Current.FindResource("STR_DeleteProfile"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            }), "ConfigureDialogHost");

            if (Equals(true, response))
            {
                // Keeps the same index so the next record becomes selected, or the last record if
                // the deleted one was last. Example: three items, delete index 2, count becomes 2,
                // and 2 > 1 selects index 1. Emptying the list sets the index to -1, which clears
                // the selection.
                int index = clump_list.SelectedIndex;

                clump_list.Items.Remove(clump_list.SelectedItem);

                if (index <= clump_list.Items.Count - 1)
                    clump_list.SelectedIndex = index;
                else if (index > clump_list.Items.Count - 1)
                    clump_list.SelectedIndex = clump_list.Items.Count - 1;
                else
                    clump_list.SelectedIndex = 0;
            }

            clump_list.Focus();
        }

        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            // An invalid form stays open so the user can correct it.
            if (!ValidateDataInputs())
                return;

            _customData = BuildCustomData();

            if (NewItem)
            {
                clump_list.Items.Add(_customData);
            }
            else
            {
                // The built record replaces the selected one and the selection is set again. With
                // no selection (index -1) nothing is stored, but the form still closes.
                int index = clump_list.SelectedIndex;
				if (index >= 0)
				{
					clump_list.Items[index] = _customData;
					clump_list.SelectedIndex = index;
				}
			}

			HideDetail();
		}

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        void ShowDetail()
        {
            // The list and the input grid share space, so only one is visible at a time.
            clump_list.Visibility = Visibility.Hidden;
            grid_input.Visibility = Visibility.Visible;
        }

        void HideDetail()
        {
            clump_list.Visibility = Visibility.Visible;
            grid_input.Visibility = Visibility.Hidden;

            clump_list.Focus();
        }

        #endregion

        #region Clump List

        private void Clump_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Behaves like Edit and does nothing when no row is selected.
            Btn_edit_data_Click(this, new RoutedEventArgs());
        }

        private void Clump_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView deviceList = (ListView)sender;
            // The edit and delete buttons are enabled whenever a row is selected.
            if (deviceList.SelectedIndex != -1)
            {
                btn_edit_data.IsEnabled = btn_del_data.IsEnabled = true;
            }
        }

        #endregion

        #region Import / Export

        private void Btn_import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog importDialog = new OpenFileDialog
            {
                AddExtension = true,
                CheckFileExists = true,
                Filter = "Excel file|*.xlsx"
            };

            bool? importResult = importDialog.ShowDialog();
            if (!Equals(true, importResult))
                return;

            // The wait cursor is cleared on every exit path: both early returns and after the
            // try/catch.
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                using (XLWorkbook excel = new XLWorkbook(importDialog.FileName))
                {
                    // Empty rows are skipped, so the first used row is treated as the header even
                    // if it is not row 1; every later used row is data.
                    List<IXLRow> lstRows = excel.Worksheets.First().RowsUsed(XLCellsUsedOptions.AllContents).ToList();
                    if (lstRows.Count == 0)
                    {
                        // 空白活頁簿：無標題可判別，無資料可匯入
                        Mouse.OverrideCursor = null;
                        return;
                    }

                    // 標題列逐欄掃描；「Serial number」即為 序號欄位，其餘逐一比對物件名稱（不限順序）
                    const string titleSerialNumber = "Serial number";

                    int columnSerialNumber = -1;
                    var columnByObject = new Dictionary<CanvasObjectData, int>();
                    // Headers are trimmed and matched exactly and case-sensitively, and unknown
                    // headers are ignored. Each object claims at most one column, so two objects
                    // with the same Identify take matching columns from left to right.
                    foreach (IXLCell cell in lstRows[0].CellsUsed())
                    {
                        string header = cell.GetString().Trim();
                        if (header == titleSerialNumber)
                        {
                            columnSerialNumber = cell.Address.ColumnNumber;
                            continue;
                        }

                        CanvasObjectData match = _objects.FirstOrDefault(o => !columnByObject.ContainsKey(o) && GetFieldKey(o) == header);
                        if (match != null)
                            columnByObject[match] = cell.Address.ColumnNumber;
                    }

                    // The serial column and a column for every object must be present; otherwise
                    // nothing is imported.
                    if (columnSerialNumber == -1 || columnByObject.Count != _objects.Count)
                    {
                        Mouse.OverrideCursor = null;
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_ExcelHeader Fail"), "ConfigureDialogHost");
                        return;
                    }

                    // Data rows are appended to the existing records rather than replacing them.
                    // Values are read by column number, so column order in the sheet does not
                    // matter, while each kind's list is filled in _objects order to match
                    // BuildCustomData.
                    foreach (var row in lstRows.Skip(1))
                    {
                        EInkCustomData item = new EInkCustomData
                        {
                            SerialNumber = row.Cell(columnSerialNumber).GetString()
                        };

                        foreach (CanvasObjectData data in _objects)
                        {
                            string cellValue = row.Cell(columnByObject[data]).GetString();
                            if (data.Type == "Text")
                            {
                                item.TextContent.Add(cellValue);
                                continue;
                            }

                            if (data.Type == "Image")
                            {
                                switch (data.ImageKind)
                                {
                                    case "Code128":
                                    case "QRCode":
                                        item.BarcodeContent.Add(cellValue);
                                        break;
                                    case "File":
                                        item.ImageSource.Add(cellValue);
                                        break;
                                }
                            }
                        }

                        clump_list.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable workbook, is logged and reported. Rows added
                // before the failure stay in the list.
                Log.Error(ex, "Btn_import_Click failed");

                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_LoadExcelFail"), "ConfigureDialogHost");
            }
            Mouse.OverrideCursor = null;
        }

        private void Btn_export_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog exportDialog = new SaveFileDialog
            {
                AddExtension = true,
                Filter = "Excel file|*.xlsx",
                FileName = "data.xlsx"
            };

            bool? exportResult = exportDialog.ShowDialog();
            if (!Equals(true, exportResult))
                return;

            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                using (XLWorkbook excel = new XLWorkbook())
                {
                    IXLWorksheet worksheet = excel.Worksheets.Add("Sheet1");

                    // 依設計物件動態產生標題並建立物件-欄位對應；標題同時供匯入時判斷欄位
                    const string titleSerialNumber = "Serial number";

                    // Column 1 holds the serial number and objects fill columns 2 onward in
                    // _objects order. The headers use the same text that import matches, so an
                    // exported file can be read back; for example, two objects get columns B and
                    // C.
                    worksheet.Cell(1, 1).Value = titleSerialNumber;       // 序號
                    var columnByObject = new Dictionary<CanvasObjectData, int>();

                    int columnNext = 2;
                    foreach (CanvasObjectData data in _objects)
                    {
                        worksheet.Cell(1, columnNext).Value = GetFieldKey(data);
                        columnByObject[data] = columnNext;
                        columnNext++;
                    }

                    int rowIndex = 2;
                    // Records are written from row 2 onward, one row per EInkCustomData item.
                    foreach (object row in clump_list.Items)
                    {
                        if (!(row is EInkCustomData item))
                            continue;

                        worksheet.Cell(rowIndex, 1).Value = item.SerialNumber;

                        // Uses the same per-kind counters as DispatchDataToInputs, so a missing
                        // value becomes an empty cell.
                        int textIndex = 0, barcodeIndex = 0, fileIndex = 0;
                        foreach (CanvasObjectData data in _objects)
                        {
                            string cellValue = string.Empty;

                            if (data.Type == "Text")
                            {
                                cellValue = textIndex < item.TextContent.Count ? item.TextContent[textIndex] : string.Empty;
                                textIndex++;
                            }
                            else if (data.Type == "Image")
                            {
                                switch (data.ImageKind)
                                {
                                    case "Code128":
                                    case "QRCode":
                                        cellValue = barcodeIndex < item.BarcodeContent.Count ? item.BarcodeContent[barcodeIndex] : string.Empty;
                                        barcodeIndex++;
                                        break;
                                    case "File":
                                        cellValue = fileIndex < item.ImageSource.Count ? item.ImageSource[fileIndex] : string.Empty;
                                        fileIndex++;
                                        break;
                                }
                            }

                            // An image with any other ImageKind writes an empty string.
                            worksheet.Cell(rowIndex, columnByObject[data]).Value = cellValue;
                        }

                        rowIndex++;
                    }

                    // If SaveAs fails, the error is logged and no message is shown.
                    excel.SaveAs(exportDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Btn_export_Click failed");
            }
            Mouse.OverrideCursor = null;
        }

        // 物件的欄位識別名稱
        static string GetFieldKey(CanvasObjectData data)
        {
            // Identify serves both as the export header and as the import match key.
            return data.Identify;
        }

        #endregion

        // 一個設計物件對應的輸入列（圖示、名稱、輸入欄）
        class DataInputField
        {
            public PackIcon Icon;
            public Label Label;
            public TextBox Input;
        }
    }
}
