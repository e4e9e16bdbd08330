/*
 * Hosts a collapsible side menu beside a content grid, where the menu list picks which panel
 * GridMain shows. Selection indexes 0, 1 and 2 map to the setting, security and palette controls,
 * and any other index navigates back. On load, the page plays the OpenMenu storyboard when one is
 * found and puts the menu into its opened state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using MobileDeployment.Control;

namespace MobileDeployment.SubScreen
{
    public partial class PreferencePage : Page
    {
        public PreferencePage()
        {
            InitializeComponent();
            
            // Select Home
            ListViewMenu.SelectedIndex = 0;
        }

        private void ButtonOpenMenu_Click(object sender, RoutedEventArgs e)
        {
            // Opened width is 200 against 70 when closed, and the two buttons swap visibility so
            // only the one that reverses the current state shows.
            item_menu.Width = new System.Windows.GridLength(200.0);
            ButtonCloseMenu.Visibility = System.Windows.Visibility.Visible;
            ButtonOpenMenu.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ButtonCloseMenu_Click(object sender, RoutedEventArgs e)
        {
            item_menu.Width = new System.Windows.GridLength(70.0);
            ButtonCloseMenu.Visibility = System.Windows.Visibility.Collapsed;
            ButtonOpenMenu.Visibility = System.Windows.Visibility.Visible;
        }

        private void ListViewMenu_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (sender is ListView ls)
            {
                switch (ls.SelectedIndex)
                {
                    case 0:
                        {
                            // Clearing first keeps exactly one panel in GridMain; a new instance
                            // is built on each selection, so a panel's state is not kept across
                            // switches.
                            GridMain.Children.Clear();
                            UserControlSetting ctrl = new UserControlSetting();
                            GridMain.Children.Add(ctrl);
                            break;
                        }
                    case 1:
                        {
                            GridMain.Children.Clear();
                            UserControlSecurity ctrl = new UserControlSecurity();
                            GridMain.Children.Add(ctrl);
   
                            break;
                        }
                    case 2:
                        {
                            GridMain.Children.Clear();
                            UserControlPalette ctrl = new UserControlPalette();
                            GridMain.Children.Add(ctrl);

                            break;
                        }
                    // Any index outside 0 to 2, including -1 when nothing is selected, leaves the
                    // page.
                    default:
                        {
                            NavigationService.GoBack();

                            break;
                        }
                }
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // FindResource throws when the key is missing; the pattern check only skips a resource
            // that is not a Storyboard.
            if(FindResource("OpenMenu") is Storyboard board)
            {
                BeginStoryboard(board);
            }
            // Applies the opened width and button visibility alongside the animation.
            ButtonOpenMenu_Click(this, new RoutedEventArgs());
        }
    }
}
