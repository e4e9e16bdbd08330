/*
 * Writes one terminal-emulation session's settings into a ToBarcode builder through AddItem calls.
 * Each key is a fixed long constant plus SessionIndex, so the same setting gets a different key
 * for each session index. Process walks TE_setting in a fixed order and picks fields by isTN (the
 * TN path when it equals 1, the VT path otherwise), by terminal name, by the SSH flag and by the
 * scanner feedback options. A custom sound path is written only when the Global singleton's
 * SetWavToBarcodeFileList accepts it. Finally, each key-mapping entry goes to one of four
 * Check...KeyConfig helpers. Exceptions are logged, not rethrown.
 */
using ADCtoBarcode;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;
using System;

namespace MobileDeployment.Helper.Barcode
{
    /// <summary>
    /// The class holds no fields. All work runs through the static Process and its private helpers,
    /// so creating an instance has no effect.
    /// </summary>
    public class TEProductBarcode
    {
        /// <summary>
        /// Empty constructor; nothing in the class reads instance state.
        /// </summary>
        public TEProductBarcode()
        {
        }

        /// <summary>
        /// Adds every item for one session to AdcB. AdcB is passed by ref, so each helper call
        /// below works on the caller's same variable. The method reads setting, TelnetPort, the
        /// three colour arrays, SessionKeyboard, g_ReaderParam, ColorMapping and the key-config
        /// lists. A null object or a short array among them throws inside the try. The exception is
        /// logged, and the items already added stay as they are.
        /// </summary>
        public static void Process(ref ToBarcode AdcB, TE_setting setting, int SessionIndex)
        {
            // Fetched once up front and used only to register custom feedback sound paths through
            // SetWavToBarcodeFileList in the scanner feedback block.
            Global global = Global.getInstance();
            // The whole body sits in one try, so a failure part-way (a null sub-object or a
            // too-short array) ends at the catch. The method then returns normally, and AddItem
            // calls already made are not undone here.
            try
            {
                // isTN is written as a raw value first, then compared with 1 at each branch below.
                // Any value other than 1, including 0 or 2, takes the VT branches.
                AdcB.AddItem(34376516352L + SessionIndex, setting.isTN);
                // For TN sessions only TermNameTN is consulted and TermName is ignored; for VT
                // sessions it is the other way round.
                if (setting.isTN == 1)
                {
                    // string.Compare with two arguments is case-sensitive and returns 0 only on a
                    // match. So "IBM5250" matches neither name, and no terminal-type item is
                    // written, while the rest of the settings still follow. A null name also just
                    // fails to match.
                    if (string.Compare(setting.TermNameTN, "ibm5250") == 0)
                    {
                        AdcB.AddItem(34376516864L + SessionIndex, "ibm5250");
                    }
                    else if (string.Compare(setting.TermNameTN, "ibm3270") == 0)
                    {
                        AdcB.AddItem(34376516864L + SessionIndex, "ibm3270");
                    }
                }
                else if (string.Compare(setting.TermName, "vt100") == 0)
                {
                    // Reached only when isTN is not 1. TermName is checked against four names in
                    // turn, and an unlisted name writes no terminal-type item. The VT type uses a
                    // different base key from the TN type.
                    AdcB.AddItem(34376516608L + SessionIndex, "vt100");
                }
                else if (string.Compare(setting.TermName, "vt102") == 0)
                {
                    AdcB.AddItem(34376516608L + SessionIndex, "vt102");
                }
                else if (string.Compare(setting.TermName, "vt220") == 0)
                {
                    AdcB.AddItem(34376516608L + SessionIndex, "vt220");
                }
                else if (string.Compare(setting.TermName, "ansi") == 0)
                {
                    AdcB.AddItem(34376516608L + SessionIndex, "ansi");
                }
                // From here on, the session name, host and connection flags are written for both
                // TN and VT sessions.
                AdcB.AddItem(34510756352L + SessionIndex, setting.SessionName);
                AdcB.AddItem(34376518144L + SessionIndex, setting.HostIPorName);
                // TelnetPort holds the port as two elements, low first, each cast to int before
                // the arithmetic. For example {184, 34} gives 184 + 34 * 256 = 8888, and {23, 0}
                // gives 23.
                int num = (int)setting.TelnetPort[0] + (int)setting.TelnetPort[1] * 256;
                AdcB.AddItem(34376517632L + SessionIndex, num);
                // Both flags are written as they are. The login name and password below are
                // written even when auto sign-on is off.
                AdcB.AddItem(34376532992L + SessionIndex, setting.bAutoConnect);
                AdcB.AddItem(34376532736L + SessionIndex, setting.bAutoSignOn);
                // Each optional text is normalized so that a null or empty value is always written
                // as string.Empty, never null. The same pattern repeats for the password, both
                // prompts, the login command and the command prompt.
                string str = ((!string.IsNullOrEmpty(setting.LoginName) ? setting.LoginName : string.Empty));
                AdcB.AddItem(34376519936L + SessionIndex, str);
                str = ((!string.IsNullOrEmpty(setting.LoginPassword) ? setting.LoginPassword : string.Empty));
                AdcB.AddItem(34376519680L + SessionIndex, str);
                str = ((!string.IsNullOrEmpty(setting.NamePrompt) ? setting.NamePrompt : string.Empty));
                AdcB.AddItem(34376519424L + SessionIndex, str);
                str = ((!string.IsNullOrEmpty(setting.PassPrompt) ? setting.PassPrompt : string.Empty));
                AdcB.AddItem(34376519168L + SessionIndex, str);
                AdcB.AddItem(34376531968L + SessionIndex, setting.TermLogin);
                str = ((!string.IsNullOrEmpty(setting.LoginCommand) ? setting.LoginCommand : string.Empty));
                AdcB.AddItem(34510754048L + SessionIndex, str);
                str = ((!string.IsNullOrEmpty(setting.CommandPrompt) ? setting.CommandPrompt : string.Empty));
                AdcB.AddItem(34510754304L + SessionIndex, str);
                AdcB.AddItem(34510757120L + SessionIndex, setting.ScreenOrientation);
                AdcB.AddItem(34376531456L + SessionIndex, setting.bUpperCase);
                // TN-only options. The else writes the VT set instead, so a TN session never gets
                // line-buffer, character-set or answer-back items, and a VT session never gets
                // language, auto-reset or error-row items.
                if (setting.isTN == 1)
                {
                    AdcB.AddItem(34376531200L + SessionIndex, setting.TELanguage);
                    AdcB.AddItem(34376532224L + SessionIndex, setting.bIBMAutoReset);
                    AdcB.AddItem(34510756864L + SessionIndex, setting.OverrideAutoEnter);
                    AdcB.AddItem(34510753280L + SessionIndex, setting.IsClearingFieldBeforeInputtingScanData);

                    AdcB.AddItem(34376530944L + SessionIndex, setting.cCheckFieldLength);

                    // LocalName gets the same null-to-empty normalization as the login strings
                    // above.
                    str = ((!string.IsNullOrEmpty(setting.LocalName) ? setting.LocalName : string.Empty));
                    AdcB.AddItem(34376517888L + SessionIndex, str);
                    AdcB.AddItem(34376525056L + SessionIndex, setting.errorRowIndex);
                    AdcB.AddItem(34376533248L + SessionIndex, setting.isPupUpErrorDialog);
                }
                else
                {
                    // LineBuffer is collapsed to 0 or 1: zero writes 0, and any other value, for
                    // example 3 or -1, writes 1. bEcho is written only in the non-zero case, so
                    // with line buffering off no echo item exists at all.
                    if (setting.LineBuffer == 0)
                    {
                        AdcB.AddItem(34376523520L + SessionIndex, 0);
                    }
                    else
                    {
                        AdcB.AddItem(34376523520L + SessionIndex, 1);
                        AdcB.AddItem(34376532480L + SessionIndex, setting.bEcho);
                    }
                    // sendStringOnConnect and answerBack are passed as they are, without the
                    // empty-string normalization used for the login texts.
                    AdcB.AddItem(34376515840L + SessionIndex, setting.sendStringOnConnect);
                    AdcB.AddItem(34376516096L + SessionIndex, setting.answerBack);
                    AdcB.AddItem(34376524032L + SessionIndex, setting.nCharSet);
                    // Only character set 1 adds the conversion flag and the replacement character.
                    // Any other nCharSet value writes the set number alone.
                    if (setting.nCharSet == 1)
                    {
                        AdcB.AddItem(34376531712L + SessionIndex, setting.bDataUnConvert);
                        AdcB.AddItem(34376518400L + SessionIndex, setting.RepaceChar);
                    }
                    // Last VT-only item. Control then rejoins the shared path for display,
                    // keyboard and cursor options.
                    AdcB.AddItem(34510757632L + SessionIndex, setting.SkipAppMode);
                }
                // The display, keyboard and cursor items from here down to the colour mapping are
                // written for every session type.
                AdcB.AddItem(34510757376L + SessionIndex, setting.ButtonTranslucent);
                AdcB.AddItem(34376520448L + SessionIndex, setting.isScreenPanning);
                AdcB.AddItem(34376529920L + SessionIndex, setting.isAutoPopSIPOnConn);
                // Four keyboard items are read from SessionKeyboard. If it is null, the first
                // access throws, the catch logs it, and nothing after this point is added.
                AdcB.AddItem(34510754816L + SessionIndex, setting.SessionKeyboard.KbdType);
                AdcB.AddItem(34510755328L + SessionIndex, setting.SessionKeyboard.KbdFeedbackVibration);
                AdcB.AddItem(34510755584L + SessionIndex, setting.SessionKeyboard.KbdPreviewPopup);
                AdcB.AddItem(34510755840L + SessionIndex, setting.SessionKeyboard.KbdLayout);
                // Cursor type and the tracking, visibility, centring and lock flags are each
                // written on their own. None of them suppresses another.
                AdcB.AddItem(34376524800L + SessionIndex, setting.CursorType);
                AdcB.AddItem(34376529664L + SessionIndex, setting.bCursorTracking);
                AdcB.AddItem(34376528896L + SessionIndex, setting.bCursorVisible);
                AdcB.AddItem(34376529408L + SessionIndex, setting.bCursorCenter);
                AdcB.AddItem(34376529152L + SessionIndex, setting.bCursorLocked);
                // Lock column and row are written whatever bCursorLocked holds.
                AdcB.AddItem(34376524288L + SessionIndex, setting.nCursorLockCol);
                AdcB.AddItem(34376524544L + SessionIndex, setting.nCursorLockRow);
                // Font type is capped at 2 before it is written, so 5 becomes 2, while 0, 1 and 2
                // pass unchanged and negative values are not raised. The capped value is also
                // stored back into setting.nFontType.
                if (setting.nFontType > 2)
                    setting.nFontType = 2;
                AdcB.AddItem(34376525824L + SessionIndex, setting.nFontType);

                // The first three elements of each colour array are formatted as two-digit
                // uppercase hex after a "#", in element order. For example {255, 128, 0} yields
                // "#FF8000" and {0, 0, 0} yields "#000000". An array with fewer than three
                // elements throws and ends in the catch.
                string text = string.Format("#{0}{1}{2}", setting.fontColor[0].ToString("X2"), setting.fontColor[1].ToString("X2"), setting.fontColor[2].ToString("X2"));
                string text2 = string.Format("#{0}{1}{2}", setting.fontBgColor[0].ToString("X2"), setting.fontBgColor[1].ToString("X2"), setting.fontBgColor[2].ToString("X2"));
                string text3 = string.Format("#{0}{1}{2}", setting.CursorColor[0].ToString("X2"), setting.CursorColor[1].ToString("X2"), setting.CursorColor[2].ToString("X2"));
                // Foreground and background use neighbouring base keys, while the cursor colour
                // string uses a key from another range.
                AdcB.AddItem(34376517120L + SessionIndex, text);
                AdcB.AddItem(34376517376L + SessionIndex, text2);
                AdcB.AddItem(34510756608L + SessionIndex, text3);
                // Written unconditionally. The colour-mapping entries below are written whatever
                // this flag holds.
                AdcB.AddItem(34510753536L + SessionIndex, setting.OverrideServerColor);
                AdcB.AddItem(34376525568L + SessionIndex, setting.nFontWidth);
                AdcB.AddItem(34376525312L + SessionIndex, setting.nFontHeight);
                AdcB.AddItem(34510753792L + SessionIndex, setting.LineSpacing);
                // The taskbar flag is written even when auto full screen is off.
                AdcB.AddItem(34376530176L + SessionIndex, setting.isAutoFullScreen);
                AdcB.AddItem(34376521984L + SessionIndex, setting.isShowTaskBarOnFullScreen);
                // A constant true is written under this key for every session, just before the
                // colour-mapping entries.
                AdcB.AddItem(34510757888L + SessionIndex, true);
                // Each mapping entry writes its Replace value under the key for its ID. An ID
                // outside the eight listed colours is skipped silently, and an empty list writes
                // nothing. Two entries with the same ID call AddItem twice with the same key, in
                // list order.
                foreach (TECustomColor current in setting.ColorMapping)
                {
                    switch (current.ID)
                    {
                        case TEColorType.Black:
                            AdcB.AddItem(34510758144L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Red:
                            AdcB.AddItem(34510758400L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Green:
                            AdcB.AddItem(34510758656L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Yellow:
                            AdcB.AddItem(34510758912L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Blue:
                            AdcB.AddItem(34510759168L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Magenta:
                            AdcB.AddItem(34510759424L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.Cyan:
                            AdcB.AddItem(34510759680L + SessionIndex, current.Replace);
                            break;
                        case TEColorType.White:
                            AdcB.AddItem(34510759936L + SessionIndex, current.Replace);
                            break;
                    }
                }
                // Written for both session types, before the scanner feedback branch.
                AdcB.AddItem(34510760192L + SessionIndex, setting.isScreenScale);
                // For TN sessions this block writes only the good/error sound and vibration items.
                // For VT sessions it also writes scan control, the enable/disable escape strings,
                // the command-scanner sound and the feedback type, text and escape items. The
                // shared sound and vibration items use the same keys on both paths.
                if (setting.isTN == 1)
                {
                    AdcB.AddItem(34393297920L + SessionIndex, setting.g_ReaderParam.goodFeedBackSoundIndex);
                    // Sound index 10 is the only value that carries a path. Any other index writes
                    // the index alone and no path item.
                    if (setting.g_ReaderParam.goodFeedBackSoundIndex == 10)
                    {
                        // The path is handed to the Global singleton first. It is written only if
                        // SetWavToBarcodeFileList returns true.
                        if (global.SetWavToBarcodeFileList(setting.g_ReaderParam.goodFeedBackSoundPath))
                        {
                            AdcB.AddItem(34393295104L + SessionIndex, setting.g_ReaderParam.goodFeedBackSoundPath);
                        }
                        else
                        {
                            // A rejected path still writes the path key, but with an empty string,
                            // so the key is present either way for index 10.
                            AdcB.AddItem(34393295104L + SessionIndex, string.Empty);
                        }
                    }
                    // Vibration time is written whatever the sound index.
                    AdcB.AddItem(34393295360L + SessionIndex, setting.g_ReaderParam.goodFeedVibrationTime);
                    AdcB.AddItem(34393297664L + SessionIndex, setting.g_ReaderParam.errorFeedBackSoundIndex);
                    // Same index-10 rule as the good-feedback sound, applied to the error path and
                    // its own key.
                    if (setting.g_ReaderParam.errorFeedBackSoundIndex == 10)
                    {
                        if (global.SetWavToBarcodeFileList(setting.g_ReaderParam.errorFeedBackSoundPath))
                        {
                            AdcB.AddItem(34393293824L + SessionIndex, setting.g_ReaderParam.errorFeedBackSoundPath);
                        }
                        else
                        {
                            AdcB.AddItem(34393293824L + SessionIndex, string.Empty);
                        }
                    }

                    AdcB.AddItem(34393295872L + SessionIndex, setting.g_ReaderParam.errorFeedVibrationTime);
                }
                else
                {
                    // VT feedback path. It starts with the scan-control flag and the two escape
                    // strings that follow, each normalized to string.Empty when null or empty.
                    AdcB.AddItem(34376520192L + SessionIndex, setting.bScanControl);
                    str = ((!string.IsNullOrEmpty(setting.g_ReaderParam.scannerEnableESC) ? setting.g_ReaderParam.scannerEnableESC : string.Empty));
                    AdcB.AddItem(34393294080L + SessionIndex, str);
                    str = ((!string.IsNullOrEmpty(setting.g_ReaderParam.scannerDisableESC) ? setting.g_ReaderParam.scannerDisableESC : string.Empty));
                    AdcB.AddItem(34393294336L + SessionIndex, str);
                    // The command-scanner sound follows the same rule. A path is written only for
                    // index 10: the path itself when the Global registration returns true, an
                    // empty string otherwise.
                    AdcB.AddItem(34393298176L + SessionIndex, setting.g_ReaderParam.scannerSoundIndex);
                    if (setting.g_ReaderParam.scannerSoundIndex == 10)
                    {
                        if (global.SetWavToBarcodeFileList(setting.g_ReaderParam.cmdScannerSoundPath))
                        {
                            AdcB.AddItem(34393293056L + SessionIndex, setting.g_ReaderParam.cmdScannerSoundPath);
                        }
                        else
                        {
                            AdcB.AddItem(34393293056L + SessionIndex, string.Empty);
                        }
                    }
                    AdcB.AddItem(34393296384L + SessionIndex, setting.g_ReaderParam.cmdScannerVibrationTime);
                    AdcB.AddItem(34376528384L + SessionIndex, setting.isControlFeedbackByCmd);
                    // goodFeedBackText and errorFeedBackText are passed without normalization,
                    // unlike the escape strings next to them.
                    AdcB.AddItem(34393295616L + SessionIndex, setting.g_ReaderParam.goodFeedBackType);
                    AdcB.AddItem(34393294848L + SessionIndex, setting.g_ReaderParam.goodFeedBackText);
                    str = ((!string.IsNullOrEmpty(setting.g_ReaderParam.goodFeedBackESC) ? setting.g_ReaderParam.goodFeedBackESC : string.Empty));
                    AdcB.AddItem(34393294592L + SessionIndex, str);
                    // From here the good and error sound items repeat the TN logic above with the
                    // same keys, so both session types store these settings under one set of keys.
                    AdcB.AddItem(34393297920L + SessionIndex, setting.g_ReaderParam.goodFeedBackSoundIndex);
                    if (setting.g_ReaderParam.goodFeedBackSoundIndex == 10)
                    {
                        if (global.SetWavToBarcodeFileList(setting.g_ReaderParam.goodFeedBackSoundPath))
                        {
                            AdcB.AddItem(34393295104L + SessionIndex, setting.g_ReaderParam.goodFeedBackSoundPath);
                        }
                        else
                        {
                            AdcB.AddItem(34393295104L + SessionIndex, string.Empty);
                        }
                    }
                    AdcB.AddItem(34393295360L + SessionIndex, setting.g_ReaderParam.goodFeedVibrationTime);
                    AdcB.AddItem(34393296128L + SessionIndex, setting.g_ReaderParam.errorFeedBackType);
                    AdcB.AddItem(34393293568L + SessionIndex, setting.g_ReaderParam.errorFeedBackText);
                    str = ((!string.IsNullOrEmpty(setting.g_ReaderParam.errorFeedBackESC) ? setting.g_ReaderParam.errorFeedBackESC : string.Empty));
                    AdcB.AddItem(34393293312L + SessionIndex, str);
                    AdcB.AddItem(34393297664L + SessionIndex, setting.g_ReaderParam.errorFeedBackSoundIndex);
                    if (setting.g_ReaderParam.errorFeedBackSoundIndex == 10)
                    {
                        if (global.SetWavToBarcodeFileList(setting.g_ReaderParam.errorFeedBackSoundPath))
                        {
                            AdcB.AddItem(34393293824L + SessionIndex, setting.g_ReaderParam.errorFeedBackSoundPath);
                        }
                        else
                        {
                            AdcB.AddItem(34393293824L + SessionIndex, string.Empty);
                        }
                    }

                    // Last item of the VT feedback block; both branches rejoin for the timeout and
                    // SSH items.
                    AdcB.AddItem(34393295872L + SessionIndex, setting.g_ReaderParam.errorFeedVibrationTime);
                }

                // Connect timeout applies to both session types and is written before the SSH
                // block.
                AdcB.AddItem(34510756096L + SessionIndex, setting.ConnectTimeout);

                // The SSH flag itself is always written. The SSH-specific items below exist only
                // when it is true.
                AdcB.AddItem(34510733568L + SessionIndex, setting.SSH);
                if (setting.SSH)
                {
                    AdcB.AddItem(34510733824L + SessionIndex, setting.isSaveSSHLog);
                    // When Authtype is false, only false is written under the auth key and no
                    // password item is added. When it is true, true is written plus SSHPassword.
                    // SSHName is written in both cases.
                    if (setting.Authtype == false)
                    {
                        AdcB.AddItem(34510734080L + SessionIndex, false);
                    }
                    else
                    {
                        AdcB.AddItem(34510734080L + SessionIndex, true);
                        // The only place SSHPassword is added.
                        AdcB.AddItem(34510734592L + SessionIndex, setting.SSHPassword);
                    }
                    AdcB.AddItem(34510734336L + SessionIndex, setting.SSHName);
                    AdcB.AddItem(34510738432L + SessionIndex, setting.Ssh_TcpNoDelay);
                    AdcB.AddItem(34510738176L + SessionIndex, setting.Ssh_NoPseudoTer);
                    AdcB.AddItem(34510737920L + SessionIndex, setting.Ssh_NoHostShell);
                    AdcB.AddItem(34510737664L + SessionIndex, setting.Ssh_ReKey60min);
                    AdcB.AddItem(34510737408L + SessionIndex, setting.Ssh_ReKey1G);
                    // Proxy type is always written under SSH. Host, port, user and password are
                    // each added only when non-null and non-empty, so an unset field leaves its
                    // key absent, unlike the login fields, which fall back to string.Empty.
                    AdcB.AddItem(34510736128L + SessionIndex, setting.Ssh_ProxyType);
                    if (!string.IsNullOrEmpty(setting.Ssh_ProxyHost))
                    {
                        AdcB.AddItem(34510736896L + SessionIndex, setting.Ssh_ProxyHost);
                    }
                    if (!string.IsNullOrEmpty(setting.Ssh_ProxyPort))
                    {
                        AdcB.AddItem(34510736384L + SessionIndex, setting.Ssh_ProxyPort);
                    }
                    if (!string.IsNullOrEmpty(setting.Ssh_ProxyUser))
                    {
                        AdcB.AddItem(34510735872L + SessionIndex, setting.Ssh_ProxyUser);
                    }
                    if (!string.IsNullOrEmpty(setting.Ssh_ProxyPassword))
                    {
                        AdcB.AddItem(34510736640L + SessionIndex, setting.Ssh_ProxyPassword);
                    }
                    // Idle and read timeouts, the two custom DNS entries and the TLS flag close
                    // the SSH block and are written without checks.
                    AdcB.AddItem(34510738688L + SessionIndex, setting.IdleTimeout);
                    AdcB.AddItem(34510738944L + SessionIndex, setting.ReadTimeout);
                    AdcB.AddItem(34510739200L + SessionIndex, setting.Ssh_CustomDNS1);
                    AdcB.AddItem(34510739456L + SessionIndex, setting.Ssh_CustomDNS2);
                    AdcB.AddItem(34510739712L + SessionIndex, setting.Ssh_TLS);
                }


                // The log flag is the last plain setting. The key mappings follow, and every
                // branch below returns.
                AdcB.AddItem(34376523776L + SessionIndex, setting.isSaveLog);
                // Key mappings are chosen by terminal type. A TN session whose TermNameTN is
                // exactly "ibm5250" uses TN5250KeyConfig.
                if (setting.isTN == 1)
                {
                    if (string.Compare(setting.TermNameTN, "ibm5250") == 0)
                    {
                        // Each entry is passed as its function-key value and physical key code.
                        // The helper adds one item per recognised value and ignores the rest, and
                        // an empty list adds nothing.
                        foreach (TNElem current2 in setting.TN5250KeyConfig)
                        {
                            CheckTN5250KeyConfig(ref AdcB, current2.TNFunKeyVal, current2.TNPhyKeyCode, SessionIndex);
                        }
                        // Returning here keeps the 3270 loop from also running for a 5250 session.
                        return;
                    }
                    // Reached for "ibm3270" and for every other TermNameTN, including names that
                    // wrote no terminal-type item above, since only "ibm5250" is tested.
                    foreach (TNElem current3 in setting.TN3270KeyConfig)
                    {
                        CheckTN3270KeyConfig(ref AdcB, current3.TNFunKeyVal, current3.TNPhyKeyCode, SessionIndex);
                    }
                    return;
                }
                else
                {
                    // VT sessions named exactly vt100 or vt102 share one mapping list.
                    if (string.Compare(setting.TermName, "vt100") == 0 || string.Compare(setting.TermName, "vt102") == 0)
                    {
                        foreach (VTElem current4 in setting.VT100_102KeyConfig)
                        {
                            CheckVT100_102KeyConfig(ref AdcB, current4.VTFunKeyVal, current4.VTPhyKeyCode, SessionIndex);
                        }
                        return;
                    }
                    // vt220, ansi and any unmatched TermName all use the VT220 mapping list.
                    foreach (VTElem current5 in setting.VT220KeyConfig)
                    {
                        CheckVT220KeyConfig(ref AdcB, current5.VTFunKeyVal, current5.VTPhyKeyCode, SessionIndex);
                    }
                    // Each of the four branches returns, so at most one mapping list is written
                    // per call.
                    return;
                }
            }
            catch (Exception ex)
            {
                
                // Only the exception message is logged. Nothing is rethrown, so the caller
                // receives a normal return whether or not every item was added.
                Log.Error(ex.Message);
                return;
            }
        }
        /// <summary>
        /// Adds PhyKeyCode under the TN3270 key for FunKeyVal, offset by SessionIndex. For example
        /// FunKeyVal 1 with SessionIndex 2 adds PhyKeyCode under 34426854656 + 2 = 34426854658.
        /// Values without a case (30–32, 38, 42, 48–56, 58, 62, and anything outside 1–65) add
        /// nothing.
        /// </summary>
        private static void CheckTN3270KeyConfig(ref ToBarcode AdcB, int FunKeyVal, int PhyKeyCode, int SessionIndex)
        {
            // Each case adds exactly one item and leaves. The returns and the final break have the
            // same effect.
            switch (FunKeyVal)
            {
                // Values 1 to 24 map to keys that rise by 256 per step in order. For example, 24
                // gives 34426854656 + 23 * 256 = 34426860544.
                case 1:
                    AdcB.AddItem(34426854656L + SessionIndex, PhyKeyCode);
                    return;
                case 2:
                    AdcB.AddItem(34426854912L + SessionIndex, PhyKeyCode);
                    return;
                case 3:
                    AdcB.AddItem(34426855168L + SessionIndex, PhyKeyCode);
                    return;
                case 4:
                    AdcB.AddItem(34426855424L + SessionIndex, PhyKeyCode);
                    return;
                case 5:
                    AdcB.AddItem(34426855680L + SessionIndex, PhyKeyCode);
                    return;
                case 6:
                    AdcB.AddItem(34426855936L + SessionIndex, PhyKeyCode);
                    return;
                case 7:
                    AdcB.AddItem(34426856192L + SessionIndex, PhyKeyCode);
                    return;
                case 8:
                    AdcB.AddItem(34426856448L + SessionIndex, PhyKeyCode);
                    return;
                case 9:
                    AdcB.AddItem(34426856704L + SessionIndex, PhyKeyCode);
                    return;
                case 10:
                    AdcB.AddItem(34426856960L + SessionIndex, PhyKeyCode);
                    return;
                case 11:
                    AdcB.AddItem(34426857216L + SessionIndex, PhyKeyCode);
                    return;
                case 12:
                    AdcB.AddItem(34426857472L + SessionIndex, PhyKeyCode);
                    return;
                case 13:
                    AdcB.AddItem(34426857728L + SessionIndex, PhyKeyCode);
                    return;
                case 14:
                    AdcB.AddItem(34426857984L + SessionIndex, PhyKeyCode);
                    return;
                case 15:
                    AdcB.AddItem(34426858240L + SessionIndex, PhyKeyCode);
                    return;
                case 16:
                    AdcB.AddItem(34426858496L + SessionIndex, PhyKeyCode);
                    return;
                case 17:
                    AdcB.AddItem(34426858752L + SessionIndex, PhyKeyCode);
                    return;
                case 18:
                    AdcB.AddItem(34426859008L + SessionIndex, PhyKeyCode);
                    return;
                case 19:
                    AdcB.AddItem(34426859264L + SessionIndex, PhyKeyCode);
                    return;
                case 20:
                    AdcB.AddItem(34426859520L + SessionIndex, PhyKeyCode);
                    return;
                case 21:
                    AdcB.AddItem(34426859776L + SessionIndex, PhyKeyCode);
                    return;
                case 22:
                    AdcB.AddItem(34426860032L + SessionIndex, PhyKeyCode);
                    return;
                case 23:
                    AdcB.AddItem(34426860288L + SessionIndex, PhyKeyCode);
                    return;
                case 24:
                    AdcB.AddItem(34426860544L + SessionIndex, PhyKeyCode);
                    return;
                case 25:
                    // From 25 on, each value still gets its own key, but the keys sit below that
                    // of value 1 and out of order, so a new case cannot be inferred from its
                    // neighbours.
                    AdcB.AddItem(34426847488L + SessionIndex, PhyKeyCode);
                    return;
                case 26:
                    AdcB.AddItem(34426849792L + SessionIndex, PhyKeyCode);
                    return;
                case 27:
                    AdcB.AddItem(34426848768L + SessionIndex, PhyKeyCode);
                    return;
                case 28:
                    AdcB.AddItem(34426850048L + SessionIndex, PhyKeyCode);
                    return;
                case 29:
                    AdcB.AddItem(34426849536L + SessionIndex, PhyKeyCode);
                    return;
                case 33:
                    AdcB.AddItem(34426850560L + SessionIndex, PhyKeyCode);
                    return;
                case 34:
                    AdcB.AddItem(34426852608L + SessionIndex, PhyKeyCode);
                    return;
                case 35:
                    AdcB.AddItem(34426852096L + SessionIndex, PhyKeyCode);
                    return;
                case 36:
                    AdcB.AddItem(34426851840L + SessionIndex, PhyKeyCode);
                    return;
                case 37:
                    AdcB.AddItem(34426848000L + SessionIndex, PhyKeyCode);
                    return;
                case 39:
                    AdcB.AddItem(34426852352L + SessionIndex, PhyKeyCode);
                    return;
                case 40:
                    AdcB.AddItem(34426851072L + SessionIndex, PhyKeyCode);
                    return;
                case 41:
                    AdcB.AddItem(34426849024L + SessionIndex, PhyKeyCode);
                    return;
                case 43:
                    AdcB.AddItem(34426848256L + SessionIndex, PhyKeyCode);
                    return;
                case 44:
                    AdcB.AddItem(34426851584L + SessionIndex, PhyKeyCode);
                    return;
                case 45:
                    AdcB.AddItem(34426849280L + SessionIndex, PhyKeyCode);
                    return;
                case 46:
                    AdcB.AddItem(34426852864L + SessionIndex, PhyKeyCode);
                    return;
                case 47:
                    AdcB.AddItem(34426847744L + SessionIndex, PhyKeyCode);
                    return;
                case 57:
                    AdcB.AddItem(34426850816L + SessionIndex, PhyKeyCode);
                    return;
                case 59:
                    AdcB.AddItem(34426850304L + SessionIndex, PhyKeyCode);
                    return;
                case 60:
                    AdcB.AddItem(34426851328L + SessionIndex, PhyKeyCode);
                    return;
                case 61:
                    AdcB.AddItem(34426848512L + SessionIndex, PhyKeyCode);
                    return;
                case 63:
                    AdcB.AddItem(34426853376L + SessionIndex, PhyKeyCode);
                    return;
                case 64:
                    AdcB.AddItem(34426853120L + SessionIndex, PhyKeyCode);
                    return;
                case 65:
                    AdcB.AddItem(34426853632L + SessionIndex, PhyKeyCode);
                    // The last case uses break, which ends the switch and the method just as
                    // return does.
                    break;

                // An unlisted function-key value falls here and adds nothing, with no log entry.
                default:
                    break;
            }
        }

        /// <summary>
        /// Same scheme as the TN3270 helper, with its own base keys. It recognises every value from
        /// 1 to 48, including 30–32, 38, 42 and 48, which the 3270 helper ignores, plus 57, 59–61
        /// and 63–65. For example FunKeyVal 38 with SessionIndex 0 adds PhyKeyCode under
        /// 34410077952.
        /// </summary>
        private static void CheckTN5250KeyConfig(ref ToBarcode AdcB, int FunKeyVal, int PhyKeyCode, int SessionIndex)
        {
            // One AddItem per recognised value; no value adds more than one item.
            switch (FunKeyVal)
            {
                // As in the 3270 helper, values 1 to 24 step by 256 in order, starting from
                // 34410078208.
                case 1:
                    AdcB.AddItem(34410078208L + SessionIndex, PhyKeyCode);
                    return;
                case 2:
                    AdcB.AddItem(34410078464L + SessionIndex, PhyKeyCode);
                    return;
                case 3:
                    AdcB.AddItem(34410078720L + SessionIndex, PhyKeyCode);
                    return;
                case 4:
                    AdcB.AddItem(34410078976L + SessionIndex, PhyKeyCode);
                    return;
                case 5:
                    AdcB.AddItem(34410079232L + SessionIndex, PhyKeyCode);
                    return;
                case 6:
                    AdcB.AddItem(34410079488L + SessionIndex, PhyKeyCode);
                    return;
                case 7:
                    AdcB.AddItem(34410079744L + SessionIndex, PhyKeyCode);
                    return;
                case 8:
                    AdcB.AddItem(34410080000L + SessionIndex, PhyKeyCode);
                    return;
                case 9:
                    AdcB.AddItem(34410080256L + SessionIndex, PhyKeyCode);
                    return;
                case 10:
                    AdcB.AddItem(34410080512L + SessionIndex, PhyKeyCode);
                    return;
                case 11:
                    AdcB.AddItem(34410080768L + SessionIndex, PhyKeyCode);
                    return;
                case 12:
                    AdcB.AddItem(34410081024L + SessionIndex, PhyKeyCode);
                    return;
                case 13:
                    AdcB.AddItem(34410081280L + SessionIndex, PhyKeyCode);
                    return;
                case 14:
                    AdcB.AddItem(34410081536L + SessionIndex, PhyKeyCode);
                    return;
                case 15:
                    AdcB.AddItem(34410081792L + SessionIndex, PhyKeyCode);
                    return;
                case 16:
                    AdcB.AddItem(34410082048L + SessionIndex, PhyKeyCode);
                    return;
                case 17:
                    AdcB.AddItem(34410082304L + SessionIndex, PhyKeyCode);
                    return;
                case 18:
                    AdcB.AddItem(34410082560L + SessionIndex, PhyKeyCode);
                    return;
                case 19:
                    AdcB.AddItem(34410082816L + SessionIndex, PhyKeyCode);
                    return;
                case 20:
                    AdcB.AddItem(34410083072L + SessionIndex, PhyKeyCode);
                    return;
                case 21:
                    AdcB.AddItem(34410083328L + SessionIndex, PhyKeyCode);
                    return;
                case 22:
                    AdcB.AddItem(34410083584L + SessionIndex, PhyKeyCode);
                    return;
                case 23:
                    AdcB.AddItem(34410083840L + SessionIndex, PhyKeyCode);
                    return;
                case 24:
                    AdcB.AddItem(34410084096L + SessionIndex, PhyKeyCode);
                    return;
                // From 25 on, keys are assigned case by case, all below that of value 1, not by a
                // fixed step.
                case 25:
                    AdcB.AddItem(34410070272L + SessionIndex, PhyKeyCode);
                    return;
                case 26:
                    AdcB.AddItem(34410072576L + SessionIndex, PhyKeyCode);
                    return;
                case 27:
                    AdcB.AddItem(34410071552L + SessionIndex, PhyKeyCode);
                    return;
                case 28:
                    AdcB.AddItem(34410072832L + SessionIndex, PhyKeyCode);
                    return;
                case 29:
                    AdcB.AddItem(34410072320L + SessionIndex, PhyKeyCode);
                    return;
                case 30:
                    AdcB.AddItem(34410073600L + SessionIndex, PhyKeyCode);
                    return;
                case 31:
                    AdcB.AddItem(34410073856L + SessionIndex, PhyKeyCode);
                    return;
                case 32:
                    AdcB.AddItem(34410073344L + SessionIndex, PhyKeyCode);
                    return;
                case 33:
                    AdcB.AddItem(34410074368L + SessionIndex, PhyKeyCode);
                    return;
                case 34:
                    AdcB.AddItem(34410076672L + SessionIndex, PhyKeyCode);
                    return;
                case 35:
                    AdcB.AddItem(34410076160L + SessionIndex, PhyKeyCode);
                    return;
                case 36:
                    AdcB.AddItem(34410075904L + SessionIndex, PhyKeyCode);
                    return;
                case 37:
                    AdcB.AddItem(34410070784L + SessionIndex, PhyKeyCode);
                    return;
                case 38:
                    AdcB.AddItem(34410077952L + SessionIndex, PhyKeyCode);
                    return;
                case 39:
                    AdcB.AddItem(34410076416L + SessionIndex, PhyKeyCode);
                    return;
                case 40:
                    AdcB.AddItem(34410075136L + SessionIndex, PhyKeyCode);
                    return;
                case 41:
                    AdcB.AddItem(34410071808L + SessionIndex, PhyKeyCode);
                    return;
                case 42:
                    AdcB.AddItem(34410074624L + SessionIndex, PhyKeyCode);
                    return;
                case 43:
                    AdcB.AddItem(34410071040L + SessionIndex, PhyKeyCode);
                    return;
                case 44:
                    AdcB.AddItem(34410075648L + SessionIndex, PhyKeyCode);
                    return;
                case 45:
                    AdcB.AddItem(34410072064L + SessionIndex, PhyKeyCode);
                    return;
                case 46:
                    AdcB.AddItem(34410076928L + SessionIndex, PhyKeyCode);
                    return;
                case 47:
                    AdcB.AddItem(34410070528L + SessionIndex, PhyKeyCode);
                    return;
                case 48:
                    AdcB.AddItem(34410073088L + SessionIndex, PhyKeyCode);
                    return;
                case 57:
                    AdcB.AddItem(34410074880L + SessionIndex, PhyKeyCode);
                    return;
                case 59:
                    AdcB.AddItem(34410074112L + SessionIndex, PhyKeyCode);
                    return;
                case 60:
                    AdcB.AddItem(34410075392L + SessionIndex, PhyKeyCode);
                    return;
                case 61:
                    AdcB.AddItem(34410071296L + SessionIndex, PhyKeyCode);
                    return;
                case 63:
                    AdcB.AddItem(34410077440L + SessionIndex, PhyKeyCode);
                    return;
                case 64:
                    AdcB.AddItem(34410077184L + SessionIndex, PhyKeyCode);
                    return;
                // break here ends the method just as the returns above do.
                case 65:
                    AdcB.AddItem(34410077696L + SessionIndex, PhyKeyCode);
                    break;

                // Values 49–56, 58, 62 and anything outside 1–65 add nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds PhyKeyCode under the VT100/VT102 key for FunKeyVal, offset by SessionIndex. Only
        /// 1–5 and 23–40 are recognised, so 6–22 and every other value add nothing. For example
        /// FunKeyVal 23 with SessionIndex 1 adds PhyKeyCode under 34443628800 + 1 = 34443628801.
        /// </summary>
        private static void CheckVT100_102KeyConfig(ref ToBarcode AdcB, int FunKeyVal, int PhyKeyCode, int SessionIndex)
        {
            // Exactly one item per recognised value.
            switch (FunKeyVal)
            {
                // Values 1 to 5 step by 256 in order, starting from 34443629312.
                case 1:
                    AdcB.AddItem(34443629312L + SessionIndex, PhyKeyCode);
                    return;
                case 2:
                    AdcB.AddItem(34443629568L + SessionIndex, PhyKeyCode);
                    return;
                case 3:
                    AdcB.AddItem(34443629824L + SessionIndex, PhyKeyCode);
                    return;
                case 4:
                    AdcB.AddItem(34443630080L + SessionIndex, PhyKeyCode);
                    return;
                case 5:
                    AdcB.AddItem(34443630336L + SessionIndex, PhyKeyCode);
                    return;
                // Values 23 and 24 take the two keys just below that of value 1, each 256 apart.
                // The rest up to 40 are assigned case by case.
                case 23:
                    AdcB.AddItem(34443628800L + SessionIndex, PhyKeyCode);
                    return;
                case 24:
                    AdcB.AddItem(34443629056L + SessionIndex, PhyKeyCode);
                    return;
                case 25:
                    AdcB.AddItem(34443627776L + SessionIndex, PhyKeyCode);
                    return;
                case 26:
                    AdcB.AddItem(34443624960L + SessionIndex, PhyKeyCode);
                    return;
                case 27:
                    AdcB.AddItem(34443625472L + SessionIndex, PhyKeyCode);
                    return;
                case 28:
                    AdcB.AddItem(34443625728L + SessionIndex, PhyKeyCode);
                    return;
                case 29:
                    AdcB.AddItem(34443624704L + SessionIndex, PhyKeyCode);
                    return;
                case 30:
                    AdcB.AddItem(34443625216L + SessionIndex, PhyKeyCode);
                    return;
                case 31:
                    AdcB.AddItem(34443626240L + SessionIndex, PhyKeyCode);
                    return;
                case 32:
                    AdcB.AddItem(34443626496L + SessionIndex, PhyKeyCode);
                    return;
                case 33:
                    AdcB.AddItem(34443625984L + SessionIndex, PhyKeyCode);
                    return;
                case 34:
                    AdcB.AddItem(34443626752L + SessionIndex, PhyKeyCode);
                    return;
                case 35:
                    AdcB.AddItem(34443627008L + SessionIndex, PhyKeyCode);
                    return;
                case 36:
                    AdcB.AddItem(34443627264L + SessionIndex, PhyKeyCode);
                    return;
                case 37:
                    AdcB.AddItem(34443627520L + SessionIndex, PhyKeyCode);
                    return;
                case 38:
                    AdcB.AddItem(34443628032L + SessionIndex, PhyKeyCode);
                    return;
                case 39:
                    AdcB.AddItem(34443628288L + SessionIndex, PhyKeyCode);
                    return;
                case 40:
                    // break ends the method like the returns.
                    AdcB.AddItem(34443628544L + SessionIndex, PhyKeyCode);
                    break;

                // Unrecognised values are skipped silently.
                default:
                    break;
            }
        }

        /// <summary>
        /// VT220 version of the VT100/VT102 helper, with its own base keys. It recognises 1–20 and
        /// 23–40 and ignores 21, 22 and anything outside. For example FunKeyVal 20 with
        /// SessionIndex 0 adds PhyKeyCode under 34460411392.
        /// </summary>
        private static void CheckVT220KeyConfig(ref ToBarcode AdcB, int FunKeyVal, int PhyKeyCode, int SessionIndex)
        {
            // One item per recognised value.
            switch (FunKeyVal)
            {
                // Values 1 to 20 step by 256 in order: 34460406528 + 19 * 256 = 34460411392 for
                // value 20.
                case 1:
                    AdcB.AddItem(34460406528L + SessionIndex, PhyKeyCode);
                    return;
                case 2:
                    AdcB.AddItem(34460406784L + SessionIndex, PhyKeyCode);
                    return;
                case 3:
                    AdcB.AddItem(34460407040L + SessionIndex, PhyKeyCode);
                    return;
                case 4:
                    AdcB.AddItem(34460407296L + SessionIndex, PhyKeyCode);
                    return;
                case 5:
                    AdcB.AddItem(34460407552L + SessionIndex, PhyKeyCode);
                    return;
                case 6:
                    AdcB.AddItem(34460407808L + SessionIndex, PhyKeyCode);
                    return;
                case 7:
                    AdcB.AddItem(34460408064L + SessionIndex, PhyKeyCode);
                    return;
                case 8:
                    AdcB.AddItem(34460408320L + SessionIndex, PhyKeyCode);
                    return;
                case 9:
                    AdcB.AddItem(34460408576L + SessionIndex, PhyKeyCode);
                    return;
                case 10:
                    AdcB.AddItem(34460408832L + SessionIndex, PhyKeyCode);
                    return;
                case 11:
                    AdcB.AddItem(34460409088L + SessionIndex, PhyKeyCode);
                    return;
                case 12:
                    AdcB.AddItem(34460409344L + SessionIndex, PhyKeyCode);
                    return;
                case 13:
                    AdcB.AddItem(34460409600L + SessionIndex, PhyKeyCode);
                    return;
                case 14:
                    AdcB.AddItem(34460409856L + SessionIndex, PhyKeyCode);
                    return;
                case 15:
                    AdcB.AddItem(34460410112L + SessionIndex, PhyKeyCode);
                    return;
                case 16:
                    AdcB.AddItem(34460410368L + SessionIndex, PhyKeyCode);
                    return;
                case 17:
                    AdcB.AddItem(34460410624L + SessionIndex, PhyKeyCode);
                    return;
                case 18:
                    AdcB.AddItem(34460410880L + SessionIndex, PhyKeyCode);
                    return;
                case 19:
                    AdcB.AddItem(34460411136L + SessionIndex, PhyKeyCode);
                    return;
                case 20:
                    AdcB.AddItem(34460411392L + SessionIndex, PhyKeyCode);
                    return;
                // Values 23 to 40 use keys assigned case by case, all below that of value 1.
                case 23:
                    AdcB.AddItem(34460406016L + SessionIndex, PhyKeyCode);
                    return;
                case 24:
                    AdcB.AddItem(34460406272L + SessionIndex, PhyKeyCode);
                    return;
                case 25:
                    AdcB.AddItem(34460404992L + SessionIndex, PhyKeyCode);
                    return;
                case 26:
                    AdcB.AddItem(34460402176L + SessionIndex, PhyKeyCode);
                    return;
                case 27:
                    AdcB.AddItem(34460402688L + SessionIndex, PhyKeyCode);
                    return;
                case 28:
                    AdcB.AddItem(34460402944L + SessionIndex, PhyKeyCode);
                    return;
                case 29:
                    AdcB.AddItem(34460401920L + SessionIndex, PhyKeyCode);
                    return;
                case 30:
                    AdcB.AddItem(34460402432L + SessionIndex, PhyKeyCode);
                    return;
                case 31:
                    AdcB.AddItem(34460403456L + SessionIndex, PhyKeyCode);
                    return;
                case 32:
                    AdcB.AddItem(34460403712L + SessionIndex, PhyKeyCode);
                    return;
                case 33:
                    AdcB.AddItem(34460403200L + SessionIndex, PhyKeyCode);
                    return;
                case 34:
                    AdcB.AddItem(34460403968L + SessionIndex, PhyKeyCode);
                    return;
                case 35:
                    AdcB.AddItem(34460404224L + SessionIndex, PhyKeyCode);
                    return;
                case 36:
                    AdcB.AddItem(34460404480L + SessionIndex, PhyKeyCode);
                    return;
                case 37:
                    AdcB.AddItem(34460404736L + SessionIndex, PhyKeyCode);
                    return;
                case 38:
                    AdcB.AddItem(34460405248L + SessionIndex, PhyKeyCode);
                    return;
                case 39:
                    AdcB.AddItem(34460405504L + SessionIndex, PhyKeyCode);
                    return;
                case 40:
                    // The last case uses break, with the same effect as return.
                    AdcB.AddItem(34460405760L + SessionIndex, PhyKeyCode);
                    break;

                // Values not listed add nothing and are not logged.
                default:
                    break;
            }
        }
    }
}
