/*
 * Turns one reader profile definition into a series of AddItem calls on a ToBarcode object, and
 * keeps the per-setting Generator flags that choose which settings are sent. ClearAll and GetCount
 * walk the same four groups (preference, data output, notification, symbology) plus the formatting
 * flag: one resets the flags, the other counts those set. Process first stores the reader ID,
 * profile index and force flag in static fields. It then runs the preference, data output,
 * notification and symbology writers in that order, the formatting writer when requested, and
 * finally the profile name and package items if anything was written. Which items a setting emits
 * depends on the stored reader ID, through switch statements inside each writer.
 */
using ADCtoBarcode;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using System;
using System.Collections.Generic;
namespace MobileDeployment.Helper.Barcode
{
    /// <summary>
    /// All members are static. The working state lives in the three static fields below, which
    /// Process fills before any helper runs. Because the fields are shared by all callers, a helper
    /// sees whatever values the latest Process call stored.
    /// </summary>
    public class ReaderProductBarcode
    {
        /// <summary>
        /// Copied from definition.mSymbology.ReaderID at the start of Process. The switches in
        /// ProcessPreference, ProcessSymbology and most Output methods branch on it. An ID that no
        /// case lists falls to the default branch, or writes nothing where a switch has no default.
        /// </summary>
        private static int ReaderID;
        /// <summary>
        /// The profile index taken from Process's current argument. Almost every AddItem call adds
        /// it to a fixed constant, so the same setting for profile 0 and profile 3 goes under
        /// values that differ by 3. The formatting rule and action strings use their own counters
        /// instead.
        /// </summary>
        private static int index;
        /// <summary>
        /// When true, each writer emits its settings whether or not their Generator flags are set.
        /// The reader-ID switches still decide what is written, so a symbology whose Output method
        /// rejects the reader gets nothing even under force.
        /// </summary>
        private static bool force_update;

        /// <summary>
        /// Resets the definition-level Generator flag, every per-setting flag in the four groups,
        /// and the formatting flag. Afterwards GetCount returns 0, and a Process call without force
        /// writes no item at all. Only the flags change; the setting values stay as they were.
        /// </summary>
        public static void ClearAll(ReaderDefinition definition)
        {
            // definition.Generator is cleared here, but GetCount does not count it.
            definition.Generator = false;
            ClearPreference(definition.mPreference);
            ClearDataOutput(definition.mOutput);
            ClearNotification(definition.mNotification);
            ClearSymbology(definition.mSymbology);
            definition.GeneratorFormatting = false;
        }

        /// <summary>
        /// Resets the 24 preference flags that CountPreference counts. Unlike the other Clear
        /// helpers it is public, so a caller can clear preferences alone and leave the output,
        /// notification and symbology flags set.
        /// </summary>
        public static void ClearPreference(ReaderPreference preference)
        {
            preference.GeneratorLaserOnTime = false;
            preference.GeneratorRedundancyLevel = false;
            preference.GeneratorSecurityLevel = false;
            preference.GeneratorInterCharGapSize = false;
            preference.GeneratorTriggerMode = false;
            preference.GeneratorDisplayMode = false;
            preference.GeneratorIllumination = false;
            preference.GeneratorAimingPattern = false;
            preference.GeneratorNegativeBarcodes = false;
            preference.GeneratorAddonSecurityLevel = false;
            preference.GeneratorPowerLevel = false;
            preference.GeneratorScanAngle = false;
            preference.GeneratorBetweenSameSymbol = false;
            preference.GeneratorAimerMode = false;
            preference.GeneratorCenterDecoding = false;
            preference.GeneratorDecodingTolerance = false;
            preference.GeneratorTransmitCodeId = false;
            preference.GeneratorSensitivity = false;
            preference.GeneratorDPM = false;
            preference.GeneratorAimingPowerLevel = false;
            preference.GeneratorAimingTimeout = false;
            preference.GeneratorMultiDecode = false;
            preference.GeneratorQuietZone = false;
            preference.GeneratorEnablePreview = false;
        }

        /// <summary>
        /// Clears the 11 data output flags that CountDataOutput reads, in the same order.
        /// </summary>
        private static void ClearDataOutput(ReaderOutput output)
        {
            output.GeneratorKeyboardEmulation = false;
            output.GeneratorEnterWay = false;
            output.GeneratorEnterChar = false;
            output.GeneratorCodeType = false;
            output.GeneratorCodeLen = false;
            output.GeneratorPrefixCode = false;
            output.GeneratorSuffixCode = false;
            output.GeneratorDelim = false;
            output.GeneratorCharsetName = false;
            output.GeneratorPreviousData = false;
            output.GeneratorLaunchURL = false;
        }

        /// <summary>
        /// Clears the four notification flags that CountNotification reads.
        /// </summary>
        private static void ClearNotification(TalvaVelNotification notification)
        {
            notification.GeneratorLED = false;
            notification.GeneratorVibrator = false;
            notification.GeneratorBeep = false;
            notification.GeneratorBeepTimeout = false;
        }

        /// <summary>
        /// Clears the 44 per-symbology generator flags. The seven postal entries each have their
        /// own flag here, although ProcessSymbology treats them as one group.
        /// </summary>
        private static void ClearSymbology(ReaderSymbology symbology)
        {
            symbology.codabar.generator = false;
            symbology.code11.generator = false;
            symbology.code39.generator = false;
            symbology.triopticcode39.generator = false;
            symbology.code93.generator = false;
            symbology.code128.generator = false;
            symbology.gs1128.generator = false;
            symbology.isbt128.generator = false;
            symbology.chinese2of5.generator = false;
            symbology.industrial2of5.generator = false;
            symbology.interleaved2of5.generator = false;
            symbology.matrix2of5.generator = false;
            symbology.composite.generator = false;
            symbology.gs1databar14.generator = false;
            symbology.gs1databarlimited.generator = false;
            symbology.gs1databarexpanded.generator = false;
            symbology.korean3of5.generator = false;
            symbology.msi.generator = false;
            symbology.australianpostal.generator = false;
            symbology.dutchpostal.generator = false;
            symbology.japanpostal.generator = false;
            symbology.uspostal.generator = false;
            symbology.ukpostal.generator = false;
            symbology.uspspostal.generator = false;
            symbology.upuficspostal.generator = false;
            symbology.ean8.generator = false;
            symbology.ean13.generator = false;
            symbology.upca.generator = false;
            symbology.upce.generator = false;
            symbology.upce1.generator = false;
            symbology.ucccoupon.generator = false;
            symbology.telepen.generator = false;
            symbology.plessey.generator = false;
            symbology.pharmacode.generator = false;
            symbology.datamatrix.generator = false;
            symbology.micropdf417.generator = false;
            symbology.microqr.generator = false;
            symbology.aztec.generator = false;
            symbology.maxicode.generator = false;
            symbology.pdf417.generator = false;
            symbology.qrcode.generator = false;
            symbology.mrz.generator = false;
            symbology.hanxin.generator = false;
            symbology.dotcode.generator = false;
        }

        /// <summary>
        /// Adds up the set Generator flags across the four groups, plus one for
        /// GeneratorFormatting. It reads no reader ID and ignores force, so it counts requested
        /// settings, not what Process emits. For example, with only GeneratorSecurityLevel set and
        /// ReaderID 7, GetCount gives 1, while Process skips that setting and returns 0. Process
        /// also counts the postal group as one, counts formatting once per rule, and adds one for
        /// the profile items.
        /// </summary>
        public static int GetCount(ReaderDefinition definition)
        {
            int count = 0;
            count += CountPreference(definition.mPreference);
            count += CountDataOutput(definition.mOutput);
            count += CountNotification(definition.mNotification);
            count += CountSymbology(definition.mSymbology);
            // Formatting counts as one here, however many rules definition.mFormatting holds.
            if (definition.GeneratorFormatting) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Adds one point per set flag, in the same order ClearPreference resets them, so the
        /// result ranges from 0 to 24.
        /// </summary>
        private static int CountPreference(ReaderPreference preference)
        {
            int count = 0;
            if (preference.GeneratorLaserOnTime) {
                count++;
            }
            if (preference.GeneratorRedundancyLevel) {
                count++;
            }
            if (preference.GeneratorSecurityLevel) {
                count++;
            }
            if (preference.GeneratorInterCharGapSize) {
                count++;
            }
            if (preference.GeneratorTriggerMode) {
                count++;
            }
            if (preference.GeneratorDisplayMode) {
                count++;
            }
            if (preference.GeneratorIllumination) {
                count++;
            }
            if (preference.GeneratorAimingPattern) {
                count++;
            }
            if (preference.GeneratorNegativeBarcodes) {
                count++;
            }
            if (preference.GeneratorAddonSecurityLevel) {
                count++;
            }
            if (preference.GeneratorPowerLevel) {
                count++;
            }
            if (preference.GeneratorScanAngle) {
                count++;
            }
            if (preference.GeneratorBetweenSameSymbol) {
                count++;
            }
            if (preference.GeneratorAimerMode) {
                count++;
            }
            if (preference.GeneratorCenterDecoding) {
                count++;
            }
            if (preference.GeneratorDecodingTolerance) {
                count++;
            }
            if (preference.GeneratorTransmitCodeId) {
                count++;
            }
            if (preference.GeneratorSensitivity) {
                count++;
            }
            if (preference.GeneratorDPM) {
                count++;
            }
            if (preference.GeneratorAimingPowerLevel) {
                count++;
            }
            if (preference.GeneratorAimingTimeout) {
                count++;
            }
            if (preference.GeneratorMultiDecode) {
                count++;
            }
            if (preference.GeneratorQuietZone) {
                count++;
            }
            if (preference.GeneratorEnablePreview) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Adds one point per set data output flag, from 0 to 11.
        /// </summary>
        private static int CountDataOutput(ReaderOutput output)
        {
            int count = 0;
            if (output.GeneratorKeyboardEmulation) {
                count++;
            }
            if (output.GeneratorEnterWay) {
                count++;
            }
            if (output.GeneratorEnterChar) {
                count++;
            }
            if (output.GeneratorCodeType) {
                count++;
            }
            if (output.GeneratorCodeLen) {
                count++;
            }
            if (output.GeneratorPrefixCode) {
                count++;
            }
            if (output.GeneratorSuffixCode) {
                count++;
            }
            if (output.GeneratorDelim) {
                count++;
            }
            if (output.GeneratorCharsetName) {
                count++;
            }
            if (output.GeneratorPreviousData) {
                count++;
            }
            if (output.GeneratorLaunchURL) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Adds one point per set notification flag, from 0 to 4.
        /// </summary>
        private static int CountNotification(TalvaVelNotification notification)
        {
            int count = 0;
            if (notification.GeneratorLED) {
                count++;
            }
            if (notification.GeneratorVibrator) {
                count++;
            }
            if (notification.GeneratorBeep) {
                count++;
            }
            if (notification.GeneratorBeepTimeout) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Adds one point per set symbology flag, from 0 to 44.
        /// </summary>
        private static int CountSymbology(ReaderSymbology symbology)
        {
            int count = 0;
            if (symbology.codabar.generator) {
                count++;
            }
            if (symbology.code11.generator) {
                count++;
            }
            if (symbology.code39.generator) {
                count++;
            }
            if (symbology.triopticcode39.generator) {
                count++;
            }
            if (symbology.code93.generator) {
                count++;
            }
            if (symbology.code128.generator) {
                count++;
            }
            if (symbology.gs1128.generator) {
                count++;
            }
            if (symbology.isbt128.generator) {
                count++;
            }
            if (symbology.chinese2of5.generator) {
                count++;
            }
            if (symbology.industrial2of5.generator) {
                count++;
            }
            if (symbology.interleaved2of5.generator) {
                count++;
            }
            if (symbology.matrix2of5.generator) {
                count++;
            }
            if (symbology.composite.generator) {
                count++;
            }
            if (symbology.gs1databar14.generator) {
                count++;
            }
            if (symbology.gs1databarlimited.generator) {
                count++;
            }
            if (symbology.gs1databarexpanded.generator) {
                count++;
            }
            if (symbology.korean3of5.generator) {
                count++;
            }
            if (symbology.msi.generator) {
                count++;
            }
            // Each postal flag adds its own point. With three postal flags set this section
            // contributes 3, while ProcessSymbology adds at most 1 for the whole postal group.
            if (symbology.australianpostal.generator) {
                count++;
            }
            if (symbology.dutchpostal.generator) {
                count++;
            }
            if (symbology.japanpostal.generator) {
                count++;
            }
            if (symbology.uspostal.generator) {
                count++;
            }
            if (symbology.ukpostal.generator) {
                count++;
            }
            if (symbology.uspspostal.generator) {
                count++;
            }
            if (symbology.upuficspostal.generator) {
                count++;
            }
            if (symbology.ean8.generator) {
                count++;
            }
            if (symbology.ean13.generator) {
                count++;
            }
            if (symbology.upca.generator) {
                count++;
            }
            if (symbology.upce.generator) {
                count++;
            }
            if (symbology.upce1.generator) {
                count++;
            }
            if (symbology.ucccoupon.generator) {
                count++;
            }
            if (symbology.telepen.generator) {
                count++;
            }
            if (symbology.plessey.generator) {
                count++;
            }
            if (symbology.pharmacode.generator) {
                count++;
            }
            if (symbology.datamatrix.generator) {
                count++;
            }
            if (symbology.micropdf417.generator) {
                count++;
            }
            if (symbology.microqr.generator) {
                count++;
            }
            if (symbology.aztec.generator) {
                count++;
            }
            if (symbology.maxicode.generator) {
                count++;
            }
            if (symbology.pdf417.generator) {
                count++;
            }
            if (symbology.qrcode.generator) {
                count++;
            }
            if (symbology.mrz.generator) {
                count++;
            }
            if (symbology.hanxin.generator) {
                count++;
            }
            if (symbology.dotcode.generator) {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Writes one profile's settings into AdcB. It returns how many settings were emitted, plus
        /// one for the profile items when any were. current becomes the index added to each
        /// constant, and flag forces settings out regardless of their Generator flags. A return of
        /// 0 means no AddItem call was made, except possibly the formatting count item for an empty
        /// rule list. definition must not be null, because its members are read at once.
        /// </summary>
        public static int Process(ref ToBarcode AdcB, ReaderDefinition definition, int current, bool flag)
        {
            int total = 0;
            // These statics must be set before any writer runs, because the writers read them
            // instead of parameters. They keep these values after Process returns.
            ReaderID = definition.mSymbology.ReaderID;
            index = current;
            force_update = flag;
            // The sections run in a fixed order, so items reach AdcB as preference, data output,
            // notification, symbology, formatting, then the profile items. Each section returns
            // how many settings it wrote.
            total += ProcessPreference(ref AdcB, definition.mPreference);
            total += ProcessDataOutput(ref AdcB, definition.mOutput);
            total += ProcessNotification(ref AdcB, definition.mNotification);
            total += ProcessSymbology(ref AdcB, definition.mSymbology);
            // Formatting goes out when its own flag or force is set. It adds the number of rules,
            // not the number of actions.
            if (definition.GeneratorFormatting || force_update) {
                total += ProcessDataFormatting(ref AdcB, definition.mFormatting, definition.mProfileName);
            }
            // The profile items are added only when some section wrote a setting, so a definition
            // with nothing selected leaves no trace of its profile name.
            if (total != 0) {
                // With current = 2, the profile name goes under 17179910146, and the two package
                // items under 17179910402 and 17179910658.
                AdcB.AddItem(17179910144L + index, definition.mProfileName);
                // A null or empty package name writes empty strings for both the package item and
                // the enable item, so mProfileEnable is not sent.
                if (string.IsNullOrEmpty(definition.mPackageName)) {
                    AdcB.AddItem(17179910400L + index, string.Empty);
                    AdcB.AddItem(17179910656L + index, string.Empty);
                } else {
                    AdcB.AddItem(17179910400L + index, definition.mPackageName);
                    AdcB.AddItem(17179910656L + index, definition.mProfileEnable);
                }
                // Adds one point for the profile items, so a profile with three settings written
                // returns 4.
                total++;
            }
            return total;
        }

        /// <summary>
        /// Writes the data output settings. Each flag that is set, or force, adds its items and one
        /// to the total. Only the keyboard emulation entry depends on a value, the output method,
        /// which selects the follow-up items. Returns 0 to 10, one per entry, and 10 under force.
        /// </summary>
        private static int ProcessDataOutput(ref ToBarcode AdcB, ReaderOutput output)
        {
            int total = 0;

            #region Data Output
            // The method value is written first, then the items that belong to that method. The
            // entry counts as one setting however many items it writes.
            if (output.GeneratorKeyboardEmulation || force_update) {
                AdcB.AddItem(17213423872L + index, output.enableKeyboardEmulation);
                // enableKeyboardEmulation holds an OutputMethod value as an int. A value that
                // matches none of the six cases writes only the method itself.
                switch (output.enableKeyboardEmulation) {
                // Intent sends the custom action and decode-data strings, the start-activity flag,
                // and the package and class names.
                case (int)OutputMethod.Intent:
                    AdcB.AddItem(17213426432L + index, output.szCustomIntentAction);
                    AdcB.AddItem(17213426688L + index, output.szCustomIntentDecodeData);
                    AdcB.AddItem(17213428224L + index, output.enableIntentviaStartActivity);
                    AdcB.AddItem(17213428480L + index, output.szStartActivityPackageName);
                    AdcB.AddItem(17213428736L + index, output.szStartActivityClassName);
                    break;
                // Physical needs only the timeout between input methods.
                case (int)OutputMethod.Physical:
                    AdcB.AddItem(17213427200L + index, output.timeoutBetweenInputMethod);
                    break;
                // KeyEvent_MD sends the per-character delay, the optimization mode and the
                // control-character flag.
                case (int)OutputMethod.KeyEvent_MD:
                    AdcB.AddItem(17213426944L + index, output.keyEventCharDelay);
                    AdcB.AddItem(17213427712L + index, output.keyEventOptimizationMode);
                    AdcB.AddItem(17213428992L + index, output.enableSendControlCharactersasEvents);
                    break;
                case (int)OutputMethod.Clipboard:
                    AdcB.AddItem(17213427968L + index, output.enableCopyOnly);
                    break;
                // IntentAndPhysical reuses the constants of its two parts: the two intent strings
                // and the physical timeout. It does not send the start-activity items that
                // IntentAndKeyEvent_MD includes.
                case (int)OutputMethod.IntentAndPhysical:
                    AdcB.AddItem(17213426432L + index, output.szCustomIntentAction);
                    AdcB.AddItem(17213426688L + index, output.szCustomIntentDecodeData);
                    AdcB.AddItem(17213427200L + index, output.timeoutBetweenInputMethod);
                    break;
                // IntentAndKeyEvent_MD is the largest case: the intent strings, all three key
                // event items, and the three start-activity items, eight in all.
                case (int)OutputMethod.IntentAndKeyEvent_MD:
                    AdcB.AddItem(17213426432L + index, output.szCustomIntentAction);
                    AdcB.AddItem(17213426688L + index, output.szCustomIntentDecodeData);
                    AdcB.AddItem(17213426944L + index, output.keyEventCharDelay);
                    AdcB.AddItem(17213427712L + index, output.keyEventOptimizationMode);
                    AdcB.AddItem(17213428992L + index, output.enableSendControlCharactersasEvents);
                    AdcB.AddItem(17213428224L + index, output.enableIntentviaStartActivity);
                    AdcB.AddItem(17213428480L + index, output.szStartActivityPackageName);
                    AdcB.AddItem(17213428736L + index, output.szStartActivityClassName);
                    break;
                }
                total++;
            }
            if (output.GeneratorEnterWay || force_update) {
                AdcB.AddItem(17213424128L + index, output.autoEnterWay);
                total++;
            }
            if (output.GeneratorEnterChar || force_update) {
                AdcB.AddItem(17213424384L + index, output.autoEnterChar);
                total++;
            }
            if (output.GeneratorCodeType || force_update) {
                AdcB.AddItem(17213424640L + index, output.showCodeType);
                total++;
            }
            if (output.GeneratorCodeLen || force_update) {
                AdcB.AddItem(17213424896L + index, output.showCodeLen);
                total++;
            }
            if (output.GeneratorPrefixCode || force_update) {
                AdcB.AddItem(17213425152L + index, output.szPrefixCode);
                total++;
            }
            if (output.GeneratorSuffixCode || force_update) {
                AdcB.AddItem(17213425408L + index, output.szSuffixCode);
                total++;
            }
            if (output.GeneratorDelim || force_update) {
                // A useDelim of 0 is sent as the string "None", and any other value as the number
                // itself, so the value type passed to AddItem depends on the setting.
                if (output.useDelim == 0) {
                    AdcB.AddItem(17213425664L + index, "None");
                } else {
                    AdcB.AddItem(17213425664L + index, output.useDelim);
                }
                total++;
            }
            if (output.GeneratorCharsetName || force_update) {
                AdcB.AddItem(17213425920L + index, output.szCharsetName);
                total++;
            }
            if (output.GeneratorPreviousData || force_update) {
                AdcB.AddItem(17213426176L + index, output.clearPreviousData);
                total++;
            }
            #endregion

            return total;
        }

        /// <summary>
        /// Writes the rule count, then one ¶-joined string per rule and one per action. Both kinds
        /// of string start with the profile name and rule name, which ties each action back to its
        /// rule. rule_index numbers the rules, and action_index numbers the actions across all
        /// rules. Returns the number of rules. formatting must not be null, because Count is read
        /// first.
        /// </summary>
        private static int ProcessDataFormatting(ref ToBarcode AdcB, List<ReaderFormatting> formatting, string profile_name)
        {
            int total = 0;
            // Both counters start at 0 on each call and ignore index, so two profiles number their
            // rules from 0 alike. The profile name inside each string tells them apart.
            int rule_index = 0;
            int action_index = 0;

            // The count item is offset by index like other settings. It is written even for an
            // empty list, in which case the method returns 0 and Process may add no profile items.
            AdcB.AddItem(17249927168L + index, formatting.Count);
            foreach (ReaderFormatting rule in formatting) {
                // For profile P, rule R, a code type whose int value is 5 and other criteria a, b
                // and c, the string is P¶R¶5¶a¶b¶c. string.Format renders null arguments as empty
                // text.
                string add_value = string.Format("{0}¶{1}¶{2}¶{3}¶{4}¶{5}",
                    profile_name,
                    rule.mRuleName,
                    (int)rule.mCriterionCodeType,
                    rule.mCriterionCodeLength,
                    rule.mCriterionSpecific,
                    rule.mCriterionPosition);
                // Rule strings are numbered from a base of their own plus rule_index, not plus the
                // profile index.
                AdcB.AddItem(21474902272L + rule_index, add_value);
                total++;
                rule_index++;

                // Each rule's actions are written right after it, so rule 0's action strings
                // precede rule 1's string.
                foreach (ReaderAction action in rule.mList) {
                    // An action string carries five fields: profile name, rule name, the action
                    // type as an int, then arg1 and arg2.
                    add_value = string.Format("{0}¶{1}¶{2}¶{3}¶{4}",
                        profile_name,
                        rule.mRuleName,
                        (int)action.type,
                        action.arg1,
                        action.arg2);
                    // action_index is not reset per rule. Rule 0 with two actions and rule 1 with
                    // one action give action offsets 0, 1 and 2, while the rules get 0 and 1.
                    AdcB.AddItem(21474902528L + action_index, add_value);
                    action_index++;
                }
            }

            // Actions do not add to the total, so three rules holding ten actions in all return 3.
            return total;
        }

        /// <summary>
        /// Writes up to four notification entries, each counted once when its flag or force is set,
        /// and returns 0 to 4. None of them depends on the reader ID.
        /// </summary>
        private static int ProcessNotification(ref ToBarcode AdcB, TalvaVelNotification notification)
        {
            int total = 0;

            #region Notification
            if (notification.GeneratorLED || force_update) {
                AdcB.AddItem(17230201088L + index, notification.ledDuration);
                total++;
            }
            if (notification.GeneratorVibrator || force_update) {
                // The vibrator entry sends both the enable flag and vibrationCounter, but counts
                // as one setting.
                AdcB.AddItem(17230201344L + index, notification.enableVibrator);
                AdcB.AddItem(17230201600L + index, notification.vibrationCounter);

                total++;
            }
            if (notification.GeneratorBeep || force_update) {
                AdcB.AddItem(17230201856L + index, notification.ReaderBeep);
                total++;
            }
            if (notification.GeneratorBeepTimeout || force_update) {
                AdcB.AddItem(17230202112L + index, notification.TimeoutBeep);
                total++;
            }
            #endregion

            return total;
        }

        /// <summary>
        /// Writes the preference entries, whose availability depends on ReaderID. Each switch lists
        /// the readers for which an entry is written, and an unlisted ID skips it even under force.
        /// An entry counts once even when it writes two or three items. Trigger mode, aiming power
        /// level, aiming timeout and transmit code ID go out for every reader ID.
        /// </summary>
        private static int ProcessPreference(ref ToBarcode AdcB, ReaderPreference preference)
        {
            int total = 0;

            #region Preference
            // Reader 7 gets neither laser on time nor redundancy, and 18 and 21 get only
            // redundancy. Every other ID, including IDs no switch names, gets both, each counted
            // separately.
            switch (ReaderID) {
            case 7:
                break;
            case 18:
            case 21:
                if (preference.GeneratorRedundancyLevel || force_update) {
                    AdcB.AddItem(17196646912L + index, preference.redundancyLevel);
                    total++;
                }
                break;
            default:
                if (preference.GeneratorLaserOnTime || force_update) {
                    AdcB.AddItem(17196646656L + index, preference.laserOnTime);
                    total++;
                }
                if (preference.GeneratorRedundancyLevel || force_update) {
                    AdcB.AddItem(17196646912L + index, preference.redundancyLevel);
                    total++;
                }
                break;
            }
            // Security level is skipped for readers 7, 9 and 14 and written for all others.
            switch (ReaderID) {
            case 7:
            case 9:
            case 14:
                break;
            default:
                if (preference.GeneratorSecurityLevel || force_update) {
                    AdcB.AddItem(17196647168L + index, preference.securityLevel);
                    total++;
                }
                break;
            }
            // This switch has no default branch, so inter-character gap size is written only for
            // the fifteen listed IDs.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                if (preference.GeneratorInterCharGapSize || force_update) {
                    AdcB.AddItem(17196649728L + index, preference.interCharGapSize);
                    total++;
                }
                break;
            }
            // The trigger mode itself is written for every reader. Its follow-up items depend on
            // the mode value.
            if (preference.GeneratorTriggerMode || force_update) {
                AdcB.AddItem(17196647424L + index, preference.triggerMode);
                // Only the three timeout-based modes add timeoutPresentationMode and, for some
                // readers, timeoutBetweenSameSymbol. Any other mode writes the trigger mode alone.
                switch (preference.triggerMode) {
                case (int)TriggerMode.LevelTimeout:
                case (int)TriggerMode.CL_OnMulti:
                case (int)TriggerMode.OnOffTimeout:
                    AdcB.AddItem(17196647680L + index, preference.timeoutPresentationMode);
                    // For readers other than 14 and 7, the between-same-symbol timeout goes out
                    // with the presentation timeout. For 14 and 7 it is written only when the
                    // device model is one of the four DeviceModel values tested below.
                    if (ReaderID != 14 && ReaderID != 7) {
                        AdcB.AddItem(17196648192L + index, preference.timeoutBetweenSameSymbol);
                    } else {
                        // The model comes from Global.getInstance(), not from the definition, so
                        // for readers 7 and 14 the same definition can produce different items on
                        // different devices.
                        DeviceModel model = Global.getInstance().GetModelID();
                        if (model == DeviceModel.Device_Qbit || model == DeviceModel.Device_Qbit2 || model == DeviceModel.Device_Qbit21 || model == DeviceModel.Device_Qbit21j) {
                            AdcB.AddItem(17196648192L + index, preference.timeoutBetweenSameSymbol);
                        }
                    }
                    break;
                }
                total++;
            }
            // Aiming power level and the aiming timeout below are written for every reader ID.
            if (preference.GeneratorAimingPowerLevel || force_update) {
                AdcB.AddItem(17196652544L + index, preference.decodingAimingPowerLevel);
                total++;
            }
            if (preference.GeneratorAimingTimeout || force_update) {
                AdcB.AddItem(17196651776L + index, preference.timeoutAimMode);
                total++;
            }
            // For readers 1, 4, 8, 9, 12 and 13, this entry can send 17196648192 plus index a
            // second time. With force set and a timeout-based trigger mode, the trigger branch
            // above has already passed the same first argument and value to AddItem.
            switch (ReaderID) {
            case 1:
            case 4:
            case 8:
            case 9:
            case 12:
            case 13:
                if (preference.GeneratorBetweenSameSymbol || force_update) {
                    AdcB.AddItem(17196648192L + index, preference.timeoutBetweenSameSymbol);
                    total++;
                }
                break;
            }
            // Display mode goes to the thirteen listed readers. The set includes 14 and 19 but not
            // 18, 21, 22 or 31.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 19:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                if (preference.GeneratorDisplayMode || force_update) {
                    AdcB.AddItem(17196648704L + index, preference.displayMode);
                    total++;
                }
                break;
            }
            // GeneratorIllumination drives decodingIllumination for these fourteen readers,
            // including 7 and 19.
            switch (ReaderID) {
            case 3:
            case 7:
            case 10:
            case 11:
            case 15:
            case 17:
            case 19:
            case 20:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                if (preference.GeneratorIllumination || force_update) {
                    AdcB.AddItem(17196649216L + index, preference.decodingIllumination);
                    total++;
                }
                break;
            // Reader 31 answers the same flag with decodingFlashlight under its own constant,
            // instead of decodingIllumination.
            case 31:
                if (preference.GeneratorIllumination || force_update) {
                    AdcB.AddItem(17196654080L + index, preference.decodingFlashlight);
                    total++;
                }
                break;
            }
            // The aiming pattern flag controls two values. The large group writes the pattern and
            // pickListMode, reader 19 writes only the pattern, and 18, 21 and 31 write only
            // pickListMode. Each branch counts one.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 20:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                if (preference.GeneratorAimingPattern || force_update) {
                    AdcB.AddItem(17196648960L + index, preference.decodingAimingPattern);
                    AdcB.AddItem(17196648448L + index, preference.pickListMode);
                    total++;
                }
                break;
            case 19:
                if (preference.GeneratorAimingPattern || force_update) {
                    AdcB.AddItem(17196648960L + index, preference.decodingAimingPattern);
                    total++;
                }
                break;
            case 18:
            case 21:
            case 31:
                if (preference.GeneratorAimingPattern || force_update) {
                    AdcB.AddItem(17196648448L + index, preference.pickListMode);
                    total++;
                }
                break;
            }
            // Negative barcodes use the same reader set as inter-character gap size.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                if (preference.GeneratorNegativeBarcodes || force_update) {
                    AdcB.AddItem(17196649984L + index, preference.negativeBarcodes);
                    total++;
                }
                break;
            }
            // Multi-decode writes its mode, full-read flag and number as three items for one
            // count. Readers 15 and 22 are not in this list.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                if (preference.GeneratorMultiDecode || force_update) {
                    AdcB.AddItem(17196652800L + index, preference.multiDecodeMode);
                    AdcB.AddItem(17196653056L + index, preference.multiDecodeFullRead);
                    AdcB.AddItem(17196653312L + index, preference.multiDecodeNumber);
                    total++;
                }
                break;
            }
            // Reader 7 gets aimer mode, center decoding and the decoding tolerance, each counted
            // separately. Reader 19 gets none of these. Every other ID gets add-on security level
            // instead.
            switch (ReaderID) {
            case 7:
                if (preference.GeneratorAimerMode || force_update) {
                    AdcB.AddItem(17196650752L + index, preference.aimerMode);
                    total++;
                }
                if (preference.GeneratorCenterDecoding || force_update) {
                    AdcB.AddItem(17196651008L + index, preference.centerDecoding);
                    total++;
                }
                if (preference.GeneratorDecodingTolerance || force_update) {
                    AdcB.AddItem(17196651264L + index, preference.centerDecodingTolerance);
                    total++;
                }
                break;
            case 19:
                break;

            default:
                if (preference.GeneratorAddonSecurityLevel || force_update) {
                    AdcB.AddItem(17196650240L + index, preference.addonSecurityLevel);
                    total++;
                }
                break;
            }
            // Illumination power level goes to ten readers. Unlike the quiet zone and display
            // lists, this set excludes 24 and 25.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 20:
            case 22:
            case 23:
            case 26:
            case 27:
                if (preference.GeneratorPowerLevel || force_update) {
                    AdcB.AddItem(17196650496L + index, preference.decodingIlluminationPowerLevel);
                    total++;
                }
                break;
            }
            // The 1D quiet zone level goes to the eleven listed readers, including 31 but not 15
            // or 22.
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 17:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                if (preference.GeneratorQuietZone || force_update) {
                    AdcB.AddItem(17196653568L + index, preference.quietZoneLevel1D);
                    total++;
                }
                break;
            }
            // Preview is written only for reader 31.
            if (ReaderID == 31) {
                if (preference.GeneratorEnablePreview || force_update) {
                    AdcB.AddItem(17196653824L + index, preference.enablePreview);
                    total++;
                }
            }
            // Scan angle is written only for readers 1, 4, 12 and 13.
            switch (ReaderID) {
            case 1:
            case 4:
            case 12:
            case 13:
                if (preference.GeneratorScanAngle || force_update) {
                    AdcB.AddItem(17196647936L + index, preference.scanAngle);
                    total++;
                }
                break;
            }
            // Sensitivity is written only for reader 14.
            if (ReaderID == 14) {
                if (preference.GeneratorSensitivity || force_update) {
                    AdcB.AddItem(17196652032L + index, preference.sensitivityLevel);
                    total++;
                }
            }
            // The transmit code ID character goes out for every reader whenever its flag or force
            // is set.
            if (preference.GeneratorTransmitCodeId || force_update) {
                AdcB.AddItem(17196649472L + index, preference.transmitCodeIdChar);
                total++;
            }
            // DPM mode is written only for reader 22.
            switch (ReaderID) {
            case 22:
                if (preference.GeneratorDPM || force_update) {
                    AdcB.AddItem(17196652288L + index, preference.dpmMode);
                    total++;
                }
                break;
            }
            #endregion

            return total;
        }

        /// <summary>
        /// For each symbology whose flag or force is set, calls that symbology's Output method. An
        /// Output method returns false, writing nothing, for readers it does not handle, and only a
        /// true result adds one to the total. The postal symbologies are handled together inline.
        /// </summary>
        private static int ProcessSymbology(ref ToBarcode AdcB, ReaderSymbology symbology)
        {
            int total = 0;

            #region Symbology
            // Codabar
            if (symbology.codabar.generator || force_update) {
                // OutputCodabar returns true for every reader, so a requested Codabar entry always
                // counts.
                if (OutputCodabar(ref AdcB, symbology.codabar)) {
                    total++;
                }
            }
            // Code 11
            if (symbology.code11.generator || force_update) {
                if (OutputCode11(ref AdcB, symbology.code11)) {
                    total++;
                }
            }
            // Code39
            if (symbology.code39.generator || force_update) {
                if (OutputCode39(ref AdcB, symbology.code39)) {
                    total++;
                }
            }
            // Trioptic CodE39
            if (symbology.triopticcode39.generator || force_update) {
                if (OutputTriopticCode39(ref AdcB, symbology.triopticcode39)) {
                    total++;
                }
            }
            // Code93
            if (symbology.code93.generator || force_update) {
                if (OutputCode93(ref AdcB, symbology.code93)) {
                    total++;
                }
            }
            // Code128
            if (symbology.code128.generator || force_update) {
                if (OutputCode128(ref AdcB, symbology.code128)) {
                    total++;
                }
            }
            // GS1-128(UCC/EAN-128)
            if (symbology.gs1128.generator || force_update) {
                if (OutputGS1128(ref AdcB, symbology.gs1128)) {
                    total++;
                }
            }
            // ISBT 128
            if (symbology.isbt128.generator || force_update) {
                if (OutputISBT128(ref AdcB, symbology.isbt128)) {
                    total++;
                }
            }
            // Chinese 2 of 5
            if (symbology.chinese2of5.generator || force_update) {
                if (OutputChinese2of5(ref AdcB, symbology.chinese2of5)) {
                    total++;
                }
            }
            // 2 of 5 Industrial 2 of 5 Discrete 2 of 5
            if (symbology.industrial2of5.generator || force_update) {
                // The Industrial 2 of 5 settings are written by OutputDiscreate25.
                if (OutputDiscreate25(ref AdcB, symbology.industrial2of5)) {
                    total++;
                }
            }
            // 2 of 5 Interleaved
            if (symbology.interleaved2of5.generator || force_update) {
                if (OutputInterleaved25(ref AdcB, symbology.interleaved2of5)) {
                    total++;
                }
            }
            // 2 of 5 Matrix
            if (symbology.matrix2of5.generator || force_update) {
                if (OutputMatrix25(ref AdcB, symbology.matrix2of5)) {
                    total++;
                }
            }
            // Composite Codes
            if (symbology.composite.generator || force_update) {
                if (OutputComposite(ref AdcB, symbology.composite)) {
                    total++;
                }
            }
            // GS1 DataBar Omnidirectional
            if (symbology.gs1databar14.generator || force_update) {
                if (OutputOmndirectional(ref AdcB, symbology.gs1databar14)) {
                    total++;
                }
            }
            // GS1 DataBar Limited
            if (symbology.gs1databarlimited.generator || force_update) {
                if (OutputLimited(ref AdcB, symbology.gs1databarlimited)) {
                    total++;
                }
            }
            // GS1 DataBar Expanded
            if (symbology.gs1databarexpanded.generator || force_update) {
                if (OutputExpanded(ref AdcB, symbology.gs1databarexpanded)) {
                    total++;
                }
            }
            // Korean 3 of 5
            if (symbology.korean3of5.generator || force_update) {
                if (OutputKorean3of5(ref AdcB, symbology.korean3of5)) {
                    total++;
                }
            }
            // MSI
            if (symbology.msi.generator || force_update) {
                if (OutputMSI(ref AdcB, symbology.msi)) {
                    total++;
                }
            }
            // 1D Postal
            if (symbology.australianpostal.generator ||
                symbology.dutchpostal.generator ||
                symbology.japanpostal.generator ||
                symbology.uspostal.generator ||
                symbology.ukpostal.generator ||
                symbology.uspspostal.generator ||
                symbology.upuficspostal.generator ||
                force_update) {
                // In the postal group, any one postal flag, or force, sends every postal item
                // listed for the reader, each value taken from its own symbology object. The group
                // counts once. Readers outside the three branches write nothing and add nothing.
                switch (ReaderID) {
                case 3:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    // This branch writes ten items: the three US postal items, the two UK postal
                    // items, and the enable flags for Japan, Australian, Dutch, USPS and UPU
                    // postal.
                    AdcB.AddItem(17248551168L + index, symbology.uspostal.enablePlanet);
                    AdcB.AddItem(17248551424L + index, symbology.uspostal.enablePostnet);
                    AdcB.AddItem(17248551680L + index, symbology.uspostal.transmitCheckDigit);
                    AdcB.AddItem(17248616704L + index, symbology.ukpostal.enable);
                    AdcB.AddItem(17248616960L + index, symbology.ukpostal.transmitCheckDigit);
                    AdcB.AddItem(17248682240L + index, symbology.japanpostal.enable);
                    AdcB.AddItem(17248747776L + index, symbology.australianpostal.enable);
                    AdcB.AddItem(17248813312L + index, symbology.dutchpostal.enable);
                    AdcB.AddItem(17248878848L + index, symbology.uspspostal.enable);
                    AdcB.AddItem(17248944384L + index, symbology.upuficspostal.enable);
                    total++;
                    break;
                // Reader 7 writes six items: both US postal switches and the US check digit, plus
                // Japan, Australian and Dutch. It writes no UK, USPS or UPU item.
                case 7:
                    AdcB.AddItem(17248551168L + index, symbology.uspostal.enablePlanet);
                    AdcB.AddItem(17248551424L + index, symbology.uspostal.enablePostnet);
                    AdcB.AddItem(17248682240L + index, symbology.japanpostal.enable);
                    AdcB.AddItem(17248747776L + index, symbology.australianpostal.enable);
                    AdcB.AddItem(17248813312L + index, symbology.dutchpostal.enable);
                    AdcB.AddItem(17248551680L + index, symbology.uspostal.transmitCheckDigit);
                    total++;
                    break;
                // Reader 19 writes seven items: the full branch without the US check digit and the
                // two UK items.
                case 19:
                    AdcB.AddItem(17248551168L + index, symbology.uspostal.enablePlanet);
                    AdcB.AddItem(17248551424L + index, symbology.uspostal.enablePostnet);
                    AdcB.AddItem(17248682240L + index, symbology.japanpostal.enable);
                    AdcB.AddItem(17248747776L + index, symbology.australianpostal.enable);
                    AdcB.AddItem(17248813312L + index, symbology.dutchpostal.enable);
                    AdcB.AddItem(17248878848L + index, symbology.uspspostal.enable);
                    AdcB.AddItem(17248944384L + index, symbology.upuficspostal.enable);
                    total++;
                    break;
                }
            }
            // UPC/EAN
            if (symbology.ean8.generator || force_update) {
                // Each UPC/EAN symbology is checked on its own flag, unlike the postal group.
                if (OutputEan8(ref AdcB, symbology.ean8)) {
                    total++;
                }
            }
            if (symbology.ean13.generator || force_update) {
                if (OutputEan13(ref AdcB, symbology.ean13)) {
                    total++;
                }
            }
            if (symbology.upca.generator || force_update) {
                if (OutputUpcA(ref AdcB, symbology.upca)) {
                    total++;
                }
            }
            if (symbology.upce.generator || force_update) {
                if (OutputUpcE(ref AdcB, symbology.upce)) {
                    total++;
                }
            }
            if (symbology.upce1.generator || force_update) {
                if (OutputUpcE1(ref AdcB, symbology.upce1)) {
                    total++;
                }
            }
            if (symbology.ucccoupon.generator || force_update) {
                if (OutputUccCoupon(ref AdcB, symbology.ucccoupon)) {
                    total++;
                }
            }
            // Telepen
            if (symbology.telepen.generator || force_update) {
                if (OutputTelepen(ref AdcB, symbology.telepen)) {
                    total++;
                }
            }
            // Plessey Code
            if (symbology.plessey.generator || force_update) {
                if (OutputPlessey(ref AdcB, symbology.plessey)) {
                    total++;
                }
            }
            // French Pharmacode
            if (symbology.pharmacode.generator || force_update) {
                if (OutputPharmacode(ref AdcB, symbology.pharmacode)) {
                    total++;
                }
            }
            // Aztec
            if (symbology.aztec.generator || force_update) {
                if (OutputAztec(ref AdcB, symbology.aztec)) {
                    total++;
                }
            }
            // Data Matrix
            if (symbology.datamatrix.generator || force_update) {
                if (OutputDatamatrix(ref AdcB, symbology.datamatrix)) {
                    total++;
                }
            }
            // MaxiCode
            if (symbology.maxicode.generator || force_update) {
                if (OutputMaxiCode(ref AdcB, symbology.maxicode)) {
                    total++;
                }
            }
            // MicroPDF417
            if (symbology.micropdf417.generator || force_update) {
                if (OutputMicropdf417(ref AdcB, symbology.micropdf417)) {
                    total++;
                }
            }
            // MicroQR Code
            if (symbology.microqr.generator || force_update) {
                if (OutputMicroQR(ref AdcB, symbology.microqr)) {
                    total++;
                }
            }
            // PDF417
            if (symbology.pdf417.generator || force_update) {
                if (OutputPdf417(ref AdcB, symbology.pdf417)) {
                    total++;
                }
            }
            // QR Code
            if (symbology.qrcode.generator || force_update) {
                if (OutputQRcode(ref AdcB, symbology.qrcode)) {
                    total++;
                }
            }
            // MRZ (Machine Readable Zone)
            if (symbology.mrz.generator || force_update) {
                if (OutputMRZ(ref AdcB, symbology.mrz)) {
                    total++;
                }
            }
            // Hanxin Code
            if (symbology.hanxin.generator || force_update) {
                if (OutputHanxin(ref AdcB, symbology.hanxin)) {
                    total++;
                }
            }
            // DotCodE
            if (symbology.dotcode.generator || force_update) {
                if (OutputDotCode(ref AdcB, symbology.dotcode)) {
                    total++;
                }
            }
            #endregion

            return total;
        }

        #region 1D barcode
        /// <summary>
        /// Writes seven items for every reader, then adds securityLevel for the thirteen listed
        /// IDs. It never returns false. transmitCheckDigit is added before notisEditingType even
        /// though its constant is larger, so items do not reach AdcB sorted by constant.
        /// </summary>
        private static bool OutputCodabar(ref ToBarcode AdcB, Codabar value)
        {
            AdcB.AddItem(17246978304L + index, value.enable);
            AdcB.AddItem(17246978560L + index, value.length1);
            AdcB.AddItem(17246978816L + index, value.length2);
            AdcB.AddItem(17246979072L + index, value.clsiEditing);
            AdcB.AddItem(17246979840L + index, value.transmitCheckDigit);
            AdcB.AddItem(17246979328L + index, value.notisEditingType);
            AdcB.AddItem(17246979584L + index, value.verifyCheckDigit);
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 14:
            case 18:
            case 20:
            case 21:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17246980096L + index, value.securityLevel);
                break;
            }

            return true;
        }

        /// <summary>
        /// The default label sits between other cases, but C# matches case labels regardless of
        /// order, so 14 still reaches its own branch. Readers 8 and 9 return false with nothing
        /// written. Reader 14 writes the five common items plus securityLevel, and all others write
        /// the five.
        /// </summary>
        private static bool OutputCode11(ref ToBarcode AdcB, Code11 value)
        {
            switch (ReaderID) {
            case 8:
            case 9:
                return false;
            default:
                AdcB.AddItem(17247043840L + index, value.enable);
                AdcB.AddItem(17247044096L + index, value.length1);
                AdcB.AddItem(17247044352L + index, value.length2);
                AdcB.AddItem(17247044608L + index, value.transmitCheckDigit);
                AdcB.AddItem(17247044864L + index, value.numberOfCheckDigits);
                break;
            case 14:
                AdcB.AddItem(17247043840L + index, value.enable);
                AdcB.AddItem(17247044096L + index, value.length1);
                AdcB.AddItem(17247044352L + index, value.length2);
                AdcB.AddItem(17247044608L + index, value.transmitCheckDigit);
                AdcB.AddItem(17247044864L + index, value.numberOfCheckDigits);
                AdcB.AddItem(17247045120L + index, value.securityLevel);
                break;
            }

            return true;
        }

        /// <summary>
        /// Writes six items for every reader, then reader-specific extras. Reader 14 adds Code 32
        /// conversion, security, start/stop, asterisk and Code 32 check digit. The 17/18/21/22/31
        /// branch adds conversion, prefix and security, and the 3/10/11/20/23–27 group adds reduced
        /// quiet zone on top of those. Reader 19 adds conversion only, 7 adds nothing, and unlisted
        /// IDs add conversion and prefix. Always returns true.
        /// </summary>
        private static bool OutputCode39(ref ToBarcode AdcB, Code39 value)
        {
            AdcB.AddItem(17247109376L + index, value.enable);
            AdcB.AddItem(17247109632L + index, value.length1);
            AdcB.AddItem(17247109888L + index, value.length2);
            AdcB.AddItem(17247110144L + index, value.checkDigitVerification);
            AdcB.AddItem(17247110400L + index, value.transmitCheckDigit);
            AdcB.AddItem(17247110656L + index, value.fullASCII);
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17247110912L + index, value.convertToCode32);
                AdcB.AddItem(17247111424L + index, value.securityLevel);
                AdcB.AddItem(17247111680L + index, value.transmitStartStop);
                AdcB.AddItem(17247111936L + index, value.asteriskAsDataCharacters);
                AdcB.AddItem(17247112192L + index, value.code32TransmitCheckDigit);
                break;
            case 17:
            case 18:
            case 21:
            case 22:
            case 31:
                AdcB.AddItem(17247110912L + index, value.convertToCode32);
                AdcB.AddItem(17247111168L + index, value.convertToCode32Prefix);
                AdcB.AddItem(17247111424L + index, value.securityLevel);
                break;
            case 3:
            case 10:
            case 11:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                AdcB.AddItem(17247110912L + index, value.convertToCode32);
                AdcB.AddItem(17247111168L + index, value.convertToCode32Prefix);
                AdcB.AddItem(17247111424L + index, value.securityLevel);
                AdcB.AddItem(17247112448L + index, value.reducedQuietZone);
                break;
            case 19:
                AdcB.AddItem(17247110912L + index, value.convertToCode32);
                break;
            case 7:
                break;

            default:
                AdcB.AddItem(17247110912L + index, value.convertToCode32);
                AdcB.AddItem(17247111168L + index, value.convertToCode32Prefix);
                break;
            }

            return true;
        }

        /// <summary>
        /// Readers 9 and 14 return false. Every other ID writes only the enable flag.
        /// </summary>
        private static bool OutputTriopticCode39(ref ToBarcode AdcB, TriopticCode39 value)
        {
            switch (ReaderID) {
            case 9:
            case 14:
                return false;
            default:
                AdcB.AddItem(17247174912L + index, value.enable);
                break;
            }

            return true;
        }

        /// <summary>
        /// Writes the enable flag and two lengths for every reader and always returns true.
        /// </summary>
        private static bool OutputCode93(ref ToBarcode AdcB, Code93 value)
        {
            AdcB.AddItem(17247305984L + index, value.enable);
            AdcB.AddItem(17247306240L + index, value.length1);
            AdcB.AddItem(17247306496L + index, value.length2);

            return true;
        }

        /// <summary>
        /// Writes three items for every reader. Security level is added only for the listed IDs, a
        /// set that includes 9 and 14.
        /// </summary>
        private static bool OutputCode128(ref ToBarcode AdcB, Code128 value)
        {
            AdcB.AddItem(17247371520L + index, value.enable);
            AdcB.AddItem(17247372032L + index, value.length1);
            AdcB.AddItem(17247372288L + index, value.length2);
            switch (ReaderID) {
            case 3:
            case 9:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247371776L + index, value.securitylevel);
                break;
            }

            return true;
        }

        /// <summary>
        /// Null string settings are replaced with string.Empty before AddItem, so the three string
        /// items are never null. The same five items go out for every reader.
        /// </summary>
        private static bool OutputGS1128(ref ToBarcode AdcB, GS1128 value)
        {
            AdcB.AddItem(17247437056L + index, value.enable);
            AdcB.AddItem(17247437312L + index, value.fieldSeparator ?? string.Empty);
            AdcB.AddItem(17247437568L + index, value.enableApplicationIdentifier);
            AdcB.AddItem(17247437824L + index, value.applicationIdentifierMark1 ?? string.Empty);
            AdcB.AddItem(17247438080L + index, value.applicationIdentifierMark2 ?? string.Empty);

            return true;
        }

        /// <summary>
        /// Every reader gets the enable flag. The large group adds concatenation and its
        /// redundancy, readers 7 and 14 add concatenation only, and the rest add nothing more.
        /// Always returns true.
        /// </summary>
        private static bool OutputISBT128(ref ToBarcode AdcB, ISBT128 value)
        {
            AdcB.AddItem(17247502592L + index, value.enable);
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247502848L + index, value.concatenation);
                AdcB.AddItem(17247503104L + index, value.concatenationRedundancy);
                break;
            case 7:
            case 14:
                AdcB.AddItem(17247502848L + index, value.concatenation);
                break;
            }

            return true;
        }

        /// <summary>
        /// Readers 7, 8, 9 and 14 return false. The listed group writes enable and both lengths,
        /// and any other ID writes only enable.
        /// </summary>
        private static bool OutputChinese2of5(ref ToBarcode AdcB, Chinese2Of5 value)
        {
            switch (ReaderID) {
            case 7:
            case 8:
            case 9:
            case 14:
                return false;
            case 3:
            case 10:
            case 11:
            case 18:
            case 20:
            case 21:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247568128L + index, value.enable);
                AdcB.AddItem(17247568384L + index, value.length1);
                AdcB.AddItem(17247568640L + index, value.length2);
                break;
            default:
                AdcB.AddItem(17247568128L + index, value.enable);
                break;
            }

            return true;
        }

        /// <summary>
        /// Enable and the two lengths go out for every reader. Only reader 14 adds start/stop
        /// selection and the check-digit pair.
        /// </summary>
        private static bool OutputDiscreate25(ref ToBarcode AdcB, Industrial2Of5 value)
        {
            AdcB.AddItem(17247633664L + index, value.enable);
            AdcB.AddItem(17247633920L + index, value.length1);
            AdcB.AddItem(17247634176L + index, value.length2);
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17247634432L + index, value.startStopSelection);
                AdcB.AddItem(17247634688L + index, value.verifyCheckDigit);
                AdcB.AddItem(17247634944L + index, value.transmitCheckDigit);
                break;
            }

            return true;
        }

        /// <summary>
        /// Five items go out for every reader. Reader 14 adds start/stop selection but, unlike the
        /// other branches, no convertToEan13 item. The large group adds securitylevel before
        /// convertToEan13.
        /// </summary>
        private static bool OutputInterleaved25(ref ToBarcode AdcB, Interleaved2Of5 value)
        {
            AdcB.AddItem(17247699200L + index, value.enable);
            AdcB.AddItem(17247699456L + index, value.length1);
            AdcB.AddItem(17247699712L + index, value.length2);
            AdcB.AddItem(17247700224L + index, value.transmitCheckDigit);
            AdcB.AddItem(17247699968L + index, value.checkDigitVerification);
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17247700992L + index, value.startStopSelection);
                break;
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247700736L + index, value.securitylevel);
                AdcB.AddItem(17247700480L + index, value.convertToEan13);
                break;
            default:
                AdcB.AddItem(17247700480L + index, value.convertToEan13);
                break;
            }

            return true;
        }

        /// <summary>
        /// Unlisted readers return false. Reader 14 gets six items, with start/stop selection and
        /// no redundancy. The large group gets six, with redundancy and no start/stop. Reader 15
        /// gets five, and 7 and 19 only enable and the lengths.
        /// </summary>
        private static bool OutputMatrix25(ref ToBarcode AdcB, Matrix2Of5 value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17247764736L + index, value.enable);
                AdcB.AddItem(17247764992L + index, value.length1);
                AdcB.AddItem(17247765248L + index, value.length2);
                AdcB.AddItem(17247765760L + index, value.checkDigitVerification);
                AdcB.AddItem(17247766016L + index, value.transmitCheckDigit);
                AdcB.AddItem(17247766272L + index, value.startStopSelection);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247764736L + index, value.enable);
                AdcB.AddItem(17247764992L + index, value.length1);
                AdcB.AddItem(17247765248L + index, value.length2);
                AdcB.AddItem(17247765504L + index, value.redundancy);
                AdcB.AddItem(17247765760L + index, value.checkDigitVerification);
                AdcB.AddItem(17247766016L + index, value.transmitCheckDigit);
                break;
            case 15:
                AdcB.AddItem(17247764736L + index, value.enable);
                AdcB.AddItem(17247764992L + index, value.length1);
                AdcB.AddItem(17247765248L + index, value.length2);
                AdcB.AddItem(17247765760L + index, value.checkDigitVerification);
                AdcB.AddItem(17247766016L + index, value.transmitCheckDigit);
                break;
            case 7:
            case 19:
                AdcB.AddItem(17247764736L + index, value.enable);
                AdcB.AddItem(17247764992L + index, value.length1);
                AdcB.AddItem(17247765248L + index, value.length2);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reader 14 writes CC-C, CC-A/B and UPC mode. The large group adds TLC-39 and emulation
        /// mode for five items, 7 writes only the two CC flags, and 19 writes four, without
        /// emulation. Other IDs return false.
        /// </summary>
        private static bool OutputComposite(ref ToBarcode AdcB, Composite value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17248485632L + index, value.enableCc_C);
                AdcB.AddItem(17248485888L + index, value.enableCc_AB);
                AdcB.AddItem(17248486400L + index, value.enableUpcMode);
                break;
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17248485632L + index, value.enableCc_C);
                AdcB.AddItem(17248485888L + index, value.enableCc_AB);
                AdcB.AddItem(17248486144L + index, value.enableTlc39);
                AdcB.AddItem(17248486400L + index, value.enableUpcMode);
                AdcB.AddItem(17248486656L + index, value.enableEmulationMode);
                break;
            case 7:
                AdcB.AddItem(17248485632L + index, value.enableCc_C);
                AdcB.AddItem(17248485888L + index, value.enableCc_AB);
                break;
            case 19:
                AdcB.AddItem(17248485632L + index, value.enableCc_C);
                AdcB.AddItem(17248485888L + index, value.enableCc_AB);
                AdcB.AddItem(17248486144L + index, value.enableTlc39);
                AdcB.AddItem(17248486400L + index, value.enableUpcMode);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every reader gets enable. Readers 1, 4, 8, 12, 13 and 15 add UPC/EAN conversion, 14 adds
        /// security plus check digit and AI transmission, and the large group adds security and
        /// conversion. IDs in no branch, such as 7, 9 and 19, get enable alone. Always returns
        /// true.
        /// </summary>
        private static bool OutputOmndirectional(ref ToBarcode AdcB, GS1DataBar14 value)
        {
            AdcB.AddItem(17247895808L + index, value.enable);
            switch (ReaderID) {
            case 1:
            case 4:
            case 8:
            case 12:
            case 13:
            case 15:
                AdcB.AddItem(17247896064L + index, value.convertToUpcEan);
                break;
            case 14:
                AdcB.AddItem(17247896320L + index, value.securityLevel);
                AdcB.AddItem(17247896832L + index, value.transmitCheckDigit);
                AdcB.AddItem(17247897088L + index, value.transmitApplicationId);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247896320L + index, value.securityLevel);
                AdcB.AddItem(17247896064L + index, value.convertToUpcEan);
                break;
            }

            return true;
        }

        /// <summary>
        /// Follows the same pattern as GS1 DataBar Omnidirectional, except that reader 15 moves
        /// from the conversion-only branch into the security group.
        /// </summary>
        private static bool OutputLimited(ref ToBarcode AdcB, GS1DataBarLimited value)
        {
            AdcB.AddItem(17247961344L + index, value.enable);
            switch (ReaderID) {
            case 1:
            case 4:
            case 8:
            case 12:
            case 13:
                AdcB.AddItem(17247961600L + index, value.convertToUpcEan);
                break;
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247961856L + index, value.securityLevel);
                AdcB.AddItem(17247961600L + index, value.convertToUpcEan);
                break;
            case 14:
                AdcB.AddItem(17247961856L + index, value.securityLevel);
                AdcB.AddItem(17247962368L + index, value.transmitCheckDigit);
                AdcB.AddItem(17247962624L + index, value.transmitApplicationId);
                break;
            }

            return true;
        }

        /// <summary>
        /// Every reader gets enable. The first list adds the field separator, the large group adds
        /// security and the separator, and 14 adds security without a separator. A null separator
        /// is sent as an empty string.
        /// </summary>
        private static bool OutputExpanded(ref ToBarcode AdcB, GS1DataBarExpanded value)
        {
            AdcB.AddItem(17248026880L + index, value.enable);
            switch (ReaderID) {
            case 1:
            case 4:
            case 7:
            case 8:
            case 9:
            case 12:
            case 13:
            case 15:
            case 19:
                AdcB.AddItem(17248027136L + index, value.fieldSeparator ?? string.Empty);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17248027392L + index, value.securityLevel);
                AdcB.AddItem(17248027136L + index, value.fieldSeparator ?? string.Empty);
                break;
            case 14:
                AdcB.AddItem(17248027392L + index, value.securityLevel);
                break;
            }

            return true;
        }

        /// <summary>
        /// Only the sixteen listed readers, 15 and 19 among them, write the enable flag. Others
        /// return false.
        /// </summary>
        private static bool OutputKorean3of5(ref ToBarcode AdcB, Korean3Of5 value)
        {
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247240448L + index, value.enable);
                break;

            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Four items go out for every reader. Reader 7 adds the check-digit option, 19 adds
        /// nothing, and any other ID adds both option and algorithm. Always returns true.
        /// </summary>
        private static bool OutputMSI(ref ToBarcode AdcB, Msi value)
        {
            AdcB.AddItem(17248092416L + index, value.enable);
            AdcB.AddItem(17248092672L + index, value.length1);
            AdcB.AddItem(17248092928L + index, value.length2);
            AdcB.AddItem(17248093440L + index, value.transmitCheckDigit);
            switch (ReaderID) {
            case 7:
                AdcB.AddItem(17248093184L + index, value.checkDigitOption);
                break;
            case 19:
                break;
            default:
                AdcB.AddItem(17248093184L + index, value.checkDigitOption);
                AdcB.AddItem(17248093696L + index, value.checkDigitAlgorithm);
                break;
            }

            return true;
        }

        /// <summary>
        /// Four items for every reader. convertToEan13 is skipped only for readers 8 and 19.
        /// </summary>
        private static bool OutputEan8(ref ToBarcode AdcB, Ean8 value)
        {
            AdcB.AddItem(17248157952L + index, value.enable);
            AdcB.AddItem(17248158720L + index, value.transmitCheckDigit);
            AdcB.AddItem(17248158208L + index, value.addon2);
            AdcB.AddItem(17248158464L + index, value.addon5);
            switch (ReaderID) {
            case 8:
            case 19:
                break;
            default:
                AdcB.AddItem(17248158976L + index, value.convertToEan13);
                break;
            }

            return true;
        }

        /// <summary>
        /// Four items for every reader, then ISBN/ISSN extras. Readers 1, 8, 9, 12 and 13 get ISBN
        /// and bookland format, 14 gets ISBN, ISSN and security, 7 gets ISBN and ISSN, 19 gets
        /// none, and unlisted IDs get ISBN, bookland and ISSN.
        /// </summary>
        private static bool OutputEan13(ref ToBarcode AdcB, Ean13 value)
        {
            AdcB.AddItem(17248223488L + index, value.enable);
            AdcB.AddItem(17248223744L + index, value.addon2);
            AdcB.AddItem(17248224000L + index, value.addon5);
            AdcB.AddItem(17248225024L + index, value.transmitCheckDigit);
            switch (ReaderID) {
            case 1:
            case 8:
            case 9:
            case 12:
            case 13:
                AdcB.AddItem(17248224256L + index, value.convertToISBN);
                AdcB.AddItem(17248224768L + index, value.booklandISBNFormat);
                break;
            case 14:
                AdcB.AddItem(17248224256L + index, value.convertToISBN);
                AdcB.AddItem(17248224512L + index, value.convertToISSN);
                AdcB.AddItem(17248225280L + index, value.securityLevel);
                break;
            case 7:
                AdcB.AddItem(17248224256L + index, value.convertToISBN);
                AdcB.AddItem(17248224512L + index, value.convertToISSN);
                break;
            case 19:
                break;
            default:
                AdcB.AddItem(17248224256L + index, value.convertToISBN);
                AdcB.AddItem(17248224768L + index, value.booklandISBNFormat);
                AdcB.AddItem(17248224512L + index, value.convertToISSN);
                break;
            }

            return true;
        }

        /// <summary>
        /// Writes the same six items for every reader and always returns true.
        /// </summary>
        private static bool OutputUpcA(ref ToBarcode AdcB, UpcA value)
        {
            AdcB.AddItem(17248289024L + index, value.enable);
            AdcB.AddItem(17248289792L + index, value.transmitCheckDigit);
            AdcB.AddItem(17248290304L + index, value.convertToEan13);
            AdcB.AddItem(17248289280L + index, value.addon2);
            AdcB.AddItem(17248289536L + index, value.addon5);
            AdcB.AddItem(17248290048L + index, value.transmitSystemNumber);

            return true;
        }

        /// <summary>
        /// Writes six items for every reader and always returns true.
        /// </summary>
        private static bool OutputUpcE(ref ToBarcode AdcB, UpcE value)
        {
            AdcB.AddItem(17248354560L + index, value.enable);
            AdcB.AddItem(17248355840L + index, value.convertToUpcA);
            AdcB.AddItem(17248355328L + index, value.transmitCheckDigit);
            AdcB.AddItem(17248354816L + index, value.addon2);
            AdcB.AddItem(17248355072L + index, value.addon5);
            AdcB.AddItem(17248355584L + index, value.transmitSystemNumber);
            switch (ReaderID) {
            case 14:
                // For reader 14, transmitSystemNumber is sent a second time, under 17248356096
                // plus index, in addition to the 17248355584 plus index item above.
                AdcB.AddItem(17248356096L + index, value.transmitSystemNumber);
                break;
            }

            return true;
        }

        /// <summary>
        /// Reader 14 returns false. Reader 7 writes enable and both add-ons, 19 writes only enable,
        /// and other IDs write six items.
        /// </summary>
        private static bool OutputUpcE1(ref ToBarcode AdcB, UpcE1 value)
        {
            switch (ReaderID) {
            case 14:
                return false;

            case 7:
                AdcB.AddItem(17248420096L + index, value.enable);
                AdcB.AddItem(17248420352L + index, value.addon2);
                AdcB.AddItem(17248420608L + index, value.addon5);
                break;
            case 19:
                AdcB.AddItem(17248420096L + index, value.enable);
                break;
            default:
                AdcB.AddItem(17248420096L + index, value.enable);
                AdcB.AddItem(17248421120L + index, value.transmitSystemNumber);
                AdcB.AddItem(17248420864L + index, value.transmitCheckDigit);
                AdcB.AddItem(17248421376L + index, value.convertToUpcA);
                AdcB.AddItem(17248420352L + index, value.addon2);
                AdcB.AddItem(17248420608L + index, value.addon5);
                break;
            }

            return true;
        }

        /// <summary>
        /// Readers 7, 9 and 14 return false. The listed group writes enable and couponReport, and
        /// other IDs write enable only.
        /// </summary>
        private static bool OutputUccCoupon(ref ToBarcode AdcB, UccCoupon value)
        {
            switch (ReaderID) {
            case 7:
            case 9:
            case 14:
                return false;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17247830272L + index, value.enable);
                AdcB.AddItem(17247830528L + index, value.couponReport);
                break;
            default:
                AdcB.AddItem(17247830272L + index, value.enable);
                break;
            }

            return true;
        }

        /// <summary>
        /// Only readers 14, 7 and 19 are handled. Reader 14 writes enable and encoding, 7 adds
        /// format and lengths, and 19 enable and lengths. Others return false.
        /// </summary>
        private static bool OutputTelepen(ref ToBarcode AdcB, Telepen value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249534208L + index, value.enable);
                AdcB.AddItem(17249535232L + index, value.encoding);
                break;
            case 7:
                AdcB.AddItem(17249534208L + index, value.enable);
                AdcB.AddItem(17249534976L + index, value.format);
                AdcB.AddItem(17249534464L + index, value.length1);
                AdcB.AddItem(17249534720L + index, value.length2);
                break;
            case 19:
                AdcB.AddItem(17249534208L + index, value.enable);
                AdcB.AddItem(17249534464L + index, value.length1);
                AdcB.AddItem(17249534720L + index, value.length2);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only readers 14 and 7 are handled. Both write enable and the check-digit flag. Reader 14
        /// adds UK Plessey conversion, and 7 adds the unconventional stop and the two lengths.
        /// </summary>
        private static bool OutputPlessey(ref ToBarcode AdcB, Plessey value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249468672L + index, value.enable);
                AdcB.AddItem(17249469696L + index, value.transmitCheckDigit);
                AdcB.AddItem(17249469952L + index, value.convertUKPlessey);
                break;
            case 7:
                AdcB.AddItem(17249468672L + index, value.enable);
                AdcB.AddItem(17249469696L + index, value.transmitCheckDigit);
                AdcB.AddItem(17249469440L + index, value.unconventionalStop);
                AdcB.AddItem(17249468928L + index, value.length1);
                AdcB.AddItem(17249469184L + index, value.length2);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only reader 14 writes anything: the enable and check-digit items. Every other ID returns
        /// false.
        /// </summary>
        private static bool OutputPharmacode(ref ToBarcode AdcB, FrenchPharmacode value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249599744L + index, value.enable);
                AdcB.AddItem(17249600000L + index, value.transmitCheckDigit);
                break;

            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// There are four reader-specific sets, and each includes enable, the field separator and
        /// the AI items, with null strings sent as empty. Reader 14 adds mirror and inverse,
        /// 18/21/22/31 add mirror only, the large group adds mirror, rectangular and square, and
        /// 7/15/19 add nothing. Unlisted IDs return false.
        /// </summary>
        private static bool OutputDatamatrix(ref ToBarcode AdcB, DataMatrix value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249141504L + index, value.mirrorImage);
                AdcB.AddItem(17249142528L + index, value.inverseType);
                AdcB.AddItem(17249140992L + index, value.enable);
                AdcB.AddItem(17249141248L + index, value.fieldSeparator ?? string.Empty);
                AdcB.AddItem(17249141760L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249142016L + index, value.applicationIdentifierMark1 ?? string.Empty);
                AdcB.AddItem(17249142272L + index, value.applicationIdentifierMark2 ?? string.Empty);
                break;
            case 18:
            case 21:
            case 22:
            case 31:
                AdcB.AddItem(17249141504L + index, value.mirrorImage);
                AdcB.AddItem(17249140992L + index, value.enable);
                AdcB.AddItem(17249141248L + index, value.fieldSeparator ?? string.Empty);
                AdcB.AddItem(17249141760L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249142016L + index, value.applicationIdentifierMark1 ?? string.Empty);
                AdcB.AddItem(17249142272L + index, value.applicationIdentifierMark2 ?? string.Empty);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                AdcB.AddItem(17249141504L + index, value.mirrorImage);
                AdcB.AddItem(17249142784L + index, value.rectangular);
                AdcB.AddItem(17249143040L + index, value.square);
                AdcB.AddItem(17249140992L + index, value.enable);
                AdcB.AddItem(17249141248L + index, value.fieldSeparator ?? string.Empty);
                AdcB.AddItem(17249141760L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249142016L + index, value.applicationIdentifierMark1 ?? string.Empty);
                AdcB.AddItem(17249142272L + index, value.applicationIdentifierMark2 ?? string.Empty);
                break;
            case 7:
            case 15:
            case 19:
                AdcB.AddItem(17249140992L + index, value.enable);
                AdcB.AddItem(17249141248L + index, value.fieldSeparator ?? string.Empty);
                AdcB.AddItem(17249141760L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249142016L + index, value.applicationIdentifierMark1 ?? string.Empty);
                AdcB.AddItem(17249142272L + index, value.applicationIdentifierMark2 ?? string.Empty);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Readers 14 and 19 write enable only. The listed group, which includes 7, also writes
        /// Code 128 emulation. Others return false.
        /// </summary>
        private static bool OutputMicropdf417(ref ToBarcode AdcB, MicroPDF417 value)
        {
            switch (ReaderID) {
            case 14:
            case 19:
                AdcB.AddItem(17249075456L + index, value.enable);
                break;
            case 3:
            case 7:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249075456L + index, value.enable);
                AdcB.AddItem(17249075712L + index, value.code128Emulation);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the listed readers, 14 included, write the enable flag. Others return false.
        /// </summary>
        private static bool OutputMicroQR(ref ToBarcode AdcB, MicroQR value)
        {
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249337600L + index, value.enable);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reader 14 writes enable, mirror and inverse. The large group, including 7 and 19, writes
        /// enable only. Others return false.
        /// </summary>
        private static bool OutputAztec(ref ToBarcode AdcB, Aztec value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249403136L + index, value.enable);
                AdcB.AddItem(17249403392L + index, value.mirrorImage);
                AdcB.AddItem(17249403648L + index, value.inverseType);
                break;
            case 3:
            case 7:
            case 10:
            case 11:
            case 15:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249403136L + index, value.enable);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// The eighteen listed readers write enable. This is the same set OutputPdf417 accepts.
        /// </summary>
        private static bool OutputMaxiCode(ref ToBarcode AdcB, MaxiCode value)
        {
            switch (ReaderID) {
            case 3:
            case 7:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249206528L + index, value.enable);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes enable for the same eighteen readers as OutputMaxiCode. Others return false.
        /// </summary>
        private static bool OutputPdf417(ref ToBarcode AdcB, PDF417 value)
        {
            switch (ReaderID) {
            case 3:
            case 7:
            case 10:
            case 11:
            case 14:
            case 15:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249009920L + index, value.enable);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reader 14 writes enable, mirror and inverse. The large group adds the lengths and the AI
        /// items, 7/15/19 write enable only, and 27 and 31 write the AI items without the lengths.
        /// Others return false.
        /// </summary>
        private static bool OutputQRcode(ref ToBarcode AdcB, QRCode value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249272064L + index, value.enable);
                AdcB.AddItem(17249272320L + index, value.mirrorImage);
                AdcB.AddItem(17249272576L + index, value.inverseType);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
                AdcB.AddItem(17249272064L + index, value.enable);
                AdcB.AddItem(17249272832L + index, value.length1);
                AdcB.AddItem(17249273088L + index, value.length2);
                AdcB.AddItem(17249273344L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249273600L + index, value.applicationIdentifierMark1);
                AdcB.AddItem(17249273856L + index, value.applicationIdentifierMark2);
                break;
            case 7:
            case 15:
            case 19:
                AdcB.AddItem(17249272064L + index, value.enable);
                break;
            case 27:
            case 31:
                AdcB.AddItem(17249272064L + index, value.enable);
                AdcB.AddItem(17249273344L + index, value.enableApplicationIdentifier);
                AdcB.AddItem(17249273600L + index, value.applicationIdentifierMark1);
                AdcB.AddItem(17249273856L + index, value.applicationIdentifierMark2);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the ten listed readers write the enable flag and mode. Every other ID returns
        /// false.
        /// </summary>
        private static bool OutputMRZ(ref ToBarcode AdcB, MRZ value)
        {
            switch (ReaderID) {
            case 3:
            case 10:
            case 11:
            case 17:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                AdcB.AddItem(17249796352L + index, value.enable);
                AdcB.AddItem(17249796608L + index, value.mode);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Readers 14 and 19 write enable. The listed group, including 31, also writes inverse
        /// type. Others return false.
        /// </summary>
        private static bool OutputHanxin(ref ToBarcode AdcB, Hanxin value)
        {
            switch (ReaderID) {
            case 14:
            case 19:
                AdcB.AddItem(17249730816L + index, value.enable);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 20:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
            case 31:
                AdcB.AddItem(17249730816L + index, value.enable);
                AdcB.AddItem(17249731072L + index, value.inverseType);
                break;
            default:
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reader 14 writes enable. The listed group writes enable, mirror, inverse and prioritize.
        /// Reader 31 is not listed, so it returns false here, unlike in most other 2D Output
        /// methods.
        /// </summary>
        private static bool OutputDotCode(ref ToBarcode AdcB, DotCode value)
        {
            switch (ReaderID) {
            case 14:
                AdcB.AddItem(17249861888L + index, value.enable);
                break;
            case 3:
            case 10:
            case 11:
            case 17:
            case 18:
            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
            case 27:
                AdcB.AddItem(17249861888L + index, value.enable);
                AdcB.AddItem(17249862144L + index, value.mirrorImage);
                AdcB.AddItem(17249862400L + index, value.inverseType);
                AdcB.AddItem(17249862656L + index, value.prioritize);
                break;
            default:
                return false;
            }

            return true;
        }
        #endregion
    }
}
