/*
 * Holds the values for one key entry. Display, CurrentValue, Enabled and Generator write through
 * the inherited SetProperty helper. ImageId, Original, DefaultKeyCode and Wakeup are plain
 * auto-properties that bypass that helper.
 */
using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Helper.Inner
{
    public class KeyInfo : PropertyChangedBase
    {
        public Include.KeyImageId ImageId { get; set; }
        public string Original { get; set; }
        /// <summary>
        /// Backing fields for the SetProperty-routed properties; assign through the properties
        /// rather than these fields so the base helper sees each change.
        /// </summary>
        private string _CurrentValue;
        public string DefaultKeyCode { get; set; }
        private bool _Enabled;
        private bool _Generator;
        public string Wakeup { get; set; }
        private string _Display;

        public string Display
        {
            get { return _Display; }
            set { SetProperty(ref _Display, value); }
        }


        public string CurrentValue
        {
            get { return _CurrentValue; }
            set { SetProperty(ref _CurrentValue, value); }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { SetProperty(ref _Enabled, value); }
        }

        public bool Generator
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
    }
}
