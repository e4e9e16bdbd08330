/*
 * Backs a dialog with three messages and three editable text fields. Text1 to Text3 notify the
 * view on change, while the title, messages and value are plain properties.
 */
using System.Windows;

namespace MobileDeployment.Model
{
    public class ADCDialogModel2 : Helper.Extern.PropertyChangedBase
    {
        public string Title
        {
            set; get;
        }

        public string Message1
        {
            set; get;
        }

        public string Message2
        {
            set; get;
        }

        public string Message3
        {
            set; get;
        }
        public int Value
        {
            set; get;
        }

        /// <summary>
        /// Each text property goes through SetProperty, so assigning the same string again raises
        /// no event.
        /// </summary>
        private string _text1;
        public string Text1
        {
            get { return _text1; }
            set
            {
                SetProperty(ref _text1, value);
            }
        }

        private string _text2;
        public string Text2
        {
            get { return _text2; }
            set
            {
                SetProperty(ref _text2, value);
            }
        }

        private string _text3;
        public string Text3
        {
            get { return _text3; }
            set
            {
                SetProperty(ref _text3, value);
            }
        }

        /// <summary>
        /// Both captions are looked up in application resources at construction, which needs
        /// Application.Current and both keys to be present.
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

    }
}
