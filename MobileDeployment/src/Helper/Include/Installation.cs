/*
 * Describes one package to install by file name, paths, package name and version, and groups such
 * entries in InstallationList.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class Installation : ICloneable
    {
        public String Filename { get; set; }
        public String FilePath { get; set; }
        public String LocalPath { get; set; }
        public String PackageName { get; set; }
        public String Version { get; set; }

        /// <summary>
        /// MemberwiseClone gives a shallow copy returned as object, so callers must cast it; all
        /// five members are strings, which the copy shares but cannot alter in place.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }

    public class InstallationList : List<Installation>
    {

    }
}
