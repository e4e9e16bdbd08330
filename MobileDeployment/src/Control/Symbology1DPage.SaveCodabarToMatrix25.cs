/*
 * Copies the state of the page's one-dimensional symbology controls (check boxes, combo boxes and
 * sliders) into the matching sub-structures of a ReaderSymbology passed by reference, with one
 * Save method per symbology from Codabar through Matrix 2 of 5. Most methods share one length
 * step: they read two slider values and, by the option combo box's index, store one repeated
 * length, an ordered pair, or zeros. Which extra fields get written depends on current.ReaderID,
 * so the same call writes different fields for different readers, and any field a branch skips
 * keeps whatever value the passed structure already held. The methods do not call one another or
 * share working state, so the caller chooses their order.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using static AdcProductLib.ProductCoreHelper;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Symbology1DPage.xaml 的互動邏輯
    /// </summary>
    public partial class Symbology1DPage : UserControl
    {
        #region Codabar
        /// <summary>
        /// Writes the Codabar settings without checking current.ReaderID, so every reader gets the
        /// same set of fields, including the length pair and security level.
        /// </summary>
        public void SaveCodabar(ref ReaderSymbology symbology)
        {
            // IsChecked is a nullable bool, so an indeterminate check box (null) is saved as
            // false, the same as an unchecked one.
            symbology.codabar.enable = chk_codabar.IsChecked ?? false;
            symbology.codabar.generator = chk_output_codabar.IsChecked ?? false;
            // Combo box selections are stored as raw indexes, so the item order in the page's
            // markup must match the values the structure expects; with nothing selected,
            // SelectedIndex is -1 and -1 is stored.
            symbology.codabar.notisEditingType = cbo_codabar_notis.SelectedIndex;
            symbology.codabar.verifyCheckDigit = cbo_codabar_verify.SelectedIndex;
            // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to the
            // even neighbour: a slider value of 7.5 becomes 8, but 6.5 becomes 6.
            int len1 = Convert.ToInt32(slider_codabar_len1.Value);
            int len2 = Convert.ToInt32(slider_codabar_len2.Value);
            // The option index decides how the two slider values become length1 and length2 in the
            // switch below.
            int selItem = cbo_codabar_option.SelectedIndex;

            // Index 0 uses only the first slider, 1 stores the larger value first, 2 stores the
            // smaller value first, and 3 zeroes both; any other index (such as -1) leaves both
            // lengths unchanged.
            switch (selItem)
            {
                case 0:
                    // The chained assignment copies len1 into both fields; the second slider's
                    // value is ignored in this mode.
                    symbology.codabar.length2 = symbology.codabar.length1 = len1;
                    break;
                case 1:
                    // Sliders at 4 and 20 give length1 = 20 and length2 = 4; with equal values the
                    // else branch runs and both fields get that value.
                    if (len1 < len2)
                    {
                        symbology.codabar.length1 = len2;
                        symbology.codabar.length2 = len1;
                    }
                    else
                    {
                        symbology.codabar.length1 = len1;
                        symbology.codabar.length2 = len2;
                    }
                    break;
                case 2:
                    // Mirror of index 1: sliders at 20 and 4 give length1 = 4 and length2 = 20.
                    if (len1 < len2)
                    {
                        symbology.codabar.length1 = len1;
                        symbology.codabar.length2 = len2;
                    }
                    else
                    {
                        symbology.codabar.length1 = len2;
                        symbology.codabar.length2 = len1;
                    }
                    break;
                case 3:
                    // Both lengths are zeroed here whatever the sliders show.
                    symbology.codabar.length1 = 0;
                    symbology.codabar.length2 = 0;
                    break;
            }
            // These fields are written after the length switch, whichever length mode was chosen.
            symbology.codabar.clsiEditing = chk_clsi.IsChecked ?? false;
            symbology.codabar.transmitCheckDigit = chk_codabar_transmit.IsChecked ?? false;
            symbology.codabar.securityLevel = cbo_codabar_security.SelectedIndex;
        }
        #endregion
        #region Code 11
        /// <summary>
        /// Writes Code 11 settings by reader: readers 8 and 9 get nothing, reader 7 gets its own
        /// check-digit mapping and no security level, and every other reader goes through the
        /// default branch.
        /// </summary>
        public void SaveCode11(ref ReaderSymbology symbology)
        {
            int len1 = 0;
            int len2 = 0;

            // The default section is listed first, but C# still tests every case label before
            // falling back to it, so reader 7 reaches its own section.
            switch (current.ReaderID)
            {
                default:
                    symbology.code11.enable = chk_code11.IsChecked ?? false;
                    symbology.code11.generator = chk_output_code11.IsChecked ?? false;

                    len1 = Convert.ToInt32(slider_code11_len1.Value);
                    len2 = Convert.ToInt32(slider_code11_len2.Value);
                    int selItem = cbo_code11_option.SelectedIndex;

                    switch (selItem)
                    {
                        case 0:
                            symbology.code11.length2 = symbology.code11.length1 = len1;
                            break;
                        case 1:
                            if (len1 < len2)
                            {
                                symbology.code11.length1 = len2;
                                symbology.code11.length2 = len1;
                            }
                            else
                            {
                                symbology.code11.length1 = len1;
                                symbology.code11.length2 = len2;
                            }
                            break;
                        case 2:
                            if (len1 < len2)
                            {
                                symbology.code11.length1 = len1;
                                symbology.code11.length2 = len2;
                            }
                            else
                            {
                                symbology.code11.length1 = len2;
                                symbology.code11.length2 = len1;
                            }
                            break;
                        case 3:
                            symbology.code11.length1 = 0;
                            symbology.code11.length2 = 0;
                            break;
                    }

                    // For readers in the default branch, the check-digit selection is stored as
                    // the raw index, so index 0 is saved as 0.
                    symbology.code11.numberOfCheckDigits = cbo_code11_check.SelectedIndex;
                    symbology.code11.transmitCheckDigit = chk_code11_transmit.IsChecked ?? false;
                    symbology.code11.securityLevel = cbo_code11_security.SelectedIndex;
                    break;
                // This section repeats the enable, generator and length steps of the default
                // branch, but it writes no security level and maps the check-digit selection
                // differently.
                case 7:
                    symbology.code11.enable = chk_code11.IsChecked ?? false;
                    symbology.code11.generator = chk_output_code11.IsChecked ?? false;
                    len1 = Convert.ToInt32(slider_code11_len1.Value);
                    len2 = Convert.ToInt32(slider_code11_len2.Value);
                    // selItem is declared in the default section, but switch sections share one
                    // scope, so this section reuses the variable by assigning it before reading
                    // it.
                    selItem = cbo_code11_option.SelectedIndex;

                    switch (selItem)
                    {
                        case 0:
                            symbology.code11.length2 = symbology.code11.length1 = len1;
                            break;
                        case 1:
                            if (len1 < len2)
                            {
                                symbology.code11.length1 = len2;
                                symbology.code11.length2 = len1;
                            }
                            else
                            {
                                symbology.code11.length1 = len1;
                                symbology.code11.length2 = len2;
                            }
                            break;
                        case 2:
                            if (len1 < len2)
                            {
                                symbology.code11.length1 = len1;
                                symbology.code11.length2 = len2;
                            }
                            else
                            {
                                symbology.code11.length1 = len2;
                                symbology.code11.length2 = len1;
                            }
                            break;
                        case 3:
                            symbology.code11.length1 = 0;
                            symbology.code11.length2 = 0;
                            break;
                    }
                    symbology.code11.transmitCheckDigit = chk_code11_transmit.IsChecked ?? false;

                    // Index 0 is saved as one check digit and any other index, including -1 for no
                    // selection, is saved as two, unlike the raw index the default branch stores.
                    if (cbo_code11_check.SelectedIndex == 0)
                        symbology.code11.numberOfCheckDigits = 1;
                    else
                        symbology.code11.numberOfCheckDigits = 2;

                    break;
                // Readers 8 and 9 leave every Code 11 field as it was, including enable and the
                // lengths.
                case 8:
                case 9:
                    break;
            }
        }
        #endregion
        #region Code 39
        /// <summary>
        /// Only the enable and generator flags are saved for Trioptic Code 39; readers 9 and 14
        /// skip even these, so their values stay as they were.
        /// </summary>
        public void SaveTriopticCode39(ref ReaderSymbology symbology)
        {
            switch (current.ReaderID)
            {
                case 9:
                case 14:

                    break;
                default:

                    symbology.triopticcode39.enable = chk_trioptic.IsChecked ?? false;
                    symbology.triopticcode39.generator = chk_output_trioptic.IsChecked ?? false;

                    break;
            }
        }
        /// <summary>
        /// Five Code 39 flags are written for every reader, a reader-dependent set of extras
        /// follows, and the length pair is written last for every reader.
        /// </summary>
        public void SaveCode39(ref ReaderSymbology symbology)
        {
            symbology.code39.enable = chk_code39.IsChecked ?? false;
            symbology.code39.generator = chk_output_code39.IsChecked ?? false;
            symbology.code39.checkDigitVerification = chk_code39_checkdigit.IsChecked ?? false;
            symbology.code39.transmitCheckDigit = chk_code39_transmit.IsChecked ?? false;
            symbology.code39.fullASCII = chk_code39_ascii.IsChecked ?? false;

            // Each reader group below writes its own subset of the security and Code 32 options; a
            // field a group skips keeps its earlier value.
            switch (current.ReaderID)
            {
                // Reader 14 is the only one that saves the Code 32 transmit, asterisk and
                // start/stop flags, and it does not save the Code 32 prefix.
                case 14:
                    symbology.code39.securityLevel = cbo_code39_security.SelectedIndex;
                    symbology.code39.convertToCode32 = chk_code39_convert.IsChecked ?? false;
                    symbology.code39.code32TransmitCheckDigit = chk_code39_code32_transmit.IsChecked ?? false;
                    symbology.code39.asteriskAsDataCharacters = chk_code39_asterisk.IsChecked ?? false;
                    symbology.code39.transmitStartStop = chk_code39_start_stop.IsChecked ?? false;
                    break;
                case 17:
                case 18:
                case 21:
                case 22:
                    symbology.code39.securityLevel = cbo_code39_security.SelectedIndex;
                    symbology.code39.convertToCode32 = chk_code39_convert.IsChecked ?? false;
                    symbology.code39.convertToCode32Prefix = chk_code39_prefix.IsChecked ?? false;
                    break;
                // This group writes everything the 17/18/21/22 group writes, plus the reduced
                // quiet zone flag.
                case 3:
                case 10:
                case 11:
                case 20:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                
                case 31:
                    symbology.code39.securityLevel = cbo_code39_security.SelectedIndex;
                    symbology.code39.convertToCode32 = chk_code39_convert.IsChecked ?? false;
                    symbology.code39.convertToCode32Prefix = chk_code39_prefix.IsChecked ?? false;
                    symbology.code39.reducedQuietZone = chk_code39_quiet_zone.IsChecked ?? false;
                    break;
                // Reader 19 gets only the Code 32 conversion flag and no prefix or security level.
                case 19:
                    symbology.code39.convertToCode32 = chk_code39_convert.IsChecked ?? false;
                    break;
                // Reader 7 gets no extra Code 39 fields beyond the common flags and lengths.
                case 7:
                    break;


                // Readers not listed above save the Code 32 conversion and prefix flags but no
                // security level.
                default:
                    symbology.code39.convertToCode32 = chk_code39_convert.IsChecked ?? false;
                    symbology.code39.convertToCode32Prefix = chk_code39_prefix.IsChecked ?? false;
                    break;
            }

            // Unlike Code 11 and Chinese 2 of 5, the lengths here are written for every reader ID,
            // using the same four-way mapping as Codabar.
            int len1 = Convert.ToInt32(slider_code39_len1.Value);
            int len2 = Convert.ToInt32(slider_code39_len2.Value);
            int selItem = cbo_code39_option.SelectedIndex;

            switch (selItem)
            {
                case 0:
                    symbology.code39.length2 = symbology.code39.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.code39.length1 = len2;
                        symbology.code39.length2 = len1;
                    }
                    else
                    {
                        symbology.code39.length1 = len1;
                        symbology.code39.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.code39.length1 = len1;
                        symbology.code39.length2 = len2;
                    }
                    else
                    {
                        symbology.code39.length1 = len2;
                        symbology.code39.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.code39.length1 = 0;
                    symbology.code39.length2 = 0;
                    break;
            }
        }
        #endregion
        #region Code 93
        /// <summary>
        /// Code 93 saves only enable, generator and the length pair, with no reader-specific
        /// branch.
        /// </summary>
        public void SaveCode93(ref ReaderSymbology symbology)
        {
            symbology.code93.enable = chk_code93.IsChecked ?? false;
            symbology.code93.generator = chk_output_code93.IsChecked ?? false;
            int len1 = Convert.ToInt32(slider_code93_len1.Value);
            int len2 = Convert.ToInt32(slider_code93_len2.Value);
            int selItem = cbo_code93_option.SelectedIndex;

            // Index 1 puts the larger slider value in length1 and index 2 puts the smaller one
            // there; for example, sliders at 10 and 3 give 10/3 and 3/10.
            switch (selItem)
            {
                case 0:
                    symbology.code93.length2 = symbology.code93.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.code93.length1 = len2;
                        symbology.code93.length2 = len1;
                    }
                    else
                    {
                        symbology.code93.length1 = len1;
                        symbology.code93.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.code93.length1 = len1;
                        symbology.code93.length2 = len2;
                    }
                    else
                    {
                        symbology.code93.length1 = len2;
                        symbology.code93.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.code93.length1 = 0;
                    symbology.code93.length2 = 0;
                    break;
            }

        }
        #endregion
        #region Code 128
        /// <summary>
        /// Writes Code 128 enable, generator and lengths for every reader, then the security level
        /// only for the reader IDs listed below.
        /// </summary>
        public void SaveCode128(ref ReaderSymbology symbology)
        {
            symbology.code128.enable = chk_code128.IsChecked ?? false;
            symbology.code128.generator = chk_output_code128.IsChecked ?? false;
            int len1 = Convert.ToInt32(slider_code128_len1.Value);
            int len2 = Convert.ToInt32(slider_code128_len2.Value);
            int selItem = cbo_code128_option.SelectedIndex;

            switch (selItem)
            {
                case 0:
                    symbology.code128.length2 = symbology.code128.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.code128.length1 = len2;
                        symbology.code128.length2 = len1;
                    }
                    else
                    {
                        symbology.code128.length1 = len1;
                        symbology.code128.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.code128.length1 = len1;
                        symbology.code128.length2 = len2;
                    }
                    else
                    {
                        symbology.code128.length1 = len2;
                        symbology.code128.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.code128.length1 = 0;
                    symbology.code128.length2 = 0;
                    break;
            }

            // There is no default section, so a reader ID not listed here leaves securitylevel as
            // it was.
            switch (current.ReaderID)
            {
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
                

                    symbology.code128.securitylevel = cbo_code128_security.SelectedIndex;
                    break;
            }
        }
        #endregion
        #region GS1-128/UCC/EAN-128
        /// <summary>
        /// Copies the GS1-128 flags and turns three byte buffers held elsewhere in the page into
        /// the separator and application identifier mark strings.
        /// </summary>
        public void SaveGS1128(ref ReaderSymbology symbology)
        {

            symbology.gs1128.enable = chk_gs1128.IsChecked ?? false;
            symbology.gs1128.generator = chk_output_gs1.IsChecked ?? false;

            // A null buffer is saved as an empty string; otherwise the bytes are decoded with
            // Encoding.Default, so the resulting text depends on the runtime's default encoding.
            if (strGS1 == null)
                symbology.gs1128.fieldSeparator = string.Empty;
            else
                symbology.gs1128.fieldSeparator = Encoding.Default.GetString(strGS1);

            // This flag is written before the marks and independently of them, so the mark strings
            // are saved even when it is unchecked.
            symbology.gs1128.enableApplicationIdentifier = chk_gs1128_app.IsChecked ?? false;

            // Mark 1 and mark 2 follow the same rule as the separator: null becomes an empty
            // string, and anything else is decoded with Encoding.Default.
            if (strGS1_Mark1 == null)
                symbology.gs1128.applicationIdentifierMark1 = string.Empty;
            else
                symbology.gs1128.applicationIdentifierMark1 = Encoding.Default.GetString(strGS1_Mark1);

            if (strGS1_Mark2 == null)
                symbology.gs1128.applicationIdentifierMark2 = string.Empty;
            else
                symbology.gs1128.applicationIdentifierMark2 = Encoding.Default.GetString(strGS1_Mark2);
        }
        #endregion
        #region ISBT-128
        /// <summary>
        /// Enable and generator are written for every reader; concatenation settings depend on the
        /// reader ID.
        /// </summary>
        public void SaveISBT128(ref ReaderSymbology symbology)
        {
            symbology.isbt128.enable = chk_isbt.IsChecked ?? false;
            symbology.isbt128.generator = chk_output_isbt.IsChecked ?? false;

            switch (current.ReaderID)
            {
                // Readers 7 and 14 save only the concatenation mode, not the redundancy count.
                case 7:
                case 14:
                    symbology.isbt128.concatenation = cbo_isbt128_concatenation.SelectedIndex;
                    break;
                // This group also saves the redundancy slider, which is rounded to the nearest
                // integer with halves going to even; readers in neither group get no concatenation
                // fields.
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
                

                    symbology.isbt128.concatenation = cbo_isbt128_concatenation.SelectedIndex;
                    symbology.isbt128.concatenationRedundancy = Convert.ToInt32(slider_isbt128_redundancy.Value);
                    break;
            }
        }
        #endregion
        #region Chinese 2 of 5
        /// <summary>
        /// Chinese 2 of 5 has three outcomes: the listed reader group saves flags and lengths,
        /// readers 7, 8, 9 and 14 save nothing, and all other readers save only the two flags.
        /// </summary>
        public void SaveChinese25(ref ReaderSymbology symbology)
        {
            switch (current.ReaderID)
            {
                // Only this group saves the length pair, so for every other reader the stored
                // lengths stay unchanged.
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
                    symbology.chinese2of5.enable = chk_chinese25.IsChecked ?? false;
                    symbology.chinese2of5.generator = chk_output_chinese25.IsChecked ?? false;

                    int len1 = Convert.ToInt32(slider_chinese25_len1.Value);
                    int len2 = Convert.ToInt32(slider_chinese25_len2.Value);
                    int selItem = cbo_chinese25_option.SelectedIndex;

                    // Selections 0 to 2 follow the same mapping as the other symbologies: 0 uses
                    // one length, 1 stores the larger first, and 2 stores the smaller first.
                    switch (selItem)
                    {
                        case 0:
                            symbology.chinese2of5.length2 = symbology.chinese2of5.length1 = len1;
                            break;
                        case 1:
                            if (len1 < len2)
                            {
                                symbology.chinese2of5.length1 = len2;
                                symbology.chinese2of5.length2 = len1;
                            }
                            else
                            {
                                symbology.chinese2of5.length1 = len1;
                                symbology.chinese2of5.length2 = len2;
                            }
                            break;
                        case 2:
                            if (len1 < len2)
                            {
                                symbology.chinese2of5.length1 = len1;
                                symbology.chinese2of5.length2 = len2;
                            }
                            else
                            {
                                symbology.chinese2of5.length1 = len2;
                                symbology.chinese2of5.length2 = len1;
                            }
                            break;
                    }

                    break;
                // These readers leave every Chinese 2 of 5 field unchanged, including enable.
                case 7:
                case 8:
                case 9:
                case 14:

                    break;
                // Readers not listed above get the enable and generator flags but no lengths.
                default:
                    symbology.chinese2of5.enable = chk_chinese25.IsChecked ?? false;
                    symbology.chinese2of5.generator = chk_output_chinese25.IsChecked ?? false;
                    break;
            }
        }
        #endregion
        #region Industrial 2 of 5
        /// <summary>
        /// Reader 14 first saves its start/stop and check-digit options; then enable, generator and
        /// lengths are saved for every reader.
        /// </summary>
        public void SaveIndustrial25(ref ReaderSymbology symbology)
        {
            int len1 = 0;
            int len2 = 0;

            // For readers other than 14, the start/stop and check-digit fields keep whatever value
            // they already had.
            switch (current.ReaderID)
            {
                case 14:
                    symbology.industrial2of5.startStopSelection = cbo_discrete_start.SelectedIndex;
                    symbology.industrial2of5.verifyCheckDigit = chk_discrete_verify.IsChecked ?? false;
                    symbology.industrial2of5.transmitCheckDigit = chk_discrete_transmit.IsChecked ?? false;
                    break;
                default:
                    break;
            }

            symbology.industrial2of5.enable = chk_discrete25.IsChecked ?? false;
            symbology.industrial2of5.generator = chk_output_discrete25.IsChecked ?? false;
            // The zero initial values are always overwritten here, because the slider read runs
            // for every reader.
            len1 = Convert.ToInt32(slider_discrete_len1.Value);
            len2 = Convert.ToInt32(slider_discrete_len2.Value);
            int selItem = cbo_discrete_option.SelectedIndex;

            switch (selItem)
            {
                case 0:
                    symbology.industrial2of5.length2 = symbology.industrial2of5.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.industrial2of5.length1 = len2;
                        symbology.industrial2of5.length2 = len1;
                    }
                    else
                    {
                        symbology.industrial2of5.length1 = len1;
                        symbology.industrial2of5.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.industrial2of5.length1 = len1;
                        symbology.industrial2of5.length2 = len2;
                    }
                    else
                    {
                        symbology.industrial2of5.length1 = len2;
                        symbology.industrial2of5.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.industrial2of5.length1 = 0;
                    symbology.industrial2of5.length2 = 0;
                    break;
            }

        }
        #endregion
        #region Interleaved 2 of 5
        /// <summary>
        /// Saves flags, lengths and check-digit settings for every reader, then a reader-dependent
        /// set of start/stop, EAN-13 conversion and security fields.
        /// </summary>
        public void SaveInterleaved25(ref ReaderSymbology symbology)
        {
            int len1 = 0;
            int len2 = 0;
            symbology.interleaved2of5.enable = chk_interleaved25.IsChecked ?? false;
            symbology.interleaved2of5.generator = chk_output_interleaved25.IsChecked ?? false;
            len1 = Convert.ToInt32(slider_interleaved_len1.Value);
            len2 = Convert.ToInt32(slider_interleaved_len2.Value);
            int selItem = cbo_interleaved_option.SelectedIndex;

            switch (selItem)
            {
                case 0:
                    symbology.interleaved2of5.length2 = symbology.interleaved2of5.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.interleaved2of5.length1 = len2;
                        symbology.interleaved2of5.length2 = len1;
                    }
                    else
                    {
                        symbology.interleaved2of5.length1 = len1;
                        symbology.interleaved2of5.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.interleaved2of5.length1 = len1;
                        symbology.interleaved2of5.length2 = len2;
                    }
                    else
                    {
                        symbology.interleaved2of5.length1 = len2;
                        symbology.interleaved2of5.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.interleaved2of5.length1 = 0;
                    symbology.interleaved2of5.length2 = 0;
                    break;
            }

            // The transmit flag and verification mode are written for every reader, before the
            // reader switch.
            symbology.interleaved2of5.transmitCheckDigit = chk_interleaved_transmit.IsChecked ?? false;

            // Verification takes the selected item's own Value rather than its index, so the list
            // order need not match the stored numbers; the explicit cast requires every item in
            // this combo box to be a ComboBoxIntegerItem, or it throws.
            var cbo_item = (ComboBoxIntegerItem)cbo_interleaved_verification.SelectedItem;
            // With nothing selected, SelectedItem is null and the stored verification mode is left
            // as it was.
            if (cbo_item != null)
                symbology.interleaved2of5.checkDigitVerification = cbo_item.Value;

            switch (current.ReaderID)
            {
                // Reader 14 saves only the start/stop selection, so its EAN-13 conversion and
                // security fields are left unchanged.
                case 14:
                    symbology.interleaved2of5.startStopSelection = cbo_interleaved_start.SelectedIndex;
                    break;
                // This group saves the EAN-13 conversion flag, and the security level too, except
                // under one operation type.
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
                

                    symbology.interleaved2of5.convertToEan13 = chk_interleaved_convert.IsChecked ?? false;
                    // GetOperationType comes from the static import of ProductCoreHelper; when it
                    // returns this Company value, the security level is not written and keeps its
                    // prior value.
                    if (GetOperationType() != Company.IxleraChina)
                    {
                        symbology.interleaved2of5.securitylevel = cbo_interleaved_security.SelectedIndex;
                    }
                    break;
                // All other readers save only the EAN-13 conversion flag.
                default:
                    symbology.interleaved2of5.convertToEan13 = chk_interleaved_convert.IsChecked ?? false;
                    break;
            }
        }
        #endregion
        #region Matrix 2 of 5
        /// <summary>
        /// Saves Matrix 2 of 5 reader-specific extras first, then enable, generator and lengths,
        /// unless the reader ID makes the method return early.
        /// </summary>
        public void SaveMatrix25(ref ReaderSymbology symbology)
        {
            int len1 = 0;
            int len2 = 0;

            // Readers not listed here skip the extras but still fall through to the common fields
            // below.
            switch (current.ReaderID)
            {
                case 14:
                    symbology.matrix2of5.checkDigitVerification = chk_matrix_checkdigit.IsChecked ?? false;
                    symbology.matrix2of5.transmitCheckDigit = chk_matrix_transmit.IsChecked ?? false;
                    symbology.matrix2of5.startStopSelection = cbo_matrix_start.SelectedIndex;
                    break;
                // The early return means readers 1, 4, 8, 12 and 13 leave every Matrix 2 of 5
                // field untouched, including enable and lengths.
                case 1:
                case 4:
                case 8:
                case 12:
                case 13:
                    return;
                // Only this group saves the redundancy check box, alongside check-digit
                // verification and transmit.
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
                    symbology.matrix2of5.redundancy = chk_matrix_redunancy.IsChecked ?? false;
                    symbology.matrix2of5.checkDigitVerification = chk_matrix_checkdigit.IsChecked ?? false;
                    symbology.matrix2of5.transmitCheckDigit = chk_matrix_transmit.IsChecked ?? false;
                    break;
                // Reader 15 saves verification and transmit, but not redundancy or start/stop.
                case 15:
                    symbology.matrix2of5.checkDigitVerification = chk_matrix_checkdigit.IsChecked ?? false;
                    symbology.matrix2of5.transmitCheckDigit = chk_matrix_transmit.IsChecked ?? false;
                    break;
            }
            // Every reader that did not return above reaches these common fields.
            symbology.matrix2of5.enable = chk_matrix25.IsChecked ?? false;
            symbology.matrix2of5.generator = chk_output_matrix25.IsChecked ?? false;

            len1 = Convert.ToInt32(slider_matrix_len1.Value);
            len2 = Convert.ToInt32(slider_matrix_len2.Value);
            int selItem = cbo_Matrix25_option.SelectedIndex;

            // Same four-way mapping as Codabar: 0 copies the first slider into both lengths, 1
            // stores the larger first, 2 the smaller first, and 3 zeroes both.
            switch (selItem)
            {
                case 0:
                    symbology.matrix2of5.length2 = symbology.matrix2of5.length1 = len1;
                    break;
                case 1:
                    if (len1 < len2)
                    {
                        symbology.matrix2of5.length1 = len2;
                        symbology.matrix2of5.length2 = len1;
                    }
                    else
                    {
                        symbology.matrix2of5.length1 = len1;
                        symbology.matrix2of5.length2 = len2;
                    }
                    break;
                case 2:
                    if (len1 < len2)
                    {
                        symbology.matrix2of5.length1 = len1;
                        symbology.matrix2of5.length2 = len2;
                    }
                    else
                    {
                        symbology.matrix2of5.length1 = len2;
                        symbology.matrix2of5.length2 = len1;
                    }
                    break;
                case 3:
                    symbology.matrix2of5.length1 = 0;
                    symbology.matrix2of5.length2 = 0;
                    break;
            }
        }
        #endregion
    }
}
