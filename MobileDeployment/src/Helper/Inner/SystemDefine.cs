using System.Windows.Input;

namespace MobileDeployment.Helper.Inner
{
    public static class SystemDefine
    {
        /// <summary>
        /// Fills a page with test data (WiFiEditWindow); Ctrl+Shift+T.
        /// </summary>
        public static readonly RoutedCommand TestMode = new RoutedCommand("TestMode", typeof(SystemDefine),
            new InputGestureCollection { new KeyGesture(System.Windows.Input.Key.T, ModifierKeys.Control | ModifierKeys.Shift) });
    }
}
