/*
 * Keeps the 1D symbology page's controls consistent with each other and provides helpers over its
 * per-symbology output checkboxes. Unchecking certain postal options clears chk_postal while
 * leaving the other postal options as they were. Several pairs of checkboxes mirror each other,
 * some only when MDSHelper.GetProjectInfo(ProjectInfo.Reader) returns a particular value, so the
 * behaviour depends on that value at the moment each event fires. The public helpers show or
 * collapse, count and clear one fixed set of 28 output checkboxes. Slider handlers pass each
 * slider's whole-number value through ConvertFormat into a paired label, and the handlers here
 * keep no fields of their own.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Inner;
using MaterialDesignThemes.Wpf;
using System.Windows.Markup;


namespace MobileDeployment.Control
{
    /// <summary>
    /// Symbology1DPage.xaml 的交互逻辑
    /// </summary>
    public partial class Symbology1DPage : System.Windows.Controls.UserControl, IComponentConnector
    {
        /// <summary>
        /// Runs when chk_usps is unchecked. The states of the other seven postal boxes are read
        /// before chk_postal is cleared and written back afterwards, so whatever clearing
        /// chk_postal sets off, those boxes end as they were. chk_usps itself is not restored and
        /// stays unchecked. Example: australian and uk checked and the rest unchecked; unchecking
        /// usps leaves postal false, australian and uk true, and the others false.
        /// </summary>
        private void Chk_usps_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The == true test treats both unchecked and indeterminate (null) as "not checked", so
            // the handler does nothing unless chk_postal is definitely checked.
            if (this.chk_postal.IsChecked == true)
            {
                // The ?? false turns an indeterminate box into unchecked, so a null state is not
                // carried through the restore below.
                bool australian = this.chk_australian.IsChecked ?? false;
                bool dutch = this.chk_dutch.IsChecked ?? false;
                bool japan = this.chk_japan.IsChecked ?? false;
                bool usPostnet = this.chk_uspostnet.IsChecked ?? false;
                bool usPlanet = this.chk_usplanet.IsChecked ?? false;
                bool upu = this.chk_upu.IsChecked ?? false;
                bool uk = this.chk_uk.IsChecked ?? false;
                // This must come after the snapshot. Reading afterwards would capture the
                // post-clear states, and the restore would then keep whatever clearing chk_postal
                // did to the other boxes.
                this.chk_postal.IsChecked = false;
                // A write only has an effect if clearing chk_postal changed that box, because WPF
                // raises Checked or Unchecked only when IsChecked actually changes value.
                this.chk_australian.IsChecked = australian;
                this.chk_dutch.IsChecked = dutch;
                this.chk_japan.IsChecked = japan;
                this.chk_uspostnet.IsChecked = usPostnet;
                this.chk_usplanet.IsChecked = usPlanet;
                this.chk_upu.IsChecked = upu;
                this.chk_uk.IsChecked = uk;
            }
        }

        /// <summary>
        /// Same pattern as Chk_usps_Unchecked, but for chk_upu. The snapshot covers the seven other
        /// boxes, this time including chk_usps, and chk_upu is left unchecked.
        /// </summary>
        private void Chk_upu_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.chk_postal.IsChecked == true)
            {
                bool australian = this.chk_australian.IsChecked ?? false;
                bool dutch = this.chk_dutch.IsChecked ?? false;
                bool japan = this.chk_japan.IsChecked ?? false;
                bool usPostnet = this.chk_uspostnet.IsChecked ?? false;
                bool usPlanet = this.chk_usplanet.IsChecked ?? false;
                bool usps = this.chk_usps.IsChecked ?? false;
                bool uk = this.chk_uk.IsChecked ?? false;
                // Cleared only after every other box's state has been captured above.
                this.chk_postal.IsChecked = false;
                this.chk_australian.IsChecked = australian;
                this.chk_dutch.IsChecked = dutch;
                this.chk_japan.IsChecked = japan;
                this.chk_uspostnet.IsChecked = usPostnet;
                this.chk_usplanet.IsChecked = usPlanet;
                this.chk_usps.IsChecked = usps;
                this.chk_uk.IsChecked = uk;
            }
        }

        /// <summary>
        /// Same pattern again, for chk_uk. The snapshot includes chk_upu and chk_usps and excludes
        /// chk_uk, which stays unchecked.
        /// </summary>
        private void Chk_uk_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.chk_postal.IsChecked == true)
            {
                bool australian = this.chk_australian.IsChecked ?? false;
                bool dutch = this.chk_dutch.IsChecked ?? false;
                bool japan = this.chk_japan.IsChecked ?? false;
                bool usPostnet = this.chk_uspostnet.IsChecked ?? false;
                bool usPlanet = this.chk_usplanet.IsChecked ?? false;
                bool upu = this.chk_upu.IsChecked ?? false;
                bool usps = this.chk_usps.IsChecked ?? false;
                // As in the other two handlers, the order of steps is: capture, then clear
                // chk_postal, then restore.
                this.chk_postal.IsChecked = false;
                this.chk_australian.IsChecked = australian;
                this.chk_dutch.IsChecked = dutch;
                this.chk_japan.IsChecked = japan;
                this.chk_uspostnet.IsChecked = usPostnet;
                this.chk_usplanet.IsChecked = usPlanet;
                this.chk_upu.IsChecked = upu;
                this.chk_usps.IsChecked = usps;
            }
        }

        /// <summary>
        /// Shows all 28 output checkboxes when flag is true and collapses them when it is false.
        /// Collapsed removes them from layout so they take no space, unlike Hidden. Their IsChecked
        /// values are not touched, so collapsed boxes that are checked still count in
        /// GetCheckedCount.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                // The chained assignment evaluates from the innermost part outward. pharmacode
                // receives Visible first, and each enclosing assignment passes the same value on
                // until codabar. A new output checkbox has to be added to this chain, the else
                // branch, GetCheckedCount and ClearBarcodeState to stay in step.
                this.chk_output_codabar.Visibility = (this.chk_output_code11.Visibility = (this.chk_output_code39.Visibility = (this.chk_output_trioptic.Visibility = (this.chk_output_code93.Visibility = (this.chk_output_code128.Visibility = (this.chk_output_gs1.Visibility = (this.chk_output_isbt.Visibility = (this.chk_output_chinese25.Visibility = (this.chk_output_discrete25.Visibility = (this.chk_output_interleaved25.Visibility = (this.chk_output_matrix25.Visibility = (this.chk_output_composite.Visibility = (this.chk_output_omndirectional.Visibility = (this.chk_output_limited.Visibility = (this.chk_output_expanded.Visibility = (this.chk_output_korean.Visibility = (this.chk_output_msi.Visibility = (this.chk_output_postal.Visibility = (this.chk_output_ean8.Visibility = (this.chk_output_ean13.Visibility = (this.chk_output_upca.Visibility = (this.chk_output_upce.Visibility = (this.chk_output_upce1.Visibility = (this.chk_output_coupon.Visibility = (this.chk_output_telepen.Visibility = (this.chk_output_plessey.Visibility = this.chk_output_pharmacode.Visibility = Visibility.Visible))))))))))))))))))))))))));
            }
            else
            {
                // Lists the same 28 boxes as the branch above. A box missing from either list
                // would keep its old visibility when the mode flips.
                this.chk_output_codabar.Visibility = (this.chk_output_code11.Visibility = (this.chk_output_code39.Visibility = (this.chk_output_trioptic.Visibility = (this.chk_output_code93.Visibility = (this.chk_output_code128.Visibility = (this.chk_output_gs1.Visibility = (this.chk_output_isbt.Visibility = (this.chk_output_chinese25.Visibility = (this.chk_output_discrete25.Visibility = (this.chk_output_interleaved25.Visibility = (this.chk_output_matrix25.Visibility = (this.chk_output_composite.Visibility = (this.chk_output_omndirectional.Visibility = (this.chk_output_limited.Visibility = (this.chk_output_expanded.Visibility = (this.chk_output_korean.Visibility = (this.chk_output_msi.Visibility = (this.chk_output_postal.Visibility = (this.chk_output_ean8.Visibility = (this.chk_output_ean13.Visibility = (this.chk_output_upca.Visibility = (this.chk_output_upce.Visibility = (this.chk_output_upce1.Visibility = (this.chk_output_coupon.Visibility = (this.chk_output_telepen.Visibility = (this.chk_output_plessey.Visibility = this.chk_output_pharmacode.Visibility = Visibility.Collapsed))))))))))))))))))))))))));
            }
        }

        /// <summary>
        /// Returns how many of the same 28 output checkboxes are checked, from 0 to 28, whatever
        /// their visibility. Indeterminate (null) boxes fail == true and are not counted. Example:
        /// codabar, ean13 and upca checked and all others unchecked gives 1 + 1 + 1 = 3.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;
            if (this.chk_output_codabar.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_code11.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_code39.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_trioptic.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_code93.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_code128.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_gs1.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_isbt.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_chinese25.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_discrete25.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_interleaved25.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_matrix25.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_composite.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_omndirectional.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_limited.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_expanded.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_korean.IsChecked == true)
            {
                count++;
            }
            // postal is tested before msi here, the reverse of the other lists; the order makes no
            // difference to the sum.
            if (this.chk_output_postal.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_msi.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_ean8.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_ean13.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_upca.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_upce.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_upce1.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_coupon.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_telepen.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_plessey.IsChecked == true)
            {
                count++;
            }
            if (this.chk_output_pharmacode.IsChecked == true)
            {
                count++;
            }
            // Each box adds at most 1, so the result can only reach 28 when every box is checked.
            return count;
        }
        /// <summary>
        /// Unchecks all 28 output boxes, starting with pharmacode and ending with codabar. Each box
        /// that was checked raises its Unchecked event as it changes. Afterwards GetCheckedCount
        /// returns 0.
        /// </summary>
        public void ClearBarcodeState()
        {
            this.chk_output_codabar.IsChecked = (this.chk_output_code11.IsChecked = (this.chk_output_code39.IsChecked = (this.chk_output_trioptic.IsChecked = (this.chk_output_code93.IsChecked = (this.chk_output_code128.IsChecked = (this.chk_output_gs1.IsChecked = (this.chk_output_isbt.IsChecked = (this.chk_output_chinese25.IsChecked = (this.chk_output_discrete25.IsChecked = (this.chk_output_interleaved25.IsChecked = (this.chk_output_matrix25.IsChecked = (this.chk_output_composite.IsChecked = (this.chk_output_omndirectional.IsChecked = (this.chk_output_limited.IsChecked = (this.chk_output_expanded.IsChecked = (this.chk_output_korean.IsChecked = (this.chk_output_msi.IsChecked = (this.chk_output_postal.IsChecked = (this.chk_output_ean8.IsChecked = (this.chk_output_ean13.IsChecked = (this.chk_output_upca.IsChecked = (this.chk_output_upce.IsChecked = (this.chk_output_upce1.IsChecked = (this.chk_output_coupon.IsChecked = (this.chk_output_telepen.IsChecked = (this.chk_output_plessey.IsChecked = this.chk_output_pharmacode.IsChecked = false))))))))))))))))))))))))));
        }

        /// <summary>
        /// When the reader value is 14, checking GS1 DataBar omnidirectional also checks expanded.
        /// Expanded's Checked handler then sets omnidirectional to true, which it already is, so no
        /// further event fires and the exchange stops. For any other reader value the two boxes are
        /// independent.
        /// </summary>
        private void Chk_gs1databar_omndirectional_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 14)
            {
                this.chk_gs1databar_expanded.IsChecked = true;
            }

        }

        /// <summary>
        /// Reader 14 only. Example: both boxes checked; unchecking omnidirectional sets expanded
        /// false, and expanded's Unchecked handler writes false back to omnidirectional, which
        /// changes nothing.
        /// </summary>
        private void Chk_gs1databar_omndirectional_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 14)
            {
                this.chk_gs1databar_expanded.IsChecked = false;
            }
        }

        /// <summary>
        /// The reverse direction of the same coupling, so on reader 14 the two boxes stay equal
        /// whichever one the user clicks.
        /// </summary>
        private void Chk_gs1databar_expanded_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 14)
            {
                this.chk_gs1databar_omndirectional.IsChecked = true;
            }
        }

        /// <summary>
        /// Completes the four-way coupling. Under reader 14, unchecking either box unchecks the
        /// other.
        /// </summary>
        private void Chk_gs1databar_expanded_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 14)
            {
                this.chk_gs1databar_omndirectional.IsChecked = false;
            }
        }
        /// <summary>
        /// The convert pair is coupled with no reader check. Checking omnidirectional_convert
        /// checks limited_convert, whose own handler then writes true back as a no-op.
        /// </summary>
        private void Chk_gs1databar_omndirectional_convert_Checked(object sender, RoutedEventArgs e)
        {
            this.chk_gs1databar_limited_convert.IsChecked = true;
        }

        /// <summary>
        /// Unchecking omnidirectional_convert clears limited_convert on every reader value.
        /// </summary>
        private void Chk_gs1databar_omndirectional_convert_Unchecked(object sender, RoutedEventArgs e)
        {
            this.chk_gs1databar_limited_convert.IsChecked = false;
        }

        /// <summary>
        /// The partner direction. Checking limited_convert checks omnidirectional_convert.
        /// </summary>
        private void Chk_gs1databar_limited_convert_Checked(object sender, RoutedEventArgs e)
        {
            this.chk_gs1databar_omndirectional_convert.IsChecked = true;
        }

        /// <summary>
        /// Unchecking limited_convert clears omnidirectional_convert, so the two convert boxes
        /// always end up equal after a user click.
        /// </summary>
        private void Chk_gs1databar_limited_convert_Unchecked(object sender, RoutedEventArgs e)
        {
            this.chk_gs1databar_omndirectional_convert.IsChecked = false;
        }
        /// <summary>
        /// Closes an open PopupBox when the mouse wheel turns over it. e.Handled is not set, so the
        /// bubbling wheel event still reaches enclosing elements.
        /// </summary>
        private void PopupBox_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // The as-cast with the null test ignores any sender that is not a PopupBox.
            PopupBox popupBox = sender as PopupBox;
            if (popupBox != null && popupBox.IsPopupOpen)
            {
                popupBox.IsPopupOpen = false;
            }
        }


        /// <summary>
        /// Slider handlers show the current value in their paired label. The (int) cast truncates
        /// toward zero, so 12.7 shows as 12 unless the slider snaps to whole steps. The type test
        /// skips any sender that is not a Slider.
        /// </summary>
        private void Slider_codabar_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_codabar_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_codabar_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_codabar_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code11_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code11_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code11_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code11_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code39_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code39_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code39_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code39_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code93_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code93_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code93_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code93_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code128_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code128_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_code128_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_code128_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// The ISBT 128 redundancy slider has a single label rather than a len1/len2 pair.
        /// </summary>
        private void Slider_isbt128_redundancy_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_isbt_value.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// Each len1/len2 pair writes two separate labels. Nothing here compares the two values, so
        /// each label follows only its own slider.
        /// </summary>
        private void Slider_discreate_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_discrete25_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_discreate_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_discrete25_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_interleaved_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_interleaved_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_interleaved_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_interleaved_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_matrix_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_matrix25_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_matrix_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_matrix25_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_msi_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_msi_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_msi_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_msi_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_telepen_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_telepen_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_telepen_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_telepen_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_plessey_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_plessey_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_plessey_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_plessey_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_chinese25_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_chinese25_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_chinese25_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_chinese25_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// Only on reader value 19. Index 0 disables chk_interleaved_transmit, and any other index
        /// enables it, including -1 when nothing is selected. Other reader values leave its enabled
        /// state unchanged.
        /// </summary>
        private void Cbo_interleaved_verification_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 19)
                {
                    if (comboBox.SelectedIndex == 0)
                    {
                        // Disabling does not change IsChecked, so a checked transmit box stays
                        // checked while it is greyed out.
                        this.chk_interleaved_transmit.IsEnabled = false;
                    }
                    else
                    {
                        this.chk_interleaved_transmit.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// On reader value 19, checking code128 enables chk_isbt. Other reader values leave
        /// chk_isbt's enabled state alone.
        /// </summary>
        private void Chk_code128_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 19)
            {
                this.chk_isbt.IsEnabled = true;
            }
        }

        /// <summary>
        /// Only IsEnabled is changed. A chk_isbt that was already checked keeps that state while
        /// disabled.
        /// </summary>
        private void Chk_code128_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MDSHelper.GetProjectInfo(ProjectInfo.Reader) == 19)
            {
                this.chk_isbt.IsEnabled = false;
            }
        }

        /// <summary>
        /// EAN-8 length sliders follow the same pattern, with len1 feeding lbl_ean8_value1 and len2
        /// feeding lbl_ean8_value2.
        /// </summary>
        private void Slider_ean8_len1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_ean8_value1.Content = this.ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_ean8_len2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                this.lbl_ean8_value2.Content = this.ConvertFormat((int)slider.Value);
            }
        }
    }
}
