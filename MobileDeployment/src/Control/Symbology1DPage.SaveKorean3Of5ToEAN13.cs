/*
 * Copies the page's WPF checkboxes, sliders and combo boxes into a ReaderSymbology passed by
 * reference, with one Save method for each barcode family. Each method writes a separate part of
 * the structure, so their relative order does not matter. The methods branch on current.ReaderID
 * so that a reader gets only the fields its branch lists. Any field a branch does not write keeps
 * whatever value the caller passed in. Checkbox states come from nullable IsChecked values, and
 * combo box choices are mostly stored as the raw SelectedIndex, so an empty selection (-1) can
 * reach the structure.
 */
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Symbology1DPage.xaml 的互動邏輯
    /// </summary>
    public partial class Symbology1DPage : UserControl
    {
        /// <summary>
        /// Writes the Korean 3 of 5 enable and output flags only for the readers listed. For any
        /// other reader ID, including IDs not in this list, it writes nothing, so the structure
        /// keeps the values passed in.
        /// </summary>
        public void SaveKorean3Of5(ref ReaderSymbology symbology)
        {
            int nReader = current.ReaderID;

            switch (nReader)
            {
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.LXE_DLA_4500:
                case (int)READER_ID.DOLPHIN_SOLO_125:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    // IsChecked is a nullable bool, and the ?? false turns an indeterminate (null)
                    // checkbox into off. The same pattern is used for every checkbox below.
                    symbology.korean3of5.enable = chk_korean.IsChecked ?? false;
                    symbology.korean3of5.generator = chk_output_korean.IsChecked ?? false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the MSI flags, a length pair built from two sliders according to the option combo
        /// box, and check digit settings that depend on the reader.
        /// </summary>
        public void SaveMSI(ref ReaderSymbology symbology)
        {
            int length1 = 0;
            int length2 = 0;
            symbology.msi.enable = chk_msi.IsChecked ?? false;
            symbology.msi.generator = chk_output_msi.IsChecked ?? false;
            // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to the
            // even number. For example, slider values of 4.5 and 5.5 become 4 and 6.
            length1 = Convert.ToInt32(slider_msi_len1.Value);
            length2 = Convert.ToInt32(slider_msi_len2.Value);

            // The option index decides how the two slider values become length1 and length2. With
            // index 0, both get slider one and slider two is ignored. Index 1 puts the larger
            // value first: sliders 4 and 10 give length1=10 and length2=4. Index 2 puts the
            // smaller value first, giving 4 and 10. Index 3 zeroes both. Any other index, such as
            // -1 when nothing is selected, leaves the lengths as passed in.
            switch (cbo_msi_option.SelectedIndex)
            {
                case 0:
                    symbology.msi.length2 = symbology.msi.length1 = length1;
                    break;
                case 1:
                    if (length1 < length2)
                    {
                        symbology.msi.length1 = length2;
                        symbology.msi.length2 = length1;
                    }
                    else
                    {
                        symbology.msi.length1 = length1;
                        symbology.msi.length2 = length2;
                    }
                    break;
                case 2:
                    if (length1 < length2)
                    {
                        symbology.msi.length1 = length1;
                        symbology.msi.length2 = length2;
                    }
                    else
                    {
                        symbology.msi.length1 = length2;
                        symbology.msi.length2 = length1;
                    }
                    break;
                case 3:
                    symbology.msi.length1 = 0;
                    symbology.msi.length2 = 0;
                    break;
            }

            symbology.msi.transmitCheckDigit = chk_msi_transmit.IsChecked ?? false;

            // The two readers listed get only the check digit option. Every other reader,
            // including unknown IDs, also gets the algorithm index. Both values are raw combo box
            // indices.
            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6600:
                case (int)READER_ID.DOLPHIN_SOLO_125:
                    symbology.msi.checkDigitOption = cbo_msi_checkdigit.SelectedIndex;
                    break;
                default:
                    symbology.msi.checkDigitAlgorithm = cbo_msi_algorithm.SelectedIndex;
                    symbology.msi.checkDigitOption = cbo_msi_checkdigit.SelectedIndex;
                    break;
            }
        }

        /// <summary>
        /// Handles three GS1 DataBar variants in turn: omnidirectional, limited and expanded. Each
        /// section always writes its enable and output flags, then uses a reader switch to add
        /// extra settings. A reader missing from a switch gets no extras for that variant.
        /// </summary>
        public void SaveGS1DataBar(ref ReaderSymbology symbology)
        {
            symbology.gs1databar14.enable = chk_gs1databar_omndirectional.IsChecked ?? false;
            symbology.gs1databar14.generator = chk_output_omndirectional.IsChecked ?? false;

            // The first group gets only the convert flag. The single reader below gets security
            // level and transmit flags but no convert flag. The last group gets the convert flag
            // and the security level.
            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6110:
                case (int)READER_ID.DOLPHIN_6510:
                case (int)READER_ID.DOLPHIN_6610:
                case (int)READER_ID.DOLPHIN_7600:
                case (int)READER_ID.DOLPHIN_7850:
                case (int)READER_ID.LXE_DLA_4500:
                    symbology.gs1databar14.convertToUpcEan = chk_gs1databar_omndirectional_convert.IsChecked ?? false;
                    break;
                case (int)READER_ID.FALCON_X4:
                    // The security level is the raw SelectedIndex, so the first entry stores 0.
                    // The limited section below offsets the index by one for a different group.
                    symbology.gs1databar14.securityLevel = cbo_gs1databar_omndirectional_security.SelectedIndex;
                    symbology.gs1databar14.transmitCheckDigit = chk_gs1databar_omndirectional_transmit.IsChecked ?? false;
                    symbology.gs1databar14.transmitApplicationId = chk_gs1databar_omndirectional_app_id.IsChecked ?? false;
                    break;
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    symbology.gs1databar14.convertToUpcEan = chk_gs1databar_omndirectional_convert.IsChecked ?? false;
                    symbology.gs1databar14.securityLevel = cbo_gs1databar_omndirectional_security.SelectedIndex;
                    break;
            }


            symbology.gs1databarlimited.enable = chk_gs1databar_limited.IsChecked ?? false;
            symbology.gs1databarlimited.generator = chk_output_limited.IsChecked ?? false;

            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6110:
                case (int)READER_ID.DOLPHIN_6510:
                case (int)READER_ID.DOLPHIN_6610:
                case (int)READER_ID.DOLPHIN_7600:
                case (int)READER_ID.DOLPHIN_7850:
                    // The limited variant reads the omnidirectional section's convert checkbox. As
                    // a result, that one checkbox sets convertToUpcEan for both variants.
                    symbology.gs1databarlimited.convertToUpcEan = chk_gs1databar_omndirectional_convert.IsChecked ?? false;
                    break;
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.LXE_DLA_4500:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    symbology.gs1databarlimited.convertToUpcEan = chk_gs1databar_omndirectional_convert.IsChecked ?? false;
                    // This group stores the index plus one, so the first entry is saved as 1 and
                    // the third as 3. The branch below stores the raw index for the same combo
                    // box, so one on-screen choice saves different numbers depending on the
                    // reader.
                    symbology.gs1databarlimited.securityLevel = cbo_gs1databar_limited_security.SelectedIndex + 1;
                    break;
                case (int)READER_ID.FALCON_X4:
                    symbology.gs1databarlimited.securityLevel = cbo_gs1databar_limited_security.SelectedIndex;
                    symbology.gs1databarlimited.transmitCheckDigit = chk_gs1databar_limited_transmit.IsChecked ?? false;
                    symbology.gs1databarlimited.transmitApplicationId = chk_gs1databar_limited_app_id.IsChecked ?? false;
                    break;
            }


            symbology.gs1databarexpanded.enable = chk_gs1databar_expanded.IsChecked ?? false;
            symbology.gs1databarexpanded.generator = chk_output_expanded.IsChecked ?? false;

            // The expanded variant has no convert flag. The first group gets only the field
            // separator, the middle group gets the separator plus the security level, and the last
            // reader gets only the security level.
            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6110:
                case (int)READER_ID.DOLPHIN_7600:
                case (int)READER_ID.DOLPHIN_6510:
                case (int)READER_ID.DOLPHIN_6600:
                case (int)READER_ID.DOLPHIN_6610:
                case (int)READER_ID.DOLPHIN_6130:
                case (int)READER_ID.DOLPHIN_SOLO_125:
                case (int)READER_ID.DOLPHIN_7850:
                case (int)READER_ID.LXE_DLA_4500:
                    // strExpanded is a byte array held by the page. When it is null the separator
                    // becomes an empty string; otherwise it is decoded with Encoding.Default, so
                    // the text depends on the runtime's default encoding.
                    if (strExpanded == null) symbology.gs1databarexpanded.fieldSeparator = string.Empty;
                    else symbology.gs1databarexpanded.fieldSeparator = Encoding.Default.GetString(strExpanded);
                    break;
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    symbology.gs1databarexpanded.securityLevel = cbo_gs1databar_expanded_security.SelectedIndex;
                    if (strExpanded == null) symbology.gs1databarexpanded.fieldSeparator = string.Empty;
                    else symbology.gs1databarexpanded.fieldSeparator = Encoding.Default.GetString(strExpanded);
                    break;
                // This reader gets only the security level here, so its field separator keeps the
                // value passed in.
                case (int)READER_ID.FALCON_X4:
                    symbology.gs1databarexpanded.securityLevel = cbo_gs1databar_expanded_security.SelectedIndex;
                    break;
            }
        }

        /// <summary>
        /// Writes postal symbology flags for three groups of readers, and each group writes a
        /// different set of postal types. Every generator flag comes from the single
        /// chk_output_postal checkbox, so output is switched on or off together for all the postal
        /// types a branch writes. Readers not listed get no postal fields at all.
        /// </summary>
        public void SavePostal(ref ReaderSymbology symbology)
        {
            int nReader = current.ReaderID;

            // The first group writes all seven postal structures, including the US and UK check
            // digit flags.
            switch (nReader)
            {
                case (int)READER_ID.LXE_DLA_4500:
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    symbology.uspostal.enablePostnet = chk_uspostnet.IsChecked ?? false;
                    symbology.uspostal.enablePlanet = chk_usplanet.IsChecked ?? false;
                    symbology.uspostal.transmitCheckDigit = chk_us_checkdigit.IsChecked ?? false;
                    symbology.uspostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.ukpostal.enable = chk_uk.IsChecked ?? false;
                    symbology.ukpostal.transmitCheckDigit = chk_uk_checkdigit.IsChecked ?? false;
                    symbology.ukpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.japanpostal.enable = chk_japan.IsChecked ?? false;
                    symbology.japanpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.australianpostal.enable = chk_australian.IsChecked ?? false;
                    symbology.australianpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.dutchpostal.enable = chk_dutch.IsChecked ?? false;
                    symbology.dutchpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.uspspostal.enable = chk_usps.IsChecked ?? false;
                    symbology.uspspostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.upuficspostal.enable = chk_upu.IsChecked ?? false;
                    symbology.upuficspostal.generator = chk_output_postal.IsChecked ?? false;
                    break;
                // This reader skips the UK, USPS and UPU structures, so those keep the values
                // passed in.
                case (int)READER_ID.DOLPHIN_6600:
                    symbology.uspostal.enablePostnet = chk_uspostnet.IsChecked ?? false;
                    symbology.uspostal.enablePlanet = chk_usplanet.IsChecked ?? false;
                    symbology.uspostal.transmitCheckDigit = chk_us_checkdigit.IsChecked ?? false;
                    symbology.uspostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.japanpostal.enable = chk_japan.IsChecked ?? false;
                    symbology.japanpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.australianpostal.enable = chk_australian.IsChecked ?? false;
                    symbology.australianpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.dutchpostal.enable = chk_dutch.IsChecked ?? false;
                    symbology.dutchpostal.generator = chk_output_postal.IsChecked ?? false;
                    break;
                // This reader writes USPS and UPU but neither the UK structure nor the US check
                // digit flag.
                case (int)READER_ID.DOLPHIN_SOLO_125:
                    symbology.uspostal.enablePostnet = chk_uspostnet.IsChecked ?? false;
                    symbology.uspostal.enablePlanet = chk_usplanet.IsChecked ?? false;
                    symbology.uspostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.japanpostal.enable = chk_japan.IsChecked ?? false;
                    symbology.japanpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.australianpostal.enable = chk_australian.IsChecked ?? false;
                    symbology.australianpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.dutchpostal.enable = chk_dutch.IsChecked ?? false;
                    symbology.dutchpostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.uspspostal.enable = chk_usps.IsChecked ?? false;
                    symbology.uspspostal.generator = chk_output_postal.IsChecked ?? false;

                    symbology.upuficspostal.enable = chk_upu.IsChecked ?? false;
                    symbology.upuficspostal.generator = chk_output_postal.IsChecked ?? false;
                    break;
            }
        }

        /// <summary>
        /// Writes composite barcode settings for four reader branches. The set of fields differs
        /// per branch, and the meaning of the UPC mode value differs in one branch. Any reader not
        /// listed leaves the composite structure unchanged.
        /// </summary>
        public void SaveComposite(ref ReaderSymbology symbology)
        {
            int nReader = current.ReaderID;

            switch (nReader)
            {
                case (int)READER_ID.FALCON_X4:
                    symbology.composite.enableCc_C = chk_c.IsChecked ?? false;
                    symbology.composite.enableCc_AB = chk_ab.IsChecked ?? false;
                    symbology.composite.generator = chk_output_composite.IsChecked ?? false;

                    // This branch stores the raw combo box index as the UPC mode and does not
                    // touch TLC39 or emulation mode.
                    symbology.composite.enableUpcMode = cbo_composite.SelectedIndex;
                    break;
                case (int)READER_ID.DOLPHIN_6100:
                case (int)READER_ID.DOLPHIN_6500:
                case (int)READER_ID.DOLPHIN_6710:
                case (int)READER_ID.LXE_DLA_4500:
                case (int)READER_ID.DOLPHIN_6510_USB:
                case (int)READER_ID.DOLPHIN_7900:
                case (int)READER_ID.DOLPHIN_60S:
                case (int)READER_ID.DOLPHIN_70E:
                case (int)READER_ID.DOLPHIN_70E_4G:
                case (int)READER_ID.DOLPHIN_70E_WLAN:
                case (int)READER_ID.DOLPHIN_70E_WLAN_BLK:
                case (int)READER_ID.DOLPHIN_75E:
                case (int)READER_ID.DOLPHIN_7800:
                case (int)READER_ID.DOLPHIN_71E:
                case (int)READER_ID.DOLPHIN_70E_WLAN_8MP:
                    symbology.composite.enableCc_C = chk_c.IsChecked ?? false;
                    symbology.composite.enableCc_AB = chk_ab.IsChecked ?? false;
                    symbology.composite.enableTlc39 = chk_tlc39.IsChecked ?? false;
                    symbology.composite.generator = chk_output_composite.IsChecked ?? false;

                    symbology.composite.enableUpcMode = cbo_composite.SelectedIndex;
                    symbology.composite.enableEmulationMode = chk_composite_emulation.IsChecked ?? false;
                    break;
                // This reader gets no UPC mode and no TLC39 flag, so enableUpcMode and enableTlc39
                // keep the values passed in.
                case (int)READER_ID.DOLPHIN_6600:
                    symbology.composite.enableCc_C = chk_c.IsChecked ?? false;
                    symbology.composite.enableCc_AB = chk_ab.IsChecked ?? false;
                    symbology.composite.generator = chk_output_composite.IsChecked ?? false;
                    symbology.composite.enableEmulationMode = chk_composite_emulation.IsChecked ?? false;
                    break;
                case (int)READER_ID.DOLPHIN_SOLO_125:
                    symbology.composite.enableCc_C = chk_c.IsChecked ?? false;
                    symbology.composite.enableCc_AB = chk_ab.IsChecked ?? false;
                    symbology.composite.enableTlc39 = chk_tlc39.IsChecked ?? false;
                    symbology.composite.generator = chk_output_composite.IsChecked ?? false;

                    // Unlike the other branches, this one maps the index to fixed values: index 0
                    // stores 4, and any other index, including -1, stores 3.
                    if (cbo_composite.SelectedIndex == 0) symbology.composite.enableUpcMode = 4;
                    else symbology.composite.enableUpcMode = 3;
                    break;
            }
        }

        /// <summary>
        /// Stores EAN-8 flags and the two add-on settings for every reader, then adds the
        /// convert-to-EAN-13 flag for most readers.
        /// </summary>
        public void SaveEAN8(ref ReaderSymbology symbology)
        {
            symbology.ean8.enable = chk_ean8.IsChecked ?? false;
            symbology.ean8.generator = chk_output_ean8.IsChecked ?? false;
            symbology.ean8.transmitCheckDigit = chk_ean8_transmit.IsChecked ?? false;

            // Combo index 0 stores 0 and index 1 stores 2. Any other index has no case, so the
            // add-on value keeps what was passed in. The add-on 5 switch below follows the same
            // mapping.
            switch (cbo_ean8_addon2.SelectedIndex)
            {
                case 0:
                    symbology.ean8.addon2 = 0;
                    break;
                case 1:
                    symbology.ean8.addon2 = 2;
                    break;
            }

            switch (cbo_ean8_addon5.SelectedIndex)
            {
                case 0:
                    symbology.ean8.addon5 = 0;
                    break;
                case 1:
                    symbology.ean8.addon5 = 2;
                    break;
            }

            // The two readers listed skip the convert flag. The default branch writes it for every
            // other reader ID, including ones not named anywhere in this file.
            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6510:
                case (int)READER_ID.DOLPHIN_SOLO_125:
                    break;
                default:
                    symbology.ean8.convertToEan13 = chk_ean8_convert.IsChecked ?? false;
                    break;
            }
        }

        /// <summary>
        /// Stores EAN-13 flags, the add-on settings (with the same 0 to 0 and 1 to 2 mapping as
        /// EAN-8) and the check digit flag for every reader. A reader switch then picks which ISBN,
        /// ISSN, format and security fields are written.
        /// </summary>
        public void SaveEAN13(ref ReaderSymbology symbology)
        {
            symbology.ean13.enable = chk_ean13.IsChecked ?? false;
            symbology.ean13.generator = chk_output_ean13.IsChecked ?? false;

            switch (cbo_ean13_addon2.SelectedIndex)
            {
                case 0:
                    symbology.ean13.addon2 = 0;
                    break;
                case 1:
                    symbology.ean13.addon2 = 2;
                    break;
            }

            switch (cbo_ean13_addon5.SelectedIndex)
            {
                case 0:
                    symbology.ean13.addon5 = 0;
                    break;
                case 1:
                    symbology.ean13.addon5 = 2;
                    break;
            }

            symbology.ean13.transmitCheckDigit = chk_ean13_transmit.IsChecked ?? false;

            // The first group gets ISBN conversion and format but no ISSN flag. The next reader
            // gets ISBN, ISSN and security level. The one after gets ISBN and ISSN without a
            // format. One reader gets nothing extra.
            switch (current.ReaderID)
            {
                case (int)READER_ID.DOLPHIN_6110:
                case (int)READER_ID.DOLPHIN_6510:
                case (int)READER_ID.DOLPHIN_6130:
                case (int)READER_ID.DOLPHIN_6610:
                case (int)READER_ID.DOLPHIN_7850:
                    symbology.ean13.convertToISBN = chk_ean13_bookland.IsChecked ?? false;
                    symbology.ean13.booklandISBNFormat = cbo_bookland_format.SelectedIndex;
                    break;
                case (int)READER_ID.FALCON_X4:
                    symbology.ean13.convertToISBN = chk_ean13_bookland.IsChecked ?? false;
                    symbology.ean13.convertToISSN = chk_ean13_issn.IsChecked ?? false;
                    symbology.ean13.securityLevel = cbo_ean13_security.SelectedIndex;
                    break;
                case (int)READER_ID.DOLPHIN_6600:
                    symbology.ean13.convertToISSN = chk_ean13_issn.IsChecked ?? false;
                    symbology.ean13.convertToISBN = chk_ean13_bookland.IsChecked ?? false;
                    break;
                // An empty case is needed so that this reader does not fall into the default
                // branch and get the ISBN, ISSN and format fields.
                case (int)READER_ID.DOLPHIN_SOLO_125:
                    break;
                // The default branch covers every reader not listed, including unknown IDs. It
                // writes the format index and both conversion flags, but not the security level.
                default:
                    symbology.ean13.booklandISBNFormat = cbo_bookland_format.SelectedIndex;
                    symbology.ean13.convertToISSN = chk_ean13_issn.IsChecked ?? false;
                    symbology.ean13.convertToISBN = chk_ean13_bookland.IsChecked ?? false;
                    break;
            }
        }
    }
}
