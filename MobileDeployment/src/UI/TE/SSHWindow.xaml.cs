/*
 * Manages the SSH key list shared through the global helper. The window loads stored keys into a
 * list and a combo box, imports new keys through ImportKeyWindow and deletes them; on save it
 * replaces the global list with the displayed keys. The combo box starts with a None entry
 * followed by key names, and Filepath maps the selected name back to that key's Path. Setting
 * Filepath before the window loads preselects the key with the same file name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.TE
{
  public partial class SSHWindow : Window
  {
    Global MDSHelper = Global.getInstance();

    /// <summary>
    /// Read only in Window_Loaded, to preselect the combo entry whose name equals this path's file
    /// name.
    /// </summary>
    private string CurrentFile = string.Empty;
    public string Filepath
    {
      get
      {
        // Index 0 is the None entry and yields an empty path; otherwise the first key whose Name
        // matches gives its Path.
        if (cbo_collect.SelectedIndex != 0)
        {
          string name = (string)cbo_collect.Items[cbo_collect.SelectedIndex];
          foreach (KeyElem keyElem in KeyList.Items)
          {
            if (string.Compare(keyElem.Name, name) == 0)
            {
              return keyElem.Path;
            }
          }
        }
        return string.Empty;
      }
      set
      {
        CurrentFile = value;
      }
    }

    public SSHWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void btn_save_Click(object sender, RoutedEventArgs e)
    {
      var ssh_list = MDSHelper.GetSSHList();

      // The shared list is cleared and rebuilt from the displayed keys, so deletions here take
      // effect only on save, and cancelling leaves the list unchanged.
      ssh_list.Clear();
      foreach (KeyElem key in KeyList.Items)
      {
        // A later key with the same file name replaces the earlier one, as its copied file did.
        ssh_list[key.Name] = key;
      }

      DialogResult = true;
      this.Close();
    }

    /// <summary>
    /// Called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void btn_import_Click(object sender, RoutedEventArgs e)
    {
      ImportKeyWindow importWindow = new ImportKeyWindow
      {
        Owner = this
      };
      if (importWindow.ShowDialog() == true)
      {
        // ImportKeyWindow closes with true even when the key failed to load, so its error text
        // decides whether anything is added.
        if (!string.IsNullOrEmpty(importWindow.LastError))
        {
          MessageBox.Show(this, importWindow.LastError, (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        try
        {
          KeyElem newkey = new KeyElem();
          string filename = Path.GetFileName(importWindow.KeyFile);
          newkey.Name = filename;
          // Path joins the TE folder with '/' while LocalPath joins the SSH folder with '\'; both
          // end in the key's file name.
          newkey.Path = MDSHelper.GetFolderLocation((int)FOLDER_INFO.TE_FOLDER, false) + "/" + filename;
          if (!string.IsNullOrEmpty(importWindow.Passphrase))
          {
            // The passphrase is stored AES-encrypted, and PasswordEncrypt is set to true even when
            // the passphrase is empty.
            newkey.Password = UtilityHelp.EncryptStringToBytes_Aes(importWindow.Passphrase);
          }
          else
          {
            newkey.Password = string.Empty;
          }
          newkey.PasswordEncrypt = true;
          newkey.LocalPath = MDSHelper.GetFolderLocation((int)FOLDER_INFO.SSH, false) + "\\" + filename;
          newkey.Keyform = importWindow.FilterIndex;
          // The file is copied first, overwriting any file of that name; the list and combo change
          // only if the copy succeeds, and any exception shows the not-found message with the file
          // name.
          File.Copy(importWindow.KeyFile, newkey.LocalPath, true);
          KeyList.Items.Add(newkey);
          cbo_collect.Items.Add(filename);
        }
        catch
        {
          MessageBox.Show(this, string.Format((string)Application.Current.FindResource("MSG_NotFound"), Path.GetFileName(importWindow.KeyFile)),
            (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
        }
      }
    }

    /// <summary>
    /// Called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void btn_delete_Click(object sender, RoutedEventArgs e)
    {
      if (KeyList.SelectedIndex != -1)
      {
        int i = KeyList.SelectedIndex;
        KeyElem selectedKey = (KeyElem)KeyList.SelectedItem;

        KeyList.Items.Remove(selectedKey);
        cbo_collect.Items.Remove(selectedKey.Name);
        // The combo resets to None, since the removed name may have been the selected one.
        cbo_collect.SelectedIndex = 0;

        // The item now at the deleted index is selected, or the last one if the deleted item was
        // last: deleting index 2 of 3 leaves 2 items and selects index 1.
        if (KeyList.Items.Count == 0)
        {
          btn_delete.IsEnabled = false;
        }
        else if (i <= KeyList.Items.Count - 1)
        {
          KeyList.SelectedIndex = i;
        }
        else if (i > KeyList.Items.Count - 1)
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

    /// <summary>
    /// Occur when the user clicks the selected item.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void KeyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Any selection change enables Delete, which is disabled again only when the list empties.
      btn_delete.IsEnabled = true;
    }

    /// <summary>
    /// Called when the window is loaded.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      cbo_collect.Items.Clear();
      // Index 0 is always the None entry, which Filepath treats as no key.
      cbo_collect.Items.Add((string)Application.Current.FindResource("STR_None"));
      var ssh_list = MDSHelper.GetSSHList();
      if (ssh_list.Count != 0)
      {
        KeyList.Items.Clear();
        foreach (string key in ssh_list.Keys)
        {
          KeyElem eachkey = ssh_list[key];
          KeyList.Items.Add(eachkey);
          cbo_collect.Items.Add(eachkey.Name);
        }
      }

      // If CurrentFile's name matches no key, the None entry is selected.
      if (cbo_collect.Items.Count > 1)
      {
        string Name = Path.GetFileName(CurrentFile);
        int index = cbo_collect.Items.Cast<string>().ToList().FindIndex(temp => string.Compare(temp, Name) == 0);
        cbo_collect.SelectedIndex = (index >= 0) ? index : 0;
      }
      else if (cbo_collect.Items.Count == 1)
      {
        cbo_collect.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    private void btn_cancel_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      this.Close();
    }
  }
}
