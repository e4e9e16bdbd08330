/*
 * Lets the user pick foreground and background colors for a sample text, then confirm or cancel.
 * Color buttons share one click handler that copies the clicked button's background brush onto the
 * sample, and the toggle decides which side changes. EditForeground and EditBackground move colors
 * in and out as three-element RGB int arrays, and DialogResult tells the caller whether to read
 * them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MobileDeployment
{
	/// <summary>
	/// ColorWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class ColorWindow : Window
	{
		public ColorWindow()
		{
			InitializeComponent();
		}

		/******************/
		/*** PROPERTIES ***/
		/******************/
		/// <summary>
		/// Foreground Color
		/// <para>0 = R, 1 = G, 2 = B</para>
		/// </summary>
		public int[] EditForeground
		{
			get
			{
				Brush foreground = this.txt_sample.Foreground;
				// Each channel is read through SolidColorBrush.ColorProperty, and alpha is
				// dropped, so the result always has exactly three values.
				return new int[] {	((Color)foreground.GetValue(SolidColorBrush.ColorProperty)).R,
									((Color)foreground.GetValue(SolidColorBrush.ColorProperty)).G,
									((Color)foreground.GetValue(SolidColorBrush.ColorProperty)).B};
			}
			set
			{
				// The int-to-byte cast keeps only the low 8 bits by default, so 300 becomes 44.
				// FromRgb always gives full opacity.
				this.txt_sample.Foreground = new SolidColorBrush(Color.FromRgb((byte)value[0], (byte)value[1], (byte)value[2]));
			}
		}

		/// <summary>
		/// Background Color
		/// <para>0 = R, 1 = G, 2 = B</para>
		/// </summary>
		public int[] EditBackground
		{
			get
			{
				Brush background = this.txt_sample.Background;
				return new int[] {	((Color)background.GetValue(SolidColorBrush.ColorProperty)).R,
									((Color)background.GetValue(SolidColorBrush.ColorProperty)).G,
									((Color)background.GetValue(SolidColorBrush.ColorProperty)).B};

			}
			set
			{
				SolidColorBrush back = new SolidColorBrush(Color.FromRgb((byte)value[0], (byte)value[1], (byte)value[2]));
				// The same brush goes to the grid and the text, so the grid's background matches
				// the sample.
				this.txt_sample.Background = this.grid_display.Background = back;
			}
		}

		/************/
		/*** UI  ***/
		/**********/

		/// <summary>
		/// ColorButton Click
		/// </summary>
		private void Btn_Click(object sender, RoutedEventArgs e)
		{
			Button btn = sender as Button;
			if(btn != null)
			{
				// IsChecked is a nullable bool. A null state counts as unchecked and edits the
				// background.
				if (Btn_foreground.IsChecked == true)
				{
					this.txt_sample.Foreground = btn.Background;
				}
				else
				{
					this.txt_sample.Background = this.grid_display.Background = btn.Background;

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
