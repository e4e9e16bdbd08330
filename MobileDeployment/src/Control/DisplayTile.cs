/*
 * A fixed 48 by 48 key tile. It shows a picture loaded as a pack resource from the Image folder,
 * or its text when no picture is named, and uses the display name, or else the text, as its
 * tooltip. DeepCopy builds a new tile from the same four values, so the copy gets its own content,
 * because a WPF element can have only one parent. Moving the mouse with the left button held
 * starts a drag whose data object is the tile itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Control
{
    /// <summary>
    /// One key of the custom keyboard editor: its label, key code and picture (a bare file name
    /// under Image/). Pressing the left button and moving starts a drag that carries the tile.
    /// </summary>
    public class DisplayTile : UserControl
    {
        private readonly string mImageName;
        private readonly string mDisplayName;
        private readonly Image mPicture = new Image();

        public string Text { get; set; }
        public string Keycode { get; set; }
        /// <summary>
        /// Image is null for a tile that shows text.
        /// </summary>
        public ImageSource Image
        {
            get { return mPicture.Source; }
        }

        public DisplayTile(string text, string image, string keycode) : this(text, image, keycode, null)
        {
        }

        public DisplayTile(string text, string image, string keycode, string name)
        {
            Text = text;
            Keycode = keycode;
            mImageName = image;
            mDisplayName = name;

            Width = 48;
            Height = 48;
            Margin = new Thickness(2);
            ToolTip = string.IsNullOrEmpty(name) ? text : name;
            if (!string.IsNullOrEmpty(image))
            {
                mPicture.Source = new BitmapImage(new Uri("pack://application:,,,/Image/" + image));
                Content = mPicture;
            }
            else
            {
                Content = new TextBlock { Text = text, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            }
        }

        public DisplayTile DeepCopy()
        {
            return new DisplayTile(Text, mImageName, Keycode, mDisplayName);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DoDragDrop returns only when the drop ends; the drop target chooses between copy
                // and move.
                DragDrop.DoDragDrop(this, this, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }
    }
}
