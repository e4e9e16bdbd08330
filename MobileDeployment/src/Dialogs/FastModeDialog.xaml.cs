/*
 * Lets the user set the order of a list of RFID switch modes. The constructor turns each incoming
 * mode into a labeled item in Items, which the list view displays. The up, down, delete and reset
 * buttons and a drag-and-drop gesture all change that one collection. Result reads the list's
 * items in their displayed order and converts each back to a mode. A drag records its start point
 * on mouse down and its source index once the pointer moves far enough, then uses that index on
 * drop.
 */
using MobileDeployment.Helper.Inner;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Media;
using DataFormats = System.Windows.DataFormats;
using DragDrop = System.Windows.DragDrop;
using Point = System.Windows.Point;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Dialogs
{
    public partial class FastModeDialog : UserControl
    {
        /// <summary>
        /// Built fresh on each read from the list's current items, casting each stored integer back
        /// to RFIDSwitchMode. An empty list gives an empty result.
        /// </summary>
        public List<RFIDSwitchMode> Result
        {
            get
            {
                List<RFIDSwitchMode> mResult = new List<RFIDSwitchMode>();
                foreach (ComboBoxIntegerItem item in active_list.Items)
                {
                    mResult.Add((RFIDSwitchMode)item.Value);
                }
                return mResult;
            }
        }
        /// <summary>
        /// This is the list view's ItemsSource. Move, Remove and Clear on it raise change
        /// notifications, so the view updates without being reloaded.
        /// </summary>
        private ObservableCollection<ComboBoxIntegerItem> Items = new ObservableCollection<ComboBoxIntegerItem>();
        /// <summary>
        /// Pointer position at the last left-button press, relative to the window root. It is used
        /// to tell a drag from a click.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// Selected index captured when a drag starts; -1 means no drag is pending.
        /// </summary>
        private int startIndex = -1;
        public FastModeDialog(List<RFIDSwitchMode> mode)
        {
            InitializeComponent();
            Items.Clear();
            foreach(var i in mode)
            {
                // Only the three known modes get an item, and any other value is skipped. A mode
                // listed twice appears twice.
                switch(i)
                {
                    case RFIDSwitchMode.UHFRFIDReader:
                        Items.Add(new ComboBoxIntegerItem() { Text = "UHF RFID", Value = (int)RFIDSwitchMode.UHFRFIDReader });
                        break;
                    case RFIDSwitchMode.BarcodeReader:
                        Items.Add(new ComboBoxIntegerItem() { Text = "Reader", Value = (int)RFIDSwitchMode.BarcodeReader });
                        break;
                    case RFIDSwitchMode.UHFRFIDBarcodeReader:
                        Items.Add(new ComboBoxIntegerItem() { Text = "UHF RFID & Reader", Value = (int)RFIDSwitchMode.UHFRFIDBarcodeReader });
                        break;
                }
            }
            active_list.ItemsSource = Items;
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = -1;
            ComboBoxIntegerItem selectedItem;
            // Moving needs exactly one selected item; with none or several selected, nothing
            // happens.
            if (active_list.SelectedItems.Count != 1) return;
            selectedItem = active_list.SelectedItems[0] as ComboBoxIntegerItem;
            if(selectedItem != null)
            {
                index = Items.IndexOf(selectedItem);
                // The top item can't move higher. For example, an item at index 2 moves to index
                // 1.
                if (index > 0)
                {
                    Items.Move(index, index - 1);
                }
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = -1;
            ComboBoxIntegerItem selectedItem;
            if(active_list.SelectedItems.Count != 1) return;
            selectedItem = active_list.SelectedItems[0] as ComboBoxIntegerItem;
            if(selectedItem != null)
            {
                index = Items.IndexOf(selectedItem);
                // The bottom item can't move lower, because Move needs index + 1 to lie inside the
                // collection.
                if(index < Items.Count -1)
                {
                    Items.Move(index, index + 1);
                }
            }
        }

        private void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            if (active_list.SelectedIndex == -1) return;
            // The last remaining item can't be deleted, so the list never becomes empty.
            if (active_list.Items.Count == 1) return;
            int selectedIndex = active_list.SelectedIndex;
            var item = (ComboBoxIntegerItem)active_list.SelectedItem;
            Items.Remove(item);
            // Keeps the same position selected if an item still sits there, otherwise selects the
            // new last item. For example, deleting index 2 of three leaves two items, so index 1
            // is selected.
            if (selectedIndex <= (active_list.Items.Count - 1))
            {
                active_list.SelectedIndex = selectedIndex;
            }
            else if (selectedIndex > (active_list.Items.Count - 1))
            {
                active_list.SelectedIndex = active_list.Items.Count - 1;
            }
            else
            {
                active_list.SelectedIndex = 0;
            }
        }

        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // Restores all three modes in their fixed default order, dropping any earlier
            // reordering or deletion.
            Items.Clear();
            Items.Add(new ComboBoxIntegerItem() { Text = "UHF RFID", Value = (int)RFIDSwitchMode.UHFRFIDReader });
            Items.Add(new ComboBoxIntegerItem() { Text = "Reader", Value = (int)RFIDSwitchMode.BarcodeReader });
            Items.Add(new ComboBoxIntegerItem() { Text = "UHF RFID & Reader", Value = (int)RFIDSwitchMode.UHFRFIDBarcodeReader });
        }

        private void Active_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView view;
            if ((view = sender as ListView) != null)
            {
                // With one item or none there is nothing to reorder, and delete would refuse
                // anyway, so all three buttons are disabled.
                if (view.Items.Count <= 1)
                {
                    btn_up.IsEnabled = btn_down.IsEnabled = btn_delete.IsEnabled = false;
                }
                else
                {
                    btn_up.IsEnabled = btn_down.IsEnabled = btn_delete.IsEnabled = true;
                }

            }
        }

        private void lstView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            startPoint = e.GetPosition(null);
        }
        /// <summary>
        /// Walks up the visual tree, starting with the element itself, and returns the first
        /// element of type T. It returns null once it passes the root without a match.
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

            // A drag starts only when the left button is held and the pointer has moved past the
            // system drag distance on either axis from the recorded press point. Smaller moves
            // stay a click.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListView listView = sender as ListView;

                    // The original source is the visual element under the pointer, so walking up
                    // finds the row that contains it. Empty list space gives null, and no drag
                    // starts.
                    ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                    if (listViewItem == null) return;


                    if (listView != null)
                    {
                        ComboBoxIntegerItem item = (ComboBoxIntegerItem)listView.ItemContainerGenerator.ItemFromContainer(listViewItem);
                        if (item == null) return;

                        // The source index comes from the list's current selection, not from the
                        // row under the pointer.
                        startIndex = listView.SelectedIndex;

                        DataObject dragData = new DataObject("ComboBoxIntegerItem", item);
                        // DoDragDrop runs the whole drag before it returns, so Drop has already
                        // used startIndex when this call ends. The data is stored under a custom
                        // format name, which DragEnter and Drop both check.
                        DragDrop.DoDragDrop(listViewItem, dragData, DragDropEffects.Move | DragDropEffects.Copy);
                    }
                }
            }
        }
        private void lstView_DragEnter(object sender, DragEventArgs e)
        {
            // Refuses drops that carry other data or whose event source isn't the list itself, so
            // only drags within this list are accepted.
            if (!e.Data.GetDataPresent("ComboBoxIntegerItem") || sender != e.Source)
                e.Effects = DragDropEffects.None;
        }

        private void lstView_Drop(object sender, DragEventArgs e)
        {
            int index = -1;
            if (e.Data.GetDataPresent("ComboBoxIntegerItem") && sender == e.Source)
            {
                ListView listView = sender as ListView;
                if (listView == null) return;

                // The target row is found the same way as the dragged row, from the element under
                // the pointer.
                ListViewItem listViewItem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                if (listViewItem == null)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }


                ComboBoxIntegerItem item = (ComboBoxIntegerItem)listView.ItemContainerGenerator.ItemFromContainer(listViewItem);

                // The insert index is the location of the mouse.
                e.Effects = DragDropEffects.Move;
                index = Items.IndexOf(item);
                if (startIndex >= 0 && index >= 0)
                {
                    // Moves the dragged item to the target's index. For example, with A, B, C,
                    // dragging index 0 onto C calls Move(0, 2) and gives the order B, C, A.
                    Items.Move(startIndex, index);
                }
                // Clearing the index stops a later drop from reusing this drag's source.
                startIndex = -1;
            }
        }
    }
}
