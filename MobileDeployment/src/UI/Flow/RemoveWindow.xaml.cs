/*
 * Wraps wifi_content in a dialog that takes a ProcessState and exposes the chosen WiFiRemove
 * through Select. On apply it saves the control's data and closes with a true result.
 */
using System.Windows;

using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.Flow
{
    public partial class RemoveWindow : Window
    {
        public WiFiRemove? Select
        {
            get
            {
                return wifi_content.Select;
            }
        }

        public RemoveWindow(ProcessState state)
        {
            InitializeComponent();
            wifi_content.State = state;
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // A selection is required only in the Only_RemoveWiFi state; any other state applies
            // even when Select is null.
            if (wifi_content.State == ProcessState.Only_RemoveWiFi && wifi_content.Select == null)
            {
                DialogAgent.ShowErrorMessage((Application.Current.FindResource("MSG_MustSelect") as string)!, "RemoveDialogHost");
                return;
            }
            DialogResult = true;

            wifi_content.SaveData();
            Close();
        }
    }
}
