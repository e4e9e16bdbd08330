/*
 * Carries flags for BarcoderReader, TerminalEmulation, AppLock, SystemSettings, EZConfig, WiFi,
 * Certification and EInk, plus whether a reboot is needed. It also holds the device model, the
 * reader and keypad IDs, a client version and a visibility flag. All members are plain
 * auto-properties with no notification or checks.
 */
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Model
{
    public class ExchangeData
    {
        public bool BarcoderReader
        {
            set; get;
        }
        public bool TerminalEmulation
        {
            set; get;
        }
        public bool AppLock
        {
            set; get;
        }
        public bool SystemSettings
        {
            set; get;
        }
        public bool EZConfig
        {
            set; get;
        }
        public bool WiFi
        {
            set; get;
        }
        public bool Certification
        {
            set; get;
        }
        public bool EInk
        {
            set; get;
        }
        public bool NeedReboot
        {
            set; get;
        }
        public DeviceModel ModelID
        {
            set; get;
        }

        public int ReaderID
        {
            set; get;
        }

        public int KeypadMapping
        {
            set; get;
        }
        public string ClientVersion
        {
            set; get;
        }
        public bool Visible
        {
            set; get;
        }
    }
}
