/*
 * Dialog that edits a list of package-name rules held directly in the namelist ListBox as RuleItem
 * entries. ListContent loads and returns the raw names, while the list shows each one with ".*"
 * appended. Add and edit open a PackageNamingRuleDialog in the "PackageNamingDialogHost"
 * DialogHost, and delete asks for confirmation there. Each accepted change enables Apply, which
 * closes with DialogResult true.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.UI.AppLock
{
    /// <summary>
    /// RuleWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class RuleWindow : Window
    {
        /// <summary>
        /// List entry that pairs the shown text (the name plus ".*") with the raw name. Only
        /// mDisplay raises change notification, and that is what refreshes the row after an edit.
        /// </summary>
        class RuleItem : Helper.Extern.PropertyChangedBase
        {
            private string _Display;
            public string mDisplay
            {
                get { return _Display; }
                set { SetProperty(ref _Display, value); }
            }

            public string mReal { get; set; }
        }

        public RuleWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// get returns the raw names in list order. set appends to any existing items rather than
        /// replacing them, then selects the first entry; a null value is ignored.
        /// </summary>
        public List<string> ListContent
        {
            get
            {
                List<string> _values = new List<string>();

                foreach (RuleItem _item in namelist.Items)
                {
                    _values.Add(_item.mReal);
                }

                return _values;
            }
            set
            {
                if (value != null)
                {
                    foreach (string item in value)
                    {
                        RuleItem _ruleItem = new RuleItem() { mDisplay = item + ".*", mReal = item };
                        namelist.Items.Add(_ruleItem);
                    }

                    if (namelist.Items.Count >= 0)
                    {
                        namelist.SelectedIndex = 0;
                    }
                }
            }
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private async void btn_add_Click(object sender, RoutedEventArgs e)
        {
            // Adding stops silently at 32 rules.
            if (namelist.Items.Count >= 32)
            {
                return;
            }

            ADCDialogModel _model = new ADCDialogModel() { Title = (string)Application.Current.FindResource("STR_AddPackageNamingRule") };

            // The result counts only when the dialog returns exactly true. Null, false or a
            // non-bool value leaves the list unchanged.
            bool? result = await DialogHost.Show(new Dialogs.PackageNamingRuleDialog(_model), "PackageNamingDialogHost") as bool?;

            if (true.Equals(result))
            {
                RuleItem _ruleItem = new RuleItem() { mDisplay = _model.Text + ".*", mReal = _model.Text };
                namelist.Items.Add(_ruleItem);
                int _itemCounter = namelist.Items.Count;
                // Selects the newly appended last item; for example, a fourth rule gets index 3.
                namelist.SelectedIndex = _itemCounter - 1;
                namelist.Focus();

                btn_apply.IsEnabled = true;
            }
        }

        private async void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // Expects a selected item. The dialog opens with the item's raw name, and the item is
            // updated in place.
            int _itemIdx = namelist.SelectedIndex;
            RuleItem _item = (RuleItem)namelist.SelectedItem;
            // WPF에서 Dialog Modal을 표시하는 경우 MaterialDiaog 라이브러리의 DialogHost 클래스 Show() 메소드를 사용한다.
            ADCDialogModel _model = new ADCDialogModel() { Title = (string)Application.Current.FindResource("STR_EditPackageNamingRule"), Text = _item.mReal };

            bool? result = await DialogHost.Show(new Dialogs.PackageNamingRuleDialog(_model), "PackageNamingDialogHost") as bool?;
            if (true.Equals(result))
            {
                _item.mDisplay = _model.Text + ".*";
                _item.mReal = _model.Text;
                namelist.Focus();

                btn_apply.IsEnabled = true;
            }
        }

        private async void btn_del_Click(object sender, RoutedEventArgs e)
        {
            // WPF에서 Dialog Modal을 표시하는 경우 MaterialDiaog 라이브러리의 DialogHost 클래스 Show() 메소드를 사용한다.
            var result = await DialogHost.Show(new Dialogs.ConfirmDialog(new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_Delete"),
                Message = (string)Application.Current.FindResource("STR_DeleteSummary")
            }), "PackageNamingDialogHost") as bool?;

            if (true.Equals(result))
            {
                int _itemIndex = namelist.SelectedIndex;
                RuleItem _item = (RuleItem)namelist.SelectedItem;
                namelist.Items.Remove(_item);

                // Keeps the same position when an item now fills it, otherwise moves to the new
                // last item. Deleting index 2 of 3 selects index 1, and deleting the only item
                // sets -1.
                if (_itemIndex <= namelist.Items.Count - 1)
                {
                    namelist.SelectedIndex = _itemIndex;
                }
                else
                {
                    if (_itemIndex > namelist.Items.Count - 1)
                    {
                        namelist.SelectedIndex = namelist.Items.Count - 1;
                    }
                    else
                    {
                        namelist.SelectedIndex = 0;
                    }
                }

                btn_apply.IsEnabled = true;

                // Done here because namelist_SelectionChanged ignores SelectedIndex -1 and would
                // leave the buttons enabled.
                if (namelist.Items.Count == 0)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = false;
                }
                namelist.Focus();
            }
        }

        private void namelist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox _this = (ListBox)sender;

            if (_this.SelectedIndex != -1)
            {
                if (_this.Items.Count == 0)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = false;
                }
                else
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = true;
                }
            }
        }
    }
}
