/*
 * Lets the user keep up to five custom keyboard layouts in a list, stored in kbd.bin under the
 * CustomizeKeyboard folder. Window_Loaded fills the list from that file. The create, edit, delete,
 * up and down handlers then change LayoutList.Items in place: LayoutWindow builds or edits each
 * layout, and dialogs in the KeyboardDialogHost ask for a name or a confirmation. Nothing reaches
 * disk until save, which writes the whole list with the assembly version and closes the window
 * with DialogResult true. The encryped field picks the file format for both loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MobileDeployment.Helper.Inner;
using System.IO;
using MobileDeployment.Helper.Key;
using MobileDeployment.Helper.File;
using System.Reflection;
using MaterialDesignThemes.Wpf;
using Newtonsoft.Json;
using MobileDeployment.Dialogs;
using MobileDeployment.Model;
using Serilog;
using static MobileDeployment.Helper.File.JSONSerializerHelper;

namespace MobileDeployment.UI.TE
{
    /// <summary>
    /// TerminalKeyboardWindow.xaml 的互動邏輯
    /// </summary>
    public partial class TerminalKeyboardWindow : Window
    {
        /// <summary>
        /// Load and save both branch on this flag, so changing it changes which format an existing
        /// kbd.bin is expected to be in.
        /// </summary>
        private bool encryped = true;

        public TerminalKeyboardWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // create folder if not exist
            string path = Global.getInstance().GetFolderLocation((int)ClsADCCtrl.AdcFileFolderType.CustomizeKeyboard, false);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // get kbd location
            string filePath = Path.Combine(path, "kbd.bin");
            // A missing kbd.bin leaves the list empty, although the folder has already been
            // created.
            if (!File.Exists(filePath))
            {
                return;
            }

            // deserialize file to custom keyboard list
            CustomKbdList cusLayoutList = null;
            if (encryped)
            {
                // The helper returns the decrypted JSON text; a null or empty result loads nothing
                // rather than failing.
                string cipher = JSONSerializerHelper.DecryptAndDeserialize(filePath);
                if (!string.IsNullOrEmpty(cipher))
                {
                    // Malformed JSON makes JsonConvert throw, and nothing in this handler catches
                    // it.
                    cusLayoutList = JsonConvert.DeserializeObject<CustomKbdList>(cipher);
                }
            }
            else
            {
                cusLayoutList = (CustomKbdList)JSONSerializerHelper.OnlyDeserialize(typeof(CustomKbdList), filePath);
            }

            if (cusLayoutList == null)
            {
                return;
            }

            // add item to list view
            foreach (CustomKbdLayout layout in cusLayoutList.Collection)
            {
                // Layouts go into Items directly rather than through ItemsSource, which is what
                // lets the other handlers add, insert and remove on Items.
                LayoutList.Items.Add(layout);
            }
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // With an empty list nothing is written and the window stays open, so an existing
            // kbd.bin is kept even after every layout is deleted.
            if (LayoutList.Items.Count == 0)
            {
                return;
            }
            // create folder if not exist
            string path = Global.getInstance().GetFolderLocation((int)ClsADCCtrl.AdcFileFolderType.CustomizeKeyboard, false);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            Assembly assembly = Assembly.GetExecutingAssembly();
            CustomKbdList cusLayoutList = new CustomKbdList();
            cusLayoutList.Version = assembly.GetName().Version.ToString();
            // Copies the list in its current display order, so the up and down moves decide the
            // stored order.
            foreach (CustomKbdLayout layout in LayoutList.Items)
            {
                cusLayoutList.Collection.Add(layout);
            }

            // get kbd location and save
            string filePath = Path.Combine(path, "kbd.bin");
            Log.Information(String.Format("[Custom Keyboard] {0}", filePath));
            if (encryped)
            {
                EncryptAndSerialize(cusLayoutList, filePath);
            }
            else
            {
                OnlySerialize(cusLayoutList, filePath);
            }


            // Only this path sets DialogResult to true, telling the caller of ShowDialog that the
            // list was saved.
            DialogResult = true;
            Close();
        }

        private async void Btn_create_Click(object sender, RoutedEventArgs e)
        {
            // The five-layout limit is enforced only here; an edit replaces an item rather than
            // adding one.
            if (LayoutList.Items.Count >= 5)
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_CustomKeyboardLimit") as string, "KeyboardDialogHost");
                return;
            }

            ADCDialogModel viewModel = new ADCDialogModel();
            viewModel.Title = Application.Current.FindResource("STR_Create") as string;
            viewModel.Message = Application.Current.FindResource("STR_KeyboardSummary") as string;
            // Asks for the layout name first; the layout editor opens only when that dialog
            // returns true.
            var result = await DialogHost.Show(new TextInputDialog(viewModel), "KeyboardDialogHost");
            if ((bool)result)
            {
                LayoutWindow layoutWindow = new LayoutWindow();
                // Unlike the edit handler, this passes null, so the editor gets no existing layout
                // to start from.
                layoutWindow.CustomLayout = null;
                if (layoutWindow.ShowDialog() == true)
                {
                    CustomKbdLayout createItem = layoutWindow.CustomLayout;
                    // The name comes from the text dialog, not from the editor, and is set only
                    // when the editor produced a layout.
                    if (createItem != null) createItem.Name = viewModel.Text;
                    if (createItem != null)
                    {
                        LayoutList.Items.Add(createItem);
                    }
                }
            }
        }

        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            
            if (LayoutList.SelectedItem is CustomKbdLayout item)
            {
                // save select index
                int index = LayoutList.SelectedIndex;

                LayoutWindow layoutWindow = new LayoutWindow();
                layoutWindow.CustomLayout = item;
                if (layoutWindow.ShowDialog() == true)
                {
                    LayoutList.Items.Remove(item);

                    // insert edit item
                    CustomKbdLayout editItem = layoutWindow.CustomLayout;
                    // If the editor returns no layout, the original item has already been removed
                    // and nothing takes its place.
                    if (editItem != null)
                    {
                        LayoutList.Items.Insert(index, editItem);
                    }

                }
            }
            
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {

            if (LayoutList.SelectedItem is CustomKbdLayout TempItem)
            {

                ADCDialogModel viewModel = new ADCDialogModel();
                viewModel.Title = Application.Current.FindResource("STR_DeleleKeyboardLayout") as string;
                viewModel.Message = Application.Current.FindResource("STR_DeleteSummary") as string;
                var result = await DialogHost.Show(new ConfirmDialog(viewModel), "KeyboardDialogHost");
                if ((bool)result)
                {

                    //====to select the next item====
                    //save index before delete
                    int index = LayoutList.SelectedIndex;

                    // delete
                    LayoutList.Items.Remove(TempItem);


                    // Example: with three items, deleting the last one (index 2) leaves two, so
                    // index 2 is past the end and index 1 is selected; deleting the only item
                    // gives Count - 1 = -1, which clears the selection.
                    if(index <= (LayoutList.Items.Count - 1))
                    {
                        //normal select next
                        LayoutList.SelectedIndex = index;

                    }
                    else if(index > (LayoutList.Items.Count - 1))
                    {
                        //over the limit, select the last item
                        LayoutList.SelectedIndex = LayoutList.Items.Count - 1;
                    }
                    else
                    {
                        //error, select first item
                        LayoutList.SelectedIndex = 0;
                    }

                    // Disables the buttons directly for an empty list, matching what the selection
                    // handler does when nothing is selected.
                    if(LayoutList.Items.Count == 0)
                    {
                        //disable control
                        btn_up.IsEnabled = btn_down.IsEnabled = btn_edit.IsEnabled = btn_del.IsEnabled = false;
                    }
                }

                

            }
            // Focus returns to the list whether or not anything was deleted.
            LayoutList.Focus();
        }

        private void LayoutList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Reuses the edit handler, which ignores its sender and arguments, so passing null
            // changes nothing.
            Btn_edit_Click(null, null);
        }

        private void LayoutList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView viewSource = (ListView)sender;
            if (viewSource != null)
            {
                // All four buttons share one enabled state, tied to whether any row is selected.
                if ((viewSource.SelectedIndex != -1))
                {
                    btn_up.IsEnabled = btn_down.IsEnabled = btn_edit.IsEnabled = btn_del.IsEnabled = true;
                }
                else
                {
                    btn_up.IsEnabled = btn_down.IsEnabled = btn_edit.IsEnabled = btn_del.IsEnabled = false;
                }
            }
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            // find index
            int index = LayoutList.SelectedIndex;
            // The first item cannot move up, and with no selection the index is -1, so nothing
            // happens.
            if(index > 0)
            {
                // item move up
                object item = LayoutList.Items[index];
                // Removes the item and reinserts it one slot earlier, so index 2 becomes 1;
                // reselecting it lets repeated clicks keep moving the same item.
                LayoutList.Items.RemoveAt(index);
                LayoutList.Items.Insert(index-1, item);

                // select item
                LayoutList.SelectedIndex = index - 1;
                LayoutList.Items.Refresh();
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            // find index
            int index = LayoutList.SelectedIndex;
            // The last item cannot move down, and this check keeps the Insert within bounds.
            if((index+1) < LayoutList.Items.Count)
            {
                // item move down
                object item = LayoutList.Items[index];
                // Mirrors the up move: in a list of four, the item at index 1 moves to 2 and stays
                // selected.
                LayoutList.Items.RemoveAt(index);
                LayoutList.Items.Insert(index+1, item);

                // select item
                LayoutList.SelectedIndex = index + 1;
                LayoutList.Items.Refresh();
            }
        }
    }
}
