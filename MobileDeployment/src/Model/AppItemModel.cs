/*
 * A plain data holder for one app entry: text identifiers, an integer mode, a set of on/off flags
 * and two string lists, with no logic beyond creating the lists.
 */
using System.Collections.Generic;

namespace MobileDeployment.Model
{
    public class AppItemModel
    {
        public string Title { get; set; }
        public string AppLabel { get; set; }
        public string AppName { get; set; }
        public string TargetClass { get; set; }
        public string TargetPackage { get; set; }
        public int ActiveMode { get; set; }
        public bool LockTask { get; set; }
        public bool HideIcon { get; set; }
        public bool AutoStart { get; set; }
        public bool WhieList{ get; set; }
        public bool StatusBar { get; set; }
        public bool Notification { get; set; }
        public bool PowerDialog { get; set; }

        public List<string> SiteList { get; set; }
        public List<string> Rule_List { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so entries can be added right after
        /// construction.
        /// </summary>
        public AppItemModel() 
        {
            SiteList = new List<string>();
            Rule_List = new List<string>();
        }
    }
}
