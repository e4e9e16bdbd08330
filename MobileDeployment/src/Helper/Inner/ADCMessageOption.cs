using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Bindable hint text of an input field (HintAssist.Hint="{Binding assist}").
    /// </summary>
    public class ADCMessageOption : PropertyChangedBase
    {
        private string _assist;

        public string assist
        {
            get { return _assist; }
            set { SetProperty(ref _assist, value); }
        }
    }
}
