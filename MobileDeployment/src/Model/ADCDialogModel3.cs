/*
 * Backs a dialog that carries a reader ID, a keypad ID, an SDK ID and the original device model
 * alongside an editable Text. Only Text raises change notifications.
 */
using System.Windows;

namespace MobileDeployment.Model
{
    public  class ADCDialogModel3  : Helper.Extern.PropertyChangedBase
    {
        public string Title
        {
            set; get;
        }
        public string Message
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
        public int Reader_ID
        {  get; set;
        }
        public int  Keypad_ID { get; set; }

        public string SDK_ID { get; set; }

        public MobileDeployment.Helper.Inner.DeviceModel OriginModel { get; set; }


        //Translation
        public string PositiveButtonText { 
            // Captions come from application resources at construction, so Application.Current and
            // both keys must exist when the model is created.
            set; get; 
        } = (string)Application.Current.FindResource("STR_OK");
        public string NegativeButtonText { 
            set; get; 
        } = (string)Application.Current.FindResource("STR_Cancel");


    }
}
