/*
 * Backs an add or edit dialog for an app entry: a name, a package, an activity and an EditMode
 * flag, plus an editable Text that alone notifies the view.
 */
using System.Windows;

namespace MobileDeployment.Model
{
    public class ApplockEditDialogModel : Helper.Extern.PropertyChangedBase
    {
        public string Title
        {
            set; get;
        }

        public string AppName
        {
            set; get;
        }

        public string PackageName
        {
            set; get;
        }

        public string Activity
        {
            set; get;
        }

        public bool EditMode
        {
            set; get;
        }

        public string Text
        {
            get { return _text; }
            set
            {
                SetProperty(ref _text, value);
            }
        }

        public string PositiveButtonText
        {
            set; get;
        } = (string)Application.Current.FindResource("STR_OK");

        public string NegativeButtonText
        {
            set;
            get;
        } = (string)Application.Current.FindResource("STR_Cancel");

        /// <summary>
        /// The second negative button defaults to the Delete caption rather than Cancel. All
        /// captions are read from application resources at construction.
        /// </summary>
        public string NegativeButtonText2
        {
            set;
            get;
        } = (string)Application.Current.FindResource("STR_Delete");

        private string _text;
    }
}
