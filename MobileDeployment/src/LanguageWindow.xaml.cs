/*
 * Lets the user edit the localized strings of one language in a grid and save them under a
 * language picked in a combo box. The constructor loads the entries for the given CompareInfo's
 * culture name through the EZLocalize singleton and wraps them in a DataGridSearchViewModel set as
 * DataContext. It also fills the combo box with neutral cultures and preselects the matching one.
 * Edits flow from the details text box into the selected row, and Save copies the view model's
 * items back through ReplaceLanguage. Reset reloads the stored entries, and the two sort buttons
 * reorder the grid by the Original column.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Globalization;
using System.ComponentModel;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// Interaction logic for LanguageWindow.xaml
    /// </summary>
    public partial class LanguageWindow : Window
    {
        #region
        /// <summary>
        /// Name of the chosen culture, for example 'fr', or an empty string when nothing or a
        /// non-culture item is selected.
        /// </summary>
        public string SelectCulture
        {
            get
            {
                if (cbo_language.SelectedItem is CultureInfo culture)
                {
                    return culture.Name;
                }
                return string.Empty;
            }
        }
        #endregion
        private EZLocalize localize = EZLocalize.getInstance();
        /// <summary>
        /// True when creating a new language. It also sets whether the combo box is enabled, so
        /// only a new language can choose its culture.
        /// </summary>
        private bool CreateFlag;
        private CompareInfo CurrentLanguageInfo;
        /// <summary>
        /// Starts as Descending to match the sort the constructor applies, so the Descending button
        /// does nothing until Ascending has been pressed.
        /// </summary>
        private ListSortDirection CurrentSortDirection = ListSortDirection.Descending;

        public LanguageWindow(CompareInfo compare, bool newitem)
        {
            InitializeComponent();
            CurrentLanguageInfo = compare;
            CreateFlag = cbo_language.IsEnabled = newitem;

            dataGrid1.Items.SortDescriptions.Add(new SortDescription("Original", CurrentSortDirection));

            List<LanguageDetail> items = localize.ExtractLanguage(CurrentLanguageInfo.Name);

            this.DataContext = new DataGridSearchViewModel(items);

            int index = 0;
            // Offers neutral cultures only, skipping the invariant culture, whose three-letter
            // name is IVL.
            foreach(CultureInfo detail in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if(string.Compare(detail.ThreeLetterISOLanguageName, "IVL") != 0)
                {
                    cbo_language.Items.Add(detail);
                }
                
            }

            SortDescription sd1 = new SortDescription("EnglishName", ListSortDirection.Ascending);

            cbo_language.Items.SortDescriptions.Add(sd1);

            // Items is enumerated through the sorted view, so index counts positions in
            // EnglishName order, the same order SelectedIndex uses. Matching is by LCID; if no
            // culture matches, nothing is selected and Save then does nothing.
            foreach (var item in cbo_language.Items)
            {
                CultureInfo culture = (CultureInfo)item;
                if(culture.CompareInfo.LCID == compare.LCID)
                {
                    cbo_language.SelectedIndex = index;
                    break;
                }

                index++;
            }
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            if (cbo_language.SelectedIndex != -1)
            {
                if (cbo_language.SelectedItem is CultureInfo culture)
                {
                    // A culture named exactly 'en' is refused with a warning, and the window stays
                    // open.
                    if(string.Compare(culture.Name,"en") == 0)
                    {
                        MessageBox.Show(this, (string)System.Windows.Application.Current.FindResource("MSG_SaveLangFail"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    if (CreateFlag)
                    {
                        // For a new language whose culture already exists, Save stops here without
                        // closing the dialog.
                        if(localize.CheckLangExist(culture.Name))
                        {
                            return;
                        } 
                    }

                    if (this.DataContext is DataGridSearchViewModel vm)
                    {
                        // Copies the view model's items into a new list before handing them to
                        // ReplaceLanguage.
                        List<LanguageDetail> data = new List<LanguageDetail>(vm.Items);
                        localize.ReplaceLanguage(data, culture.Name);
                        MessageBox.Show(this, (string)System.Windows.Application.Current.FindResource("MSG_SaveLangSuccess"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                    // Also reached when DataContext is not the view model, in which case the
                    // dialog closes with true without saving anything.
                    this.DialogResult = true;
                    this.Close();
                }
            }
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // Clearing DataContext first detaches the old view model; the entries are then
            // reloaded from storage, which discards unsaved edits.
            this.DataContext = null;

            List<LanguageDetail> items = localize.ExtractLanguage(CurrentLanguageInfo.Name);

            this.DataContext = new DataGridSearchViewModel(items);

            dataGrid1.Items.SortDescriptions.Add(new SortDescription("Original", CurrentSortDirection));
        }

        private void ApplySortDescriptions(DataGridColumn col, ListSortDirection listSortDirection)
        {
            // Clearing first leaves a single sort key on Original. ApplySortDirection then moves
            // the header arrow, and Refresh re-sorts the view.
            dataGrid1.Items.SortDescriptions.Clear();
            dataGrid1.Items.SortDescriptions.Add(new SortDescription("Original", listSortDirection));
            ApplySortDirection(col, listSortDirection);
            dataGrid1.Items.Refresh();
        }

        private void ApplySortDirection(DataGridColumn col, ListSortDirection listSortDirection)
        {
            // Resets every column's arrow so that only col shows one.
            for (int i = 0; i < dataGrid1.Columns.Count; i++)
            {
                dataGrid1.Columns[i].SortDirection = null;
            }
            col.SortDirection = listSortDirection; // sets the sortdirection for the selected column.
        }

        private void Btn_sortascend_Click(object sender, RoutedEventArgs e)
        {
            // Skips the re-sort when the direction is unchanged.
            if(CurrentSortDirection == ListSortDirection.Ascending)
            {
                return;
            }

            CurrentSortDirection = ListSortDirection.Ascending;
            ApplySortDescriptions(Column1, CurrentSortDirection);
        }

        private void Btn_sortdescend_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentSortDirection == ListSortDirection.Descending)
            {
                return;
            }
            CurrentSortDirection = ListSortDirection.Descending;
            ApplySortDescriptions(Column1, CurrentSortDirection);
        }

        private void SwitchButtonStatus(bool flag)
        {
            this.btn_sortascend.IsEnabled = this.btn_sortdescend.IsEnabled = this.btn_reset.IsEnabled = this.txt_search.IsEnabled = flag;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if(sender is TextBox textBox)
            {
                // Writes the edited text into the selected row's Localized value; when no row is
                // selected, the typed text is not stored.
                LanguageDetail detail = (LanguageDetail)dataGrid1.SelectedItem;

                if(detail != null)
                {
                    detail.Localized = textBox.Text;
                }
            }
        }

        private void DataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click hides the row details, and the next selection change shows them again
            // for the selected row.
            dataGrid1.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
        }

        private void DataGrid1_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            dataGrid1.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.VisibleWhenSelected;
        }
    }
}
