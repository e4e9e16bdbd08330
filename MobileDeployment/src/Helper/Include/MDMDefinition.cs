/*
 * Holds custom device settings with their defaults: Version and NetworksType start at 3, and the
 * battery sensor is on. The uninstall and delete lists start empty. The developer options allow
 * clipboard access with verbose logging off.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class CustomDefinition
    {
        public CustomDefinition()
        {
            this.BatterySensor = true;
            this.UninstallList = new List<string>();
            this.DeleteList = new List<string>();
            this.Options = new DeveloperOption();
            this.Version = 3;
            this.NetworksType = 3;
        }

        public Int32 Version { get; set; }
        public Boolean BatterySensor { get; set; }
        public Int32 NetworksType { get; set; }
        public List<String> UninstallList { get; set; }
        public List<string> DeleteList { get; set; }
        public DeveloperOption Options { get; set; }
    }

    public class DeveloperOption
    {
        public DeveloperOption()
        {
            this.ClipboardAccess = true;
        }

        public Boolean VerboseLogging { get; set; }
        public Boolean ClipboardAccess { get; set; }
    }
}
