/*
 * Runs the start page. It lists projects from App.FolderCollection, filters them with a
 * case-insensitive substring taken from the search box, and asks for the stored password before
 * creating, opening, editing security or opening preferences when the settings require it. The
 * password is checked in the dialog's closing handler, which keeps the dialog open after a wrong
 * entry, so the awaiting handler goes on only after a correct password or returns on cancel.
 * Creating and opening navigate to ProjectPage; deleting removes the project folder from disk and
 * rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;

using MaterialDesignThemes.Wpf;

using MobileDeployment.Dialogs;
using MobileDeployment.Helper;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.Properties;

using Serilog;

namespace MobileDeployment.SubScreen
{
    /// <summary>
    /// OpenPage.xaml 的交互逻辑
    /// </summary>
    public partial class OpenPage : Page
    {
        /// <summary>
        /// DialogHost identifier used by every dialog on this page.
        /// </summary>
        private String HostIdentifier = "MainDialogHost";

        public OpenPage()
        {
            InitializeComponent();
        }

        #region Event
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // No project is open on this page, so the window title is cleared.
            Application.Current.MainWindow.Title = String.Empty;

            List<ADCFileInfo> list = App.FolderCollection();
            if (list == null || list.Count == 0)
            {
                this.list_project.ItemsSource = null;
                Ctrl_Subitem(false);
            }
            else
            {
                // The filter is attached only when there are projects; the first one is selected.
                this.list_project.ItemsSource = list;
                this.list_project.SelectedIndex = 0;
                CollectionViewSource.GetDefaultView(this.list_project.ItemsSource).Filter = UserFilter;
            }

            // Open, delete and search are enabled only when the list has entries.
            if (this.list_project.Items.Count == 0)
            {
                Ctrl_Subitem(false);
            }
            else
            {
                Ctrl_Subitem(true);
            }
        }

        /// <summary>
        /// An empty search shows every project; otherwise a project is kept when its ProjectName
        /// contains the text, ignoring case, so "dem" matches both "Demo" and "MyDemo".
        /// </summary>
        private bool UserFilter(object item)
        {
            if (String.IsNullOrEmpty(this.txt_search.Text))
                return true;
            else
                return ((item as ADCFileInfo).ProjectName.IndexOf(this.txt_search.Text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private void Txt_search_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Re-runs the filter on every keystroke, using the default view of the current
            // ItemsSource.
            CollectionViewSource.GetDefaultView(this.list_project.ItemsSource).Refresh();
        }

        /// <summary>
        /// The password is checked only when the dialog closes with true; cancelling closes it with
        /// no check.
        /// </summary>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (!(bool)e.Parameter)
            {
                return;
            }

            PasswordDialog passwordDialog = e.Session.Content as PasswordDialog;
            PasswordDialog dialog = passwordDialog;
            if (dialog != null)
            {
                // String.Compare here is case-sensitive. On a mismatch the dialog shows an error
                // and e.Cancel keeps it open for another try.
                if (String.Compare(dialog.Text, Settings.Default.CurrentPassword) != 0)
                {
                    dialog.Message = (string)Application.Current.FindResource("MSG_PasswordIncorrect");
                    e.Cancel();
                }
            }
        }

        private async void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            // ProtectedItem1 puts creating a project behind the password.
            if (Settings.Default.IsHasPassword && Settings.Default.ProtectedItem1)
            {
                if ((await DialogHost.Show(new PasswordDialog(), HostIdentifier, DialogClosing) as bool?) is { } isOk && isOk)
                {

                }
                else
                {
                    return;
                }
            }

            NewWindow newWindow = new NewWindow();
            newWindow.Owner = Application.Current.MainWindow;
            bool? result = newWindow.ShowDialog();
            if (result.HasValue && result.Value)
            {
                // An empty path tells ProjectPage that a new project was just created by
                // NewWindow.
                ProjectPage projectPage = new ProjectPage(String.Empty);
                NavigationService.GetNavigationService(this).Navigate(projectPage);
            }
        }

        private async void Btn_open_Click(object sender, RoutedEventArgs e)
        {
            // ProtectedItem2 puts opening a project behind the password.
            if (Settings.Default.IsHasPassword && Settings.Default.ProtectedItem2)
            {
                if ((await DialogHost.Show(new PasswordDialog(), HostIdentifier, DialogClosing) as bool?) is { } isOk && isOk)
                {

                }
                else
                {
                    return;
                }
            }

            if (this.list_project.SelectedItem is ADCFileInfo adc)
            {
                ProjectPage projectPage = new ProjectPage(adc.PCLocation);
                NavigationService.GetNavigationService(this).Navigate(projectPage);
            }
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (this.list_project.SelectedIndex != -1)
            {
                var viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("MSG_ConfirmDeleteProject")
                };

                // Only a confirmed dialog deletes; the selected index is recorded so the selection
                // can be restored after the list is rebuilt.
                if ((await DialogHost.Show(new ConfirmDialog(viewModel), this.HostIdentifier) as bool?) is { } isOk && isOk)
                {
                    try
                    {
                        int selectedIndex = this.list_project.SelectedIndex;

                        if (this.list_project.SelectedItem is not ADCFileInfo adc)
                        {
                            return;
                        }

                        if (Directory.Exists(adc.PCLocation))
                        {
                            Log.Information(string.Format("[Delete Project] {0}", adc.PCLocation));
                            // The whole project folder is deleted recursively; the list is then
                            // rebuilt from App.FolderCollection so that it matches the disk.
                            Directory.Delete(adc.PCLocation, true);

                            List<ADCFileInfo> list = App.FolderCollection();
                            this.list_project.ItemsSource = list;
                            // The new ItemsSource has its own default view, so the filter must be
                            // attached again or the search text would stop applying.
                            CollectionViewSource.GetDefaultView(this.list_project.ItemsSource).Filter = UserFilter;

                            // The selection keeps its index, or moves to the new last item when
                            // the deleted project was last.
                            if (selectedIndex <= this.list_project.Items.Count - 1)
                            {
                                this.list_project.SelectedIndex = selectedIndex;
                            }
                            else if (selectedIndex > this.list_project.Items.Count - 1)
                            {
                                this.list_project.SelectedIndex = this.list_project.Items.Count - 1;
                            }
                            else
                            {
                                this.list_project.SelectedIndex = 0;
                            }
                        }

                        // Search stays enabled while search text is present, even if nothing
                        // matches, so the user can clear the filter.
                        if (this.list_project.Items.Count == 0 && String.IsNullOrEmpty(this.txt_search.Text))
                        {
                            Ctrl_Subitem(false);
                        }
                        else
                        {
                            Ctrl_Subitem(true);
                        }

                        this.list_project.Focus();
                    }
                    catch (IOException ioExc)
                    {
                        Log.Error(string.Format("[Delete Project] Error={0}", ioExc.Message));
                    }
                    catch (UnauthorizedAccessException uaExc)
                    {
                        Log.Error(string.Format("[Delete Project] Error={0}", uaExc.Message));
                    }
                }
            }
        }

        private void Btn_location_Click(object sender, RoutedEventArgs e)
        {
            // Opens the folder that holds all projects.
            var path = App.GetStoredPath();
            StdOut.OpenFolder(path);
        }

        private async void Btn_security_Click(object sender, RoutedEventArgs e)
        {
            // Security settings are behind the password whenever one exists, whatever the
            // protected-item flags say; the empty statement just proceeds on success.
            if (Settings.Default.IsHasPassword)
            {
                if ((await DialogHost.Show(new PasswordDialog(), HostIdentifier, DialogClosing) as bool?) is { } isOk && isOk)
                    ;
                else
                    return;
            }

            EditSecurityWindow win = new EditSecurityWindow();
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        private async void Btn_option_Click(object sender, RoutedEventArgs e)
        {
            // Preferences are also behind any existing password.
            if (Settings.Default.IsHasPassword)
            {
                if ((await DialogHost.Show(new PasswordDialog(), HostIdentifier, DialogClosing) as bool?) is { } isOk && isOk)
                    ;
                else
                    return;
            }

            PreferencePage prepage = new PreferencePage();
            NavigationService.GetNavigationService(this).Navigate(prepage);
        }

        private void Btn_help_option1_Click(object sender, RoutedEventArgs e)
        {
            TechnicalSupportWindow win = new TechnicalSupportWindow();
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        private void Btn_help_option2_Click(object sender, RoutedEventArgs e)
        {
            AboutWindow win = new AboutWindow();
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        private void List_project_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView listBox;
            if ((listBox = sender as ListView) != null)
            {
                // Opens the project only when one is selected, going through Btn_open_Click so the
                // same password check applies.
                if (listBox.SelectedIndex != -1)
                {
                    this.Btn_open_Click(this, new RoutedEventArgs());
                }
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Enables or disables open, delete and search together; new, security and options are not
        /// affected.
        /// </summary>
        private void Ctrl_Subitem(bool enable)
        {
            this.btn_open.IsEnabled = this.btn_del.IsEnabled = this.txt_search.IsEnabled = enable;
        }
        #endregion
    }
}
