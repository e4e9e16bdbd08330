/*
 * Edits SSH login, host-shell and proxy options carried in a SecurityItem, and manages a shared
 * list of key files held by the Global singleton. The Option setter fills the controls and keeps
 * the key path in CurrentFile. Window_Loaded then fills KeyList and cbo_collect from Global's SSH
 * dictionary and selects the combo entry whose name matches that file name, so Option must be set
 * before the window is shown. The Option getter reads the controls back and turns the chosen combo
 * name into a key path by finding the KeyList entry with that name. Import copies a key file and
 * adds it to both lists, and Save replaces the dictionary's contents with KeyList.
 */
using System;
using System.Collections.Generic;
// using System.Deployment;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MobileDeployment.Helper.Inner;
using MobileDeployment.UI.TE;

namespace MobileDeployment
{
    /// <summary>
    /// SSHWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SSHWindow : Window
    {
        /// <summary>
        /// Key path from the Option setter, held until Window_Loaded; only its file name is used,
        /// to find the matching combo entry.
        /// </summary>
        private String CurrentFile;
        /// <summary>
        /// Shared helper that supplies the SSH key dictionary, which Save refills, and the folder
        /// locations that Import builds paths from.
        /// </summary>
        Global MDSHelper = Global.getInstance();

        public SSHWindow()
        {
            InitializeComponent();
        }

        public SecurityItem Option
        {
            get
            {
                SecurityItem item = new SecurityItem();
                item.SSHName = txt_login_name.Text;
                item.SSHPassword = txt_login_password.Password;
                // Index 0 is the "None" entry added in Window_Loaded, so SSHKeyPath is not set for
                // it. Otherwise the first KeyList element whose Name matches the combo text
                // exactly (case-sensitive) supplies the path.
                if (cbo_collect.SelectedIndex != 0)
                {
                    string keyname = (string)cbo_collect.Items[cbo_collect.SelectedIndex];
                    foreach (KeyElem el in KeyList.Items)
                    {
                        if (string.Compare(el.Name, keyname) == 0)
                        {
                            item.SSHKeyPath = el.Path;
                            break;
                        }
                    }
                }
                item.Ssh_ServerEnv = txt_environment.Text;
                item.Ssh_ServerCommand = txt_command.Text;
                item.Ssh_ServerTTY = txt_tty.Text;
                item.Ssh_TcpNoDelay = (bool)chk_nodelay.IsChecked;
                item.Ssh_NoPseudoTer = (bool)chk_pseudo.IsChecked;
                item.Ssh_NoHostShell = (bool)chk_nohostshell.IsChecked;
                item.Ssh_ReKey60min = (bool)chk_60min.IsChecked;
                item.Ssh_ReKey1G = (bool)chk_traffic.IsChecked;
                item.Ssh_LogOverwrite = (bool)chk_overwrite.IsChecked;

                // The stored proxy type is the localized resource text, not the index; the setter
                // maps it back by comparing against the same resources.
                switch (cbo_type.SelectedIndex)
                {
                    case 0:
                        item.Ssh_ProxyType = (string)Application.Current.FindResource("STR_None");
                        break;
                    case 1:
                        item.Ssh_ProxyType = (string)Application.Current.FindResource("STR_SOCKS4");
                        break;
                    case 2:
                        item.Ssh_ProxyType = (string)Application.Current.FindResource("STR_SOCKS5");
                        break;
                    case 3:
                        item.Ssh_ProxyType = (string)Application.Current.FindResource("STR_HTTP");
                        break;
                }
                item.Ssh_ProxyHost = txt_host.Text;
                // Stored as a string; the setter converts it back with Convert.ToInt32, so a
                // non-numeric string there throws, and an empty one gives 0.
                item.Ssh_ProxyPort = updown_port.Value.ToString();
                item.Ssh_ProxyUser = txt_user.Text;
                item.Ssh_ProxyPassword = txt_password.Text;
                return item;
            }
            set
            {
                txt_login_name.Text = value.SSHName;
                txt_login_password.Password = value.SSHPassword;
                this.CurrentFile = value.SSHKeyPath;

                // Host shell
                txt_environment.Text = value.Ssh_ServerEnv;
                txt_command.Text = value.Ssh_ServerCommand;
                txt_tty.Text = value.Ssh_ServerTTY;
                chk_nodelay.IsChecked = value.Ssh_TcpNoDelay;
                chk_pseudo.IsChecked = value.Ssh_NoPseudoTer;
                chk_nohostshell.IsChecked = value.Ssh_NoHostShell;
                chk_60min.IsChecked = value.Ssh_ReKey60min;
                chk_traffic.IsChecked = value.Ssh_ReKey1G;
                chk_overwrite.IsChecked = value.Ssh_LogOverwrite;

                // Proxy
                if (string.Compare(value.Ssh_ProxyType, (string)Application.Current.FindResource("STR_SOCKS4")) == 0)
                {
                    cbo_type.SelectedIndex = 1;
                }
                else if (string.Compare(value.Ssh_ProxyType, (string)Application.Current.FindResource("STR_SOCKS5")) == 0)
                {
                    cbo_type.SelectedIndex = 2;
                }
                else if (string.Compare(value.Ssh_ProxyType, (string)Application.Current.FindResource("STR_HTTP")) == 0)
                {
                    cbo_type.SelectedIndex = 3;
                }
                else
                {
                    cbo_type.SelectedIndex = 0;
                }
                if (!string.IsNullOrEmpty(value.Ssh_ProxyHost))
                {
                    txt_host.Text = value.Ssh_ProxyHost;
                }
                else
                {
                    txt_host.Text = string.Empty;
                }

                if(!string.IsNullOrEmpty(value.Ssh_ProxyPort))
                {
                    updown_port.Value = Convert.ToInt32(value.Ssh_ProxyPort);
                }
                else
                {
                    updown_port.Value = 0;
                }
                txt_user.Text = value.Ssh_ProxyUser;
                txt_password.Text = value.Ssh_ProxyPassword;
                // For 0 the key group is hidden, the password row is given a height of 40 and the
                // title uses the public-key text. For 1 the key group is shown and the password
                // row collapses to height 0. Any other value leaves the layout and title as the
                // XAML defines them.
                switch (value.DisplayType)
                {
                    case 0:
                        gbox_key.Visibility = Visibility.Collapsed;
                        item_login_pw.Height = new GridLength(40);
                        this.Title = string.Format("{0} {1}", (string)Application.Current.FindResource("STR_SSH"), (string)Application.Current.FindResource("STR_PublicKey"));
                        break;
                    case 1:
                        gbox_key.Visibility = Visibility.Visible;
                        item_login_pw.Height = new GridLength(0);
                        this.Title = string.Format("{0} {1}", (string)Application.Current.FindResource("STR_SSH"), (string)Application.Current.FindResource("STR_KeyFile"));
                        break;
                    default:
                        break;
                }
            }
        }


        #region -- Other --
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Clears and refills the dictionary returned by GetSSHList, keyed by Name, so if two
            // entries share a name the later one wins. Cancel never reaches this code, but Import
            // has already copied files to disk by then.
            Dictionary<string, KeyElem> sshlist = MDSHelper.GetSSHList();
            sshlist.Clear();
            foreach(KeyElem key in KeyList.Items)
            {
                sshlist[key.Name] = key;
            }
            this.DialogResult = true;
            this.Close();
        }
        private void btn_import_Click(object sender, RoutedEventArgs e)
        {
            ImportKeyWindow win = new ImportKeyWindow();
            win.Owner = this;
            bool? result = win.ShowDialog();
            if (result == true)
            {
                string errmessage = win.LastError;
                // A non-empty LastError counts as a failure even though the window returned true,
                // and nothing is added.
                if (!string.IsNullOrEmpty(win.LastError))
                {
                    MessageBox.Show(this, errmessage, (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                try
                {
                    KeyElem elem = new KeyElem();
                    string filename = Path.GetFileName(win.KeyFile);
                    elem.Name = filename;
                    // Path joins with "/" and LocalPath with "\\". Only LocalPath is written here,
                    // and File.Copy overwrites any file of the same name. KeyList still gains a
                    // second entry in that case.
                    elem.Path = MDSHelper.GetFolderLocation(3008, false) + "/" + filename;
                    elem.LocalPath = MDSHelper.GetFolderLocation(2004, false) + "\\" + filename;
                    elem.Password = win.Passphrase;
                    elem.Keyform = win.FilterIndex;
                    File.Copy(win.KeyFile, elem.LocalPath, true);
                    KeyList.Items.Add(elem);
                    cbo_collect.Items.Add(filename);
                }
                catch
                {
                    // Any exception from building the entry or copying the file ends up here. It
                    // is reported with the MSG_NotFound text formatted with the key's file name,
                    // and nothing is added to either list.
                    MessageBox.Show(this, string.Format((string)Application.Current.FindResource("MSG_NotFound"), Path.GetFileName(win.KeyFile)), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        private void btn_delete_Click(object sender, RoutedEventArgs e)
        {
            if (KeyList.SelectedIndex != -1)
            {
                int Index = KeyList.SelectedIndex;
                KeyElem item = (KeyElem)KeyList.SelectedItem;
                KeyList.Items.Remove(item);
                // Removes the combo entry by name and resets the combo to "None", even when the
                // deleted key was not the one chosen.
                cbo_collect.Items.Remove(item.Name);
                cbo_collect.SelectedIndex = 0;

                if (KeyList.Items.Count == 0)
                {
                    btn_delete.IsEnabled = false;
                    return;
                }
                // Keeps the same index when later items remain, otherwise moves to the new last
                // item; deleting index 1 of 2 selects index 0.
                if (Index <= (KeyList.Items.Count - 1))
                {
                    KeyList.SelectedIndex = Index;
                }
                else if (Index > (KeyList.Items.Count - 1))
                {
                    KeyList.SelectedIndex = KeyList.Items.Count - 1;
                }
                else
                {
                    KeyList.SelectedIndex = 0;
                }

                KeyList.Items.Refresh();
            }
        }
        #endregion

        #region -- Key --
        private void KeyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs on every selection change, including a change to no selection, which is why
            // btn_delete_Click checks for -1.
            btn_delete.IsEnabled = true;
        }
        private void btn_select_Click(object sender, RoutedEventArgs e)
        {
            KeyElem item = (KeyElem)KeyList.SelectedItem;
        }
        #endregion

        #region -- Window --
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The combo is rebuilt with "None" at index 0, so each key's combo index is one more
            // than its position in the dictionary.
            cbo_collect.Items.Clear();
            cbo_collect.Items.Add((string)Application.Current.FindResource("STR_None"));
            Dictionary<string, KeyElem> sshlist = MDSHelper.GetSSHList();
            if (sshlist.Count != 0)
            {
                // KeyList is cleared only when the dictionary has entries; with an empty
                // dictionary it keeps whatever items it already had.
                KeyList.Items.Clear();
                foreach (string item in sshlist.Keys)
                {
                    KeyElem el = sshlist[item];
                    KeyList.Items.Add(el);
                    cbo_collect.Items.Add(el.Name);
                }
            }

            if (cbo_collect.Items.Count > 1)
            {
                int index = 0;
                bool found = false;
                string name = Path.GetFileName(CurrentFile);
                // The index counts entries from 0, the "None" entry included. For a CurrentFile of
                // "C:\k\id" and a combo of [None, a, id], the name "id" gives index 2. No match
                // falls back to "None".
                foreach (string key in cbo_collect.Items)
                {
                    if (string.Compare(key, name) == 0)
                    {
                        found = true;
                        break;
                    }
                    index++;
                }
                if (found)
                {
                    cbo_collect.SelectedIndex = index;
                }
                else
                {
                    cbo_collect.SelectedIndex = 0;
                }
            }
            else
            {
                cbo_collect.SelectedIndex = 0;
            }
        }
        #endregion

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // Leaves Global's dictionary untouched, since only Save writes to it.
            this.DialogResult = false;
            this.Close();
        }
    }
}
