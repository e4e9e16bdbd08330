/*
 * Holds one control key entry with an on/off flag, a key name and a parameter; only Enabled raises
 * change notifications, and Clone copies all three into a new instance.
 */
namespace MobileDeployment.Helper.Include
{
    public class AndroidCtrlKey : Extern.PropertyChangedBase
    {
        private bool _enabled;

        public bool Enabled { get => _enabled; set => SetProperty( ref _enabled, value); }
        public string KeyName { get; set; }

        public string Parameter { get; set; }

        public AndroidCtrlKey Clone()
        {
            return new AndroidCtrlKey()
            {
                Enabled = Enabled, 
                KeyName = KeyName, 
                Parameter = Parameter
            };
        }
    }
}
