/*
 * Holds one shortcut's label and its lock, auto-start, WhieList and cache flags. The constructor
 * creates LockSetting, so it starts non-null.
 */
using MobileDeployment.Helper.Include;

namespace MobileDeployment.Model
{
    public class ShortcutModel
    {
        public string AppLabel { get; set; }
        public bool LockTask { get; set; }   
        public bool AutoStart { get; set; }
        public bool WhieList { get; set; }
        public bool ClearCache { get; set; }
        public AppLockTask LockSetting { get; set; }
        public ShortcutModel()
        {
            LockSetting = new AppLockTask() ;
        }
    }
}
