/*
 * Lets the user pick an OpenSSH (.pem) or PuTTY (.ppk) private key file and a confirmed
 * passphrase, then test-parses the key with Chilkat. Any load or parse error is kept in LastError
 * while the dialog still closes with DialogResult true. A caller therefore checks LastError before
 * using KeyFile, Passphrase and FilterIndex.
 */
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.UI.TE;
using MobileDeployment.Helper.Inner;
using Microsoft.Win32;
using Chilkat;

namespace MobileDeployment.UI.TE
{
  public partial class ImportKeyWindow : Window
  {
    Global MDSHelper = Global.getInstance();
    /// <summary>
    /// Zero-based key format taken from the file dialog: 0 for OpenSSH, 1 for PuTTY.
    /// </summary>
    int index = 0;
    private string ErrorMessage = string.Empty;

    public ImportKeyWindow()
    {
      InitializeComponent();
    }

    public string Passphrase
    {
      get { return password_passphrase.Password; }
    }

    public string KeyFile
    {
      get { return txt_keyfile.Text; }
    }

    /// <summary>
    /// Returns the format index as text, for example "1" for a PuTTY key.
    /// </summary>
    public string FilterIndex
    {
      get { return string.Format("{0}", index); }
    }

    public string LastError
    {
      get { return ErrorMessage; }
    }

    /// <summary>
    /// called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    void btn_browse_Click(object sender, RoutedEventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.AddExtension = true;
      dialog.CheckFileExists = true;
      dialog.Filter = "OpenSSH Files (*.pem)|*.pem|Putty Files (*.ppk)|*.ppk";
      if (dialog.ShowDialog() == true)
      {
        txt_keyfile.Text = dialog.FileName;
        // The dialog's FilterIndex counts from 1, so the .ppk filter (2) becomes index 1; Load is
        // enabled only once a file is chosen.
        index = dialog.FilterIndex - 1;
        btn_load.IsEnabled = true;
      }
    }

    /// <summary>
    /// called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    void btn_load_Click(object sender, RoutedEventArgs e)
    {
      // A mismatched confirmation only restyles the confirm box, and the dialog stays open for
      // another try.
      if (string.Compare(password_passphrase.Password, password_passphraseconfirm.Password) != 0)
      {
        password_passphraseconfirm.Style = FindResource("MDSPasswordBoxErrorStyle") as Style;
        return;
      }

      Chilkat.SshKey chilkatSSHKey = new Chilkat.SshKey();

      string data = chilkatSSHKey.LoadText(txt_keyfile.Text);
      // A failed read records Chilkat's error text in ErrorMessage.
      if (data == null)
      {
        ErrorMessage = chilkatSSHKey.LastErrorText;
      }
      string pwd = password_passphrase.Password;
      // An empty passphrase leaves the key's Password unset.
      if (pwd.Length > 0)
      {
        chilkatSSHKey.Password = pwd;
      }

      bool success = false;
      // Only indexes 0 and 1 parse; any other value leaves success false and records the last
      // error text.
      switch (index)
      {
        case 0:
          success = chilkatSSHKey.FromOpenSshPrivateKey(data);
          break;

        case 1:
          success = chilkatSSHKey.FromPuttyPrivateKey(data);
          break;
      }
      if (!success)
      {
        ErrorMessage = chilkatSSHKey.LastErrorText;
      }

      DialogResult = true;
      this.Close();
    }

    /// <summary>
    /// called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    void btn_cancel_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
      this.Close();
    }

    /// <summary>
    /// Occur when the password changes.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    void password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
    {
      // An empty box gets ADCPasswordStyle2 and any text gets ADCPasswordStyle1; focus returns to
      // the box either way.
      PasswordBox pwd = (PasswordBox)sender;
      if (pwd != null)
      {
        if (pwd.Password.Length == 0)
        {
          pwd.Style = FindResource("ADCPasswordStyle2") as Style;
          pwd.Focus();
        }
        else
        {
          pwd.Style = FindResource("ADCPasswordStyle1") as Style;
          pwd.Focus();
        }
      }
    }
  }
}
