/*
 * Dialog that asks for a profile name, or asks to confirm a delete, and reports the outcome
 * through its dialog result. DisplayType picks the title and summary text from application
 * resources, and in delete mode it also hides the name row. EditName exposes the typed text. The
 * apply button is enabled by non-empty text, or unconditionally in delete mode. Apply closes the
 * window with a true result and cancel with a false one.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment
{
    /// <summary>  
    /// Interaction logic for ButtonAssignmentEditWindow.xaml  
    /// </summary>  
    public partial class ButtonAssignmentEditWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAssignmentEditWindow"/> class.
        /// </summary>
        public ButtonAssignmentEditWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. It touches controls built by InitializeComponent, so it only works after
        /// construction. Values outside 0 to 3 leave the window unchanged.
        /// </summary>
        public int DisplayType
        {
            set
            {
                switch(value)
                {
                    default:
                        break;
                    case 0:
                        this.Title = (string)Application.Current.FindResource("STR_NewProfile");
                        this.lbl_summary.Content = (string)Application.Current.FindResource("STR_CopySummary");
                        break;
                    case 1:
                        this.Title = (string)Application.Current.FindResource("STR_CopyProfile");
                        this.lbl_summary.Content = (string)Application.Current.FindResource("STR_CopySummary");
                        break;
                    case 2:
                        this.Title = (string)Application.Current.FindResource("STR_RenameProfile");
                        this.lbl_summary.Content = (string)Application.Current.FindResource("STR_RenameSummary");
                        break;
                    case 3:
                        this.Title = (string)Application.Current.FindResource("STR_DeleteProfile");
                        this.lbl_summary.Content = (string)Application.Current.FindResource("STR_DeleteSummary");
                        // A delete needs no name, so the name row collapses to zero height and the
                        // window shrinks by 40. Set this value at most once, because each
                        // assignment of 3 subtracts another 40.
                        this.grid_area.RowDefinitions[1].Height = new GridLength(0);
                        this.Height -= 40;
                        // Enabled here because nothing is typed in delete mode, so the
                        // text-changed handler never runs to enable it.
                        this.btn_apply.IsEnabled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Returns the text exactly as typed, with no trimming, so a name of only spaces counts as
        /// non-empty.
        /// </summary>
        public string EditName
        {
            get
            {
                return this.txt_name.Text;
            }
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only on a window opened with ShowDialog; otherwise WPF
            // throws InvalidOperationException.
            this.DialogResult = true;
            Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }

        private void txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            if (txtSender != null)
            {
                // Keeps apply disabled while the box is empty, so a true result comes with a
                // non-empty name except in delete mode.
                if (txtSender.Text.Length == 0)
                    this.btn_apply.IsEnabled = false;
                else
                    this.btn_apply.IsEnabled = true;
            }
        }
    }
}
