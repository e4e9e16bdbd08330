using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Control
{
    /// <summary>
    /// One row of the session key mapping list: a host function key and the physical key code
    /// assigned to it (0 means none).
    /// </summary>
    public class Mapping : PropertyChangedBase
    {
        private int _PhyKeyCode;

        public string Text { get; set; }
        public int FunKeyVal { get; set; }
        public int PhyKeyCode
        {
            get => _PhyKeyCode;
            set => SetProperty(ref _PhyKeyCode, value);
        }
        public int Session { get; set; }
        public int KeypadMapping { get; set; }
    }
}
