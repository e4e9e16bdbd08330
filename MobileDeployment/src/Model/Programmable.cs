/*
 * Describes one programmable key for binding. KeyName is a plain property, while Wakeup, Enable,
 * IconPath, KeyCode and Generator raise PropertyChanged through SetProperty only when their value
 * changes.
 */
using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Model
{
    public class Programmable : PropertyChangedBase
    {
        /// <summary>
        /// KeyName raises no notification, so changing it after binding leaves the view showing the
        /// old name.
        /// </summary>
        public string KeyName { get; set; }

        private string _Wakeup;
        public string Wakeup
        {
            // Assigning an equal value leaves the field as it is and raises nothing.
            set {
                SetProperty(ref _Wakeup, value);
            }
            get
            {
                return _Wakeup;
            }
        }

        private bool _Enable;
        public bool Enable
        {
            set
            {
                SetProperty(ref _Enable, value);
            }
            get
            {
                return _Enable;
            }
        }

        private string _IconPath;
        public string IconPath
        {
            set
            {
                SetProperty(ref _IconPath, value);
            }
            get
            {
                return _IconPath;
            }
        }

        private string _KeyCode;
        public string KeyCode
        {
            set
            {
                SetProperty(ref _KeyCode, value);
            }
            get
            {
                return _KeyCode;
            }
        }

        private bool _Generator;
        public bool Generator
        {
            set
            {
                SetProperty(ref _Generator, value);
            }
            get
            {
                return _Generator;
            }
        }

    }
}
