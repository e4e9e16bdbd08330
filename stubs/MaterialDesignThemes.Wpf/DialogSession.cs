// Stands in for MaterialDesignThemes: one open dialog of a DialogHost.
namespace MaterialDesignThemes.Wpf
{
    public class DialogSession
    {
        internal DialogSession(object content)
        {
            Content = content;
        }

        /// <summary>The content given to DialogHost.Show.</summary>
        public object Content { get; }
    }
}
