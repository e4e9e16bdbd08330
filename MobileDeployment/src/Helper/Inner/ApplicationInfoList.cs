/*
 * ApplicationInfo holds name, package, launch, action and icon path strings for one app, and
 * ApplicationInfoList is a plain list of them; ToString shows Name.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
    public class ApplicationInfo
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
        public string Launch { get; set; }
        public string Action { get; set; }
        public string IconPath { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }

    public class ApplicationInfoList : List<ApplicationInfo>
    {
    }
}
