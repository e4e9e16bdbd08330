/*
 * Holds one app's entry of the app lock allow list as auto-properties. Generator alone is kept in
 * a backing field and set through the base class's SetProperty, and Clone returns a field-by-field
 * copy.
 */
using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// One entry of the app lock allow list (list_allowApp of AutoImport_AppLock.json).
    /// </summary>
    public class ProgramInfo : PropertyChangedBase
    {
        private bool _Generator;

        public string sz_packageName { get; set; }
        public string sz_label { get; set; }
        public string sz_name { get; set; }
        public string sz_iconPath { get; set; }
        public string shortcut_Intent { get; set; }
        public bool is_AutoStart { get; set; }
        public bool is_Whitelist { get; set; }
        public bool is_LockTask { get; set; }
        public bool is_Hide { get; set; }
        public bool is_ClearCache { get; set; }
        public string AppIconPath { get; set; }
        /// <summary>
        /// Unlike the other properties, the value goes through SetProperty rather than a plain
        /// auto-property setter.
        /// </summary>
        public bool Generator
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }

        /// <summary>
        /// Shallow copy: every property declared here is a string or a bool, so the copy's values
        /// can be changed without touching the original's.
        /// </summary>
        public ProgramInfo Clone()
        {
            return (ProgramInfo)this.MemberwiseClone();
        }
    }
}
