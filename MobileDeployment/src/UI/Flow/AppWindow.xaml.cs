/*
 * Wraps install_content in a dialog. The constructor passes the ProcessState on and derives the
 * window title from it, and Select exposes the control's current choice. Apply accepts only once
 * something is selected, then sets the dialog result, saves the control's data and closes.
 */
using System.Windows;

using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.Flow
{
    public partial class AppWindow : Window
    {
        public object? Select
        {
            get
            {
                return install_content.Select;
            }
        }

        public AppWindow(ProcessState state)
        {
            InitializeComponent();
            install_content.State = state;
            // Any other state keeps the title from the markup.
            switch (state)
            {
                case ProcessState.Only_AutoInstallation:
                    Title = (Application.Current.FindResource("STR_AutoInstallation") as string)!;
                    break;
                case ProcessState.Only_AutoRun:
                    Title = (Application.Current.FindResource("STR_AutoRun") as string)!;
                    break;
                case ProcessState.Only_AutoPermission:
                    Title = (Application.Current.FindResource("STR_AutoPermission") as string)!;
                    break;
            }
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (install_content.Select == null)
            {
                // With no selection, the error is shown in InstallDialogHost and the window stays
                // open.
                DialogAgent.ShowErrorMessage((Application.Current.FindResource("MSG_MustSelect") as string)!, "InstallDialogHost");
                return;
            }
            DialogResult = true;

            install_content.SaveData();
            Close();
        }
    }
}
