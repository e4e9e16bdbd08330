/*
 * Edits a TE_setting through the embedded te_content control and closes with DialogResult true
 * only when its PreCheck returns NONE.
 */
using System.Windows;
using MobileDeployment.UI.TE;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.UI.TE
{
  public partial class TEDetailEditWindow : Window
  {
    public TEDetailEditWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Passes straight through to te_content, so a caller sets it before showing the window and
    /// reads it after a true result.
    /// </summary>
    public TE_setting CurrentSettings
    {
      get { return te_content.CurrentSettings; }
      set { te_content.CurrentSettings = value; }
    }

    /// <summary>
    /// Called when the user clicks the button.
    /// </summary>
    /// <param name="sender">Item</param>
    /// <param name="e">Event data</param>
    void Btn_apply_Click(object sender, RoutedEventArgs e)
    {
      if (te_content.PreCheck() != MDSErr.NONE)
      {
        return;
      }

      this.DialogResult = true;
      this.Close();
    }
  }
}
