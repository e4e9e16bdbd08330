/*
 * Manages a list of custom keyboard layouts kept in one .bin file, whose name sits in txt_path
 * without its extension. On first load the page looks up the storage folder from Global, creates
 * it if it is missing, and loads the named file into LayoutList; the file picker can load a
 * different file later. New and edit open KbdLayoutPage, which hands its result back through a
 * callback that adds or replaces a list item on the UI thread. Save writes the items in the order
 * shown, encrypted by default, and both save and previous report the file name back through
 * NameDelegate.
 */
using MaterialDesignThemes.Wpf;

using Microsoft.Win32;

using MobileDeployment.Dialogs;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Key;
using MobileDeployment.Model;

using Newtonsoft.Json;

using Serilog;

using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;

namespace MobileDeployment.SubScreen
{
    /// <summary>
    /// KbdListPage.xaml 的交互逻辑
    /// </summary>
    public partial class KbdListPage : Page
    {
        /// <summary>
        /// Signature of the callback that hands a file name back to the host: the box text with
        /// ".bin" appended, or an empty string when the box is empty.
        /// </summary>
        public delegate void UpdateNameCallBack(string name);

        /// <summary>
        /// Selects the encrypted or the plain serializer in SaveListToFile; nothing in this class
        /// changes it, so saves are encrypted.
        /// </summary>
        private bool Encryped = true;
        /// <summary>
        /// Makes Page_Loaded do its work once. Loaded can fire again when this page is shown after
        /// returning from KbdLayoutPage, and reloading the file then would throw away items added
        /// or edited through the callbacks.
        /// </summary>
        private bool LoadData = false;
        /// <summary>
        /// Folder that both loading and saving are based on; it is set in Page_Loaded, so
        /// SaveListToFile relies on the page having loaded first.
        /// </summary>
        private string InitialDirectory;

        public UpdateNameCallBack NameDelegate { get; set; }

        public KbdListPage(string path)
        {
            InitializeComponent();

            if (string.IsNullOrEmpty(path))
            {
                this.txt_path.Text = String.Empty;
            }
            else
            {
                string ext = System.IO.Path.GetExtension(path);
                // Only the last extension is removed: "office.bin" becomes "office" and "a.b.bin"
                // becomes "a.b".
                this.txt_path.Text = path.Substring(0, path.Length - ext.Length);
            }
        }

        #region Event
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (!LoadData)
            {
                Global global = Global.getInstance();
                // The folder comes from Global for the fixed id passed here. It is created when
                // absent so that the file dialog and the save always have a directory to use.
                InitialDirectory = global.GetFolderLocation(2003, false);
                if (!Directory.Exists(InitialDirectory))
                {
                    Directory.CreateDirectory(InitialDirectory);
                }

                // With no name there is no file to load or add to, so New stays disabled until a
                // name is typed.
                if (string.IsNullOrEmpty(this.txt_path.Text))
                {
                    this.btn_new.IsEnabled = false;
                }
                else
                {
                    // ".bin" is added back to the name and the result is joined to the folder,
                    // e.g. "office" becomes <folder>\office.bin.
                    LoadFileToList(System.IO.Path.Combine(InitialDirectory, this.txt_path.Text + ".bin"));
                    this.btn_new.IsEnabled = true;
                }

                LoadData = true;
            }
        }

        /// <summary>
        /// Plays the window's "extendWin" storyboard before the page navigates to the layout
        /// editor; nothing plays when the page has no window or the resource is not a Storyboard.
        /// </summary>
        private void RunStoryboard()
        {
            var win = Window.GetWindow(this);
            if (win != null)
            {
                if (win.FindResource("extendWin") is Storyboard storyBoard)
                {
                    win.BeginStoryboard(storyBoard);
                }
            }
        }

        private async void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            // A file holds at most five layouts. The limit is checked against the displayed count,
            // so with five items an error is shown and no dialog opens.
            if (this.LayoutList.Items.Count >= 5)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_CustomKeyboardLimit"),
                    "KeyboardDialogHost");
                return;
            }

            ADCDialogModel viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_Create"),
                Message = (string)Application.Current.FindResource("STR_KeyboardSummary")
            };

            // Only a dialog result of true goes on; false, null or a non-bool result ends the
            // handler with no change. The entered text becomes the new layout's name.
            if ((await DialogHost.Show(new TextInputDialog(viewModel), "KeyboardDialogHost") as bool?) is { } isOk && isOk)
            {
                RunStoryboard();

                CustomKbdLayout layoutTemp = new CustomKbdLayout()
                {
                    Name = viewModel.Text,
                };

                KbdLayoutPage kbd = new KbdLayoutPage(layoutTemp);
                // The new layout enters the list only when KbdLayoutPage invokes this callback, so
                // leaving the editor without calling it adds nothing.
                kbd.UpdateDelegate += new KbdLayoutPage.UpdateDataCallBack(AddEvent);
                this.NavigationService.Navigate(kbd);
            }

            return;
        }

        /// <summary>
        /// Appends the layout returned by the editor and ignores a null one. Dispatcher.Invoke runs
        /// the change on the page's UI thread and waits for it to finish.
        /// </summary>
        private void AddEvent(CustomKbdLayout layout)
        {
            Action action = () =>
            {
                if (layout != null)
                {
                    this.LayoutList.Items.Add(layout);
                }
            };

            this.Dispatcher.Invoke(action);
        }

        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            if (this.LayoutList.SelectedItem is CustomKbdLayout layout)
            {
                RunStoryboard();
                KbdLayoutPage kbd = new KbdLayoutPage(layout);
                kbd.UpdateDelegate += new KbdLayoutPage.UpdateDataCallBack(EditEvent);
                this.NavigationService.Navigate(kbd);
            }
        }

        /// <summary>
        /// Replaces the currently selected item with the editor's result at the same index, so the
        /// selection must still point at the edited item. For example, editing index 2 of 4 removes
        /// that item and inserts the result back at index 2. A null result removes the item and
        /// inserts nothing.
        /// </summary>
        private void EditEvent(CustomKbdLayout layout)
        {
            Action action = () =>
            {
                CustomKbdLayout item = this.LayoutList.SelectedItem as CustomKbdLayout;
                if (item != null)
                {
                    int index = this.LayoutList.SelectedIndex;
                    this.LayoutList.Items.Remove(item);
                    if (layout != null)
                    {
                        this.LayoutList.Items.Insert(index, layout);
                    }
                }
            };

            this.Dispatcher.Invoke(action);
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            CustomKbdLayout layout = this.LayoutList.SelectedItem as CustomKbdLayout;
            CustomKbdLayout TempItem = layout;
            if (layout != null)
            {
                ADCDialogModel viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_DeleleKeyboardLayout"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                };

                if ((await DialogHost.Show(new ConfirmDialog(viewModel), "KeyboardDialogHost") as bool?) is { } isOk && isOk)
                {
                    // The selection stays at the same index, which now holds the next item, or
                    // moves to the new last item when the last one was deleted. Deleting index 3
                    // of 4 leaves three items with index 2 selected; deleting the only item sets
                    // the index to -1.
                    int index = this.LayoutList.SelectedIndex;
                    this.LayoutList.Items.Remove(TempItem);
                    if (index <= this.LayoutList.Items.Count - 1)
                    {
                        this.LayoutList.SelectedIndex = index;
                    }
                    else if (index > this.LayoutList.Items.Count - 1)
                    {
                        this.LayoutList.SelectedIndex = this.LayoutList.Items.Count - 1;
                    }
                    else
                    {
                        this.LayoutList.SelectedIndex = 0;
                    }

                    if (this.LayoutList.Items.Count == 0)
                    {
                        // An empty list leaves no selection, so edit, delete and both move buttons
                        // are switched off explicitly.
                        this.btn_edit.IsEnabled = this.btn_del.IsEnabled = this.btn_up.IsEnabled = this.btn_down.IsEnabled = false;
                    }
                }
            }

            // Focus returns to the list whether or not anything was deleted.
            this.LayoutList.Focus();
        }

        private void Btn_previous_Click(object sender, RoutedEventArgs e)
        {
            // Reports the current name without saving anything.
            if (string.IsNullOrEmpty(this.txt_path.Text))
            {
                NameDelegate?.Invoke(System.String.Empty);
            }
            else
            {
                NameDelegate?.Invoke(this.txt_path.Text + ".bin");
            }
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // An empty list is refused: nothing is written and no name is reported.
            if (this.LayoutList.Items.Count == 0)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_KeyboardEmpty"),
                    "KeyboardDialogHost");
                return;
            }

            // SaveListToFile returns at once when the name is empty; an empty name is still
            // reported afterwards.
            SaveListToFile();
            if (string.IsNullOrEmpty(this.txt_path.Text))
            {
                NameDelegate?.Invoke(System.String.Empty);
            }
            else
            {
                NameDelegate?.Invoke(this.txt_path.Text + ".bin");
            }
        }

        private void LayoutList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Reuses the edit handler, which does nothing when no item is selected.
            this.Btn_edit_Click(this, new RoutedEventArgs());
        }

        private void LayoutList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView listView = (ListView)sender;
            if (listView != null)
            {
                // Move, edit and delete are enabled only while an item is selected.
                if (listView.SelectedIndex != -1)
                {
                    bool value = false;
                    this.btn_up.IsEnabled = value = this.btn_down.IsEnabled = this.btn_edit.IsEnabled = this.btn_del.IsEnabled = true;
                }
                else
                {
                    bool value = false;
                    this.btn_up.IsEnabled = value = this.btn_down.IsEnabled = this.btn_edit.IsEnabled = this.btn_del.IsEnabled = false;
                }
            }
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = LayoutList.SelectedIndex;
            // The first item cannot move up. Removing the item and inserting it one place earlier
            // swaps it with its neighbour; selecting the new index keeps it selected for repeated
            // clicks. For example, index 2 goes to index 1.
            if (index > 0)
            {
                var removedItem = this.LayoutList.Items[index];
                this.LayoutList.Items.RemoveAt(index);
                this.LayoutList.Items.Insert(index - 1, removedItem);
                this.LayoutList.SelectedIndex = index - 1;
                this.LayoutList.Items.Refresh();
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = LayoutList.SelectedIndex;
            // The last item cannot move down. With three items, index 1 moves to 2, and index 2
            // stops because 3 < 3 is false.
            if (index + 1 < LayoutList.Items.Count)
            {
                var removedItem = this.LayoutList.Items[index];
                this.LayoutList.Items.RemoveAt(index);
                this.LayoutList.Items.Insert(index + 1, removedItem);
                this.LayoutList.SelectedIndex = index + 1;
                this.LayoutList.Items.Refresh();
            }
        }

        private void Txt_path_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txtbox;
            if ((txtbox = sender as TextBox) != null)
            {
                // An empty name disables New and switches the box to the empty-state style; any
                // text restores the other style.
                if (txtbox.Text.Length == 0)
                {
                    btn_new.IsEnabled = false;
                    this.txt_path.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_new.IsEnabled = true;
                    this.txt_path.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// The picker starts in the storage folder and accepts one existing .bin file. The full
        /// chosen path is loaded, but only the bare name goes into the box, so a file picked from
        /// another folder is saved back into InitialDirectory under that name.
        /// </summary>
        private void Btn_path_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = InitialDirectory;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "Bin file|*.bin";

            bool? result = openFileDialog.ShowDialog();
            if (result == true)
            {
                string FileName = System.IO.Path.GetFileName(openFileDialog.FileName);
                string ext = System.IO.Path.GetExtension(FileName);
                this.txt_path.Text = FileName.Substring(0, FileName.Length - ext.Length);
                LoadFileToList(openFileDialog.FileName);
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// A missing file returns silently and leaves the list as it is. Decryption is tried first;
        /// an empty result makes the file be read as plain JSON, so files saved in either mode
        /// load. Any exception is logged and leaves list null.
        /// </summary>
        private void LoadFileToList(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                return;
            }

            CustomKbdList list = null;
            try
            {
                string result = JSONSerializerHelper.DecryptAndDeserialize(path);
                if (!string.IsNullOrEmpty(result))
                {
                    list = JsonConvert.DeserializeObject<CustomKbdList>(result);
                }
                else
                {
                    list = (CustomKbdList)JSONSerializerHelper.OnlyDeserialize(typeof(CustomKbdList), path);
                }
            }
            catch (Exception exc)
            {
                LoggerManager.Print(exc);
            }

            // An unreadable file shows the damaged-file error and keeps the current items.
            if (list == null)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_FileDamaged"),
                    "KeyboardDialogHost");
                Log.Error("Custom keyboard file unknown error");
                return;
            }

            // Current items are replaced by the file's items in file order, so the order saved by
            // SaveListToFile comes back.
            this.LayoutList.Items.Clear();
            foreach (CustomKbdLayout item in list.Collection)
            {
                this.LayoutList.Items.Add(item);
            }

            // New is enabled once a file is loaded, since the file now exists to add layouts to.
            this.btn_new.IsEnabled = true;
        }

        private void SaveListToFile()
        {
            // With no name there is no path to write, so nothing is saved.
            if (String.IsNullOrEmpty(this.txt_path.Text))
            {
                return;
            }

            var list = new CustomKbdList();
            // Every list written by this page carries this same fixed Version value.
            list.Version = "ce834dba-3e2a-4055-9fd2-25d20417728e";

            // Items are copied in their displayed order, so move up and move down are kept in the
            // file.
            foreach (CustomKbdLayout item in this.LayoutList.Items)
            {
                list.Collection.Add(item);
            }

            // Built the same way as the path in Page_Loaded, so a saved file is found again on the
            // next load.
            string path = System.IO.Path.Combine(InitialDirectory, this.txt_path.Text + ".bin");
            Log.Information($"[Custom Keyboard] {path}");
            if (this.Encryped)
            {
                JSONSerializerHelper.EncryptAndSerialize(list, path);
            }
            else
            {
                JSONSerializerHelper.OnlySerialize(list, path);
            }
        }
        #endregion
    }
}
