/*
 * Dialog that lists project folders from App.FolderCollection and lets the user open or delete
 * one. The chosen folder is read back through SelectPath after the dialog closes with DialogResult
 * true. Setting DisplayType before showing the dialog can switch it to a browse mode that retitles
 * it and hides deleting. Deleting refuses the project that Global reports as open, removes the
 * folder from disk and the row from the list, then closes the dialog.
 */
using System.Windows;
using MobileDeployment.Helper.Inner;
using Button = System.Windows.Controls.Button;

namespace MobileDeployment
{
    public partial class OpenWindow : Window
    {
        /// <summary>
        /// A value of 0 keeps the XAML defaults and 1 selects browse mode; any other value changes
        /// nothing.
        /// </summary>
        private int _type = 0;
        public OpenWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set-only. Hidden keeps the separator and delete button's layout space, unlike Collapsed.
        /// </summary>
        public int DisplayType
        {
            set
            {
                _type = value;
                switch (_type)
                {
                    case 0:
                        break;
                    case 1:
                        Title = (string)System.Windows.Application.Current.FindResource("STR_BrowseProject");
                        btn_open.ToolTip = (string)System.Windows.Application.Current.FindResource("STR_OK");
                        separate.Visibility = btn_del.Visibility = Visibility.Hidden;
                        break;
                }
            }
        }

        public string SelectPath
        {
            get
            {
                // Callers should read this after DialogResult is true, which both open handlers
                // set only while a row is selected.
                if (list_project.Items.Count > 0)
                    return ((ADCFileInfo)list_project.SelectedItem).PCLocation;
                else
                    return null;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var console_set = App.FolderCollection();

            // With no history both buttons stay disabled, and the early return leaves the list
            // empty.
            if (null == console_set || console_set.Count == 0)
            {
                btn_del.IsEnabled = btn_open.IsEnabled = false;
                return;
            }

            // load open tool history
            foreach (ADCFileInfo be in console_set)
                list_project.Items.Add(be);
        }

        private void Btn_open_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection the click is ignored and the dialog stays open.
            if (list_project.SelectedIndex != -1)
            {
                DialogResult = true;
                Close();
            }
        }

        private void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            var now_project = Global.getInstance().GetProjectName();
            var del_project = (ADCFileInfo)list_project.SelectedItem;
            if (del_project == null)
                return;

            // Equal names mean the selected project is the one open now, so an error box is shown
            // and nothing is deleted.
            if (string.Compare(del_project.ProjectName, now_project) == 0)
            {//不能刪除已開啟專案
                System.Windows.MessageBox.Show((string)System.Windows.Application.Current.FindResource("MSG_DeleteProjectFail"), (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (list_project.SelectedIndex != -1)
            {
                // The confirmation defaults to No, so pressing Enter does not delete.
                if (System.Windows.MessageBox.Show(this, (string)System.Windows.Application.Current.FindResource("MSG_ConfirmDeleteProject"), (string)System.Windows.Application.Current.FindResource("STR_AppName"), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    try
                    {
                        // If the folder is already gone, nothing is deleted and the row stays in
                        // the list. The recursive flag removes the folder's contents too.
                        if (System.IO.Directory.Exists(del_project.PCLocation))
                        {
                            Serilog.Log.Information(string.Format("[Delete Project] {0}", del_project.PCLocation));

                            //刪除folder
                            System.IO.Directory.Delete(del_project.PCLocation, true);

                            //移除listview
                            list_project.Items.Remove(del_project);
                        }
                    }
                    catch (System.IO.IOException se)
                    {
                        // IO and access errors are only logged; the row stays, and the dialog
                        // still closes below.
                        Serilog.Log.Error(string.Format("[Delete Project] Error={0}", se.Message));
                    }
                    catch (System.UnauthorizedAccessException se)
                    {
                        Serilog.Log.Error(string.Format("[Delete Project] Error={0}", se.Message));
                    }

                    Close();
                }
            }
        }

        private void List_project_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (((System.Windows.Controls.ListView)sender).SelectedIndex != -1)
            {
                DialogResult = true;
                Close();
            }
        }

        private void List_project_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This handler only enables the buttons; a cleared selection leaves them as they are.
            if (list_project.SelectedIndex != -1)
                btn_del.IsEnabled = btn_open.IsEnabled = true;
        }
    }
}
