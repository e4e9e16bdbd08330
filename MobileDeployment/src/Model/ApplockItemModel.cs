/*
 * Describes one app-lock entry: a label, a name, a target class and package, a mode, flags, and
 * lists of sites and rules, with a nested AppLockTask setting.
 */
using MobileDeployment.Helper.Include;
using System.Collections.Generic;

namespace MobileDeployment.Model
{
    public class ApplockItemModel
    {
        public string Title
        {
            set; get;
        }

        public string AppLabel
        { 
            set; get; 
        }
        public string AppName
        {
            set;
            get;
        }

        public string TargetClass
        {
            set; get;
        }

        public string TargetPackage
        {
            set; get;
        }
        public int ActiveMode
        {
            set; get;
        }
        public bool LockTask
        {
            set; get;
        }

        public bool HideIcon
        {
            set; get;
        }

        public bool AutoStart
        {
            set; get;
        }

        public bool WhieList
        {
            set; get;
        }

        public bool ClearCache
        {
            set; get;
        }

        public AppLockTask LockSetting { get; set; }

        public List<string> SiteList
        {
            set; get;
        }

        public List<string> Rule_List
        {
            set; get;
        }

        /// <summary>
        /// The constructor gives SiteList, Rule_List and LockSetting fresh empty instances, so
        /// callers can add to them at once. The setters still accept null.
        /// </summary>
        public ApplockItemModel()
        {
            SiteList = new List<string>();
            Rule_List = new List<string>();
            LockSetting = new AppLockTask();
        }



    }
}
