/*
 * Runs a modal picker for either uninstalling apps or deleting files. The constructor hands the
 * ProcessState to the content control and takes the window title from application resources to
 * match that state. Apply closes with DialogResult true only once the content reports a non-empty
 * selection, which callers then read from Select.
 */
using System.Windows;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.Flow
{
    public partial class DeleteWindow : Window
    {
        #region Public Member

        public string Select => this.custom_content.Select;

        #endregion

        #region Constructor

        public DeleteWindow(ProcessState state)
        {
            this.InitializeComponent();

            this.custom_content.State = state;

            // Any other ProcessState leaves Title unchanged, so only these two states get a
            // resource-based title.
            if (state == ProcessState.Only_Uninstall)
            {
                // 移除App
                this.Title = Application.Current.FindResource("STR_UninstallList") as string;
            }
            else if (state == ProcessState.Only_Delete)
            {
                // 刪除檔案
                this.Title = Application.Current.FindResource("STR_DeleteFile") as string;
            }
        }

        #endregion

        #region Private Method

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.custom_content.Select) == true)
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_MustSelect") as string, "DeleteDialogHost");
                return;
            }

            this.DialogResult = true;
            this.custom_content.SaveData();
            this.Close();
        }

        #endregion
    }
}
