/*
 * Holds the settings for one PDF output: a file name, an OpenFolder path, a log flag, model text
 * and BarcodeAttr attributes, all as plain properties.
 */
using ADCtoBarcode;

namespace MobileDeployment.Model
{
    public class PdfInfo
    {
        public string Filename
        {
            set; get;
        }

        public string OpenFolder
        {
            set; get;
        }

        public bool PrintLog
        {
            set; get;
        }

        public string ModelInfo
        {
            set; get;
        }

        public BarcodeAttr Attributes
        {
            set;
            get;
        }
    }
}
