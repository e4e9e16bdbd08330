/*
 * Edit dialog for a single ReaderDefinition. The constructor builds the pages that suit the
 * profile's reader, places all of them in grid_pages and shows only the page of the selected tab.
 * SetBarcodeMode, reset and save pass their work to whichever pages exist; they check for null
 * because the preference and 2D symbology pages are built only for some readers. Saving first
 * checks the package name and two pages. Only after those pass does it write every page's data
 * into the caller's profile object and set DialogResult to true. A failed check leaves the profile
 * untouched.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.Reader
{
    /// <summary>
    /// Edits one reader profile: each tab is a page built on one part of the profile, and OK writes
    /// the pages' results back into it.
    /// </summary>
    public partial class ReaderDetailEditWindow : Window
    {
        /// <summary>
        /// This is the caller's own object, edited in place on save, not a copy.
        /// </summary>
        private readonly ReaderDefinition profile;
        /// <summary>
        /// Only read through Contains to find package names already taken.
        /// </summary>
        private readonly List<string> packageNames;
        /// <summary>
        /// Read from the symbology when the window is built. It chooses the preference page and is
        /// also passed to the 1D and 2D preference pages' SetBarcodeMode.
        /// </summary>
        private readonly int ReaderID;

        /// <summary>
        /// Only one of the three preference fields is set for a given reader. The other two stay
        /// null.
        /// </summary>
        private Preference1DPage preference1D;
        private Preference2DPage preference2D;
        private PreferenceEX25Page preferenceEX25;
        private DataOutputPage output;
        private NotificationPage notification;
        private Symbology1DPage symbology1D;
        /// <summary>
        /// Stays null for 1D readers, whose 2D symbology tab is collapsed.
        /// </summary>
        private Symbology2DPage symbology2D;
        private DataFormattingPage formatting;

        /// <summary>
        /// packages holds the package names of the profiles in the list; another profile's package
        /// cannot be taken.
        /// </summary>
        public ReaderDetailEditWindow(ReaderDefinition definition, List<string> packages)
        {
            profile = definition;
            packageNames = packages;
            // definition.mSymbology must not be null here, or construction throws a
            // NullReferenceException.
            ReaderID = definition.mSymbology.ReaderID;

            // The named controls exist only after InitializeComponent, so the profile's values are
            // written into them after this call.
            InitializeComponent();

            lbl_profile.Text = profile.mProfileName;
            txt_package.Text = profile.mPackageName;
            chk_enable.IsChecked = profile.mProfileEnable;

            // The preference page follows the reader: 1D lasers, the EX25 imager, or the 2D imagers.
            switch (ReaderID)
            {
                case CoreDefinition.Moto_1D_SE955:
                case CoreDefinition.Moto_1D_SE965:
                case CoreDefinition.Moto_1D_SE1524:
                case CoreDefinition.CL_1D_SM1:
                case CoreDefinition.Moto_1D_SE965I:
                case CoreDefinition.Moto_1D_SE965E:
                    preference1D = new Preference1DPage(profile.mPreference);
                    tab_preference.Content = preference1D;
                    // Collapsing this tab here is what later keeps the 2D symbology page from
                    // being created, because that check reads this visibility.
                    tab_symbology2d.Visibility = Visibility.Collapsed;
                    break;
                case CoreDefinition.Intermec_2D_EX25:
                    preferenceEX25 = new PreferenceEX25Page(profile.mPreference);
                    tab_preference.Content = preferenceEX25;
                    break;
                // Any other ReaderID, including one not listed, gets the 2D preference page and
                // keeps the 2D tab.
                default:
                    preference2D = new Preference2DPage(profile.mPreference);
                    tab_preference.Content = preference2D;
                    break;
            }

            output = new DataOutputPage(profile.mOutput);
            tab_output.Content = output;
            notification = new NotificationPage(profile.mNotification);
            tab_notification.Content = notification;
            symbology1D = new Symbology1DPage(profile.mSymbology);
            tab_symbology1d.Content = symbology1D;
            // Reads the visibility set by the switch above, so only readers that are not 1D get a
            // 2D page.
            if (tab_symbology2d.Visibility == Visibility.Visible)
            {
                symbology2D = new Symbology2DPage(profile.mSymbology);
                tab_symbology2d.Content = symbology2D;
            }
            formatting = new DataFormattingPage(profile.mFormatting);
            tab_formatting.Content = formatting;

            // A TabControl holds only the selected tab's page, so each page moves to grid_pages (its tab keeps it in
            // Tag): all load once with the profile and keep their edits; the tab strip only shows the selected one.
            foreach (TabItem tab in tab_main.Items)
            {
                tab.Tag = tab.Content;
                tab.Content = null;
                if (tab.Tag is UIElement page)
                {
                    grid_pages.Children.Add(page);
                }
            }
            // Called once by hand with a null event argument, so only the first selected tab's
            // page is visible before the user picks a tab. The handler does not read its
            // arguments.
            Tab_main_SelectionChanged(tab_main, null);
        }

        private void Tab_main_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (TabItem tab in tab_main.Items)
            {
                if (tab.Tag is UIElement page)
                {
                    // Compares each tab with SelectedItem, so if nothing is selected every page is
                    // collapsed.
                    page.Visibility = tab == tab_main.SelectedItem ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Shows or hides the pages' output (generator) check boxes.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            // The ?. calls skip pages that were not built for this reader. The output,
            // notification, symbology1D and formatting pages are always created in the
            // constructor.
            preference1D?.SetBarcodeMode(flag, ReaderID);
            preference2D?.SetBarcodeMode(flag, ReaderID);
            preferenceEX25?.SetBarcodeMode(flag);
            output.SetBarcodeMode(flag);
            notification.SetBarcodeMode(flag);
            symbology1D.SetBarcodeMode(flag);
            symbology2D?.SetBarcodeMode(flag);
            formatting.SetBarcodeMode(flag);
        }

        /// <summary>
        /// Puts the page of the selected tab back to the reader's defaults.
        /// </summary>
        private void Btn_reset_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds the page that the constructor moved out of the tab. Comparing it by
            // reference with the page fields finds which page to reset.
            object page = ((TabItem)tab_main.SelectedItem).Tag;
            if (page == preference1D) preference1D.ResetData();
            else if (page == preference2D) preference2D.ResetData();
            else if (page == preferenceEX25) preferenceEX25.ResetData();
            else if (page == output) output.ResetData();
            else if (page == notification) notification.ResetData();
            else if (page == symbology1D) symbology1D.ResetData();
            else if (page == symbology2D) symbology2D.ResetData();
            else if (page == formatting) formatting.ResetData();
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            string package = txt_package.Text.Trim();
            // An empty package, or the profile's own unchanged package, always passes. A package
            // that another profile already uses stops the save. For example, with this profile at
            // "a.b" and a list of {"a.b","c.d"}, typing "c.d" fails and typing "a.b" passes.
            if (!string.IsNullOrEmpty(package) && package != profile.mPackageName && packageNames.Contains(package))
            {
                // The message appears in ReaderDialogHost and the window stays open for
                // correction.
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"), "ReaderDialogHost");
                return;
            }
            // If a check fails, the tab at fault is selected and nothing is written, so the
            // profile never ends up with only some pages saved.
            if (output.PreCheck() != MDSErr.NONE)
            {
                tab_main.SelectedItem = tab_output;
                return;
            }
            if (symbology2D != null && symbology2D.PreCheck() != MDSErr.NONE)
            {
                tab_main.SelectedItem = tab_symbology2d;
                return;
            }

            // Only the preference page that was built writes mPreference.
            if (preference1D != null) profile.mPreference = preference1D.SaveData();
            if (preference2D != null) profile.mPreference = preference2D.SaveData();
            if (preferenceEX25 != null) profile.mPreference = preferenceEX25.SaveData();
            profile.mOutput = output.SaveData();
            profile.mNotification = notification.SaveData();

            // Each symbology page returns a fresh object holding only its own half.
            ReaderSymbology symbology = symbology1D.SaveData();
            // Copies the ten 2D symbology members from the 2D page's result onto the 1D page's
            // result. The merged object takes those ten from the 2D page and everything else from
            // the 1D page.
            if (symbology2D != null)
            {
                ReaderSymbology half2D = symbology2D.SaveData();
                symbology.aztec = half2D.aztec;
                symbology.datamatrix = half2D.datamatrix;
                symbology.maxicode = half2D.maxicode;
                symbology.micropdf417 = half2D.micropdf417;
                symbology.microqr = half2D.microqr;
                symbology.pdf417 = half2D.pdf417;
                symbology.qrcode = half2D.qrcode;
                symbology.mrz = half2D.mrz;
                symbology.hanxin = half2D.hanxin;
                symbology.dotcode = half2D.dotcode;
            }
            profile.mSymbology = symbology;

            profile.mFormatting = formatting.SaveData();
            // GeneratorFormatting comes from the formatting page's OutputBarcode and is stored
            // apart from mFormatting.
            profile.GeneratorFormatting = formatting.OutputBarcode;
            profile.mPackageName = package;
            // An indeterminate check box, whose value is null, is saved as not enabled.
            profile.mProfileEnable = chk_enable.IsChecked ?? false;

            // A true DialogResult tells a caller that used ShowDialog that the profile was
            // changed.
            DialogResult = true;
            Close();
        }
    }
}
