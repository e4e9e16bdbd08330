/*
 * Copies the state of this page's one-dimensional barcode controls into the caller's
 * ReaderSymbology settings, and keeps some of those controls consistent while the user edits them.
 * Each Save method reads checkboxes, combo boxes and sliders and writes the matching symbology
 * fields, branching on current.ReaderID so that each reader model gets only its own fields and
 * leaves the others as they were. The click handlers edit separator strings through a SymbolWindow
 * dialog. The Checked and Unchecked handlers tick a master Composite or Postal box once its child
 * boxes are ticked, and clear it again when a child is cleared.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using MobileDeployment.Helper;
using Include = MobileDeployment.Helper.Include;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Symbology1DPage.xaml 的互動邏輯
    /// </summary>
    public partial class Symbology1DPage : UserControl
    {
        /// <summary>
        /// Writes UPC-A, UPC-E and UPC-E1 settings into symbology. The UPC-E1 block reads values
        /// already written by the UPC-E block, so the two blocks must keep this order.
        /// </summary>
        public void SaveUPC(ref Helper.Include.ReaderSymbology symbology)
        {
            #region UPC-A
            // A null IsChecked, which is the indeterminate checkbox state, is saved as false, the
            // same as unchecked.
            symbology.upca.enable = chk_upca.IsChecked ?? false;
            symbology.upca.generator = chk_output_upca.IsChecked ?? false;
            symbology.upca.transmitCheckDigit = chk_upca_transmit.IsChecked ?? false;
            symbology.upca.convertToEan13 = chk_upca_convert.IsChecked ?? false;
            // Only indexes 0 and 1 are mapped. Any other index, such as -1 when nothing is
            // selected, leaves addon2 with the value it had before the call. The same holds for
            // every addon switch below.
            switch (cbo_upca_addon2.SelectedIndex)
            {
                case 0: symbology.upca.addon2 = (int)Include.Addon.Ignore; break;
                case 1: symbology.upca.addon2 = (int)Include.Addon.Must; break;
            }
            switch (cbo_upca_addon5.SelectedIndex)
            {
                case 0: symbology.upca.addon5 = (int)Include.Addon.Ignore; break;
                case 1: symbology.upca.addon5 = (int)Include.Addon.Must; break;
            }
            // For CK65EP the preamble combo is reduced to two values: index 0 becomes System0 and
            // any other index, including -1, becomes SystemAll. Every other model stores the raw
            // combo index as is.
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK65EP:
                    if (cbo_upca_preamble.SelectedIndex == 0)
                    {
                        symbology.upca.transmitSystemNumber = (int)Include.PreambleCharacter.System0;
                    }
                    else
                    {
                        symbology.upca.transmitSystemNumber = (int)Include.PreambleCharacter.SystemAll;
                    }
                    break;
                default:
                    symbology.upca.transmitSystemNumber = cbo_upca_preamble.SelectedIndex;
                    break;
            }
            #endregion

            #region UPC-E
            symbology.upce.enable = chk_upce.IsChecked ?? false;
            symbology.upce.generator = chk_output_upce.IsChecked ?? false;
            symbology.upce.convertToUpcA = chk_upce_convert.IsChecked ?? false;
            symbology.upce.transmitCheckDigit = chk_upce_transmit.IsChecked ?? false;
            switch (cbo_upce_addon2.SelectedIndex)
            {
                case 0: symbology.upce.addon2 = (int)Include.Addon.Ignore; break;
                case 1: symbology.upce.addon2 = (int)Include.Addon.Must; break;
            }
            switch (cbo_upce_addon5.SelectedIndex)
            {
                case 0: symbology.upce.addon5 = (int)Include.Addon.Ignore; break;
                case 1: symbology.upce.addon5 = (int)Include.Addon.Must; break;
            }
            // Same preamble mapping as UPC-A. In addition, CK71 is the only model that saves the
            // UPC-E system number selection.
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK65EP:
                    if (cbo_upce_preamble.SelectedIndex == 0)
                    {
                        symbology.upce.transmitSystemNumber = (int)Include.PreambleCharacter.System0;
                    }
                    else
                    {
                        symbology.upce.transmitSystemNumber = (int)Include.PreambleCharacter.SystemAll;
                    }
                    break;
                case (int)Include.ReaderModel.CK71:
                    symbology.upce.selectionSystemNumber = cbo_upce_selection.SelectedIndex;
                    symbology.upce.transmitSystemNumber = cbo_upce_preamble.SelectedIndex;
                    break;
                default:
                    symbology.upce.transmitSystemNumber = cbo_upce_preamble.SelectedIndex;
                    break;
            }

            // CK71 skips the whole UPC-E1 block, so upce1 keeps whatever values it had when the
            // method was called.
            if (current.ReaderID != (int)Include.ReaderModel.CK71)
            {
                #region UPC-E1
                symbology.upce1.enable = chk_upce1.IsChecked ?? false;
                symbology.upce1.generator = chk_output_upce1.IsChecked ?? false;
                switch (current.ReaderID)
                {
                    // CK65EP takes its UPC-E1 addon settings from the UPC-E fields set just above,
                    // not from the UPC-E1 combos. Its UPC-E1 check digit, preamble and conversion
                    // fields are not written.
                    case (int)Include.ReaderModel.CK65EP:
                        symbology.upce1.addon2 = symbology.upce.addon2;
                        symbology.upce1.addon5 = symbology.upce.addon5;
                        break;
                    default:
                        // The other models read their own UPC-E1 controls. As with the other addon
                        // switches, an index outside 0 and 1 leaves the field unchanged.
                        switch (cbo_upce1_addon2.SelectedIndex)
                        {
                            case 0: symbology.upce1.addon2 = (int)Include.Addon.Ignore; break;
                            case 1: symbology.upce1.addon2 = (int)Include.Addon.Must; break;
                        }
                        switch (cbo_upce1_addon5.SelectedIndex)
                        {
                            case 0: symbology.upce1.addon5 = (int)Include.Addon.Ignore; break;
                            case 1: symbology.upce1.addon5 = (int)Include.Addon.Must; break;
                        }
                        symbology.upce1.transmitCheckDigit = chk_upce1_transmit.IsChecked ?? false;
                        // The preamble index is stored raw here. The CK65EP mapping to System0 or
                        // SystemAll does not apply to UPC-E1.
                        symbology.upce1.transmitSystemNumber = cbo_upce1_preamble.SelectedIndex;
                        symbology.upce1.convertToUpcA = chk_upce1_convert.IsChecked ?? false;
                        break;
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Writes coupon settings in one of three ways, chosen by reader model: all three fields
        /// from the controls, nothing at all, or enable and generator with couponReport forced to
        /// -1.
        /// </summary>
        public void SaveCouponCode(ref Helper.Include.ReaderSymbology symbology)
        {
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK65:
                case (int)Include.ReaderModel.CK65U:
                case (int)Include.ReaderModel.CK65CB:
                case (int)Include.ReaderModel.CK65H:
                case (int)Include.ReaderModel.CK65H02:
                case (int)Include.ReaderModel.iMERSTA:
                case (int)Include.ReaderModel.CK65C30:
                case (int)Include.ReaderModel.CK65RFID:
                case (int)Include.ReaderModel.CK65C40:
                case (int)Include.ReaderModel.CK65C50:
                case (int)Include.ReaderModel.CK65C51:
                case (int)Include.ReaderModel.CK65C99:
                case (int)Include.ReaderModel.CK65SE4710:
                case (int)Include.ReaderModel.CK65SE4770:
                    // The CK65 family cases are the only ones that save the report combo index.
                    symbology.ucccoupon.enable = chk_coupon.IsChecked ?? false;
                    symbology.ucccoupon.couponReport = cbo_coupon_report.SelectedIndex;
                    symbology.ucccoupon.generator = chk_output_coupon.IsChecked ?? false;
                    break;
                // For these three models, ucccoupon is left exactly as it was passed in.
                case (int)Include.ReaderModel.CK65EP:
                case (int)Include.ReaderModel.CK70:
                case (int)Include.ReaderModel.CK71:
                    //不須處理
                    break;
                default:
                    symbology.ucccoupon.enable = chk_coupon.IsChecked ?? false;
                    symbology.ucccoupon.generator = chk_output_coupon.IsChecked ?? false;
                    // Models not listed above get -1 for couponReport instead of a combo index.
                    symbology.ucccoupon.couponReport = -1;
                    break;
            }
        }

        /// <summary>
        /// Saves Telepen settings for CK71, CK65EP and CK75 only. Any other model returns before
        /// anything is written. CK71 returns before the length step, so only CK65EP and CK75 get
        /// length1 and length2.
        /// </summary>
        public void SaveTelepen(ref Helper.Include.ReaderSymbology symbology)
        {
            // These zeros are always overwritten, because the code that reads them runs only after
            // both are set from the sliders.
            int len1 = 0, len2 = 0;
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK71:
                    symbology.telepen.enable = chk_telepen.IsChecked ?? false;
                    symbology.telepen.generator = chk_output_telepen.IsChecked ?? false;
                    // CK71 is the only model that writes encoding, and it keeps its stored
                    // lengths.
                    symbology.telepen.encoding = cbo_telepen_encoding.SelectedIndex;
                    return;
                case (int)Include.ReaderModel.CK65EP:
                    symbology.telepen.enable = chk_telepen.IsChecked ?? false;
                    symbology.telepen.generator = chk_output_telepen.IsChecked ?? false;
                    // CK65EP writes format. CK75 writes neither format nor encoding.
                    symbology.telepen.format = cbo_telepen_format.SelectedIndex;
                    break;
                case (int)Include.ReaderModel.CK75:
                    symbology.telepen.enable = chk_telepen.IsChecked ?? false;
                    symbology.telepen.generator = chk_output_telepen.IsChecked ?? false;
                    break;
                default:
                    return;

            }
            // Slider values are doubles. Convert.ToInt32 rounds to the nearest integer, and a
            // value exactly halfway rounds to the even one, so 12.5 becomes 12 and 13.5 becomes
            // 14.
            len1 = Convert.ToInt32(slider_telepen_len1.Value);
            len2 = Convert.ToInt32(slider_telepen_len2.Value);
            // The option index decides how the two slider values fill length1 and length2. With
            // len1=4 and len2=20: index 0 gives 4 and 4, index 1 gives 20 and 4 (larger first),
            // index 2 gives 4 and 20 (smaller first), and index 3 gives 0 and 0. Any other index,
            // such as -1, leaves both lengths unchanged.
            switch (cbo_telepen_option.SelectedIndex)
            {
                case 0://common
                    // Only the first slider is used. Both fields get the same value, which sets
                    // one fixed length.
                    symbology.telepen.length1 = symbology.telepen.length2 = len1;
                    break;
                case 1://1ࠢ2
                    // Puts the larger value in length1 whatever order the sliders are in. Equal
                    // values go through the else branch, with the same result.
                    if (len1 < len2)
                    {
                        symbology.telepen.length1 = len2;
                        symbology.telepen.length2 = len1;
                    }
                    else
                    {
                        symbology.telepen.length1 = len1;
                        symbology.telepen.length2 = len2;
                    }
                    break;
                case 2://1廞2
                    // Puts the smaller value in length1, the reverse of the previous case.
                    if (len1 < len2)
                    {
                        symbology.telepen.length1 = len1;
                        symbology.telepen.length2 = len2;
                    }
                    else
                    {
                        symbology.telepen.length1 = len2;
                        symbology.telepen.length2 = len1;
                    }
                    break;
                case 3://ANY
                    // Both lengths are set to zero for the ANY option.
                    symbology.telepen.length1 = 0;
                    symbology.telepen.length2 = 0;
                    break;
            }
        }
        /// <summary>
        /// Same flow as SaveTelepen, with a different set of models and fields. Only CK71 and
        /// CK65EP write anything. Each writes its own extra flag and then the lengths. Any other
        /// model returns with plessey unchanged.
        /// </summary>
        public void SavePlessey(ref Helper.Include.ReaderSymbology symbology)
        {
            int len1 = 0, len2 = 0;
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK71:
                    symbology.plessey.enable = chk_plessey.IsChecked ?? false;
                    symbology.plessey.generator = chk_output_plessey.IsChecked ?? false;
                    symbology.plessey.transmitCheckDigit = chk_plessey_transmit.IsChecked ?? false;
                    // CK71 writes convertUKPlessey. CK65EP writes unconventionalStop instead.
                    // Neither model writes the other's field.
                    symbology.plessey.convertUKPlessey = chk_plessey_convert.IsChecked ?? false;
                    break;
                case (int)Include.ReaderModel.CK65EP:
                    symbology.plessey.enable = chk_plessey.IsChecked ?? false;
                    symbology.plessey.generator = chk_output_plessey.IsChecked ?? false;
                    symbology.plessey.transmitCheckDigit = chk_plessey_transmit.IsChecked ?? false;
                    symbology.plessey.unconventionalStop = chk_plessey_unconventional.IsChecked ?? false;
                    break;
                default:
                    return;

            }
            len1 = Convert.ToInt32(slider_plessey_len1.Value);
            len2 = Convert.ToInt32(slider_plessey_len2.Value);
            // The length options work as in SaveTelepen: 0 fixed, 1 larger first, 2 smaller first,
            // 3 both zero. Any other index leaves the lengths unchanged.
            switch (cbo_plessey_option.SelectedIndex)
            {
                case 0://common
                    symbology.plessey.length1 = symbology.plessey.length2 = len1;
                    break;
                case 1://1ࠢ2
                    if (len1 < len2)
                    {
                        symbology.plessey.length1 = len2;
                        symbology.plessey.length2 = len1;
                    }
                    else
                    {
                        symbology.plessey.length1 = len1;
                        symbology.plessey.length2 = len2;
                    }
                    break;
                case 2://1廞2
                    if (len1 < len2)
                    {
                        symbology.plessey.length1 = len1;
                        symbology.plessey.length2 = len2;
                    }
                    else
                    {
                        symbology.plessey.length1 = len2;
                        symbology.plessey.length2 = len1;
                    }
                    break;
                case 3://ANY
                    symbology.plessey.length1 = 0;
                    symbology.plessey.length2 = 0;
                    break;
            }
        }
        /// <summary>
        /// Only CK71 writes anything, and it writes the pharmacode fields. For every other model,
        /// symbology is returned unchanged.
        /// </summary>
        public void SaveCip39(ref Helper.Include.ReaderSymbology symbology)
        {
            if (current.ReaderID == (int)Include.ReaderModel.CK71)
            {
                symbology.pharmacode.enable = chk_pharmacode.IsChecked ?? false;
                symbology.pharmacode.generator = chk_output_pharmacode.IsChecked ?? false;
                symbology.pharmacode.transmitCheckDigit = chk_pharmacode_transmit.IsChecked ?? false;
            }
        }

        /// <summary>
        /// Edits the GS1 DataBar Expanded separator in a modal SymbolWindow that allows special
        /// characters, limited to MAX_SEPARATOR_LENGTH.
        /// </summary>
        private void Btn_expanded_char_Click(object sender, RoutedEventArgs e)
        {
            UI.Reader.SymbolWindow ssw = new UI.Reader.SymbolWindow();
            ssw.WindowTitle = (string)Application.Current.FindResource("STR_SeparatorCharacter");
            ssw.SpecialChar = true;
            ssw.LimitLength = MAX_SEPARATOR_LENGTH;
            // When no value has been stored yet, the dialog opens with its own default EditData.
            if (strExpanded != null)
            {
                ssw.EditData = strExpanded;
            }
            // ShowDialog returns a nullable bool, so comparing it with true treats both false and
            // null as cancel. Cancel leaves the field and the text box unchanged.
            if (ssw.ShowDialog() == true)
            {
                // The raw string is kept in strExpanded for saving. The text box shows only the
                // form returned by table.ConvertToDisplayString, so read strExpanded, not the text
                // box, to get the real characters.
                strExpanded = ssw.EditData;
                txt_gs1databar_expanded.Text = table.ConvertToDisplayString(strExpanded);
            }
        }

        /// <summary>
        /// Same dialog flow for the GS1-128 separator. The raw value goes to strGS1 and the display
        /// form to txt_gs1128_char.
        /// </summary>
        private void Btn_gs1128_char_Click(object sender, RoutedEventArgs e)
        {
            UI.Reader.SymbolWindow ssw = new UI.Reader.SymbolWindow();
            ssw.WindowTitle = (string)Application.Current.FindResource("STR_SeparatorCharacter");
            ssw.SpecialChar = true;
            ssw.LimitLength = MAX_SEPARATOR_LENGTH;
            if (strGS1 != null)
            {
                ssw.EditData = strGS1;
            }
            if (ssw.ShowDialog() == true)
            {
                strGS1 = ssw.EditData;
                txt_gs1128_char.Text = table.ConvertToDisplayString(strGS1);
            }
        }

        /// <summary>
        /// Edits the GS1-128 left separator. LimitLength is 1, so the dialog allows one character,
        /// where the other separator editors allow MAX_SEPARATOR_LENGTH.
        /// </summary>
        private void Btn_gs1128_mark1_Click(object sender, RoutedEventArgs e)
        {
            UI.Reader.SymbolWindow ssw = new UI.Reader.SymbolWindow();
            ssw.WindowTitle = (string)Application.Current.FindResource("STR_LeftSeparator");
            ssw.SpecialChar = true;
            ssw.LimitLength = 1;
            if (strGS1_Mark1 != null)
            {
                ssw.EditData = strGS1_Mark1;
            }
            if (ssw.ShowDialog() == true)
            {
                strGS1_Mark1 = ssw.EditData;
                txt_gs1128_mark1.Text = table.ConvertToDisplayString(strGS1_Mark1);
            }
        }

        /// <summary>
        /// Right-hand counterpart of the previous handler. It also allows one character, stored in
        /// strGS1_Mark2.
        /// </summary>
        private void Btn_gs1128_mark2_Click(object sender, RoutedEventArgs e)
        {
            UI.Reader.SymbolWindow ssw = new UI.Reader.SymbolWindow();
            ssw.WindowTitle = (string)Application.Current.FindResource("STR_RightSeparator");
            ssw.SpecialChar = true;
            ssw.LimitLength = 1;
            if (strGS1_Mark2 != null)
            {
                ssw.EditData = strGS1_Mark2;
            }
            if (ssw.ShowDialog() == true)
            {
                strGS1_Mark2 = ssw.EditData;
                txt_gs1128_mark2.Text = table.ConvertToDisplayString(strGS1_Mark2);
            }
        }
        #region 當Verifying選擇沒有檢查時、關閉傳送檢查碼選項
        /// <summary>
        /// Turns the Codabar check digit transmit box on or off to match the verify combo. The
        /// handler changes only IsEnabled, so the box keeps its ticked state while it is disabled.
        /// </summary>
        private void Cbo_codabar_verify_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox temp)
            {
                switch (temp.SelectedIndex)
                {
                    // Index 0 disables the transmit box. Every other index, including -1, enables
                    // it.
                    case 0:
                        chk_codabar_transmit.IsEnabled = false;
                        break;
                    default:
                        chk_codabar_transmit.IsEnabled = true;
                        break;
                }
            }
        }
        #endregion
        #region 當加値擴充碼時、判斷是否自動勾選Composite選項
        /// <summary>
        /// Shared Checked handler for the composite child boxes. It ticks chk_composite once every
        /// required child is ticked, and never clears it.
        /// </summary>
        private void Chk_composite_item_Checked(object sender, RoutedEventArgs e)
        {
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK65EP:
                case (int)Include.ReaderModel.CK71:
                    // CK65EP and CK71 need only the AB and C boxes. Every other model also needs
                    // the TLC39 box.
                    if ((chk_ab.IsChecked == true) && (chk_c.IsChecked == true))
                    {
                        chk_composite.IsChecked = true;
                    }
                    break;
                default:
                    if ((chk_ab.IsChecked == true) && (chk_c.IsChecked == true) && (chk_tlc39.IsChecked == true))
                    {
                        chk_composite.IsChecked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// When AB is cleared, clears the master Composite box while keeping the other children as
        /// they are.
        /// </summary>
        private void Chk_ab_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_composite.IsChecked == true)
            {
                // The sibling states are read before the master box is cleared and written back
                // afterwards. Whatever happens to C or TLC39 while chk_composite changes is
                // undone, so only AB stays cleared. CK65EP skips TLC39, and temp_tlc39 then stays
                // false without being applied.
                bool temp_c = chk_c.IsChecked ?? false, temp_tlc39 = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                    temp_tlc39 = chk_tlc39.IsChecked ?? false;

                chk_composite.IsChecked = false;
                chk_c.IsChecked = temp_c;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                    chk_tlc39.IsChecked = temp_tlc39;
            }
        }

        /// <summary>
        /// Mirror of Chk_ab_Unchecked, with AB as the sibling whose state is kept instead of C.
        /// </summary>
        private void Chk_c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_composite.IsChecked == true)
            {
                bool temp_ab = chk_ab.IsChecked ?? false, temp_tlc39 = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                    temp_tlc39 = chk_tlc39.IsChecked ?? false;

                chk_composite.IsChecked = false;
                chk_ab.IsChecked = temp_ab;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                    chk_tlc39.IsChecked = temp_tlc39;
            }
        }

        /// <summary>
        /// Unlike the AB and C handlers, this one does not check the reader model. It keeps the AB
        /// and C states across clearing the master box.
        /// </summary>
        private void Chk_tlc39_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_composite.IsChecked == true)
            {
                bool temp_c = chk_c.IsChecked ?? false;
                bool temp_ab = chk_ab.IsChecked ?? false;

                chk_composite.IsChecked = false;
                chk_c.IsChecked = temp_c;
                chk_ab.IsChecked = temp_ab;
            }
        }
        #endregion
        #region 當加値郵遞碼時、判斷是否自動勾選Postal選項
        /// <summary>
        /// Ticks chk_postal once every postal box required for the current model is ticked. It
        /// never clears it.
        /// </summary>
        private void Chk_postal_item_Checked(object sender, RoutedEventArgs e)
        {
            switch (current.ReaderID)
            {
                case (int)Include.ReaderModel.CK65:
                case (int)Include.ReaderModel.CK65U:
                case (int)Include.ReaderModel.CK65CB:
                case (int)Include.ReaderModel.CK65H:
                case (int)Include.ReaderModel.CK65H02:
                case (int)Include.ReaderModel.iMERSTA:
                case (int)Include.ReaderModel.CK65C30:
                case (int)Include.ReaderModel.CK65RFID:
                case (int)Include.ReaderModel.CK65C40:
                case (int)Include.ReaderModel.CK65C50:
                case (int)Include.ReaderModel.CK65C51:
                case (int)Include.ReaderModel.CK65C99:
                case (int)Include.ReaderModel.CK65SE4710:
                case (int)Include.ReaderModel.CK65SE4770:
                    // The CK65 family needs all eight postal boxes. The return has the same effect
                    // as the break below.
                    if ((chk_australian.IsChecked == true) && (chk_dutch.IsChecked == true)
                    && (chk_japan.IsChecked == true) && (chk_uspostnet.IsChecked == true)
                    && (chk_usplanet.IsChecked == true) && (chk_upu.IsChecked == true)
                    && (chk_usps.IsChecked == true) && (chk_uk.IsChecked == true))
                    {
                        chk_postal.IsChecked = true;
                        return;
                    }
                    break;
                case (int)Include.ReaderModel.CK65EP:
                    // CK65EP needs only the first five boxes. UPU, USPS and UK are not checked for
                    // this model.
                    if ((chk_australian.IsChecked == true) && (chk_dutch.IsChecked == true)
                    && (chk_japan.IsChecked == true) && (chk_uspostnet.IsChecked == true)
                    && (chk_usplanet.IsChecked == true))
                    {
                        chk_postal.IsChecked = true;
                    }
                    break;
                // For any other model, checking a postal box never ticks the master Postal box
                // automatically.
                default:
                    break;
            }
        }

        /// <summary>
        /// When Australian is cleared while Postal is ticked, clears Postal and restores the other
        /// postal boxes to the states they had before.
        /// </summary>
        private void Chk_australian_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_postal.IsChecked == true)
            {
                bool temp_dutch = chk_dutch.IsChecked ?? false, temp_japan = chk_japan.IsChecked ?? false;
                bool temp_uspostnet = chk_uspostnet.IsChecked ?? false, temp_usplanet = chk_usplanet.IsChecked ?? false;
                // UPU, USPS and UK are captured and restored only when the model is not CK65EP,
                // the model whose auto-check ignores those three boxes.
                bool temp_upu = false, temp_usps = false, temp_uk = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    temp_upu = chk_upu.IsChecked ?? false;
                    temp_usps = chk_usps.IsChecked ?? false;
                    temp_uk = chk_uk.IsChecked ?? false;
                }

                // The master box is cleared only after every sibling state has been captured, so
                // the write-backs below undo any change to the siblings made while chk_postal
                // changes.
                chk_postal.IsChecked = false;
                chk_dutch.IsChecked = temp_dutch;
                chk_japan.IsChecked = temp_japan;
                chk_uspostnet.IsChecked = temp_uspostnet;
                chk_usplanet.IsChecked = temp_usplanet;

                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    chk_upu.IsChecked = temp_upu;
                    chk_usps.IsChecked = temp_usps;
                    chk_uk.IsChecked = temp_uk;
                }
            }
        }

        /// <summary>
        /// Same save, clear and restore pattern as Chk_australian_Unchecked, with Japan as the box
        /// being cleared and Australian among the restored siblings.
        /// </summary>
        private void Chk_japan_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_postal.IsChecked == true)
            {
                bool temp_dutch = chk_dutch.IsChecked ?? false, temp_au = chk_australian.IsChecked ?? false;
                bool temp_uspostnet = chk_uspostnet.IsChecked ?? false, temp_usplanet = chk_usplanet.IsChecked ?? false;
                bool temp_upu = false, temp_usps = false, temp_uk = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    temp_upu = chk_upu.IsChecked ?? false;
                    temp_usps = chk_usps.IsChecked ?? false;
                    temp_uk = chk_uk.IsChecked ?? false;
                }

                chk_postal.IsChecked = false;
                chk_dutch.IsChecked = temp_dutch;
                chk_australian.IsChecked = temp_au;
                chk_uspostnet.IsChecked = temp_uspostnet;
                chk_usplanet.IsChecked = temp_usplanet;

                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    chk_upu.IsChecked = temp_upu;
                    chk_usps.IsChecked = temp_usps;
                    chk_uk.IsChecked = temp_uk;
                }
            }
        }

        /// <summary>
        /// Same pattern again, with Dutch as the box being cleared.
        /// </summary>
        private void Chk_dutch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_postal.IsChecked == true)
            {
                bool temp_japan = chk_japan.IsChecked ?? false, temp_au = chk_australian.IsChecked ?? false;
                bool temp_uspostnet = chk_uspostnet.IsChecked ?? false, temp_usplanet = chk_usplanet.IsChecked ?? false;
                bool temp_upu = false, temp_usps = false, temp_uk = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    temp_upu = chk_upu.IsChecked ?? false;
                    temp_usps = chk_usps.IsChecked ?? false;
                    temp_uk = chk_uk.IsChecked ?? false;
                }

                chk_postal.IsChecked = false;
                chk_japan.IsChecked = temp_japan;
                chk_australian.IsChecked = temp_au;
                chk_uspostnet.IsChecked = temp_uspostnet;
                chk_usplanet.IsChecked = temp_usplanet;

                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    chk_upu.IsChecked = temp_upu;
                    chk_usps.IsChecked = temp_usps;
                    chk_uk.IsChecked = temp_uk;
                }
            }
        }

        /// <summary>
        /// Same pattern, with US Postnet as the box being cleared.
        /// </summary>
        private void Chk_uspostnet_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_postal.IsChecked == true)
            {
                bool temp_dutch = chk_dutch.IsChecked ?? false, temp_japan = chk_japan.IsChecked ?? false;
                bool temp_au = chk_australian.IsChecked ?? false, temp_usplanet = chk_usplanet.IsChecked ?? false;
                bool temp_upu = false, temp_usps = false, temp_uk = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    temp_upu = chk_upu.IsChecked ?? false;
                    temp_usps = chk_usps.IsChecked ?? false;
                    temp_uk = chk_uk.IsChecked ?? false;
                }

                chk_postal.IsChecked = false;
                chk_dutch.IsChecked = temp_dutch;
                chk_japan.IsChecked = temp_japan;
                chk_australian.IsChecked = temp_au;
                chk_usplanet.IsChecked = temp_usplanet;

                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    chk_upu.IsChecked = temp_upu;
                    chk_usps.IsChecked = temp_usps;
                    chk_uk.IsChecked = temp_uk;
                }
            }
        }

        /// <summary>
        /// Same pattern, with US Planet as the box being cleared.
        /// </summary>
        private void Chk_usplanet_Unchecked(object sender, RoutedEventArgs e)
        {
            if (chk_postal.IsChecked == true)
            {
                bool temp_dutch = chk_dutch.IsChecked ?? false, temp_japan = chk_japan.IsChecked ?? false;
                bool temp_uspostnet = chk_uspostnet.IsChecked ?? false, temp_au = chk_australian.IsChecked ?? false;
                bool temp_upu = false, temp_usps = false, temp_uk = false;
                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    temp_upu = chk_upu.IsChecked ?? false;
                    temp_usps = chk_usps.IsChecked ?? false;
                    temp_uk = chk_uk.IsChecked ?? false;
                }

                chk_postal.IsChecked = false;
                chk_dutch.IsChecked = temp_dutch;
                chk_japan.IsChecked = temp_japan;
                chk_uspostnet.IsChecked = temp_uspostnet;
                chk_australian.IsChecked = temp_au;

                if (current.ReaderID != (int)Include.ReaderModel.CK65EP)
                {
                    chk_upu.IsChecked = temp_upu;
                    chk_usps.IsChecked = temp_usps;
                    chk_uk.IsChecked = temp_uk;
                }
            }
        }
        #endregion
    }
}
