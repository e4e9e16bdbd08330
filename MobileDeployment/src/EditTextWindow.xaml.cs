/*
 * Runs one name-entry dialog for several profile and rule actions. The caller sets DisplayType to
 * choose the title, the descriptions and which grid rows stay visible, and uses EditName to seed
 * and read the typed text. The text-change handler keeps the apply button enabled only while the
 * name is non-empty. DialogResult tells the caller whether to use EditName.
 */
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment
{
	/// <summary>
	/// EditTextWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class EditTextWindow : Window
	{
		/// <summary>
		/// Window height removed per collapsed grid row: 40 for one row, 80 for two.
		/// </summary>
		private const int HEIGHT_1 = 40;
		private const int HEIGHT_2 = 80;

		public EditTextWindow()
		{
			InitializeComponent();
		}

		/******************/
		/*** PROPERTIES ***/
		/******************/

		/// <summary>
		/// Window DisplayType
		/// <para>0 = New Profile, 1 = Copy Profile, 2 = Rename Profile, 3 = Delete Profile</para>
		/// <para>4 = Add PackageRule, 5 = Edit PackageRule, 6 = New Rule</para>
		/// </summary>
		public int DisplayType
		{
			// Set this once. Each set shrinks Height again from its current value, so a second
			// assignment shrinks the window twice. Values outside 0 to 6 change nothing.
			set
			{
				switch (value)
				{
					case 0:
						this.Title = (string)Application.Current.FindResource("STR_NewProfile");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_CopySummary");
						// Collapsing row 2 removes the second description line. Height drops by
						// HEIGHT_1 so the window closes the gap.
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.Height -= HEIGHT_1;
						this.txt_name.Width = 390;
						break;

					case 1:
						this.Title = (string)Application.Current.FindResource("STR_CopyProfile");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_CopySummary");
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.Height -= HEIGHT_1;
						this.txt_name.Width = 390;
						break;

					case 2:
						this.Title = (string)Application.Current.FindResource("STR_RenameProfile");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_RenameSummary");
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.Height -= HEIGHT_1;
						this.txt_name.Width = 390;
						break;

					case 3:
						this.Title = (string)Application.Current.FindResource("STR_DeleteProfile");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_DeleteSummary");
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.grid_area.RowDefinitions[3].Height = new GridLength(0);
						// Rows 2 and 3 are collapsed, so apply is enabled here directly. Otherwise
						// only typing into the name box enables it.
						this.btn_apply.IsEnabled = true;
						this.Height -= HEIGHT_2;
						break;

					case 4:
						this.Title = (string)Application.Current.FindResource("STR_AddPackageRule");
						this.lbl_description1.Text = (string)Application.Current.FindResource("MSG_Rule1");
						this.lbl_description2.Text = (string)Application.Current.FindResource("MSG_Rule2");
						// Case 4 collapses no row and does not change Height. It keeps both
						// descriptions and shows the field label, so the name box is narrower
						// (370).
						this.txt_name.Width = 370;
						this.lbl_field.Visibility = Visibility.Visible;
						break;

					case 5:
						this.Title = (string)Application.Current.FindResource("STR_EditPackageRule");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_RenamePackageName");
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.txt_name.Width = 370;
						this.lbl_field.Visibility = Visibility.Visible;
						this.Height -= HEIGHT_1;
						break;

					case 6:
						this.Title = (string)Application.Current.FindResource("STR_NewRule");
						this.lbl_description1.Text = (string)Application.Current.FindResource("STR_CopyRuleSummary");
						this.grid_area.RowDefinitions[2].Height = new GridLength(0);
						this.Height -= HEIGHT_1;
						this.txt_name.Width = 390;
						break;
				}
			}
		}

		/// <summary>
		/// Edit String
		/// </summary>
		public string EditName
		{
			get
			{
				return this.txt_name.Text;
			}
			// Setting the text fires txt_name_TextChanged. A non-empty value therefore enables
			// apply right away.
			set
			{
				this.txt_name.Text = value;
			}
		}

		/************/
		/*** UI  ***/
		/**********/

		private void txt_name_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox box = sender as TextBox;
			if (box != null)
			{
				// An empty name disables apply and switches to ADCTextStyle2. Any other text
				// restores ADCTextStyle1.
				if (box.Text.Length == 0)
				{
					this.btn_apply.IsEnabled = false;
					box.Style = this.FindResource("ADCTextStyle2") as Style;
				}
				else
				{
					this.btn_apply.IsEnabled = true;
					box.Style = this.FindResource("ADCTextStyle1") as Style;
				}
			}
		}

		private void btn_save_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
			this.Close();
		}

		private void btn_cancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			this.Close();
		}
	}
}
