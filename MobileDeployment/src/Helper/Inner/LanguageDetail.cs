/*
 * Pairs a resource key with its original text and a localized text; only Localized raises change
 * notifications.
 */
using System.Windows;

namespace MobileDeployment.Helper.Inner
{
    public class LanguageDetail : Extern.PropertyChangedBase
    {
        public string Key { get; set; }
        public string Original { get; set; }
        private string _Localized;
        public string Localized { get => _Localized; set => SetProperty(ref _Localized, value); }
    }
}
