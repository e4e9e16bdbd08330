/*
 * Shows one reader's settings for ten 2D barcode types in checkboxes, combo boxes, sliders and
 * up-down controls, and writes them back into a new ReaderSymbology. When the control loads,
 * SetControlValue runs one Load method per type. Each Load method switches on the reader ID to
 * fill controls and to hide rows, panels and info buttons that reader does not use. SaveData runs
 * the matching Save methods with the same reader switches. Separator and identifier marks are held
 * as byte arrays between load and save, and are edited through a SymbolWindow dialog.
 */
namespace MobileDeployment.Control {
    using AdcProductLib;
    using MobileDeployment.Helper.Include;
    using MobileDeployment.Helper.Inner;
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public partial class Symbology2DPage : UserControl {
        /// <summary>
        /// Longest separator that the SymbolWindow dialog accepts in Btn_char_Click. The identifier
        /// mark dialogs pass a limit of 1 instead.
        /// </summary>
        const int MAX_SEPARATOR_LENGTH = 10;
        /// <summary>
        /// Read only by the Micro QR and QR checkbox handlers. They take the reader ID from project
        /// info, not from current.
        /// </summary>
        private readonly Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Turns the held byte arrays into the text shown in the separator and mark text boxes.
        /// </summary>
        private readonly SymbolTable table = SymbolTable.getInstance();

        /// <summary>
        /// Data Matrix field separator as bytes. Null means none and is saved as an empty string.
        /// LoadDatamatrix fills it from the stored string, and Btn_char_Click replaces it when the
        /// dialog is accepted.
        /// </summary>
        private byte[] matrixSeparator;        
        /// <summary>
        /// Data Matrix left and right identifier marks, kept and saved like matrixSeparator. They
        /// are only loaded or saved when the operation type check in LoadDatamatrix and
        /// SaveDatamatrix leaves the identifier rows visible.
        /// </summary>
        private byte[] matrixMark1;
        private byte[] matrixMark2;

        /// <summary>
        /// QR Code left and right marks. LoadQRCode sets them only in the reader branches that show
        /// the mark rows, so other readers keep whatever an earlier load or dialog left in them.
        /// </summary>
        private byte[] qrMark1;
        private byte[] qrMark2;

        /// <summary>
        /// Symbology handed to the constructor. It supplies ReaderID to SaveData and ResetData, and
        /// the QR lengths kept for reader 27. It is never reassigned, so ResetData leaves it
        /// unchanged.
        /// </summary>
        private ReaderSymbology current;

        /// <summary>
        /// Only stores the settings. Controls are filled later in UserControl_Loaded, after
        /// InitializeComponent has created them.
        /// </summary>
        public Symbology2DPage(ReaderSymbology symbology) {
            this.current = symbology;
            InitializeComponent();
        }

        /// <summary>
        /// WPF can raise Loaded again if the control is re-added to the visual tree, and each time
        /// this reloads from current, discarding unsaved edits.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            SetControlValue(current);
        }

        /// <summary>
        /// Builds a fresh ReaderSymbology for the same reader and lets each Save method copy
        /// control state into it. Any value that no Save method writes for this reader keeps the
        /// ReaderSymbology constructor's default. One try block wraps all ten calls. If one throws,
        /// for example IsChecked.Value on a checkbox holding null, the later calls are skipped and
        /// the partly filled object is still returned.
        /// </summary>
        public ReaderSymbology SaveData() {
            ReaderSymbology symbology = new ReaderSymbology(current.ReaderID);

            try {
                this.SaveAztec(ref symbology);
                this.SaveDatamatrix(ref symbology);
                this.SaveMaxicode(ref symbology);
                this.SaveMicropdf417(ref symbology);
                this.SaveMicroQR(ref symbology);
                this.SavePdf417(ref symbology);
                this.SaveQRCode(ref symbology);
                this.SaveMRZ(ref symbology);
                this.SaveHanxin(ref symbology);
                this.SaveDotCode(ref symbology);
                
            } catch (Exception ex) {
                // The error is only logged. The caller gets the object with no sign that some
                // types were not copied.
                LoggerManager.Print(ex);
            }

            return symbology;
        }

        /// <summary>
        /// Enable and output flags are saved for every reader. Reader 14 also saves the mirror and
        /// inverse combo indexes, readers 28 and 29 save the two slider lengths, and every other
        /// reader stores -1 in both lengths.
        /// </summary>
        private void SaveAztec(ref ReaderSymbology symbology) {
            symbology.aztec.enable = this.chk_aztec.IsChecked.Value;
            symbology.aztec.generator = this.chk_output_aztec.IsChecked.Value;

            switch (symbology.ReaderID) {
                case 14:
                    symbology.aztec.mirrorImage = this.cbo_aztec_image.SelectedIndex;
                    // Reader 14's Aztec length rows are hidden by LoadAztec, so -1 is written
                    // instead of slider values.
                    symbology.aztec.inverseType = this.cbo_aztec_inverse.SelectedIndex;
                    symbology.aztec.length1 = -1;
                    symbology.aztec.length2 = -1;
                    return;

                case 28:
                case 29:
                    // Slider Value is a double. Convert.ToInt32 rounds to nearest with halves to
                    // even, so 12.5 becomes 12 and 13.5 becomes 14.
                    symbology.aztec.length1 = Convert.ToInt32(this.slider_aztec_len1.Value);
                    symbology.aztec.length2 = Convert.ToInt32(this.slider_aztec_len2.Value);
                    return;

                default:
                    symbology.aztec.length1 = -1;
                    symbology.aztec.length2 = -1;
                    return;
            }
        }

        /// <summary>
        /// The separator bytes are turned back into text with Encoding.Default. A null field is
        /// stored as an empty string, which LoadDatamatrix reads back as null.
        /// </summary>
        private void SaveDatamatrix(ref ReaderSymbology symbology) {
            symbology.datamatrix.enable = this.chk_datamatrix.IsChecked.Value;
            symbology.datamatrix.generator = this.chk_output_datamatrix.IsChecked.Value;

            if (this.matrixSeparator == null) {
                symbology.datamatrix.fieldSeparator = string.Empty;
            } else {
                symbology.datamatrix.fieldSeparator = System.Text.Encoding.Default.GetString(this.matrixSeparator);
            }

            // Identifier settings are written only when the operation type is not the one for
            // which LoadDatamatrix hides the identifier rows. Otherwise the new object keeps its
            // defaults for them.
            if (ProductCoreHelper.GetOperationType() != ProductCoreHelper.Company.QuaveNia_ADC) {
                symbology.datamatrix.enableApplicationIdentifier = this.chk_datamatrix_app.IsChecked.Value;

                if(this.matrixMark1 == null) {
                    symbology.datamatrix.applicationIdentifierMark1 = string.Empty;
                }
                else {
                    symbology.datamatrix.applicationIdentifierMark1 = System.Text.Encoding.Default.GetString(this.matrixMark1);
                }

                if (this.matrixMark2 == null) {
                    symbology.datamatrix.applicationIdentifierMark2 = string.Empty;
                } else {
                    symbology.datamatrix.applicationIdentifierMark2 = System.Text.Encoding.Default.GetString(this.matrixMark2);
                }
            }

            // Mirror handling by reader: 14 saves mirror and inverse indexes, 7 maps its two-item
            // list back to stored codes, 15 and 19 leave both untouched, and all others save the
            // mirror index from the three-item list.
            switch (symbology.ReaderID) {
                case 14:
                    symbology.datamatrix.mirrorImage = this.cbo_datamatrix_image.SelectedIndex;
                    symbology.datamatrix.inverseType = this.cbo_datamatrix_inverse.SelectedIndex;
                    break;

                case 7:
                    // Reader 7's list has two items, so index 0 saves 0 and index 1 saves 2. A
                    // stored 1 loads as index 1 and is saved back as 2.
                    if(this.cbo_datamatrix_image.SelectedIndex == 0) {
                        symbology.datamatrix.mirrorImage = 0;
                    }
                    else {
                        symbology.datamatrix.mirrorImage = 2;
                    }

                    break;

                case 15:
                    break;

                case 19:
                    break;

                default:
                    symbology.datamatrix.mirrorImage = this.cbo_datamatrix_image.SelectedIndex;
                    break;
            }

            // A second switch adds shape flags for the first group, or slider lengths for 28 and
            // 29. Readers outside both lists write neither.
            switch (symbology.ReaderID) {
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
                    // These two flags match the rows that LoadDatamatrix keeps visible only for
                    // this group of readers.
                    symbology.datamatrix.rectangular = this.chk_datamatrix_rectangular.IsChecked.Value;
                    symbology.datamatrix.square = this.chk_datamatrix_square.IsChecked.Value;
                    break;

                case 28:
                case 29:
                    symbology.datamatrix.length1 = Convert.ToInt32(this.slider_datamatrix_len1.Value);
                    symbology.datamatrix.length2 = Convert.ToInt32(this.slider_datamatrix_len2.Value);
                    break;
            }
        }

        /// <summary>
        /// Follows the SaveAztec pattern without mirror or inverse: slider lengths for readers 28
        /// and 29, and -1 for every other reader.
        /// </summary>
        private void SaveMaxicode(ref ReaderSymbology symbology) {
            symbology.maxicode.enable = this.chk_maxicode.IsChecked.Value;
            symbology.maxicode.generator = this.chk_output_maxicode.IsChecked.Value;

            switch (symbology.ReaderID) {
                case 28:
                case 29:
                    symbology.maxicode.length1 = Convert.ToInt32(this.slider_maxicode_len1.Value);
                    symbology.maxicode.length2 = Convert.ToInt32(this.slider_maxicode_len2.Value);
                    return;

                default:
                    symbology.maxicode.length1 = -1;
                    symbology.maxicode.length2 = -1;
                    return;
            }
        }

        /// <summary>
        /// Readers 14 and 19 store only -1 lengths, and 28 and 29 store slider lengths. Any other
        /// reader also saves the emulation checkbox, whose row LoadMicropdf417 keeps visible only
        /// for those readers.
        /// </summary>
        private void SaveMicropdf417(ref ReaderSymbology symbology) {
            symbology.micropdf417.enable = this.chk_micropdf417.IsChecked.Value;
            symbology.micropdf417.generator = this.chk_output_micropdf417.IsChecked.Value;

            switch (symbology.ReaderID) {
                case 14:
                case 19:
                    symbology.micropdf417.length1 = -1;
                    symbology.micropdf417.length2 = -1;
                    break;

                case 28:
                case 29:
                    symbology.micropdf417.length1 = Convert.ToInt32(this.slider_micropdf417_len1.Value);
                    symbology.micropdf417.length2 = Convert.ToInt32(this.slider_micropdf417_len2.Value);
                    break;

                default:
                    symbology.micropdf417.code128Emulation = this.chk_emulation.IsChecked.Value;
                    symbology.micropdf417.length1 = -1;
                    symbology.micropdf417.length2 = -1;
                    break;
            }
        }

        /// <summary>
        /// Readers 7 and 19, whose Micro QR panel LoadMicroQR collapses, write nothing, so their
        /// enable and output keep the constructor defaults. Lengths are saved only for readers 28
        /// and 29.
        /// </summary>
        private void SaveMicroQR(ref ReaderSymbology symbology) {
            switch (symbology.ReaderID) {
                case 7:
                case 19:
                    break;

                case 28:
                case 29:
                    symbology.microqr.enable = this.chk_microqr.IsChecked.Value;
                    symbology.microqr.generator = this.chk_output_microqr.IsChecked.Value;
                    symbology.microqr.length1 = Convert.ToInt32(this.slider_microqr_len1.Value);
                    symbology.microqr.length2 = Convert.ToInt32(this.slider_microqr_len2.Value);
                    break;

                default:
                    symbology.microqr.enable = this.chk_microqr.IsChecked.Value;
                    symbology.microqr.generator = this.chk_output_microqr.IsChecked.Value;
                    break;
            }
        }

        /// <summary>
        /// Slider lengths for readers 28 and 29, and -1 for every other reader. Enable and output
        /// are saved for all readers.
        /// </summary>
        private void SavePdf417(ref ReaderSymbology symbology) {
            symbology.pdf417.enable = this.chk_pdf417.IsChecked.Value;
            symbology.pdf417.generator = this.chk_output_pdf417.IsChecked.Value;

            switch (symbology.ReaderID) {
                case 28:
                case 29:
                    symbology.pdf417.length1 = Convert.ToInt32(this.slider_pdf417_len1.Value);
                    symbology.pdf417.length2 = Convert.ToInt32(this.slider_pdf417_len2.Value);
                    break;

                default:
                    symbology.pdf417.length1 = -1;
                    symbology.pdf417.length2 = -1;
                    break;
            }
        }

        /// <summary>
        /// Reader 14 saves mirror and inverse with -1 lengths. The listed group saves lengths and
        /// identifier marks, and reader 31 saves only the identifier settings. Any other reader
        /// saves just enable and output, leaving lengths at the constructor defaults.
        /// </summary>
        private void SaveQRCode(ref ReaderSymbology symbology) {
            symbology.qrcode.enable = this.chk_qrcode.IsChecked.Value;
            symbology.qrcode.generator = this.chk_output_qrcode.IsChecked.Value;

            switch (symbology.ReaderID) {
                case 14:
                    symbology.qrcode.mirrorImage = this.cbo_qr_image.SelectedIndex;
                    symbology.qrcode.inverseType = this.cbo_qr_inverse.SelectedIndex;
                    symbology.qrcode.length1 = -1;
                    symbology.qrcode.length2 = -1;
                    break;

                case 10:
                case 11:
                case 17:
                case 20:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                    // The up-down controls hold a nullable decimal. When it is empty,
                    // Convert.ToInt32 on the boxed null gives 0.
                    // Reader 27 hides the up-down controls, so it keeps the stored lengths.
                    symbology.qrcode.length1 = symbology.ReaderID == 27 ? current.qrcode.length1 : Convert.ToInt32(this.updown_length1.Value);
                    symbology.qrcode.length2 = symbology.ReaderID == 27 ? current.qrcode.length2 : Convert.ToInt32(this.updown_length2.Value);
                    // A mark with no held bytes is saved as an empty string. LoadQRCode turns an
                    // empty string back into a null field, so the round trip keeps "no mark".
                    symbology.qrcode.enableApplicationIdentifier = this.chk_qrcode_app.IsChecked.Value;

                    if (this.qrMark1 == null) {
                        symbology.qrcode.applicationIdentifierMark1 = string.Empty;
                    } else {
                        symbology.qrcode.applicationIdentifierMark1 = System.Text.Encoding.Default.GetString(this.qrMark1);
                    }

                    if (this.qrMark2 == null) {
                        symbology.qrcode.applicationIdentifierMark2 = string.Empty;
                    } else {
                        symbology.qrcode.applicationIdentifierMark2 = System.Text.Encoding.Default.GetString(this.qrMark2);
                    }
                    break;

                // Reader 31 has no length rows, so only the identifier flag and marks are saved,
                // and lengths keep the constructor defaults.
                case 31:
                    symbology.qrcode.enableApplicationIdentifier = this.chk_qrcode_app.IsChecked.Value;

                    if (this.qrMark1 == null) {
                        symbology.qrcode.applicationIdentifierMark1 = string.Empty;
                    } else {
                        symbology.qrcode.applicationIdentifierMark1 = System.Text.Encoding.Default.GetString(this.qrMark1);
                    }

                    if (this.qrMark2 == null) {
                        symbology.qrcode.applicationIdentifierMark2 = string.Empty;
                    } else {
                        symbology.qrcode.applicationIdentifierMark2 = System.Text.Encoding.Default.GetString(this.qrMark2);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// MRZ is saved only for the ten listed readers, the same ones LoadMRZ shows. Combo index
        /// maps to stored mode: 0 to 3, 1 to 8, 2 to 20, 3 to 4, 4 to 9, 5 to 10 and 6 to 11.
        /// </summary>
        private void SaveMRZ(ref ReaderSymbology symbology) {
            switch (symbology.ReaderID) {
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
                    symbology.mrz.enable = this.chk_mrz.IsChecked.Value;
                    symbology.mrz.generator = this.chk_output_mrz.IsChecked.Value;

                    // An index outside 0 to 6, such as -1 when nothing is selected, matches no
                    // case, and mode keeps the constructor default.
                    switch (this.cbo_mrz_mode.SelectedIndex) {
                        case 0:
                            symbology.mrz.mode = 3;
                            break;
                        case 1:
                            symbology.mrz.mode = 8;
                            break;
                        case 2:
                            symbology.mrz.mode = 20;
                            break;
                        case 3:
                            symbology.mrz.mode = 4;
                            break;
                        case 4:
                            symbology.mrz.mode = 9;
                            break;
                        case 5:
                            symbology.mrz.mode = 10;
                            break;
                        case 6:
                            symbology.mrz.mode = 11;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The groups match LoadHanxin. The first group saves enable, inverse and output, 14 and 19
        /// save enable and output, and 28 and 29 save enable and slider lengths. Any other reader
        /// writes nothing, so the constructor defaults remain.
        /// </summary>
        private void SaveHanxin(ref ReaderSymbology symbology) {
            switch (symbology.ReaderID) {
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
                    symbology.hanxin.enable = this.chk_hanxin.IsChecked.Value;
                    symbology.hanxin.inverseType = this.cbo_hanxin_inverse.SelectedIndex;
                    symbology.hanxin.generator = this.chk_output_hanxin.IsChecked.Value;
                    break;

                case 14:
                case 19:
                    symbology.hanxin.enable = this.chk_hanxin.IsChecked.Value;
                    symbology.hanxin.generator = this.chk_output_hanxin.IsChecked.Value;
                    break;

                case 28:
                case 29:
                    symbology.hanxin.enable = this.chk_hanxin.IsChecked.Value;
                    symbology.hanxin.length1 = Convert.ToInt32(this.slider_hanxin_len1.Value);
                    symbology.hanxin.length2 = Convert.ToInt32(this.slider_hanxin_len2.Value);
                    break;
            }
        }

        /// <summary>
        /// Reader 14 saves enable and output. The listed readers add mirror, inverse and the
        /// prioritize flag, which LoadDotCode fills for them. Any reader not listed writes nothing.
        /// </summary>
        private void SaveDotCode(ref ReaderSymbology symbology) {
            switch (symbology.ReaderID) {
                case 14:
                    symbology.dotcode.enable = this.chk_dotcode.IsChecked.Value;
                    symbology.dotcode.generator = this.chk_output_dot.IsChecked.Value;
                    break;

                case 3:
                case 10:
                case 11:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                    symbology.dotcode.enable = this.chk_dotcode.IsChecked.Value;
                    symbology.dotcode.generator = this.chk_output_dot.IsChecked.Value;
                    symbology.dotcode.mirrorImage = this.cbo_dot_image.SelectedIndex;
                    symbology.dotcode.inverseType = this.cbo_dot_inverse.SelectedIndex;
                    symbology.dotcode.prioritize = this.chk_prioritize.IsChecked.Value;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Wraps a length for the value labels: 5 gives "(5)" and 0 gives "(0)".
        /// </summary>
        private string ConvertFormat(int value) {
            return string.Format("({0})", value);
        }

        /// <summary>
        /// レイアウトデータの再読込
        /// </summary>
        public void ResetData(string source= "ResetControlModule") {
            // Builds a ReaderSymbology for the same reader and loads it, so controls show the
            // constructor's defaults. Current is left as is, so SaveData still takes reader 27's
            // QR lengths from it.
            Serilog.Log.Information("<Symbology2D> ResetData = " + source);
            SetControlValue(new ReaderSymbology(current.ReaderID));
        }

        /// <summary>
        /// Each Load call has its own try block. A card that throws is logged and skipped, and the
        /// cards after it still load.
        /// </summary>
        private void SetControlValue(ReaderSymbology symbology) {
            // Each section reads symbology.ReaderID, not current.ReaderID. ResetData passes an
            // object with the same ID, so both load paths choose the same branches.
            try {
                LoadSection(() => this.LoadAztec(symbology.ReaderID, symbology.aztec));
                LoadSection(() => this.LoadDatamatrix(symbology.ReaderID, symbology.datamatrix));
                LoadSection(() => this.LoadMaxicode(symbology.ReaderID, symbology.maxicode));
                LoadSection(() => this.LoadMicropdf417(symbology.ReaderID, symbology.micropdf417));
                LoadSection(() => this.LoadMicroQR(symbology.ReaderID, symbology.microqr)); 
                LoadSection(() => this.LoadPdf417(symbology.ReaderID, symbology.pdf417));
                LoadSection(() => this.LoadQRCode(symbology.ReaderID, symbology.qrcode));
                LoadSection(() => this.LoadMRZ(symbology.ReaderID, symbology.mrz));
                LoadSection(() => this.LoadHanxin(symbology.ReaderID, symbology.hanxin));
                LoadSection(() => this.LoadDotCode(symbology.ReaderID, symbology.dotcode));

            } catch (Exception ex) {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Runs one Load method and logs any exception. A card that fails midway keeps whatever
        /// controls it had already set.
        /// </summary>
        private void LoadSection(Action load) {
            try {
                load();
            } catch (Exception ex) {
                LoggerManager.Print(ex);
            }
        }

        #region "Load data"
        /// <summary>
        /// Sets enable and output for every reader. Reader 14 hides the length rows and fills
        /// mirror and inverse, 28 and 29 hide mirror and inverse and fill the sliders, and all
        /// others only collapse the info button.
        /// </summary>
        private void LoadAztec(int ReaderID, Aztec aztec) {
            this.chk_aztec.IsChecked = aztec.enable;
            this.chk_output_aztec.IsChecked = aztec.generator;

            switch (ReaderID) {
                case 14:
                    this.btn_aztec_info.Visibility = Visibility.Visible;
                    // A zero-height grid row hides that setting. No method here sets these heights
                    // back, so a row hidden once stays hidden while this page lives.
                    this.aztec_min.Height = new GridLength(0);
                    this.aztec_max.Height = new GridLength(0);

                    this.cbo_aztec_image.SelectedIndex = aztec.mirrorImage;
                    this.cbo_aztec_inverse.SelectedIndex = aztec.inverseType;
                    break;

                case 28:
                case 29:
                    this.btn_aztec_info.Visibility = Visibility.Visible;
                    this.aztec_mirror.Height = new GridLength(0);
                    this.aztec_inverse.Height = new GridLength(0);

                    // WPF coerces a slider value into its range. A 0 that equals the slider's
                    // current value raises no ValueChanged, so the handler would not write the
                    // label. The zero check below therefore writes "(0)" directly, and other
                    // values rely on Slider_aztec_len1_ValueChanged.
                    this.slider_aztec_len1.Value = aztec.length1;

                    if (aztec.length1 == 0) {
                        this.lbl_aztec_value1.Content = ConvertFormat(aztec.length1);
                    }

                    this.slider_aztec_len2.Value = aztec.length2;

                    if (aztec.length2 == 0) {
                        this.lbl_aztec_value2.Content = ConvertFormat(aztec.length2);
                    }
                    break;

                default:
                    this.btn_aztec_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the mirror list for the reader, loads the separator and marks into the byte
        /// fields, then applies a second reader switch for shape options or lengths.
        /// </summary>
        private void LoadDatamatrix(int ReaderID, DataMatrix datamatrix) {
            this.chk_datamatrix.IsChecked = datamatrix.enable;
            this.chk_output_datamatrix.IsChecked = datamatrix.generator;

            // Items are cleared first so repeated loads, such as from ResetData, do not stack
            // duplicate entries.
            this.cbo_datamatrix_image.Items.Clear();

            switch (ReaderID) {
                case 14:
                    // The mirror item strings come from application resources. FindResource throws
                    // if a key is missing, and LoadSection then logs and skips the rest of this
                    // card.
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_Never"));
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_Always"));
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_AutoDiscriminate"));
                    this.cbo_datamatrix_image.SelectedIndex = datamatrix.mirrorImage;
                    this.cbo_datamatrix_inverse.SelectedIndex = datamatrix.inverseType;
                    break;

                // Reader 7 offers two choices. Any stored mirror value other than 0 selects the
                // second item, which SaveDatamatrix writes back as 2.
                case 7:
                    this.datamatrix_inverse.Height = new GridLength(0);

                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_Never"));
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_AutoDiscriminate"));

                    if (datamatrix.mirrorImage == 0) {
                        this.cbo_datamatrix_image.SelectedIndex = 0;
                    }
                    else {
                        this.cbo_datamatrix_image.SelectedIndex = 1;
                    }

                    break;

                // Readers 15 and 19 hide mirror and inverse and get no list items. SaveDatamatrix
                // does not read the mirror combo for them.
                case 15:
                case 19:
                    this.datamatrix_mirror.Height = new GridLength(0);
                    this.datamatrix_inverse.Height = new GridLength(0);
                    break;

                case 28:
                case 29:
                    this.datamatrix_mirror.Height = new GridLength(0);
                    this.datamatrix_separator.Height = new GridLength(0);
                    this.datamatrix_inverse.Height = new GridLength(0);

                    this.slider_datamatrix_len1.Value = datamatrix.length1;

                    if (datamatrix.length1 == 0) {
                        this.lbl_datamatrix_value1.Content = ConvertFormat(datamatrix.length1);
                    }

                    this.slider_datamatrix_len2.Value = datamatrix.length2;

                    if (datamatrix.length2 == 0) {
                        this.lbl_datamatrix_value2.Content = ConvertFormat(datamatrix.length2);
                    }
                    break;

                default:
                    this.datamatrix_inverse.Height = new GridLength(0);

                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_Never"));
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_Always"));
                    this.cbo_datamatrix_image.Items.Add((string)Application.Current.FindResource("STR_AutoDiscriminate"));
                    this.cbo_datamatrix_image.SelectedIndex = datamatrix.mirrorImage;
                    break;
            }

            // ASCII.GetBytes turns any non-ASCII character into a '?' byte. An empty or null
            // string becomes a null field, which SaveDatamatrix writes back as an empty string.
            if(string.IsNullOrEmpty(datamatrix.fieldSeparator)) {
                this.matrixSeparator = null;
                this.txt_separator.Text = string.Empty;
            }
            else {
                this.matrixSeparator = System.Text.Encoding.ASCII.GetBytes(datamatrix.fieldSeparator);
                this.txt_separator.Text = table.ConvertToDisplayString(this.matrixSeparator);
            }            
            
            // For this operation type the identifier rows are hidden, and matrixMark1 and
            // matrixMark2 keep their earlier values. SaveDatamatrix skips them under the same
            // check.
            if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.QuaveNia_ADC) {
                this.datamatrix_app_id.Height = new GridLength(0);
                this.datamatrix_left.Height = new GridLength(0);
                this.datamatrix_right.Height = new GridLength(0);
            }
            else {
                this.chk_datamatrix_app.IsChecked = datamatrix.enableApplicationIdentifier;

                if (string.IsNullOrEmpty(datamatrix.applicationIdentifierMark1)) {
                    this.matrixMark1 = null;
                    this.txt_datamatrix_mark1.Text = string.Empty;
                } else {
                    this.matrixMark1 = System.Text.Encoding.ASCII.GetBytes(datamatrix.applicationIdentifierMark1);
                    this.txt_datamatrix_mark1.Text = table.ConvertToDisplayString(this.matrixMark1);
                }

                if (string.IsNullOrEmpty(datamatrix.applicationIdentifierMark2)) {
                    this.matrixMark2 = null;
                    this.txt_datamatrix_mark2.Text = string.Empty;
                } else {
                    this.matrixMark2 = System.Text.Encoding.ASCII.GetBytes(datamatrix.applicationIdentifierMark2);
                    this.txt_datamatrix_mark2.Text = table.ConvertToDisplayString(this.matrixMark2);
                }
            }

            // Row hiding here adds to the first switch. The default branch hides the min, max,
            // rectangular and square rows, so readers 7 and 14 show none of them.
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
                    this.datamatrix_min.Height = new GridLength(0);
                    this.datamatrix_max.Height = new GridLength(0);

                    this.chk_datamatrix_rectangular.IsChecked = datamatrix.rectangular;
                    this.chk_datamatrix_square.IsChecked = datamatrix.square;
                    break;

                case 28:
                case 29:
                    this.datamatrix_rectangular.Height = new GridLength(0);
                    this.datamatrix_square.Height = new GridLength(0);

                    this.slider_datamatrix_len1.Value = datamatrix.length1;

                    if (datamatrix.length1 == 0) {
                        this.lbl_datamatrix_value1.Content = ConvertFormat(datamatrix.length1);
                    }

                    this.slider_datamatrix_len2.Value = datamatrix.length2;

                    if (datamatrix.length2 == 0) {
                        this.lbl_datamatrix_value2.Content = ConvertFormat(datamatrix.length2);
                    }
                    break;

                default:
                    this.datamatrix_min.Height = new GridLength(0);
                    this.datamatrix_max.Height = new GridLength(0);
                    this.datamatrix_rectangular.Height = new GridLength(0);
                    this.datamatrix_square.Height = new GridLength(0);
                    break;
            }
        }

        /// <summary>
        /// Readers 28 and 29 load both sliders, and all other readers collapse the info button.
        /// Enable and output load for every reader.
        /// </summary>
        private void LoadMaxicode(int ReaderID, MaxiCode maxicode) {
            this.chk_maxicode.IsChecked = maxicode.enable;
            this.chk_output_maxicode.IsChecked = maxicode.generator;

            switch (ReaderID) {
                case 28:
                case 29:
                    this.slider_maxicode_len1.Value = maxicode.length1;

                    if (maxicode.length1 == 0) {
                        this.lbl_maxicode_value1.Content = ConvertFormat(maxicode.length1);
                    }

                    this.slider_maxicode_len2.Value = maxicode.length2;

                    if (maxicode.length2 == 0) {
                        this.lbl_maxicode_value2.Content = ConvertFormat(maxicode.length2);
                    }
                    break;

                default:
                    this.btn_maxicode_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Readers 14 and 19 only collapse the info button, and 28 and 29 hide emulation and load
        /// the sliders. All others hide the length rows and load the emulation flag, which only
        /// SaveMicropdf417's default branch saves.
        /// </summary>
        private void LoadMicropdf417(int ReaderID, MicroPDF417 micropdf417) {
            this.chk_micropdf417.IsChecked = micropdf417.enable;
            this.chk_output_micropdf417.IsChecked = micropdf417.generator;

            switch (ReaderID) {
                case 14:
                case 19:
                    this.btn_micropdf417_info.Visibility = Visibility.Collapsed;
                    break;

                case 28:
                case 29:
                    this.micropdf417_emulation.Height = new GridLength(0);
                    this.slider_micropdf417_len1.Value = micropdf417.length1;

                    if (micropdf417.length1 == 0) {
                        this.lbl_micropdf417_value1.Content = ConvertFormat(micropdf417.length1);
                    }

                    this.slider_micropdf417_len2.Value = micropdf417.length2;

                    if (micropdf417.length2 == 0) {
                        this.lbl_micropdf417_value2.Content = ConvertFormat(micropdf417.length2);
                    }
                    break;

                default:
                    this.micropdf417_min.Height = new GridLength(0);
                    this.micropdf417_max.Height = new GridLength(0);
                    this.chk_emulation.IsChecked = micropdf417.code128Emulation;
                    break;
            }
        }

        /// <summary>
        /// Readers 7 and 19 collapse the whole Micro QR panel and leave its checkboxes unset.
        /// SaveMicroQR writes nothing for them.
        /// </summary>
        private void LoadMicroQR(int ReaderID, MicroQR microqr) {
            switch (ReaderID) {
                case 7:
                case 19:
                    this.flp_microqr.Visibility = Visibility.Collapsed;
                    break;

                case 28:
                case 29:
                    this.chk_microqr.IsChecked = microqr.enable;
                    this.chk_output_microqr.IsChecked = microqr.generator;

                    this.slider_microqr_len1.Value = microqr.length1;

                    if (microqr.length1 == 0) {
                        this.lbl_microqr_value1.Content = ConvertFormat(microqr.length1);
                    }

                    this.slider_microqr_len2.Value = microqr.length2;

                    if (microqr.length2 == 0) {
                        this.lbl_microqr_value2.Content = ConvertFormat(microqr.length2);
                    }
                    break;

                default:
                    // Changing IsChecked raises Chk_microqr_Checked or Unchecked, which for
                    // project reader 14 also sets the QR box. LoadQRCode runs next and sets the QR
                    // box from the stored QR flag, which drives Micro QR back. With Micro QR
                    // stored true and QR false, both end false.
                    this.chk_microqr.IsChecked = microqr.enable;
                    this.chk_output_microqr.IsChecked = microqr.generator;
                    this.btn_microqr_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        private void LoadPdf417(int ReaderID, PDF417 pdf417) {
            this.chk_pdf417.IsChecked = pdf417.enable;
            this.chk_output_pdf417.IsChecked = pdf417.generator;
            
            switch (ReaderID) {
                case 28:
                case 29:
                    this.slider_pdf417_len1.Value = pdf417.length1;

                    if (pdf417.length1 == 0) {
                        this.lbl_pdf417_value1.Content = ConvertFormat(pdf417.length1);
                    }

                    this.slider_pdf417_len2.Value = pdf417.length2;

                    if (pdf417.length2 == 0) {
                        this.lbl_pdf417_value2.Content = ConvertFormat(pdf417.length2);
                    }
                    break;

                default:
                    this.btn_pdf417_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Enable and output load for every reader. The switch then decides which QR rows remain
        /// and whether lengths and marks are loaded.
        /// </summary>
        private void LoadQRCode(int ReaderID, QRCode qrcode) {
            this.chk_qrcode.IsChecked = qrcode.enable;
            this.chk_output_qrcode.IsChecked = qrcode.generator;

            switch (ReaderID) {
                case 14:
                    // Reader 14 forces the identifier checkbox off and hides the length,
                    // identifier and mark rows. SaveQRCode reads only mirror and inverse for this
                    // reader.
                    this.btn_qrcode_info.Visibility = Visibility.Visible;

                    this.cbo_qr_image.SelectedIndex = qrcode.mirrorImage;
                    this.cbo_qr_inverse.SelectedIndex = qrcode.inverseType;
                    this.chk_qrcode_app.IsChecked = false;

                    this.item_gr_lenght1.Height = new GridLength(0);
                    this.item_gr_lenght2.Height = new GridLength(0);
                    this.item_gr_identifier.Height = new GridLength(0);
                    this.item_gr_mark1.Height = new GridLength(0);
                    this.item_gr_mark2.Height = new GridLength(0);

                    this.txt_qr_mark1.Visibility = this.txt_qr_mark2.Visibility = Visibility.Collapsed;
                    break;

                case 10:
                case 11:
                case 17:
                case 20:
                case 23:
                case 24:
                case 25:
                case 26:
                case 28:
                case 29:
                    this.item_gr_mirror.Height = new GridLength(0);
                    this.item_gr_inverse.Height = new GridLength(0);

                    // The up-down controls take the stored length as is. The value label is
                    // written here only for a zero length, so a matching current value still shows
                    // "(0)".
                    this.updown_length1.Value = qrcode.length1;

                    if (qrcode.length1 == 0) {
                        this.lbl_qr_value1.Content = ConvertFormat(qrcode.length1);
                    }

                    this.updown_length2.Value = qrcode.length2;

                    if (qrcode.length2 == 0) {
                        this.lbl_qr_value2.Content = ConvertFormat(qrcode.length2);
                    }

                    // The identifier flag and marks load only in this branch and the reader 27 and
                    // 31 branches, matching what SaveQRCode saves.
                    this.chk_qrcode_app.IsChecked = qrcode.enableApplicationIdentifier;

                    // Same null-for-empty rule as the Data Matrix marks. qrMark1 and qrMark2 are
                    // what SaveQRCode later decodes.
                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark1)) {
                        this.qrMark1 = null;
                        this.txt_qr_mark1.Text = string.Empty;
                    }
                    else {
                        this.qrMark1 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark1);
                        this.txt_qr_mark1.Text = table.ConvertToDisplayString(this.qrMark1);
                    }

                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark2)) {
                        this.qrMark2 = null;
                        this.txt_qr_mark2.Text = string.Empty;
                    } else {
                        this.qrMark2 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark2);
                        this.txt_qr_mark2.Text = table.ConvertToDisplayString(this.qrMark2);
                    }
                    break;

                // Reader 27 shows only the identifier and marks here. SaveQRCode keeps the stored
                // lengths for reader 27.
                case 27:
                    this.item_gr_lenght1.Height = new GridLength(0);
                    this.item_gr_lenght2.Height = new GridLength(0);
                    this.item_gr_mirror.Height = new GridLength(0);
                    this.item_gr_inverse.Height = new GridLength(0);

                    this.chk_qrcode_app.IsChecked = qrcode.enableApplicationIdentifier;

                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark1)) {
                        this.qrMark1 = null;
                        this.txt_qr_mark1.Text = string.Empty;
                    }
                    else {
                        this.qrMark1 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark1);
                        this.txt_qr_mark1.Text = table.ConvertToDisplayString(this.qrMark1);
                    }

                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark2)) {
                        this.qrMark2 = null;
                        this.txt_qr_mark2.Text = string.Empty;
                    } else {
                        this.qrMark2 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark2);
                        this.txt_qr_mark2.Text = table.ConvertToDisplayString(this.qrMark2);
                    }
                    break;

                // Reader 31 loads the same identifier and mark fields as reader 27. Both hide the
                // length, mirror and inverse rows.
                case 31:
                    this.item_gr_lenght1.Height = new GridLength(0);
                    this.item_gr_lenght2.Height = new GridLength(0);
                    this.item_gr_mirror.Height = new GridLength(0);
                    this.item_gr_inverse.Height = new GridLength(0);

                    this.chk_qrcode_app.IsChecked = qrcode.enableApplicationIdentifier;

                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark1)) {
                        this.qrMark1 = null;
                        this.txt_qr_mark1.Text = string.Empty;
                    } else {
                        this.qrMark1 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark1);
                        this.txt_qr_mark1.Text = table.ConvertToDisplayString(this.qrMark1);
                    }

                    if (string.IsNullOrEmpty(qrcode.applicationIdentifierMark2)) {
                        this.qrMark2 = null;
                        this.txt_qr_mark2.Text = string.Empty;
                    }
                    else {
                        this.qrMark2 = System.Text.Encoding.ASCII.GetBytes(qrcode.applicationIdentifierMark2);
                        this.txt_qr_mark2.Text = table.ConvertToDisplayString(this.qrMark2);
                    }
                    break;

                // Other readers keep the row layout and only collapse the info button. qrMark1 and
                // qrMark2 are not reloaded for them.
                default:
                    this.btn_qrcode_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// The combo index is the inverse of SaveMRZ's mapping, so a stored mode of 20 selects
        /// index 2. A mode outside those seven leaves the previous selection in place.
        /// </summary>
        private void LoadMRZ(int ReaderID, MRZ mrz) {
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
                    this.chk_mrz.IsChecked = mrz.enable;
                    this.chk_output_mrz.IsChecked = mrz.generator;

                    switch (mrz.mode) {
                        case 3:
                            this.cbo_mrz_mode.SelectedIndex = 0;
                            break;
                        case 8:
                            this.cbo_mrz_mode.SelectedIndex = 1;
                            break;
                        case 20:
                            this.cbo_mrz_mode.SelectedIndex = 2;
                            break;
                        case 4:
                            this.cbo_mrz_mode.SelectedIndex = 3;
                            break;
                        case 9:
                            this.cbo_mrz_mode.SelectedIndex = 4;
                            break;
                        case 10:
                            this.cbo_mrz_mode.SelectedIndex = 5;
                            break;
                        case 11:
                            this.cbo_mrz_mode.SelectedIndex = 6;
                            break;
                    }
                    break;

                default:
                    // Other readers collapse the MRZ panel, and SaveMRZ writes nothing for them.
                    this.flp_mrz.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Three visible layouts match SaveHanxin's groups. Any other reader collapses both the
        /// panel and the info button.
        /// </summary>
        private void LoadHanxin(int ReaderID, Hanxin hanxin) {
            switch (ReaderID) {
                case 14:
                case 19:
                    this.chk_hanxin.IsChecked = hanxin.enable;
                    this.chk_output_hanxin.IsChecked = hanxin.generator;
                    this.btn_hanxin_info.Visibility = Visibility.Collapsed;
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
                    this.chk_hanxin.IsChecked = hanxin.enable;
                    this.cbo_hanxin_inverse.SelectedIndex = hanxin.inverseType;
                    this.chk_output_hanxin.IsChecked = hanxin.generator;
                    this.btn_hanxin_info.Visibility = Visibility.Visible;
                    this.hanxin_min.Height = new GridLength(0);
                    this.hanxin_max.Height = new GridLength(0);
                    break;

                case 28:
                case 29:
                    this.chk_hanxin.IsChecked = hanxin.enable;
                    // Readers 28 and 29 hide the inverse row and load enable and the sliders. The
                    // output checkbox is not set here for them.
                    this.hanxin_inverse.Height = new GridLength(0);

                    this.slider_hanxin_len1.Value = hanxin.length1;

                    if (hanxin.length1 == 0) {
                        this.lbl_hanxin_value1.Content = ConvertFormat(hanxin.length1);
                    }

                    this.slider_hanxin_len2.Value = hanxin.length2;

                    if (hanxin.length2 == 0) {
                        this.lbl_hanxin_value2.Content = ConvertFormat(hanxin.length2);
                    }
                    break;

                default:
                    this.flp_hanxin.Visibility = Visibility.Collapsed;
                    this.btn_hanxin_info.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Reader 14 loads only enable and output, and hides the info button. The listed readers
        /// collapse the panel. All others show the info button and also load mirror, inverse and
        /// prioritize.
        /// </summary>
        private void LoadDotCode(int ReaderID, DotCode dotcode) {
            switch (ReaderID) {
                case 14:
                    this.btn_dotcode_info.Visibility = Visibility.Collapsed;
                    this.chk_dotcode.IsChecked = dotcode.enable;
                    this.chk_output_dot.IsChecked = dotcode.generator;
                    break;

                case 7:
                case 15:
                case 17:
                case 19:
                case 28:
                case 29:
                case 31:
                    this.flp_dotcode.Visibility = Visibility.Collapsed;
                    break;

                default:
                    this.btn_dotcode_info.Visibility = Visibility.Visible;
                    this.chk_dotcode.IsChecked = dotcode.enable;
                    this.chk_output_dot.IsChecked = dotcode.generator;
                    this.cbo_dot_image.SelectedIndex = dotcode.mirrorImage;
                    this.cbo_dot_inverse.SelectedIndex = dotcode.inverseType;
                    this.chk_prioritize.IsChecked = dotcode.prioritize;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Opens the separator editor, seeded with the held bytes when there are any. Only when the
        /// dialog returns true do the returned bytes replace matrixSeparator and the text box. On
        /// cancel or close nothing changes.
        /// </summary>
        private void Btn_char_Click(object sender, RoutedEventArgs e) {
            UI.Reader.SymbolWindow dialog = new UI.Reader.SymbolWindow() {
                WindowTitle = (string)Application.Current.FindResource("STR_SeparatorCharacter"),
                SpecialChar = true,
                LimitLength = MAX_SEPARATOR_LENGTH
            };

            if (this.matrixSeparator != null) {
                dialog.EditData = this.matrixSeparator;
            }

            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value) {
                this.matrixSeparator = dialog.EditData;
                this.txt_separator.Text = table.ConvertToDisplayString(this.matrixSeparator);
            }
        }

        /// <summary>
        /// Same flow as Btn_char_Click for the left identifier mark, limited to one entry.
        /// </summary>
        private void Btn_datamatrix_mark1_Click(object sender, RoutedEventArgs e) {
            UI.Reader.SymbolWindow dialog = new UI.Reader.SymbolWindow() {
                WindowTitle = (string)Application.Current.FindResource("STR_LeftSeparator"),
                SpecialChar = true,
                LimitLength = 1
            };

            if(this.matrixMark1 != null) {
                dialog.EditData = this.matrixMark1;
            }

            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value) {
                this.matrixMark1 = dialog.EditData;
                this.txt_datamatrix_mark1.Text = table.ConvertToDisplayString(this.matrixMark1);
            }
        }

        /// <summary>
        /// Right-mark counterpart of Btn_datamatrix_mark1_Click. It writes matrixMark2, which
        /// SaveDatamatrix decodes when the identifier rows are shown.
        /// </summary>
        private void Btn_datamatrix_mark2_Click(object sender, RoutedEventArgs e) {
            UI.Reader.SymbolWindow dialog = new UI.Reader.SymbolWindow() {
                WindowTitle = (string)Application.Current.FindResource("STR_RightSeparator"),
                SpecialChar = true,
                LimitLength = 1
            };

            if (matrixMark2 != null) {
                dialog.EditData = matrixMark2;
            }

            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value) {
                matrixMark2 = dialog.EditData;
                this.txt_datamatrix_mark2.Text = table.ConvertToDisplayString(this.matrixMark2);
            }
        }

        #region MainChange
        /// <summary>
        /// True shows all ten output checkboxes, and false collapses them. Their checked state is
        /// not touched, so SaveData still stores it as the generator flag.
        /// </summary>
        public void SetBarcodeMode(bool flag) {
            switch (flag) {
                case true:
                    chk_output_aztec.Visibility = chk_output_datamatrix.Visibility = chk_output_maxicode.Visibility
                                                = chk_output_micropdf417.Visibility = chk_output_microqr.Visibility
                                                = chk_output_pdf417.Visibility = chk_output_qrcode.Visibility
                                                = chk_output_mrz.Visibility = chk_output_hanxin.Visibility
                                                = chk_output_dot.Visibility = Visibility.Visible;
                    break;

                default:
                    chk_output_aztec.Visibility = chk_output_datamatrix.Visibility = chk_output_maxicode.Visibility
                                                = chk_output_micropdf417.Visibility = chk_output_microqr.Visibility
                                                = chk_output_pdf417.Visibility = chk_output_qrcode.Visibility
                                                = chk_output_mrz.Visibility = chk_output_hanxin.Visibility
                                                = chk_output_dot.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Unchecks the listed output checkboxes, so the next SaveData stores generator false for
        /// those types.
        /// </summary>
        public void ClearBarcodeState() {
            chk_output_aztec.IsChecked = chk_output_datamatrix.IsChecked = chk_output_maxicode.IsChecked
                                       = chk_output_micropdf417.IsChecked = chk_output_microqr.IsChecked
                                       = chk_output_pdf417.IsChecked = chk_output_qrcode.IsChecked
                                       = chk_output_mrz.IsChecked = chk_output_hanxin.IsChecked = false;
        }
        #endregion

        /// <summary>
        /// For project reader 14, checking Micro QR checks QR too. That raises Chk_qrcode_Checked,
        /// which sets Micro QR to true. Micro QR is already true, so no further Checked event fires
        /// and the pair stops.
        /// </summary>
        private void Chk_microqr_Checked(object sender, RoutedEventArgs e) {
            int ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

            if (ReaderID == 14) {
                this.chk_qrcode.IsChecked  = true;
            }
        }

        /// <summary>
        /// Unchecked counterpart for reader 14. Clearing Micro QR clears QR, and the reverse
        /// handler then finds Micro QR already unchecked.
        /// </summary>
        private void Chk_microqr_Unchecked(object sender, RoutedEventArgs e) {
            int ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

            if (ReaderID == 14) {
                this.chk_qrcode.IsChecked = false;
            }
        }

        /// <summary>
        /// Reverse direction of Chk_microqr_Checked, keeping QR and Micro QR enable in step for
        /// project reader 14.
        /// </summary>
        private void Chk_qrcode_Checked(object sender, RoutedEventArgs e) {
            int ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

            if (ReaderID == 14) {
                this.chk_microqr.IsChecked = true;
            }
        }

        /// <summary>
        /// Clearing QR clears Micro QR for reader 14. Other readers leave the two boxes
        /// independent.
        /// </summary>
        private void Chk_qrcode_Unchecked(object sender, RoutedEventArgs e) {
            int ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

            if (ReaderID == 14) {
                this.chk_microqr.IsChecked = false;
            }
        }

        /// <summary>
        /// Picks the style by whether the box is empty: empty gets ADCTextStyle2, and any text gets
        /// ADCTextStyle1. Senders that are not a TextBox are ignored. FindResource throws if a key
        /// is missing.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e) {
            if (sender is TextBox txt) {
                if(0 == txt.Text.Length) {
                    txt.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else {
                    txt.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        public MDSErr PreCheck() {
            return MDSErr.NONE;
        }

        /// <summary>
        /// Left QR mark editor, with the same flow as the Data Matrix mark dialogs. It writes
        /// qrMark1, which SaveQRCode decodes for the reader groups that save identifier marks.
        /// </summary>
        private void Btn_qr_mark1_Click(object sender, RoutedEventArgs e) {
            UI.Reader.SymbolWindow dialog = new UI.Reader.SymbolWindow() {
                WindowTitle = (string)Application.Current.FindResource("STR_LeftSeparator"),
                SpecialChar = true,
                LimitLength = 1
            };

            if (this.qrMark1 != null) {
                dialog.EditData = this.qrMark1;
            }

            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value) {
                this.qrMark1 = dialog.EditData;
                this.txt_qr_mark1.Text = table.ConvertToDisplayString(this.qrMark1);
            }
        }

        /// <summary>
        /// Right QR mark editor, writing qrMark2 on OK and leaving it unchanged on cancel.
        /// </summary>
        private void Btn_qr_mark2_Click(object sender, RoutedEventArgs e) {
            UI.Reader.SymbolWindow dialog = new UI.Reader.SymbolWindow() {
                WindowTitle = (string)Application.Current.FindResource("STR_RightSeparator"),
                SpecialChar = true,
                LimitLength = 1
            };

            if (this.qrMark2 != null) {
                dialog.EditData = this.qrMark2;
            }

            bool? result = dialog.ShowDialog();
            if (result.HasValue && result.Value) {
                this.qrMark2 = dialog.EditData;
                this.txt_qr_mark2.Text = table.ConvertToDisplayString(this.qrMark2);
            }
        }

        #region Slider
        /// <summary>
        /// Each slider handler writes the value truncated by the int cast into its label, so 7.9
        /// shows as "(7)". Senders that are not a Slider are ignored.
        /// </summary>
        private void Slider_hanxin_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_hanxin_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_hanxin_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_hanxin_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// The QR label handlers act only when the sender is a Slider, and they write to the same
        /// labels that LoadQRCode fills for a zero length.
        /// </summary>
        private void Slider_qr_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_qr_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_qr_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_qr_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_microqr_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_microqr_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_microqr_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_microqr_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_pdf417_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_pdf417_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_pdf417_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_pdf417_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// These also run when LoadMicropdf417 assigns slider values, so a loaded nonzero length
        /// reaches its label through them.
        /// </summary>
        private void Slider_micropdf417_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_micropdf417_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_micropdf417_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_micropdf417_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_maxicode_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_maxicode_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_maxicode_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_maxicode_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// Aztec label handlers. For readers 28 and 29, LoadAztec relies on them for every nonzero
        /// stored length.
        /// </summary>
        private void Slider_aztec_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_aztec_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_aztec_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_aztec_value2.Content = ConvertFormat((int)slider.Value);
            }
        }

        /// <summary>
        /// Data Matrix label handlers. They can fire twice per load for readers 28 and 29, since
        /// LoadDatamatrix sets these sliders in both of its switches.
        /// </summary>
        private void Slider_datamatrix_len1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_datamatrix_value1.Content = ConvertFormat((int)slider.Value);
            }
        }

        private void Slider_datamatrix_len2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (sender is Slider slider) {
                this.lbl_datamatrix_value2.Content = ConvertFormat((int)slider.Value);
            }
        }
        #endregion
    }
}
