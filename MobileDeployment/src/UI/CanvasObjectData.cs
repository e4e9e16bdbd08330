/*
 * Holds the state of one object on a layout canvas, either text or an image whose kind is a file,
 * Code128 or QR code, and reports each real change through PropertyChanged so bound views can
 * update. Every property setter goes through Set, which stores the value and raises the event only
 * when the value differs. Changing Type, ImagePath, ImageKind or Text also raises a change for the
 * computed Display label. Width and Height check Type when they are set, so Type should be
 * assigned before the sizes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MobileDeployment.UI
{
    /// <summary>
    /// 排版畫布上的一個物件
    /// 圖片	ImagePath = 路徑、ImageKind = File
    /// Code128	ImagePath = null、ImageKind = Code128
    /// QRCode	ImagePath = null、ImageKind = QRCode
    /// 文本	Text = xxx、ImageKind = null、ImagePath = null
    /// </summary>
    public class CanvasObjectData : INotifyPropertyChanged
    {
        public const string TypeImage = "Image";
        public const string TypeText = "Text";
        public const string ImageKindFile = "File";
        public const string ImageKindCode128 = "Code128";
        public const string ImageKindQRCode = "QRCode";

        public const double MinFontSize = 10;
        public const double MaxFontSize = 40;
        public const double MinImageSize = 20;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns true only when the value actually changed, so callers raise extra notifications
        /// only for real changes. With an equal value, nothing is stored or raised.
        /// </summary>
        private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _type;
        public string Type
        {
            get => _type;
            set
            {
                if (Set(ref _type, value))
                {
                    OnPropertyChanged(nameof(Display));
                }
            }
        }
        private double _x;
        public double X
        {
            get => _x;
            set => Set(ref _x, value);
        }
        private double _y;
        public double Y
        {
            get => _y;
            set => Set(ref _y, value);
        }
        private double _width;
        public double Width
        {
            get => _width;
            // The minimum applies only if Type is already TypeImage when the value is set. For
            // example, 12 becomes 20 for an image but stays 12 for text, and changing Type
            // afterwards does not re-clamp.
            set => Set(ref _width, Type == TypeImage && value < MinImageSize ? MinImageSize : value);
        }
        private double _height;
        public double Height
        {
            get => _height;
            set => Set(ref _height, Type == TypeImage && value < MinImageSize ? MinImageSize : value);
        }
        private double _originalWidth;
        public double OriginalWidth
        {
            get => _originalWidth;
            set => Set(ref _originalWidth, value);
        }
        private double _originalHeight;
        public double OriginalHeight
        {
            get => _originalHeight;
            set => Set(ref _originalHeight, value);
        }
        private string _imagePath;
        public string ImagePath
        {
            get => _imagePath;
            set
            {
                if (Set(ref _imagePath, value))
                {
                    OnPropertyChanged(nameof(Display));
                }
            }
        }
        private string _imageKind;
        public string ImageKind
        {
            get => _imageKind;
            set
            {
                if (Set(ref _imageKind, value))
                {
                    OnPropertyChanged(nameof(Display));
                }
            }
        }
        private string _text;
        public string Text
        {
            get => _text;
            set
            {
                // TypeText is "Text", the same string as this property's name, so the notification
                // names the Text property.
                if (Set(ref _text, value, TypeText))
                {
                    OnPropertyChanged(nameof(Display));
                }
            }
        }
        private double _fontSize;
        public double FontSize
        {
            get => _fontSize;
            set
            {
                // Clamps into 10..40, so 5 becomes 10 and 55 becomes 40. The backing field stays 0
                // until this setter runs.
                var newValue = value < MinFontSize ? MinFontSize
                             : value > MaxFontSize ? MaxFontSize
                             : value;
                Set(ref _fontSize, newValue);
            }
        }
        private int _fontColor;
        public int FontColor
        {
            get => _fontColor;
            set => Set(ref _fontColor, value);
        }
        private int _backgroundColor;
        public int BackgroundColor
        {
            get => _backgroundColor;
            set => Set(ref _backgroundColor, value);
        }
        private string _identify;
        public string Identify
        {
            get => _identify;
            set => Set(ref _identify, value);
        }
        public string Display
        {
            get
            {
                // Text objects show a fixed label. Images show their kind, with File or any other
                // kind falling back to "Image"; for example, Image plus QRCode gives "QRCode". Any
                // other Type is shown as it is, including null.
                if (Type == TypeText) return "Plain text";
                if (Type == TypeImage)
                {
                    if (ImageKind == ImageKindCode128) return ImageKindCode128;
                    if (ImageKind == ImageKindQRCode) return ImageKindQRCode;
                    // ImageKindFile
                    return TypeImage;
                }
                return Type;
            }
        }
        /// <summary>
        /// A plain field, so changes to it raise no PropertyChanged event.
        /// </summary>
        public string Remark;
    }
}
