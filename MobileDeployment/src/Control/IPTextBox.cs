/*
 * One octet box of an IP entry. It lets only digits through and passes focus between neighbouring
 * boxes. setNeighbour must be called to link the boxes; a box with no Previous or Next simply
 * keeps focus at that end. '.' moves forward only from a box that is not empty, and typing the
 * third digit at the end also moves forward.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    /// <summary>
    /// One octet box of MyIPControl: digits only, at most three; a full box or '.' moves to the
    /// next box, Backspace or Left at the start moves to the previous one.
    /// </summary>
    public class IPTextBox : TextBox
    {
        private IPTextBox Previous;
        private IPTextBox Next;

        public IPTextBox()
        {
            MaxLength = 3;
        }

        public void setNeighbour(IPTextBox prev, IPTextBox next)
        {
            Previous = prev;
            Next = next;
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (e.Text == ".")
            {
                e.Handled = true;
                if (Next != null && Text.Length > 0)
                {
                    Next.Focus();
                    Next.SelectAll();
                }
                return;
            }
            // Input of several characters at once is refused whole if any one of them is not a
            // digit.
            foreach (char c in e.Text)
            {
                if (!char.IsDigit(c))
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // The caret test keeps a box from jumping when its third digit is typed in the middle.
            // The focus test stops text set from code from moving the focus.
            if (Text.Length == MaxLength && CaretIndex == MaxLength && IsKeyboardFocused && Next != null)
            {
                Next.Focus();
                Next.SelectAll();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if ((e.Key == Key.Back || e.Key == Key.Left) && CaretIndex == 0 && SelectionLength == 0 && Previous != null)
            {
                Previous.Focus();
                Previous.CaretIndex = Previous.Text.Length;
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Right && CaretIndex == Text.Length && Next != null)
            {
                Next.Focus();
                Next.CaretIndex = 0;
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
