/*
 * Builds per-device soft-keyboard settings. SipDefinition starts with fixed defaults and an empty
 * list, and InitialParameter then picks two selected keyboard IDs and the list of offered
 * SystemKeyboard entries by device model, using the sdk number for two of the models. The IDs are
 * private string constants in Android's "package/service class" input-method form. The list
 * entries are shared static SystemKeyboard instances built from those same constants, and each one
 * shows its label when turned into text.
 */
using System.Collections.Generic;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Include
{
    public class SystemKeyboard
    {
        public string DisplayName;

        /// <summary>
        /// The values stored here are full component IDs of the form package/service class, not
        /// bare package names.
        /// </summary>
        public string PackageName;

        /// <summary>
        /// Returns only the label, so anything that formats an entry as text, such as a list
        /// control calling ToString, shows DisplayName; a null DisplayName gives null.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// Keyboard1 and Keyboard2 stay null until InitialParameter runs for a model whose case assigns
    /// them.
    /// </summary>
    public class SipDefinition
    {
        /// <summary>
        /// These are single process-wide instances, and every SipDefinition adds these same objects
        /// to its list, so changing a field of an entry taken from KeyboardLists changes it for all
        /// instances and later calls.
        /// </summary>
        private static class Keyboards
        {
            public static readonly SystemKeyboard AospKeyboard = new SystemKeyboard
            {
                DisplayName = "Android Keyboard (AOSP)",
                PackageName = Packages.AospLatin
            };

            public static readonly SystemKeyboard NullKeyboard = new SystemKeyboard 
            { 
                DisplayName = "NullKeyboard", 
                PackageName = Packages.NullKeyboard 
            };

            public static readonly SystemKeyboard GoogleZhuyin = new SystemKeyboard 
            { 
                DisplayName = "Google Zhuyin Input", 
                PackageName = Packages.GoogleZhuyin 
            };

            public static readonly SystemKeyboard GoogleJapanese = new SystemKeyboard
            {
                DisplayName = "Google Japanese Input",
                PackageName = Packages.GoogleJapanese
            };

            public static readonly SystemKeyboard GooglePinyin = new SystemKeyboard 
            { 
                DisplayName = "Google Pinyin Input", 
                PackageName = Packages.GooglePinyin 
            };

            public static readonly SystemKeyboard MobiControl = new SystemKeyboard
            {
                DisplayName = "MobiControl",
                PackageName = Packages.MobiControl
            };

            /// <summary>
            /// Gboard and GoogleKeyboard carry the same ID and differ only in label. No model's
            /// list below contains both, so within one list each ID belongs to a single entry.
            /// </summary>
            public static readonly SystemKeyboard Gboard = new SystemKeyboard
            {
                DisplayName = "Gboard",
                PackageName = Packages.GoogleLatin
            };

            public static readonly SystemKeyboard GoogleKeyboard = new SystemKeyboard
            {
                DisplayName = "Google Keyboard",
                PackageName = Packages.GoogleLatin
            };

            /// <summary>
            /// GoogleVoiceTyping and GoogleVoiceTypingLegacy also share one ID.
            /// GoogleVoiceTypingTts has a different ID although its label differs from
            /// GoogleVoiceTyping's only in letter case.
            /// </summary>
            public static readonly SystemKeyboard GoogleVoiceTyping = new SystemKeyboard
            {
                DisplayName = "Google voice typing",
                PackageName = Packages.GoogleVoiceQuickSearch
            };

            public static readonly SystemKeyboard GoogleVoiceTypingLegacy = new SystemKeyboard
            {
                DisplayName = "Google Voice Typing [Legacy]",
                PackageName = Packages.GoogleVoiceQuickSearch
            };

            public static readonly SystemKeyboard GoogleVoiceTypingTts = new SystemKeyboard
            {
                DisplayName = "Google Voice Typing",
                PackageName = Packages.GoogleTtsVoice
            };
        }

        /// <summary>
        /// IME DEFINE
        /// </summary>
        private static class Packages
        {
            /// <summary>
            /// Because these are const, their values are compiled straight into the Keyboards
            /// initializers above, so declaring Packages after Keyboards does not affect static
            /// initialization.
            /// </summary>
            public const string AospLatin = "com.android.inputmethod.latin/com.android.inputmethod.latin.LatinIME";
            public const string GoogleLatin = "com.google.android.inputmethod.latin/com.android.inputmethod.latin.LatinIME";
            public const string NullKeyboard = "com.talvavel.nullkeyboard/com.talvavel.nullkeyboard.NullKeyboard";

            public const string GoogleZhuyin = "com.google.android.apps.inputmethod.zhuyin/com.google.android.apps.inputmethod.zhuyin.ZhuyinInputMethodService";
            public const string GoogleVoiceQuickSearch = "com.google.android.googlequicksearchbox/com.google.android.voicesearch.ime.VoiceInputMethodService";
            public const string GoogleJapanese = "com.google.android.inputmethod.japanese/com.google.android.inputmethod.japanese.MozcService";
            public const string GooglePinyin = "com.google.android.inputmethod.pinyin/com.google.android.inputmethod.pinyin.PinyinIME";
            public const string MobiControl = "net.soti.mobicontrol.talvavel/net.soti.mobicontrol.remotecontrol.UnicodeCharInjector";
            public const string GoogleTtsVoice = "com.google.android.tts/com.google.android.apps.speech.tts.googletts.settings.asr.voiceime.VoiceInputMethodService";
        }

        /// <summary>
        /// Enable, Size, AutoStart and Force are set only by the constructor; InitialParameter
        /// leaves them alone, so re-initialising for another model keeps their current values.
        /// </summary>
        public bool Enable { get; set; }

        public int Size { get; set; }

        public bool AutoStart { get; set; }

        public bool Force { get; set; }

        /// <summary>
        /// Keyboard1 and Keyboard2 hold IDs, not labels. In every case that assigns them, each one
        /// equals the PackageName of an entry added to KeyboardLists in that same case.
        /// </summary>
        public string Keyboard1 { get; set; }

        public string Keyboard2 { get; set; }

        /// <summary>
        /// Has a public setter, but InitialParameter calls Clear on it, so it must not be null when
        /// that runs.
        /// </summary>
        public List<SystemKeyboard> KeyboardLists { get; set; }

        /// <summary>
        /// The list starts empty rather than null so InitialParameter can clear it; Size starts at
        /// 1 and the flags at false.
        /// </summary>
        public SipDefinition()
        {
            Enable = false;
            Size = 1;
            AutoStart = false;
            Force = false;

            KeyboardLists = new List<SystemKeyboard>();
        }

        /// <summary>
        /// Each case sets Keyboard1, Keyboard2 and the entries in the order listed. The four Qbit
        /// models, and any model without a case, end with an empty list and leave Keyboard1 and
        /// Keyboard2 unchanged: null on a fresh instance, or whatever an earlier call set.
        /// </summary>
        public void InitialParameter(DeviceModel model, int sdk)
        {
            // Clearing first makes a second call replace the list rather than append to it;
            // without this, calling twice for RK95 would give four entries, each keyboard twice.
            KeyboardLists.Clear();
            switch (model)
            {
                // Both selections are the same AOSP ID.
                case DeviceModel.Device_RS31_C:
                    {
                        Keyboard1 = Keyboard2 = Packages.AospLatin;
                        KeyboardLists.AddRange(new SystemKeyboard[]
                        {
                            Keyboards.AospKeyboard,
                            Keyboards.GoogleZhuyin,
                            Keyboards.GoogleVoiceTyping,
                            Keyboards.GoogleJapanese,
                            Keyboards.GooglePinyin,
                            Keyboards.MobiControl,
                        });
                        break;
                    }
                case DeviceModel.Device_RK25:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[]
                        {
                            Keyboards.NullKeyboard,
                            Keyboards.GoogleZhuyin,
                            Keyboards.GoogleVoiceTyping,
                            Keyboards.GoogleJapanese,
                            Keyboards.Gboard,
                            Keyboards.GooglePinyin,
                        });
                        break;
                    }
                // RS51 and Hera51 share this case and get identical settings.
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    {
                        Keyboard1 = Packages.AospLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[]
                        {
                            Keyboards.AospKeyboard,
                            Keyboards.NullKeyboard,
                            Keyboards.GoogleVoiceTyping,
                        });
                        break;
                    }
                // Keyboard2 is the MobiControl ID rather than NullKeyboard, and the Google Latin
                // ID appears under the Google Keyboard label instead of Gboard.
                case DeviceModel.Device_RS50:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.MobiControl;
                        KeyboardLists.AddRange(new SystemKeyboard[] 
                        { 
                            Keyboards.MobiControl,
                            Keyboards.GoogleVoiceTyping,
                            Keyboards.GoogleKeyboard,
                        });
                        break;
                    }
                // This is the only case whose first selection is the MobiControl ID.
                case DeviceModel.Device_9700A:
                    {
                        Keyboard1 = Packages.MobiControl;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[]
                        {
                            Keyboards.MobiControl,
                            Keyboards.NullKeyboard,
                            Keyboards.AospKeyboard,
                        });
                        break;
                    }
                case DeviceModel.Device_RK95:
                    {
                        Keyboard1 = Packages.AospLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[] 
                        { 
                            Keyboards.AospKeyboard,
                            Keyboards.NullKeyboard,
                        });
                        break;
                    }
                case DeviceModel.Device_RK96:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[] 
                        { 
                            Keyboards.NullKeyboard,
                            Keyboards.GoogleVoiceTyping,
                            Keyboards.Gboard,
                        });
                        break;
                    }
                // Gives settings identical to RK96 but is written as a separate case, so a change
                // to one is not applied to the other.
                case DeviceModel.Device_RS35:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[] 
                        { 
                            Keyboards.NullKeyboard,
                            Keyboards.GoogleVoiceTyping,
                            Keyboards.Gboard,
                        });
                        break;
                    }
                // RS38 and RS20 share this case, which offers the Tts voice entry instead of the
                // quick-search voice typing.
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[] 
                        { 
                            Keyboards.NullKeyboard,
                            Keyboards.Gboard,
                            Keyboards.GoogleVoiceTypingTts,
                        });
                        break;
                    }
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                    {
                        Keyboard1 = Packages.GoogleLatin;
                        Keyboard2 = Packages.NullKeyboard;

                        // sdk is read only here and compared with exactly 12. A value of 12 gives
                        // four entries including the legacy voice typing, while 11, 13 or any
                        // other value gives the three-entry list below.
                        if (sdk == 12) // Android 12
                        {
                            KeyboardLists.AddRange(new SystemKeyboard[]
                            {
                                Keyboards.NullKeyboard,
                                Keyboards.GoogleVoiceTypingLegacy,
                                Keyboards.Gboard,
                                Keyboards.GoogleVoiceTypingTts,
                            });
                        }
                        else
                        {
                            KeyboardLists.AddRange(new SystemKeyboard[]
                            {
                                Keyboards.NullKeyboard,
                                Keyboards.Gboard,
                                Keyboards.GoogleVoiceTypingTts,
                            });
                        }
                        break;
                    }
                // For the generic model, both selections and the only list entry are NullKeyboard.
                case DeviceModel.Device_Common:
                    {
                        Keyboard1 = Keyboard2 = Packages.NullKeyboard;
                        KeyboardLists.AddRange(new SystemKeyboard[]
                        {
                            Keyboards.NullKeyboard,
                        });
                        break;
                    }
                // These four models reach a bare break, so, as with unlisted models, the list
                // stays empty and Keyboard1 and Keyboard2 are not touched.
                case DeviceModel.Device_Qbit:
                case DeviceModel.Device_Qbit2:
                case DeviceModel.Device_Qbit21:
                case DeviceModel.Device_Qbit21j:
                    break;
            }
        }
    }
}
