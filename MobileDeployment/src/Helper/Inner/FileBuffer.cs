using MobileDeployment.Helper.Route;

namespace MobileDeployment.Helper.Inner
{
    public static class FileBuffer
    {
        /// <summary>
        /// TERMINAL_EMU is the TE_settings.json data slot of Global; TERMINAL_EMU_JSON is the
        /// project's TE folder (ProjectRoute.PROJECT_WAV), where the key script is written.
        /// </summary>
        public enum TYPE
        {
            TERMINAL_EMU = Global.XML_TERMINAL,
            TERMINAL_EMU_JSON = ProjectRoute.PROJECT_WAV
        }
    }
}
