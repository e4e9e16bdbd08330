/*
 * Declares the fields of a partial class: choice arrays, key mapping tables, byte arrays, sound
 * paths and one shared sessionData object. The CurrentSettings property ties them together:
 * reading it runs six Save methods over sessionData and returns it, while assigning a non-null
 * value stores it and hands it to SetControlValue.
 */
using System.Windows;
using System.Windows.Controls;
using AdcProductLib;
using MobileDeployment.Helper.Inner;
// using MobileDeployment.Helper.Modal;
// using MobileDeployment.Helper.Control;
using MaterialDesignThemes.Wpf;
namespace MobileDeployment.Control
{
    public partial class TerminalPage
    {
        private const string Identifier = "TEDialogHost";
        private Global MDSHelper;
        private SymbolTable table;
        private int[] CurrentForeground;
        private int[] CurrentBackground;
        private int[] CurrentCursor;
        private byte[] strGoodFeedBack;
        private byte[] strErrorFeedBack;
        private byte[] strSend;
        private byte[] strEnable;
        private byte[] strDisable;
        private int CurrentIndex;
        private int KeypadMapping;
        private DeviceModel Model;
        private TNElem[] TN5250KeyTemp, TN3270KeyTemp;
        private VTElem[] VT220KeyTemp, VT100_102KeyTemp;
        /// <summary>
        /// Stays null until CurrentSettings is first assigned a non-null value, so a read before
        /// that passes null to every Save method.
        /// </summary>
        private TE_setting sessionData = null;
        private bool IsTN_Mode;
        private string CommandSoundPath, GoodSoundPath, ErrorSoundPath;
        private string KeyFullPath, BinName;
        public TE_setting CurrentSettings
        {
            get
            {
                // Each Save method gets sessionData by reference, so any of them may fill it or
                // replace it before the next step and the return.
                SaveHostAndKeyMapping(ref sessionData);
                SaveSetting(ref sessionData);
                SaveScreen(ref sessionData);
                SaveAlarm(ref sessionData);
                SaveSSH(ref sessionData);
                SaveOther(ref sessionData);
                return sessionData;
            }
            set
            {
                // A null assignment is ignored, which keeps the previous sessionData and leaves
                // the controls unchanged.
                if (value != null)
                {
                    sessionData = value;
                    SetControlValue(sessionData);
                }
            }
        }
        public ComboBoxIntegerItem[] AlphabetsChoice, NumbersChoice, PunctuationsChoice, Punctuations2Choice,
                                     FunctionRK25KeysChoice, Function9700A_38KeysChoice;
        private ComboBoxIntegerItem[] FunctionRK95_38KeysChoice,
                                     FunctionRK95_52KeysChoice, FunctionRK95_TN5250_KeysChoice, FunctionRK95_TN3270_KeysChoice,
                                     Function9700A_TN5250_KeysChoice, Function9700A_TN3270_KeysChoice, NavigationKeysChoice,
                                     Navigation2KeysChoice, EditingKeysChoice, VibratorChoice, SoundChoice;
        private Mapping[] KeyTN5250, KeyTN3270, KeyVT220, KeyVT100;
        public ComboBoxIntegerItem[] VTColorChoice, TNColorChoice;
    }
}
