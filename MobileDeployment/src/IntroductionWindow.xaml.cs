using System.Windows;

namespace MobileDeployment
{
    /// <summary>
    /// Shown when no Android device is connected: tells how to connect one.
    /// </summary>
    public partial class IntroductionWindow : Window
    {
        public IntroductionWindow()
        {
            InitializeComponent();
        }
    }
}
