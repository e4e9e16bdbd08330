/*
 * Backs a dialog with a title, a message, a hint, a value and an editable Text. Only Text raises
 * change notifications, so edits to the other properties after binding do not reach the view.
 */
using System.Windows;

namespace MobileDeployment.Model
{
    public class ADCDialogModel : Helper.Extern.PropertyChangedBase
    {
        public string Title
        {
            set; get;
        }

        public string Message
        {
            set; get;
        }

        public string AssistHint
        {
            set; get;
        }

        public int Value
        {
            set; get;
        }

        private string _text;
        public string Text
        {
            get { return _text; }
            set
            {
                SetProperty(ref _text, value);
            }
        }

        /// <summary>
        /// Button captions are read from application resources when the model is constructed.
        /// Application.Current must exist and hold these keys, because FindResource throws
        /// otherwise.
        /// </summary>
        public string PositiveButtonText
        {
            set; get;
        } = (string)Application.Current.FindResource("STR_OK");

        public string NegativeButtonText
        {
            set;
            get;
        } = (string)Application.Current.FindResource("STR_Cancel");

        public string NegativeButtonText2
        {
            set;
            get;
        } = (string)Application.Current.FindResource("STR_Cancel");

    }
}
