using System.Windows;

namespace MobileDeployment
{
    /// <summary>
    /// Edits the password and the protected items (the same panel as the preferences' security
    /// page).
    /// </summary>
    public partial class EditSecurityWindow : Window
    {
        public EditSecurityWindow()
        {
            InitializeComponent();
        }
    }
}
