namespace GaldeVik.Declare
{
    /// <summary>
    /// Per-package permission rule; every flag starts false and the names start null.
    /// </summary>
    public class ClPermission
    {
        /// <summary>
        /// A human-readable description of the policy specified in the rule
        /// </summary>
        public string Name { get; set; }
        public string PackageName { get; set; }
        public string ClassName { get; set; }
        public bool AllPermissions { get; set; }
        public bool DeviceAdmin { get; set; }
        public bool InstallUnknown { get; set; }
        public bool DeviceOwner { get; set; }
    }
}
