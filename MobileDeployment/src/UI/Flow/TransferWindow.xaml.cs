/*
 * Wraps file_content in a dialog that exposes its chosen Transfer. On apply it requires a
 * selection before saving the control's data and closing with a true result.
 */
using System.Windows;

using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;


namespace MobileDeployment.UI.Flow
{
    public partial class TransferWindow : Window
    {
        public Transfer? Select
        {
            get
            {
                return file_content.Select;
            }
        }

        public TransferWindow()
        {
            InitializeComponent();
            // Matches the host name Btn_apply_Click passes to ShowErrorMessage; change both
            // together.
            file_content.Identifier = "FileDialogHost";
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (file_content.Select == null)
            {
                DialogAgent.ShowErrorMessage((Application.Current.FindResource("MSG_MustSelect") as string)!, "FileDialogHost");
                return;
            }
            DialogResult = true;

            file_content.SaveData();
            Close();
        }
    }
}
