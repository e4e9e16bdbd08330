/*
 * When it loads, this support window fills a text box and a hyperlink from ProductCoreHelper.
 * Clicking the link opens that address in the system's default handler.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using AdcProductLib;

namespace MobileDeployment
{
    /// <summary>
    /// Shows the vendor's web address; clicking it opens the support site in the browser.
    /// </summary>
    public partial class TechnicalSupportWindow : Window
    {
        public TechnicalSupportWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txt_url.Text = ProductCoreHelper.GetURL();
            // new Uri throws UriFormatException if GetLink returns text that is not an absolute
            // URI.
            link_support.NavigateUri = new Uri(ProductCoreHelper.GetLink());
        }

        private void Link_support_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the shell choose the program registered for the link. Setting
            // Handled stops the Hyperlink from navigating by itself.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }
    }
}
