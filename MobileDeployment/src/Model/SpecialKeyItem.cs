using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Model
{
    /// <summary>
    /// Key Programming dialog 中一個 row 的描述。建造時用 <see cref="SpecialKeyCatalog.Create"/>，
    /// 不要直接 new 出來手填欄位——<see cref="KeyName"/> 會直接做 dictionary lookup。
    /// </summary>
    public class SpecialKeyItem : PropertyChangedBase
    {
        /// <summary>
        /// Set once by SpecialKeyCatalog.Create. It must match a catalog key.
        /// </summary>
        public string KeyName { set; get; }

        public string DisplayText { set; get; }

        public string IconSource { set; get; }

        private bool _enabled;
        /// <summary>
        /// Only this property notifies, so toggling it updates bound checkboxes.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                SetProperty(ref _enabled, value);
            }
        }
    }
}
