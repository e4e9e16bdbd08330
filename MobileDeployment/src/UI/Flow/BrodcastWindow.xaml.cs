/*
 * Runs a modal window around a content control whose errors go to the "BrodcastDialogHost" host.
 * Apply closes it with DialogResult true only once an intent is selected, and callers then read
 * that choice through Select.
 */
using System.Windows;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.UI.Flow
{
    public partial class BrodcastWindow : Window
    {
        #region Public Member

        public IntentDefinition Select => this.brodcast_content.Select;

        #endregion

        #region Constructor

        public BrodcastWindow()
        {
            this.InitializeComponent();

            this.brodcast_content.Identifier = "BrodcastDialogHost";
        }

        #endregion

        #region Private Method

        private void    Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (this.brodcast_content.Select == null)
            {
                // With nothing selected, the window stays open and shows the error in its own
                // dialog host, so a caller never gets DialogResult true with a null Select.
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_MustSelect") as string, "BrodcastDialogHost");
                return;
            }

            this.DialogResult = true;
            this.brodcast_content.SaveData();
            this.Close();
        }

        #endregion
    }
}
