/*
 * Moves one reader's 1D barcode settings between a ReaderSymbology object and this page's WPF
 * controls. The constructor stores the settings, and the Loaded handler pushes them into the
 * controls through SetControlValue, which runs one loader per symbology, each wrapped by
 * LoadSection. Each loader copies flags, lengths and indexes into controls, then switches on the
 * reader ID to pick combo item lists, slider ranges and which grid rows to collapse. SaveData goes
 * the other way and builds a fresh object for the same reader ID through the Save methods, while
 * ResetData reloads the controls from a newly constructed object.
 */
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Control
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class Symbology1DPage : UserControl
    {
        /// <summary>
        /// Instance from Global.getInstance, taken once when the page is created.
        /// </summary>
        Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Instance from SymbolTable.getInstance, taken once when the page is created.
        /// </summary>
        SymbolTable table = SymbolTable.getInstance();

        /// <summary>
        /// Item lists for the page's combo boxes. Each Text is read from application resources by
        /// key as the field initializers run, before the constructor body, so a key absent from the
        /// resources makes FindResource throw and page construction fails. The loaders select items
        /// by SelectedIndex, not by Value, so index and Value only agree where a list starts at
        /// zero and has no gaps.
        /// </summary>
        private ComboBoxIntegerItem[] Preamble_All = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem1"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem2"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem3"), Value=2}
        };

        /// <summary>
        /// Two-item preamble list holding the first two items of Preamble_All, so indexes 0 and 1
        /// still mean the same Values.
        /// </summary>
        private ComboBoxIntegerItem[] Preamble_sm2 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem1"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem2"), Value=1}
        };

        /// <summary>
        /// Skips the second preamble item, so index 1 here holds Value 2; an index taken from this
        /// list is not the Value.
        /// </summary>
        private ComboBoxIntegerItem[] Preamble_ex25 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem1"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PreambleItem3"), Value=2}
        };

        /// <summary>
        /// Same two labels as SecurityLevel_sm2 but in the opposite order: here index 0 is the high
        /// level, there index 0 is normal.
        /// </summary>
        private ComboBoxIntegerItem[] SecurityLevel_sm1 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_High"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Normal"), Value=1}
     };

        /// <summary>
        /// Used for the security combos of Codabar and Code 39 when the reader ID is 14; the stored
        /// securityLevel is used directly as the index, so 0 selects normal and 1 selects high.
        /// </summary>
        private ComboBoxIntegerItem[] SecurityLevel_sm2 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Normal"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_High"), Value=1}
     };

        /// <summary>
        /// Four levels whose Values equal their indexes (0 to 3), which is what lets LoadCodabar
        /// and LoadCode39 write securityLevel straight into SelectedIndex.
        /// </summary>
        private ComboBoxIntegerItem[] SecurityLevel_case1 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level0"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level1"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level2"), Value=2},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level3"), Value=3}
     };
        /// <summary>
        /// Starts at Value 1, so every index is one less than its Value; index 0 here means level
        /// 1.
        /// </summary>
        private ComboBoxIntegerItem[] SecurityLevel_case2 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level1"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level2"), Value=2},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level3"), Value=3},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Level4"), Value=4}
     };

        /// <summary>
        /// Values equal indexes, so LoadCode11 writes numberOfCheckDigits straight into
        /// SelectedIndex: 0 disables, 1 and 2 select one or two check digits.
        /// </summary>
        private ComboBoxIntegerItem[] Code11_CheckDigit = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Disable"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_OneCheckDigit"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_TwoCheckDigit"), Value=2}
     };

        /// <summary>
        /// Has no disable entry, so index 0 holds Value 1 and index 1 holds Value 2; LoadCode11
        /// maps the stored count onto this list by hand for reader ID 7.
        /// </summary>
        private ComboBoxIntegerItem[] Code11_CheckDigit_ex25 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_OneCheckDigit"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_TwoCheckDigit"), Value=2}
     };

        /// <summary>
        /// Interleaved 2 of 5 check digit options whose Values equal their indexes 0 to 2.
        /// </summary>
        private ComboBoxIntegerItem[] Interleaved25_CheckDigit = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Disable"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_UssCheckDigit"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_OpccCheckDigit"), Value=2}
     };
        /// <summary>
        /// Values jump from 0 to 3 and 4, so index 1 holds Value 3 and index 2 holds Value 4;
        /// converting between index and stored value needs the Value, not the position.
        /// </summary>
        private ComboBoxIntegerItem[] Interleaved25_CheckDigit_ex25 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Disable"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Modulo10"), Value=3},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_FrenchCIPHR"), Value=4}
     };
        /// <summary>
        /// Only two entries, with Value 5 at index 1, so index and Value differ for the enabled
        /// choice.
        /// </summary>
        private ComboBoxIntegerItem[] Interleaved25_CheckDigit_sm2 = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Disable"), Value=0},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Enable"), Value=5}
     };

        /// <summary>
        /// Composite mode choices whose Values equal their indexes 0 to 2.
        /// </summary>
        private ComboBoxIntegerItem[] Composite_UPC = new ComboBoxIntegerItem[] {
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_CompositeModeItem1"), Value=0},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_CompositeModeItem2"), Value=1},
                new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_AutoDiscriminate"), Value=2}
     };


        /// <summary>
        /// Stores the reader's settings before the XAML is built; nothing is written to the
        /// controls here, that waits for the Loaded event.
        /// </summary>
        public Symbology1DPage(ReaderSymbology symbology)
        {
            current = symbology;
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Gives the Client element a fresh ExpanderOption as its binding source each time the
            // control is loaded, before the settings are pushed into the controls.
            Client.DataContext = new ExpanderOption();

            // Fills the controls from the settings handed to the constructor. The Loaded event can
            // fire again if the control is re-added to the visual tree, which repeats this fill
            // from the same stored object.
            SetControlValue(current);
        }

        /// <summary>
        /// Reads the controls back into a new ReaderSymbology. Only ReaderID is carried over from
        /// the stored settings; every other value comes from the Save methods, which fill the new
        /// object through ref in a fixed order.
        /// </summary>
        public ReaderSymbology SaveData()
        {
            ReaderSymbology _symbology = new ReaderSymbology(current.ReaderID);

            // One try covers all the Save calls, so an exception in one stops the ones after it;
            // it is logged and the object is still returned with whatever the earlier calls had
            // filled in.
            try
            {
                SaveCodabar(ref _symbology);
                SaveCode11(ref _symbology);
                SaveCode39(ref _symbology);
                SaveTriopticCode39(ref _symbology);
                SaveCode93(ref _symbology);
                SaveCode128(ref _symbology);
                SaveGS1128(ref _symbology);
                SaveISBT128(ref _symbology);
                SaveChinese25(ref _symbology);
                SaveIndustrial25(ref _symbology);
                SaveInterleaved25(ref _symbology);
                SaveMatrix25(ref _symbology);
                SaveKorean3Of5(ref _symbology);
                SaveMSI(ref _symbology);
                SaveGS1DataBar(ref _symbology);
                SavePostal(ref _symbology);
                SaveComposite(ref _symbology);
                SaveEAN8(ref _symbology);
                SaveEAN13(ref _symbology);
                SaveUPC(ref _symbology);
                SaveCouponCode(ref _symbology);
                SaveTelepen(ref _symbology);
                SavePlessey(ref _symbology);
                SaveCip39(ref _symbology);
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex, nameof(SaveData), "D:\\old_project\\1.3.30\\MobileDeployment_org\\MobileDeployment\\Control\\Symbology1DPage.xaml.cs", 159);
            }

            return _symbology;
        }


        /// <summary>
        /// Wraps an integer in parentheses for a length label, for example 0 becomes "(0)".
        /// </summary>
        private string ConvertFormat(int value)
        {
            return "(" + Convert.ToString(value) + ")";
        }

        /// <summary>
        /// Reloads every control from a newly constructed ReaderSymbology for the same reader,
        /// discarding what is on screen; the stored settings object itself is left as it was.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            // Logs which caller asked for the reset; the default names the reset control module.
            Serilog.Log.Information($"<Symbology1D> ResetData = {source}");
            SetControlValue(new ReaderSymbology(current.ReaderID));
        }

        /// <summary>
        /// Picks the index of a length option combo from two length values. Worked cases: (0, 0)
        /// gives 3; (10, 10) gives 0; (20, 4) gives 1 because the first is larger; (4, 20) gives 2.
        /// The zero pair is tested first, since it would otherwise match the equal case and give 0.
        /// </summary>
        private int FindPos(int len1, int len2)
        {
            if (len1 == 0 && len2 == 0)
                return 3;

            if (len1 == len2)
                return 0;

            if (len1 > len2)
                return 1;

            return 2;
        }

        /// <summary>
        /// Fills every section for the given reader. A failing section is logged and skipped, and
        /// the sections after it still load; the exception is not rethrown.
        /// </summary>
        private void SetControlValue(ReaderSymbology symbology)
        {
            // LoadSection already catches each section's exception, so this outer handler only
            // sees failures outside a section's own body.
            try
            {
                // Sections load in this fixed order; the order differs from SaveData, which writes
                // Composite after GS1 DataBar and Postal and has a single UPC step instead of
                // three.
                LoadSection(() => LoadCodabar(symbology.ReaderID, symbology.codabar));
                LoadSection(() => LoadCode11(symbology.ReaderID, symbology.code11));
                LoadSection(() => LoadCode39(symbology.ReaderID, symbology.code39));
                LoadSection(() => LoadTriopticCode39(symbology.ReaderID, symbology.triopticcode39));
                LoadSection(() => LoadCode93(symbology.ReaderID, symbology.code93));
                LoadSection(() => LoadCodel28(symbology.ReaderID, symbology.code128));
                LoadSection(() => LoadGS1128(symbology.ReaderID, symbology.gs1128));
                LoadSection(() => LoadISBT128(symbology.ReaderID, symbology.isbt128));
                LoadSection(() => LoadChinese25(symbology.ReaderID, symbology.chinese2of5));
                LoadSection(() => LoadDiscreate25(symbology.ReaderID, symbology.industrial2of5));
                LoadSection(() => LoadInterleaved25(symbology.ReaderID, symbology.interleaved2of5));
                LoadSection(() => LoadMatrix25(symbology.ReaderID, symbology.matrix2of5));
                LoadSection(() => LoadComposite(symbology.ReaderID, symbology.composite));
                // GS1 DataBar and Postal get the whole settings object by ref. Because the lambdas
                // capture the parameter itself, if one of these loaders replaces the object, every
                // later section reads its fields from the replacement.
                LoadSection(() => LoadGS1DataBar(ref symbology));
                LoadSection(() => LoadKorean3Of5(symbology.ReaderID, symbology.korean3of5));
                LoadSection(() => LoadMSI(symbology.ReaderID, symbology.msi));
                LoadSection(() => LoadPostal(ref symbology));
                LoadSection(() => LoadEAN8(symbology.ReaderID, symbology.ean8));
                LoadSection(() => LoadEAN13(symbology.ReaderID, symbology.ean13));
                LoadSection(() => LoadUpcA(symbology.ReaderID, symbology.upca));
                LoadSection(() => LoadUpcE(symbology.ReaderID, symbology.upce));
                LoadSection(() => LoadUpcE1(symbology.ReaderID, symbology.upce1));
                LoadSection(() => LoadCoupon(symbology.ReaderID, symbology.ucccoupon));
                LoadSection(() => LoadTelepen(symbology.ReaderID, symbology.telepen));
                LoadSection(() => LoadPlessey(symbology.ReaderID, symbology.plessey));
                LoadSection(() => LoadFrenchPharmacode(symbology.ReaderID, symbology.pharmacode));
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex, nameof(SetControlValue), "D:\\old_project\\1.3.30\\MobileDeployment_org\\MobileDeployment\\Control\\Symbology1DPage.xaml.cs", 228);
            }
        }

        /// <summary>
        /// Runs one loader and logs any exception instead of letting it rise, so a failing section
        /// leaves its controls as they were and the next section still runs. Failures are logged
        /// under the SetControlValue name.
        /// </summary>
        private void LoadSection(Action load)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex, nameof(SetControlValue), "D:\\old_project\\1.3.30\\MobileDeployment_org\\MobileDeployment\\Control\\Symbology1DPage.xaml.cs", 228);
            }
        }

        /// <summary>
        /// Copies Codabar settings into its controls, then adjusts the security list, row
        /// visibility and length range by reader ID.
        /// </summary>
        private void LoadCodabar(int ReaderID, Codabar codabar)
        {
            chk_codabar.IsChecked = codabar.enable;
            chk_output_codabar.IsChecked = codabar.generator;
            chk_clsi.IsChecked = codabar.clsiEditing;
            chk_codabar_transmit.IsChecked = codabar.transmitCheckDigit;

            // The slider is given the stored length, but its label is only written here when the
            // length is 0, as "(0)".
            slider_codabar_len1.Value = codabar.length1;
            if (codabar.length1 == 0)
            {
                lbl_codabar_value1.Content = ConvertFormat(codabar.length1);
            }

            slider_codabar_len2.Value = codabar.length2;
            if (codabar.length2 == 0)
            {
                lbl_codabar_value2.Content = ConvertFormat(codabar.length2);
            }

            // Both stored values are used directly as combo indexes, so they must be valid
            // positions in those combos' item lists.
            cbo_codabar_notis.SelectedIndex = codabar.notisEditingType;
            cbo_codabar_verify.SelectedIndex = codabar.verifyCheckDigit;

            // Chooses which security list to show. Reader IDs in the first group get the
            // four-level list, ID 14 gets the two-level normal/high list, 28 and 29 lose the CLSI,
            // NOTIS, check digit, transmit and security rows, and every other ID only loses the
            // security row.
            switch (ReaderID)
            {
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
                    {
                        // ItemsSource is assigned before SelectedIndex so the index refers to the
                        // list just assigned.
                        cbo_codabar_security.ItemsSource = SecurityLevel_case1;
                        cbo_codabar_security.SelectedIndex = codabar.securityLevel;
                    }
                    break;

                case 14:
                    {
                        cbo_codabar_security.ItemsSource = SecurityLevel_sm2;
                        cbo_codabar_security.SelectedIndex = codabar.securityLevel;
                    }
                    break;

                case 28:
                case 29:
                    {
                        // A GridLength of 0 gives the row zero height, which hides it while its
                        // controls stay in the tree.
                        codabar_clsi.Height = codabar_notis.Height = codabar_checkdigits.Height = codabar_transmit.Height = codabar_security.Height = new GridLength(0);
                    }
                    break;

                default:
                    {
                        codabar_security.Height = new GridLength(0);
                    }
                    break;
            }


            // Sets the length controls by reader ID. ID 19 limits both sliders to 2 to 60 and
            // locks the option combo on index 2; 28 and 29 relabel the sliders as minimum and
            // maximum lengths with a 0 to 8096 range and hide the option row; other IDs derive the
            // option from the two lengths through FindPos.
            switch (ReaderID)
            {
                case 19:
                    {
                        slider_codabar_len1.Minimum = slider_codabar_len2.Minimum = 2;
                        slider_codabar_len1.Maximum = slider_codabar_len2.Maximum = 60;
                        cbo_codabar_option.SelectedIndex = 2;
                        cbo_codabar_option.IsEnabled = false;
                    }
                    break;

                case 28:
                case 29:
                    {
                        codabar_length_option.Height = new GridLength(0);
                        lbl_codabar_len1.Content = (string)Application.Current.FindResource("STR_MinLength");
                        lbl_codabar_len2.Content = (string)Application.Current.FindResource("STR_MaxLength");
                        slider_codabar_len1.Minimum = slider_codabar_len2.Minimum = 0;
                        slider_codabar_len1.Maximum = slider_codabar_len2.Maximum = 8096;
                    }
                    break;

                default:
                    {
                        // For example, lengths 0 and 0 select index 3, and lengths 10 and 10
                        // select index 0.
                        cbo_codabar_option.SelectedIndex = FindPos(codabar.length1, codabar.length2);
                        cbo_codabar_option.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies Code 11 settings into its controls. The reader-ID switch runs first because IDs 8
        /// and 9 collapse the whole Code 11 panel and return before any value is written.
        /// </summary>
        private void LoadCode11(int ReaderID, Code11 code11)
        {
            switch (ReaderID)
            {
                case 8:
                case 9:
                    {
                        flp_code11.Visibility = Visibility.Collapsed;
                    }
                    return;

                // The list for this ID has no disable entry, so the stored count is mapped by
                // hand: 1 selects index 0 (one digit) and any other value, 0 included, selects
                // index 1 (two digits).
                case 7:
                    {
                        code11_security.Height = new GridLength(0);
                        cbo_code11_check.ItemsSource = Code11_CheckDigit_ex25;

                        if (code11.numberOfCheckDigits == 1)
                        {
                            cbo_code11_check.SelectedIndex = 0;
                        }
                        else
                        {
                            cbo_code11_check.SelectedIndex = 1;
                        }
                    }
                    break;

                case 14:
                    {
                        // The list's indexes equal the digit counts, so the stored count is used
                        // as the index; the security row stays visible for this ID and gets its
                        // level as an index too.
                        cbo_code11_check.ItemsSource = Code11_CheckDigit;
                        cbo_code11_check.SelectedIndex = code11.numberOfCheckDigits;
                        cbo_code11_security.SelectedIndex = code11.securityLevel;
                    }
                    break;

                case 28:
                case 29:
                    {
                        // For these IDs the check digit, transmit and security rows are hidden and
                        // the check digit combo is not filled.
                        code11_checkdigits.Height = code11_transmit.Height = code11_security.Height = new GridLength(0);
                    }
                    break;

                default:
                    {
                        // Other IDs hide the security row and take the check digit index directly
                        // from the stored count.
                        code11_security.Height = new GridLength(0);
                        cbo_code11_check.ItemsSource = Code11_CheckDigit;
                        cbo_code11_check.SelectedIndex = code11.numberOfCheckDigits;
                    }
                    break;
            }

            chk_code11.IsChecked = code11.enable;
            chk_output_code11.IsChecked = code11.generator;
            chk_code11_transmit.IsChecked = code11.transmitCheckDigit;

            // Only a zero length writes its label here, showing "(0)".
            slider_code11_len1.Value = code11.length1;
            if (code11.length1 == 0)
            {
                lbl_code11_value1.Content = ConvertFormat(code11.length1);
            }

            slider_code11_len2.Value = code11.length2;
            if (code11.length2 == 0)
            {
                lbl_code11_value2.Content = ConvertFormat(code11.length2);
            }

            // ID 19 limits both sliders to 4 to 80 and locks the option on index 2; 28 and 29
            // switch to minimum/maximum labels with a 0 to 8096 range and hide the option row;
            // other IDs use FindPos.
            switch (ReaderID)
            {
                case 19:
                    {
                        slider_code11_len1.Minimum = slider_code11_len2.Minimum = 4;
                        slider_code11_len1.Maximum = slider_code11_len2.Maximum = 80;
                        cbo_code11_option.SelectedIndex = 2;
                        cbo_code11_option.IsEnabled = false;
                    }
                    break;

                case 28:
                case 29:
                    {
                        code11_length_option.Height = new GridLength(0);
                        lbl_code11_len1.Content = (string)Application.Current.FindResource("STR_MinLength");
                        lbl_code11_len2.Content = (string)Application.Current.FindResource("STR_MaxLength");
                        slider_code11_len1.Minimum = slider_code11_len2.Minimum = 0;
                        slider_code11_len1.Maximum = slider_code11_len2.Maximum = 8096;
                    }
                    break;

                default:
                    {
                        cbo_code11_option.SelectedIndex = FindPos(code11.length1, code11.length2);
                        cbo_code11_option.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies Code 39 settings into its controls, then shows only the extra rows that the
        /// reader ID supports and loads values just for those.
        /// </summary>
        private void LoadCode39(int ReaderID, Code39 code39)
        {
            chk_code39.IsChecked = code39.enable;
            chk_output_code39.IsChecked = code39.generator;
            chk_code39_checkdigit.IsChecked = code39.checkDigitVerification;
            chk_code39_transmit.IsChecked = code39.transmitCheckDigit;
            chk_code39_ascii.IsChecked = code39.fullASCII;

            slider_code39_len1.Value = code39.length1;
            if (code39.length1 == 0)
            {
                lbl_code39_value1.Content = ConvertFormat(code39.length1);
            }

            slider_code39_len2.Value = code39.length2;
            if (code39.length2 == 0)
            {
                lbl_code39_value2.Content = ConvertFormat(code39.length2);
            }

            // Each case hides a different set of the optional rows (Code 32 conversion, Code 32
            // transmit, prefix, security, start/stop, asterisk, quiet zone) and loads values only
            // for the rows it keeps.
            switch (ReaderID)
            {
                case 14:
                    {
                        // ID 14 keeps conversion, Code 32 transmit, start/stop, asterisk and
                        // security with the normal/high list, and hides the prefix and quiet zone
                        // rows.
                        item_code39_prefix.Height = item_code39_quiet_zone.Height = new GridLength(0);
                        cbo_code39_security.ItemsSource = SecurityLevel_sm2;
                        cbo_code39_security.SelectedIndex = code39.securityLevel;
                        chk_code39_convert.IsChecked = code39.convertToCode32;
                        chk_code39_code32_transmit.IsChecked = code39.code32TransmitCheckDigit;
                        chk_code39_start_stop.IsChecked = code39.transmitStartStop;
                        chk_code39_asterisk.IsChecked = code39.asteriskAsDataCharacters;
                    }
                    break;

                case 7:
                    {
                        // ID 7 hides every optional row, so only the common checkboxes and lengths
                        // are loaded.
                        item_code39_convert.Height = item_code39_code32_transmit.Height = item_code39_prefix.Height = item_code39_security.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = item_code39_quiet_zone.Height = new GridLength(0);
                    }
                    break;

                case 17:
                case 18:
                case 21:
                case 22:
                    {
                        // This group and the next both use the four-level security list and load
                        // conversion and prefix; they differ only in that this group hides the
                        // quiet zone row and does not load reducedQuietZone.
                        item_code39_code32_transmit.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = item_code39_quiet_zone.Height = new GridLength(0);
                        cbo_code39_security.ItemsSource = SecurityLevel_case1;
                        cbo_code39_security.SelectedIndex = code39.securityLevel;
                        chk_code39_convert.IsChecked = code39.convertToCode32;
                        chk_code39_prefix.IsChecked = code39.convertToCode32Prefix;
                    }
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
                case 31:
                    {
                        item_code39_code32_transmit.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = new GridLength(0);
                        cbo_code39_security.ItemsSource = SecurityLevel_case1;
                        cbo_code39_security.SelectedIndex = code39.securityLevel;
                        chk_code39_convert.IsChecked = code39.convertToCode32;
                        chk_code39_prefix.IsChecked = code39.convertToCode32Prefix;
                        chk_code39_quiet_zone.IsChecked = code39.reducedQuietZone;
                    }
                    break;

                case 19:
                    {
                        // ID 19 keeps only the Code 32 conversion row.
                        item_code39_prefix.Height = item_code39_code32_transmit.Height = item_code39_security.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = item_code39_quiet_zone.Height = new GridLength(0);
                        chk_code39_convert.IsChecked = code39.convertToCode32;
                    }
                    break;

                case 28:
                case 29:
                    {
                        // IDs 28 and 29 also hide the check digit, transmit and full ASCII rows,
                        // leaving only enable, output and lengths.
                        code39_checkdigit.Height = code39_transmit.Height = code39_ascii.Height = item_code39_convert.Height = item_code39_code32_transmit.Height = item_code39_prefix.Height = item_code39_security.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = item_code39_quiet_zone.Height = new GridLength(0);
                    }
                    break;

                default:
                    {
                        // Other IDs keep only the conversion and prefix rows.
                        item_code39_code32_transmit.Height = item_code39_security.Height = item_code39_start_stop.Height = item_code39_asterisk.Height = item_code39_quiet_zone.Height = new GridLength(0);
                        chk_code39_convert.IsChecked = code39.convertToCode32;
                        chk_code39_prefix.IsChecked = code39.convertToCode32Prefix;
                    }
                    break;
            }


            // ID 19 limits both sliders to 2 to 48 and locks the option on index 2; 28 and 29
            // switch to minimum/maximum labels with a 0 to 8096 range; other IDs use FindPos.
            switch (ReaderID)
            {
                case 19:
                    {
                        slider_code39_len1.Minimum = slider_code39_len2.Minimum = 2;
                        slider_code39_len1.Maximum = slider_code39_len2.Maximum = 48;
                        cbo_code39_option.SelectedIndex = 2;
                        cbo_code39_option.IsEnabled = false;
                    }
                    break;
                case 28:
                case 29:
                    {
                        code39_length_option.Height = new GridLength(0);
                        lbl_code39_len1.Content = (string)Application.Current.FindResource("STR_MinLength");
                        lbl_code39_len2.Content = (string)Application.Current.FindResource("STR_MaxLength");
                        slider_code39_len1.Minimum = slider_code39_len2.Minimum = 0;
                        slider_code39_len1.Maximum = slider_code39_len2.Maximum = 8096;
                    }
                    break;

                default:
                    {
                        cbo_code39_option.SelectedIndex = FindPos(code39.length1, code39.length2);
                        cbo_code39_option.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// IDs 9, 14, 28 and 29 collapse the Trioptic panel and return, so its checkboxes are not
        /// written; any other ID loads the two flags.
        /// </summary>
        private void LoadTriopticCode39(int ReaderID, TriopticCode39 triopticcode39)
        {
            switch (ReaderID)
            {
                case 9:
                case 14:
                case 28:
                case 29:
                    flp_trioptic.Visibility = Visibility.Collapsed;
                    return;

            }

            chk_trioptic.IsChecked = triopticcode39.enable;
            chk_output_trioptic.IsChecked = triopticcode39.generator;
        }

        /// <summary>
        /// Copies Code 93 enable, output and lengths into its controls; there are no per-ID rows to
        /// hide apart from the length option row.
        /// </summary>
        private void LoadCode93(int ReaderID, Code93 code93)
        {
            chk_code93.IsChecked = code93.enable;
            chk_output_code93.IsChecked = code93.generator;

            slider_code93_len1.Value = code93.length1;
            if (code93.length1 == 0)
            {
                lbl_code93_value1.Content = ConvertFormat(code93.length1);
            }

            slider_code93_len2.Value = code93.length2;
            if (code93.length2 == 0)
            {
                lbl_code93_value2.Content = ConvertFormat(code93.length2);
            }

            // ID 19 sets both sliders to 0 to 80, unlike the other symbologies here whose minimum
            // for this ID is above 0, and locks the option on index 2; 28 and 29 switch to
            // minimum/maximum labels with a 0 to 8096 range; other IDs use FindPos.
            switch (ReaderID)
            {
                case 19:
                    {
                        slider_code93_len1.Minimum = slider_code93_len2.Minimum = 0;
                        slider_code93_len1.Maximum = slider_code93_len2.Maximum = 80;
                        cbo_code93_option.SelectedIndex = 2;
                        cbo_code93_option.IsEnabled = false;
                    }
                    break;

                case 28:
                case 29:
                    {
                        code93_length_option.Height = new GridLength(0);
                        lbl_code93_len1.Content = (string)Application.Current.FindResource("STR_MinLength");
                        lbl_code93_len2.Content = (string)Application.Current.FindResource("STR_MaxLength");
                        slider_code93_len1.Minimum = slider_code93_len2.Minimum = 0;
                        slider_code93_len1.Maximum = slider_code93_len2.Maximum = 8096;
                    }
                    break;

                default:
                    {
                        cbo_code93_option.SelectedIndex = FindPos(code93.length1, code93.length2);
                        cbo_code93_option.IsEnabled = true;
                    }
                    break;
            }
        }
    }
}
