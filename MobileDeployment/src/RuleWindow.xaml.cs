/*
 * Lets the user edit a list of naming rules in a dialog window. The caller fills the list through
 * ListContent, where each string becomes a RuleItem shown with ".*" appended while the raw text is
 * kept separately. Add and Edit open a PackageNamingRuleDialog in the DialogHost named
 * "PackageNamingDialogHost", and Delete asks first through a ConfirmDialog in that same host; each
 * confirmed change enables Apply. Apply closes with DialogResult true, and the caller then reads
 * the raw strings back from ListContent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using MaterialDesignThemes.Wpf;
using MobileDeployment.Model;
using MobileDeployment.Dialogs;

namespace MobileDeployment
{
    /// <summary>
    /// RuleWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class RuleWindow : Window
    {
        // ListView 用
        class RuleItem : Helper.Extern.PropertyChangedBase
        {
            /// <summary>
            /// Backing field for mDisplay; SetProperty raises change notification, so when Edit
            /// changes an existing item in place its row text updates without removing and
            /// re-adding the item.
            /// </summary>
            private string _Display;
            public string mDisplay
            {
                get
                {
                    return _Display;
                }
                set
                {
                    SetProperty(ref _Display, value, "mDisplay");
                }
            }
            /// <summary>
            /// The unsuffixed rule text, which ListContent returns and the edit dialog starts from;
            /// it raises no notification because the row only shows mDisplay.
            /// </summary>
            public string mReal { get; set; }
        }

        public RuleWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter builds a new list in row order from each item's mReal, so a row showing
        /// "abc.*" gives "abc". The setter appends to any existing rows without clearing them,
        /// ignores null and selects the first row.
        /// </summary>
        public List<string> ListContent
        {
            get
            {
                List<string> contents = new List<string>();
                foreach (RuleItem item in namelist.Items)
                {
                    contents.Add(item.mReal);
                }
                return contents;
            }
            set
            {
                if (value != null)
                {
                    foreach (string elem in value)
                    {
                        RuleItem item = new RuleItem
                        {
                            mDisplay = elem + ".*",
                            mReal = elem
                        };
                        namelist.Items.Add(item);
                    }
                    if (namelist.Items.Count >= 0)
                    {
                        namelist.SelectedIndex = 0;
                    }
                }
            }
        }

        //
        // メソッド
        //
        #region -- Other --
        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
        #endregion

        //
        // メソッド
        //
        #region -- Button --
        private async void btn_add_Click(object sender, RoutedEventArgs e)
        {
            // Caps the list at 32 rules; a further Add returns without opening the dialog and
            // without any message.
            if (namelist.Items.Count >= 32)
            {
                return;
            }

            ADCDialogModel vm = new ADCDialogModel
            {
                Title = (string)Application.Current.FindResource("STR_AddPackageNamingRule")
            };
            PackageNamingRuleDialog dialog = new PackageNamingRuleDialog(vm);
            // The dialog result is cast to bool?, and anything but true (false, or null when it
            // closes without a value) leaves the list unchanged.
            bool? reply = (bool?)(await DialogHost.Show(dialog, "PackageNamingDialogHost"));
            if (reply == true)
            {
                RuleItem item = new RuleItem
                {
                    mDisplay = vm.Text + ".*",
                    mReal = vm.Text
                };
                namelist.Items.Add(item);
                // Selects the row just added, which is always last: adding to 3 rows gives a count
                // of 4 and index 3.
                int item_index = namelist.Items.Count;
                namelist.SelectedIndex = item_index - 1;
                namelist.Focus();
                btn_apply.IsEnabled = true;
            }
        }
        private async void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // Edit works on the object that is currently selected, so its enabling depends on
            // namelist_SelectionChanged.
            RuleItem select_item = (RuleItem)namelist.SelectedItem;

            ADCDialogModel vm = new ADCDialogModel
            {
                Title = (string)Application.Current.FindResource("STR_EditPackageNamingRule"),
                Text = select_item.mReal
            };
            PackageNamingRuleDialog dialog = new PackageNamingRuleDialog(vm);
            bool? reply = (bool?)(await DialogHost.Show(dialog, "PackageNamingDialogHost"));
            if (reply == true)
            {
                select_item.mDisplay = vm.Text + ".*";
                select_item.mReal = vm.Text;
                namelist.Focus();
                btn_apply.IsEnabled = true;
            }
        }
        private async void btn_del_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel vm = new ADCDialogModel
            {
                Title = (string)Application.Current.FindResource("STR_Delete"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            };
            ConfirmDialog dialog = new ConfirmDialog(vm);
            bool? reply = (bool?)(await DialogHost.Show(dialog, "PackageNamingDialogHost"));
            if (reply == true)
            {
                // The index is read before removal, so if later rows remain the same index lands
                // on the next one. Removing index 2 of 3 leaves 2 rows, so the selection moves to
                // index 1.
                int Index = namelist.SelectedIndex; //選択してるIndexを取得
                RuleItem item = (RuleItem)namelist.SelectedItem;
                namelist.Items.Remove(item);
                if (Index <= (namelist.Items.Count - 1))
                {
                    namelist.SelectedIndex = Index;
                }
                else if (Index > (namelist.Items.Count - 1))
                {
                    namelist.SelectedIndex = namelist.Items.Count - 1;
                }
                else
                {
                    namelist.SelectedIndex = 0;
                }
                btn_apply.IsEnabled = true;
                // When the last row is deleted the selection becomes -1, which
                // namelist_SelectionChanged does not react to, so the buttons are disabled here
                // instead.
                if (namelist.Items.Count == 0)
                {
                    btn_edit.IsEnabled = false;
                    btn_del.IsEnabled = false;
                }
                namelist.Focus();
            }
        }
        /// <summary>
        /// Enables Edit and Delete only when a row is selected; a change to no selection leaves the
        /// buttons as they were.
        /// </summary>
        private void namelist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lbox = (ListBox)sender;
            if (lbox.SelectedIndex != -1)
            {
                if (lbox.Items.Count == 0)
                {
                    btn_edit.IsEnabled = false;
                    btn_del.IsEnabled = false;
                    return;
                }
                else
                {
                    btn_edit.IsEnabled = true;
                    btn_del.IsEnabled = true;
                }
            }
        }
        #endregion
    }
}
