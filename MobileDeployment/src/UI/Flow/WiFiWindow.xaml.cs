/*
 * Wraps wifi_content in a dialog that serves one of two tasks chosen by ProcessState: picking a
 * WiFi configuration or picking a certificate. The constructor passes the state on and sets the
 * matching title, and the two properties expose the control's current picks. Apply checks only the
 * pick that the current state needs, then saves the control's data and closes with a true result.
 */
using System.Windows;

using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;


namespace MobileDeployment.UI.Flow
{
    public partial class WiFiWindow : Window
    {
        public WiFiConfiguration? SelectConfiguration
        {
            get
            {
                return wifi_content.SelectConfiguration;
            }
        }

        public CertificateDefinition? SelectCertificate
        {
            get
            {
                return wifi_content.SelectCertificate;
            }
        }

        public WiFiWindow(ProcessState state)
        {
            InitializeComponent();
            wifi_content.State = state;
            switch (state)
            {
                case ProcessState.Only_Configuration:
                    Title = (Application.Current.FindResource("STR_ConnectWifi") as string)!;
                    break;
                case ProcessState.Only_Certificate:
                    Title = (Application.Current.FindResource("STR_Certificate") as string)!;
                    break;
            }
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Only the selection for the current state is checked; in any state other than the two
            // below, apply goes through with no selection.
            var state = wifi_content.State;
            if (state == ProcessState.Only_Configuration && wifi_content.SelectConfiguration == null)
            {
                DialogAgent.ShowErrorMessage((Application.Current.FindResource("MSG_MustSelect") as string)!, "WiFiDialogHost");
                return;
            }
            else if (state == ProcessState.Only_Certificate && wifi_content.SelectCertificate == null)
            {
                DialogAgent.ShowErrorMessage((Application.Current.FindResource("MSG_MustSelect") as string)!, "WiFiDialogHost");
                return;
            }
            DialogResult = true;

            wifi_content.SaveData();
            Close();
        }
    }
}
