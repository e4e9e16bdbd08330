using MobileDeployment.Helper.Inner;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MobileDeployment.UI.Main
{
    public partial class DragDropWindow : Window
    {
        public DragDropWindow()
        {
            InitializeComponent();
        }

        private void Canvas_Drop(object sender, DragEventArgs e)
        {
            // Get the drop position relative to the canvas.
            Point dropPosition = e.GetPosition(MainCanvas);

            // --- TEXT DROP ---
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                // Text is checked first and returns early, so data offering both text and files
                // only produces a TextBlock.
                string droppedText = (string)e.Data.GetData(DataFormats.Text);

                // Create a TextBlock to display the dropped text.
                TextBlock textBlock = new TextBlock
                {
                    Text = droppedText,
                    FontSize = 24,
                    Foreground = Brushes.Black
                };

                // Instead of editing inside the canvas,
                // attach a click event handler that starts editing
                textBlock.MouseLeftButtonDown += (s, ev) =>
                {
                    // Something of a hack:
                    // Convert the TextBlock into a TextBox for editing.
                    TextBox editor = new TextBox
                    {
                        Text = textBlock.Text,
                        FontSize = textBlock.FontSize,
                        Width = 200
                    };
                    // Preserve its current position.
                    Canvas.SetLeft(editor, Canvas.GetLeft(textBlock));
                    Canvas.SetTop(editor, Canvas.GetTop(textBlock));
                    // Replace the TextBlock with the TextBox.
                    MainCanvas.Children.Remove(textBlock);
                    // Adding the editor last draws it above the other canvas elements.
                    MainCanvas.Children.Add(editor);

                    // When the editor loses focus, update the TextBlock and restore it.
                    editor.LostFocus += (s2, ev2) =>
                    {
                        // Enter has already put the TextBlock back and removed the editor.
                        if (editor.Parent == null) return;
                        // The restored TextBlock is re-added at the end of Children, so it now
                        // draws above everything dropped earlier.
                        textBlock.Text = editor.Text;
                        MainCanvas.Children.Remove(editor);
                        MainCanvas.Children.Add(textBlock);
                    };
                    // Also update on pressing Enter.
                    editor.KeyDown += (s2, ev2) =>
                    {
                        // Only Enter commits; all other keys reach the TextBox as normal input.
                        if (ev2.Key == Key.Enter)
                        {
                            textBlock.Text = editor.Text;
                            MainCanvas.Children.Remove(editor);
                            MainCanvas.Children.Add(textBlock);
                        }
                    };
                };

                // Position the text element at the drop position.
                Canvas.SetLeft(textBlock, dropPosition.X);
                Canvas.SetTop(textBlock, dropPosition.Y);
                MainCanvas.Children.Add(textBlock);
                return;
            }

            // --- IMAGE FILE DROP ---
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop yields an array of paths, and every file is placed at the same drop
                // point, so several dropped files stack on top of each other.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    // Paths that are not existing files, such as folders, are skipped, and so are files
                    // that cannot be decoded as an image.
                    if (File.Exists(file))
                    {
                        try
                        {
                            AddDraggableImage(file, dropPosition);
                        }
                        catch (Exception ex)
                        {
                            LoggerManager.Print(ex);
                        }
                    }
                }
            }
        }


        private void AddDraggableImage(string filePath, Point dropPosition)
        {
            // Create the image element.
            Image img = new Image
            {
                Source = new BitmapImage(new Uri(filePath)),
                Width = 150,
                Height = 150,
                RenderTransformOrigin = new Point(0.5, 0.5) // Allow scaling from center
            };

            // Setup a TransformGroup for scaling.
            TransformGroup tg = new TransformGroup();
            // The zoom handler reads this as Children[0], so it must stay the first transform in
            // the group.
            tg.Children.Add(new ScaleTransform());
            img.RenderTransform = tg;

            // Wrap the image and a drag handle (Thumb) inside a Grid.
            Grid container = new Grid
            {
                Width = img.Width,
                Height = img.Height
            };
            container.Children.Add(img);

            // Transparent drag handle that covers the whole image.
            Thumb dragHandle = new Thumb
            {
                Width = img.Width,
                Height = img.Height,
                Background = Brushes.Transparent
            };
            // The Thumb is added after the image so it lies on top and receives the mouse input.
            // The scale only affects the image's rendering, so the drag area stays 150 by 150 at
            // any zoom.
            container.Children.Add(dragHandle);

            // Move the container as the handle is dragged.
            dragHandle.DragDelta += (s, e) =>
            {
                // Left and Top are always set before the container is added, so these reads are
                // never NaN.
                double newLeft = Canvas.GetLeft(container) + e.HorizontalChange;
                double newTop = Canvas.GetTop(container) + e.VerticalChange;
                Canvas.SetLeft(container, newLeft);
                Canvas.SetTop(container, newTop);
            };


            // Mouse wheel scaling on the image.
            container.MouseWheel += (s, ev) =>
            {
                ScaleTransform scale = (ScaleTransform)(((TransformGroup)img.RenderTransform).Children[0]);
                // Steps multiply rather than add: one notch in then one out gives 1.1 × 0.9 =
                // 0.99, not 1.
                double zoom = ev.Delta > 0 ? 1.1 : 0.9;
                scale.ScaleX *= zoom;
                scale.ScaleY *= zoom;
            };

            // Position the container at the drop location.
            Canvas.SetLeft(container, dropPosition.X);
            Canvas.SetTop(container, dropPosition.Y);
            MainCanvas.Children.Add(container);
        }


        /// <summary>
        /// Saves the current canvas content as a PNG file.
        /// </summary>
        private void SaveImage_Click(object sender, RoutedEventArgs e)
        {
            // Create a RenderTargetBitmap from the canvas.
            RenderTargetBitmap rtb = new RenderTargetBitmap(
                (int)MainCanvas.ActualWidth,
                (int)MainCanvas.ActualHeight,
                96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            // Only the canvas's laid-out area is captured, at 96 DPI, so anything dragged past its
            // edges is cut off.
            rtb.Render(MainCanvas);

            // Encode the RTB as a PNG.
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(rtb));

            // Save to test.png in the application's output folder.
            string outputFile = System.IO.Path.Combine(Global.getInstance().GetFolderLocation(2008, false), "test.png");
            // FileMode.Create overwrites the previous test.png on every save.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                encoder.Save(fs);
            }
            MessageBox.Show($"{outputFile}");
        }
    }
}
