/*
 * A WPF user control that shows a barcode reader's 1D preferences as combo boxes, a slider and
 * check boxes, and converts between those controls and a ReaderPreference. The constructor stores
 * the preference it is given, and the Loaded handler reads the reader id from project info before
 * filling the controls through SetControlValue. SaveData builds a new ReaderPreference from the
 * current control state, and ResetData refills the controls from a ReaderPreference built for the
 * reader id. The reader id decides which grid rows are collapsed and whether security and angle
 * are read or written, so it must be set, by Loaded or SetBarcodeMode, before SetControlValue or
 * SaveData run.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using MDSHelper = MobileDeployment.Helper.Inner.Global;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Preference1DPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Preference1DPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Compared against ReaderList values in SaveData and SetControlValue; set on Loaded and
        /// overwritten by SetBarcodeMode.
        /// </summary>
        int ReaderID;

        /// <summary>
        /// Applied to the controls on Loaded; SaveData returns a new object and never updates this
        /// field.
        /// </summary>
        ReaderPreference current;

        public Preference1DPage(ReaderPreference preference)
        {
            current = preference;
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The id is read before SetControlValue because its row-collapsing and security/angle
            // branches depend on it; WPF can raise Loaded again, which reapplies this stored
            // preference.
            ReaderID = MDSHelper.getInstance().GetProjectInfo(ProjectInfo.Reader);
            SetControlValue(current);
        }

        private void Cbo_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is System.Windows.Controls.ComboBox combo)
            {
                // Only index 1 (saved as trigger mode 4) enables the timeout combo; indices 0 and
                // 2 disable it.
                switch (combo.SelectedIndex)
                {
                    //Trigger
                    case 0:
                        { this.cbo_timeout.IsEnabled = false; break; }
                    case 1:
                        { this.cbo_timeout.IsEnabled = true; break; }
                    //Presentation
                    case 2:
                        { this.cbo_timeout.IsEnabled = false; break; }
                }
            }
        }

        /// <summary>
        /// Starts from a parameterless ReaderPreference, so any field a branch skips keeps that
        /// constructor's default; if an exception is logged, the partly filled object is still
        /// returned.
        /// </summary>
        public ReaderPreference SaveData()
        {
            ReaderPreference definition = new ReaderPreference();

            try
            {
                #region 리더기별로 공통으로 표시하는 설정
     
                // Index 0 means 500 ms and any other index is seconds, e.g. index 3 gives 3000;
                // this inverts the table in SetControlValue.
                if (cbo_laser.SelectedIndex == 0) definition.laserOnTime = 500;
                else definition.laserOnTime = cbo_laser.SelectedIndex * 1000;

                // The combo is zero-based and the level one-based: index 2 saves level 3.
                definition.redundancyLevel = cbo_redundancy.SelectedIndex + 1;

                // Index 0 maps to 0, index 1 to 4 and index 2 to 30; no selection (-1) leaves the
                // default.
                switch (cbo_mode.SelectedIndex)
                {
                    //Trigger
                    case 0:
                        { definition.triggerMode = 0; break; }
                    case 1:
                        { definition.triggerMode = 4; break; }
                    //Presentation
                    case 2:
                        { definition.triggerMode = 30; break; }
                }
                
                // Saved even while the combo is disabled; index 0 gives 1000 and index 4 gives
                // 5000.
                definition.timeoutBetweenSameSymbol = (cbo_timeout.SelectedIndex + 1) * 1000;

                #endregion

                #region 연식이 다소 오래된 리더기들을 위한 설정들

                switch (ReaderID)
                {
                    case (int)ReaderList.Symbol_DS6707:
                        // The security combo index is stored as the level unchanged.
                        definition.securityLevel = cbo_security.SelectedIndex;
                        break;

                    // Neither security nor angle is written for this reader, matching the rows
                    // SetControlValue collapses for it.
                    case (int)ReaderList.Symbol_LI2208:

                        //설정이 없음
                        break;

                    default:
                        {
                            definition.securityLevel = cbo_security.SelectedIndex;

                            // Index 0 saves angle 5 and index 1 saves 6; any other index leaves
                            // the default.
                            switch (cbo_angle.SelectedIndex)
                            {
                                case 0:
                                    definition.scanAngle = 5;
                                    break;
                                
                                case 1:
                                    definition.scanAngle = 6;
                                    break;
                            }
                            break;
                        }
                        
                }

                #endregion

                #region 리딩시 희망하는 바코드 종류가 1D인 경우 적용할 설정

                // Convert.ToInt32 on a double rounds to nearest with ties to even, so 2.5 becomes
                // 2 and 3.5 becomes 4.
                definition.addonSecurityLevel = Convert.ToInt32(slider_redundancy.Value);
                // IsChecked is a nullable bool, so an indeterminate box counts as unchecked and
                // saves 0.
                if (chk_aim.IsChecked == true)  definition.transmitCodeIdChar = 1;
                else definition.transmitCodeIdChar = 0;
                
                #endregion

                #region logparser 등으로 발생시킬 log의 대상

                // A null check box state is saved as false.
                definition.GeneratorLaserOnTime = chk_output_laser.IsChecked ?? false;
                definition.GeneratorRedundancyLevel = chk_output_redundancy.IsChecked ?? false;
                definition.GeneratorSecurityLevel = chk_output_security.IsChecked ?? false;

                definition.GeneratorScanAngle = chk_output_angle.IsChecked ?? false;
                definition.GeneratorTriggerMode = chk_output_mode.IsChecked ?? false;
                definition.GeneratorBetweenSameSymbol = chk_output_timeout.IsChecked ?? false;
                definition.GeneratorAddonSecurityLevel = chk_output_addon.IsChecked ?? false;
                definition.GeneratorTransmitCodeId = chk_output_aim.IsChecked ?? false;
                
                #endregion
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so callers always get an object back.
                LoggerManager.Print(e);
            }

            return definition;
        }

        /// <summary>
        /// The source text only goes into the log line.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<Preference1D> ResetData = " + source);
            SetControlValue(new ReaderPreference(ReaderID));
        }

        void SetControlValue(ReaderPreference definition)
        {
            try
            {
                #region 리더기별로 공통으로 표시하는 설정

                // Values outside the table, e.g. 1500, fall to index 0, so saving again stores
                // 500.
                switch (definition.laserOnTime)
                {
                    case 500:
                        cbo_laser.SelectedIndex = 0;
                        break;
                    case 1000:
                        cbo_laser.SelectedIndex = 1;
                        break;
                    case 2000:
                        cbo_laser.SelectedIndex = 2;
                        break;
                    case 3000:
                        cbo_laser.SelectedIndex = 3;
                        break;
                    case 4000:
                        cbo_laser.SelectedIndex = 4;
                        break;
                    case 5000:
                        cbo_laser.SelectedIndex = 5;
                        break;
                    case 6000:
                        cbo_laser.SelectedIndex = 6;
                        break;
                    case 7000:
                        cbo_laser.SelectedIndex = 7;
                        break;
                    case 8000:
                        cbo_laser.SelectedIndex = 8;
                        break;
                    case 9000:
                        cbo_laser.SelectedIndex = 9;
                        break;
                    default:
                        cbo_laser.SelectedIndex = 0;
                        break;
                }

                // Inverse of the save mapping; a level of 0 gives -1, which clears the selection,
                // and the next save then writes 0.
                cbo_redundancy.SelectedIndex = (definition.redundancyLevel - 1);

                switch (ReaderID)
                {
                    case (int)ReaderList.Symbol_DS6707:

                        // Row 3 is collapsed but security is still filled, matching SaveData
                        // reading security only; nothing in this class restores these heights.
                        this.Client.RowDefinitions[3].Height = new GridLength(0);
                        cbo_security.SelectedIndex = definition.securityLevel;
                        break;

                    case (int)ReaderList.Symbol_LI2208:

                        // Rows 2 and 3 are collapsed and neither security nor angle is loaded.
                        this.Client.RowDefinitions[2].Height = new GridLength(0);
                        this.Client.RowDefinitions[3].Height = new GridLength(0);
                        
                        break;

                    default:

                        cbo_security.SelectedIndex = definition.securityLevel;
                        // Only angle 6 selects index 1; 5 and every other value select index 0.
                        switch (definition.scanAngle)
                        {
                            case 6:
                                cbo_angle.SelectedIndex = 1;
                                break;

                            default:
                                cbo_angle.SelectedIndex = 0;
                                break;
                        }
                        break;
                }
                // Codes 4 and 30 map to indices 1 and 2; 0 or any unknown code maps to index 0.
                switch (definition.triggerMode)
                {
                    //Trigger
                    case 4: 
                        { this.cbo_mode.SelectedIndex = 1; break; }

                    //Presentation
                    case 30:
                        { this.cbo_mode.SelectedIndex = 2; break; }

                    default:
                        { this.cbo_mode.SelectedIndex = 0; break; }
                }

                // Integer division truncates: 3000 gives index 2, 2500 gives 1, and anything below
                // 1000 gives -1 or less.
                cbo_timeout.SelectedIndex = (definition.timeoutBetweenSameSymbol / 1000) - 1;
               

                // Clamps into 2..30, e.g. 1 shows as 2 and 45 as 30.
                if (definition.addonSecurityLevel < 2){
                    slider_redundancy.Value = 2;
                }
                else if (definition.addonSecurityLevel > 30)
                {
                    slider_redundancy.Value = 30;
                }
                else
                {
                    slider_redundancy.Value = definition.addonSecurityLevel;
                }

                // Only exactly 1 checks the box; any other value unchecks it.
                if (definition.transmitCodeIdChar == 1) chk_aim.IsChecked = true;
                else chk_aim.IsChecked = false;


                // The eight output check boxes mirror the Generator flags that SaveData writes
                // back.
                chk_output_laser.IsChecked = definition.GeneratorLaserOnTime;
                chk_output_redundancy.IsChecked = definition.GeneratorRedundancyLevel;
                chk_output_security.IsChecked = definition.GeneratorSecurityLevel;
                chk_output_angle.IsChecked = definition.GeneratorScanAngle;
                chk_output_mode.IsChecked = definition.GeneratorTriggerMode;
                chk_output_timeout.IsChecked = definition.GeneratorBetweenSameSymbol;
                chk_output_addon.IsChecked = definition.GeneratorAddonSecurityLevel;
                chk_output_aim.IsChecked = definition.GeneratorTransmitCodeId;

                #endregion
            }

            catch (Exception e)
            {
                // Controls assigned before the exception keep their new values.
                LoggerManager.Print(e);
            }
        }

        private void Slider_redundancy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is System.Windows.Controls.Slider slider)
            {
                // Also fires while SetControlValue moves the slider, so the label follows loaded
                // values, e.g. "(12)".
                lbl_redundancy.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        /// <summary>
        /// The parameter named current shadows the field and replaces ReaderID; controls are not
        /// refilled here, so the new id only takes effect at the next SetControlValue or SaveData.
        /// </summary>
        public void SetBarcodeMode(bool flag, int current)
        {
            this.ReaderID = current;
            if (flag)
            {
                // Widens the output column and shows the mode and timeout output boxes.
                this.colOne.Width = new GridLength(40);
                this.col_mode.Width = new GridLength(60);

                chk_output_mode.Visibility = chk_output_timeout.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the boxes' layout space, unlike Collapsed.
                this.colOne.Width = new GridLength(0);
                this.col_mode.Width = new GridLength(15);

                chk_output_mode.Visibility = chk_output_timeout.Visibility = Visibility.Hidden;
            }
        }
        public void ClearBarcodeState()
        {
            // The chained assignment sets all eight output boxes to false; the preference values
            // themselves are untouched.
            chk_output_laser.IsChecked = chk_output_redundancy.IsChecked = chk_output_security.IsChecked = chk_output_angle.IsChecked = chk_output_mode.IsChecked = chk_output_timeout.IsChecked = chk_output_addon.IsChecked = chk_output_aim.IsChecked = false;
        }
    }
}
