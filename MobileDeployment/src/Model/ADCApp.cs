using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Model
{
    /// <summary>
    /// One app of Programme.json: what AutoInstallation, AutoRun and AutoPermission each take
    /// from it is chosen by Installation, Run and Permission.
    /// </summary>
    public class ADCApp : PropertyChangedBase
    {
        private bool _Generator;

        public string Name { get; set; }
        public string PCLocation { get; set; }
        public string DeviceLocation { get; set; }
        public string PackageName { get; set; }
        public string ClassName { get; set; }
        public string Version { get; set; }
        public long FileSize { get; set; }
        public bool Manual { get; set; }

        public bool Installation { get; set; }

        public bool Run { get; set; }
        public bool AutoRunOnce { get; set; }
        /// <summary>
        /// 0 runs the app now, any other value after a reboot.
        /// </summary>
        public int AutoRunContion { get; set; }

        public bool Permission { get; set; }
        public bool AllPermissions { get; set; }
        public bool DeviceAdmin { get; set; }
        public bool InstallUnknown { get; set; }
        public bool DeviceOwner { get; set; }
        public bool Accessibility { get; set; }
        public bool DNDAccess { get; set; }

        public bool Generator
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
    }
}
