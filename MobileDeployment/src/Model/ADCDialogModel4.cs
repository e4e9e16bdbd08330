/*
 * Backs a dialog with a title, a fixed collection of SpecialKeyItem rows whose adds and removes
 * the view sees, and OK and Cancel captions read from application resources at construction.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace MobileDeployment.Model
{
    public class ADCDialogModel4 : Helper.Extern.PropertyChangedBase
    {
        public string Title { set; get; }

        public ObservableCollection<SpecialKeyItem> Items { get; } = new ObservableCollection<SpecialKeyItem>();

        public string PositiveButtonText { set; get; }
            = (string)Application.Current.FindResource("STR_OK");

        public string NegativeButtonText { set; get; }
            = (string)Application.Current.FindResource("STR_Cancel");
    }
}
