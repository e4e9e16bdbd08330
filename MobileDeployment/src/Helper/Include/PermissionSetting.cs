/*
 * Holds per-app permission grants as plain booleans, all false on a new object, plus a list type.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class PermissionSetting : ICloneable
    {
        public String Name { get; set; }
        public String PackageName { get; set; }
        public String ClassName { get; set; }
        public Boolean AllPermissions { get; set; }
        public Boolean DeviceAdmin { get; set; }
        public Boolean InstallUnknown { get; set; }
        public Boolean DeviceOwner { get; set; }
        public Boolean Accessibility { get; set; }
        public Boolean DNDAccess { get; set; }

        /// <summary>
        /// A shallow copy is enough here because every member is a string or a bool.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class PermissionSettingList : List<PermissionSetting>
    {
    }
}
