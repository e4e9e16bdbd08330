/*
 * Dialog that lists device path strings and returns the one the user picks. Display fills the
 * list, and a selection enables the apply button. A double-click or apply closes the window with a
 * true result, after which SelectPath reads the chosen string.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace MobileDeployment
{
    /// <summary>  
    /// Interaction logic for SelectDeviceWindow.xaml  
    /// </summary>  
    public partial class SelectDeviceWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectDeviceWindow"/> class.
        /// </summary>
        public SelectDeviceWindow()
        {
            InitializeComponent();
        }
        
        /// <value>
        /// The path of the selected item.
        /// </value>
        public string SelectPath
        {
            get
            {
                // Returns null when the list is empty. It also returns null when the list has
                // items but none is selected, because SelectedItem is null then.
                if (this.DeviceList.Items.Count > 0)
                    return (string)this.DeviceList.SelectedItem;
                else
                    return null;
            }
        }

        /// <value>
        /// The List of devices.
        /// </value>
        public List<string> Display
        {
            set
            {
                // Replaces any previous entries. A null list throws when its Count is read.
                this.DeviceList.Items.Clear();

                int listSize = value.Count;
                for (int index = 0; index < listSize; index++)
                {
                    String deviceElement = value[index];
                    this.DeviceList.Items.Add(deviceElement);
                }
            }
        }

        private void DeviceList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox listBoxSender = (ListBox)sender;
            // Double-clicking with nothing selected does nothing. With a selection it accepts the
            // same way apply does.
            if (listBoxSender.SelectedIndex != -1)
            {
                this.DialogResult = true;
                Close();
            }
        }

        private void DeviceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listBoxSender = (ListBox)sender;
            // Only ever enables the button. Clearing the selection leaves apply enabled, so
            // SelectPath can return null after apply.
            if (listBoxSender.SelectedIndex != -1)
                this.btn_apply.IsEnabled = true;
        }

        private void btn_apply_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }
    }
}
