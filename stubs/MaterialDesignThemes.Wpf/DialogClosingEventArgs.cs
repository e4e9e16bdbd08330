// Stands in for MaterialDesignThemes: what a closing handler receives.
using System.Windows;

namespace MaterialDesignThemes.Wpf
{
    public delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs eventArgs);

    public class DialogClosingEventArgs : RoutedEventArgs
    {
        public DialogClosingEventArgs(DialogSession session, object parameter)
        {
            Session = session;
            Parameter = parameter;
        }

        public DialogSession Session { get; }

        /// <summary>The CommandParameter of the CloseDialogCommand that asked to close.</summary>
        public object Parameter { get; }

        internal bool IsCancelled { get; private set; }

        /// <summary>Keeps the dialog open.</summary>
        public void Cancel()
        {
            IsCancelled = true;
        }
    }
}
