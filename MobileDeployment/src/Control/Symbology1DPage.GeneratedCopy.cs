/*
 * Creates, in field initializers, every control for a page of per-symbology 1D barcode options,
 * and wires their events in InitializeComponent. Controls are grouped by symbology and follow a
 * repeated shape: an output checkbox, an enable checkbox, an info button, named grid rows, and
 * often an option combo with two length sliders and their labels. Field initializers run before
 * any constructor body, so every control already exists when InitializeComponent runs.
 * InitializeComponent makes Client the page content, hooks Loaded, and subscribes the handlers, so
 * it decides which event reaches which method.
 */
namespace MobileDeployment.Control;

using MaterialDesignThemes.Wpf;
using System.Windows;
using System.Windows.Controls;

public partial class Symbology1DPage : UserControl
{
    /// <summary>
    /// Assigned to Content in InitializeComponent, which makes this ScrollViewer the root element
    /// of the control.
    /// </summary>
    internal ScrollViewer Client = new ScrollViewer();

    /// <summary>
    /// Like most enable and output checkboxes, chk_codabar and chk_output_codabar get no Checked or
    /// Unchecked handler in InitializeComponent, so toggling them runs nothing wired there.
    /// </summary>
    internal CheckBox chk_output_codabar = new CheckBox();
    internal CheckBox chk_codabar = new CheckBox();
    /// <summary>
    /// None of the btn_*_info buttons gets a Click handler in InitializeComponent.
    /// </summary>
    internal Button btn_codabar_info = new Button();
    /// <summary>
    /// Grid rows are kept as named internal fields so code in this class can reach one row of the
    /// group directly instead of searching the grid's RowDefinitions collection.
    /// </summary>
    internal RowDefinition codabar_length_option = new RowDefinition();
    internal RowDefinition codabar_clsi = new RowDefinition();
    internal RowDefinition codabar_notis = new RowDefinition();
    internal RowDefinition codabar_checkdigits = new RowDefinition();
    internal RowDefinition codabar_transmit = new RowDefinition();
    internal RowDefinition codabar_security = new RowDefinition();
    internal Label lbl_codabar_len1 = new Label();
    internal Label lbl_codabar_value1 = new Label();
    internal Label lbl_codabar_len2 = new Label();
    internal Label lbl_codabar_value2 = new Label();
    internal CheckBox chk_clsi = new CheckBox();
    internal CheckBox chk_codabar_transmit = new CheckBox();
    /// <summary>
    /// The option combo of each length group has its own SelectionChanged handler, and setting
    /// SelectedIndex or SelectedItem from code raises it just as a user selection does.
    /// </summary>
    internal ComboBox cbo_codabar_option = new ComboBox();
    /// <summary>
    /// Each slider of a length pair has a separate ValueChanged handler, and the event also fires
    /// on programmatic changes. A new WPF Slider starts with Minimum 0, Maximum 10 and Value 0.
    /// Raising Minimum to 4 after InitializeComponent coerces Value from 0 to 4 and fires
    /// ValueChanged with OldValue 0 and NewValue 4.
    /// </summary>
    internal Slider slider_codabar_len1 = new Slider();
    internal Slider slider_codabar_len2 = new Slider();
    internal ComboBox cbo_codabar_notis = new ComboBox();
    /// <summary>
    /// cbo_codabar_verify has a SelectionChanged handler, while cbo_codabar_notis and
    /// cbo_codabar_security have none, so changing those two runs nothing wired here.
    /// </summary>
    internal ComboBox cbo_codabar_verify = new ComboBox();
    internal ComboBox cbo_codabar_security = new ComboBox();

    /// <summary>
    /// Flipper is the MaterialDesignThemes control that switches between a front and a back face.
    /// Each flp_* field holds one for its symbology group.
    /// </summary>
    internal Flipper flp_code11 = new Flipper();
    internal CheckBox chk_output_code11 = new CheckBox();
    internal CheckBox chk_code11 = new CheckBox();
    internal Button btn_code11_info = new Button();
    internal RowDefinition code11_checkdigits = new RowDefinition();
    internal RowDefinition code11_transmit = new RowDefinition();
    internal RowDefinition code11_length_option = new RowDefinition();
    internal RowDefinition code11_security = new RowDefinition();
    internal CheckBox chk_code11_transmit = new CheckBox();
    internal Label lbl_code11_len1 = new Label();
    internal Label lbl_code11_value1 = new Label();
    internal Label lbl_code11_len2 = new Label();
    internal Label lbl_code11_value2 = new Label();
    /// <summary>
    /// In the Code 11 group, the check-digit combo, the option combo and both sliders are
    /// subscribed, while cbo_code11_security is not.
    /// </summary>
    internal ComboBox cbo_code11_check = new ComboBox();
    internal ComboBox cbo_code11_option = new ComboBox();
    internal Slider slider_code11_len1 = new Slider();
    internal Slider slider_code11_len2 = new Slider();
    internal ComboBox cbo_code11_security = new ComboBox();

    /// <summary>
    /// In the Code 39 group, only cbo_code39_option and the two sliders are subscribed. None of the
    /// nine feature checkboxes from chk_code39_convert to chk_code39_quiet_zone has a handler.
    /// </summary>
    internal CheckBox chk_output_code39 = new CheckBox();
    internal CheckBox chk_code39 = new CheckBox();
    internal Button btn_code39_info = new Button();
    internal RowDefinition item_code39_convert = new RowDefinition();
    internal RowDefinition item_code39_code32_transmit = new RowDefinition();
    internal RowDefinition item_code39_prefix = new RowDefinition();
    internal RowDefinition code39_checkdigit = new RowDefinition();
    internal RowDefinition code39_transmit = new RowDefinition();
    internal RowDefinition code39_ascii = new RowDefinition();
    internal RowDefinition code39_length_option = new RowDefinition();
    internal RowDefinition item_code39_security = new RowDefinition();
    internal RowDefinition item_code39_start_stop = new RowDefinition();
    internal RowDefinition item_code39_asterisk = new RowDefinition();
    internal RowDefinition item_code39_quiet_zone = new RowDefinition();
    internal CheckBox chk_code39_convert = new CheckBox();
    internal CheckBox chk_code39_code32_transmit = new CheckBox();
    internal CheckBox chk_code39_prefix = new CheckBox();
    internal CheckBox chk_code39_checkdigit = new CheckBox();
    internal CheckBox chk_code39_transmit = new CheckBox();
    internal CheckBox chk_code39_ascii = new CheckBox();
    internal Label lbl_code39_len1 = new Label();
    internal Label lbl_code39_value1 = new Label();
    internal Label lbl_code39_len2 = new Label();
    internal Label lbl_code39_value2 = new Label();
    internal CheckBox chk_code39_start_stop = new CheckBox();
    internal CheckBox chk_code39_asterisk = new CheckBox();
    internal CheckBox chk_code39_quiet_zone = new CheckBox();
    internal ComboBox cbo_code39_option = new ComboBox();
    internal Slider slider_code39_len1 = new Slider();
    internal Slider slider_code39_len2 = new Slider();
    internal ComboBox cbo_code39_security = new ComboBox();

    /// <summary>
    /// The Trioptic group is only a Flipper and two checkboxes, and none of them is subscribed.
    /// </summary>
    internal Flipper flp_trioptic = new Flipper();
    internal CheckBox chk_output_trioptic = new CheckBox();
    internal CheckBox chk_trioptic = new CheckBox();

    /// <summary>
    /// Code 93 follows the bare length pattern: one option combo and two sliders, each with its own
    /// handler.
    /// </summary>
    internal CheckBox chk_output_code93 = new CheckBox();
    internal CheckBox chk_code93 = new CheckBox();
    internal Button btn_code93_info = new Button();
    internal RowDefinition code93_length_option = new RowDefinition();
    internal Label lbl_code93_len1 = new Label();
    internal Label lbl_code93_value1 = new Label();
    internal Label lbl_code93_len2 = new Label();
    internal Label lbl_code93_value2 = new Label();
    internal ComboBox cbo_code93_option = new ComboBox();
    internal Slider slider_code93_len1 = new Slider();
    internal Slider slider_code93_len2 = new Slider();

    internal CheckBox chk_output_code128 = new CheckBox();
    /// <summary>
    /// chk_code128 has separate Checked and Unchecked handlers, so each direction runs a different
    /// method. Assigning IsChecked the value it already holds raises neither event.
    /// </summary>
    internal CheckBox chk_code128 = new CheckBox();
    internal Button btn_code128_info = new Button();
    internal RowDefinition code128_length_option = new RowDefinition();
    internal RowDefinition code128_security = new RowDefinition();
    internal Label lbl_code128_len1 = new Label();
    internal Label lbl_code128_value1 = new Label();
    internal Label lbl_code128_len2 = new Label();
    internal Label lbl_code128_value2 = new Label();
    internal ComboBox cbo_code128_option = new ComboBox();
    internal Slider slider_code128_len1 = new Slider();
    internal Slider slider_code128_len2 = new Slider();
    internal ComboBox cbo_code128_security = new ComboBox();

    /// <summary>
    /// GS1-128 pairs three TextBoxes (char, mark1, mark2) with three same-named Buttons. Each
    /// button has its own Click handler, but the text boxes get no TextChanged handler, so typing
    /// alone runs nothing wired here.
    /// </summary>
    internal Flipper flp_gs1 = new Flipper();
    internal CheckBox chk_output_gs1 = new CheckBox();
    internal CheckBox chk_gs1128 = new CheckBox();
    internal Button btn_gs1128_info = new Button();
    internal CheckBox chk_gs1128_app = new CheckBox();
    internal TextBox txt_gs1128_char = new TextBox();
    internal TextBox txt_gs1128_mark1 = new TextBox();
    internal TextBox txt_gs1128_mark2 = new TextBox();
    internal Button btn_gs1128_char = new Button();
    internal Button btn_gs1128_mark1 = new Button();
    internal Button btn_gs1128_mark2 = new Button();

    /// <summary>
    /// In the ISBT group, only the redundancy slider is subscribed. cbo_isbt128_concatenation has
    /// no handler.
    /// </summary>
    internal Flipper flp_isbt = new Flipper();
    internal CheckBox chk_output_isbt = new CheckBox();
    internal CheckBox chk_isbt = new CheckBox();
    internal Button btn_isbt_info = new Button();
    internal RowDefinition item_isbt_concatenation = new RowDefinition();
    internal RowDefinition item_isbt_redundancy = new RowDefinition();
    internal Label lbl_title1 = new Label();
    internal Label lbl_title2 = new Label();
    internal Label lbl_isbt_value = new Label();
    internal ComboBox cbo_isbt128_concatenation = new ComboBox();
    /// <summary>
    /// Unlike the length pairs, ISBT uses one slider, wired to
    /// Slider_isbt128_redundancy_ValueChanged.
    /// </summary>
    internal Slider slider_isbt128_redundancy = new Slider();

    /// <summary>
    /// Chinese 2 of 5 uses the same wiring as the other length groups: the option combo and both
    /// sliders.
    /// </summary>
    internal Flipper flp_chinese25 = new Flipper();
    internal CheckBox chk_output_chinese25 = new CheckBox();
    internal CheckBox chk_chinese25 = new CheckBox();
    internal Button btn_chinese25_info = new Button();
    internal Label lbl_chinese25_len1 = new Label();
    internal Label lbl_chinese25_value1 = new Label();
    internal Label lbl_chinese25_len2 = new Label();
    internal Label lbl_chinese25_value2 = new Label();
    internal ComboBox cbo_chinese25_option = new ComboBox();
    internal Slider slider_chinese25_len1 = new Slider();
    internal Slider slider_chinese25_len2 = new Slider();

    /// <summary>
    /// The discrete group's controls are wired to handlers whose names differ from the field names:
    /// Cbo_Industrial25_option_SelectionChanged, Slider_discreate_len1_ValueChanged and
    /// Slider_discreate_len2_ValueChanged. Search by those names when tracing. cbo_discrete_start
    /// and both checkboxes are unwired.
    /// </summary>
    internal Flipper flp_discrete_25 = new Flipper();
    internal CheckBox chk_output_discrete25 = new CheckBox();
    internal CheckBox chk_discrete25 = new CheckBox();
    internal Button btn_discrete25_info = new Button();
    internal RowDefinition item_discrete_selection = new RowDefinition();
    internal RowDefinition item_discrete_checkdigit = new RowDefinition();
    internal RowDefinition item_discrete_transmit = new RowDefinition();
    internal Label lbl_discrete25_len1 = new Label();
    internal Label lbl_discrete25_value1 = new Label();
    internal Label lbl_discrete25_len2 = new Label();
    internal Label lbl_discrete25_value2 = new Label();
    internal CheckBox chk_discrete_verify = new CheckBox();
    internal CheckBox chk_discrete_transmit = new CheckBox();
    internal ComboBox cbo_discrete_option = new ComboBox();
    internal Slider slider_discrete_len1 = new Slider();
    internal Slider slider_discrete_len2 = new Slider();
    internal ComboBox cbo_discrete_start = new ComboBox();

    /// <summary>
    /// In the Interleaved group, the option combo, both sliders and cbo_interleaved_verification
    /// are subscribed. The security and start combos and both checkboxes are not.
    /// </summary>
    internal CheckBox chk_output_interleaved25 = new CheckBox();
    internal CheckBox chk_interleaved25 = new CheckBox();
    internal Button btn_interleaved25_info = new Button();
    internal RowDefinition interleaved_length_option = new RowDefinition();
    internal RowDefinition interleaved_checkdigit = new RowDefinition();
    internal RowDefinition interleaved_transmit = new RowDefinition();
    internal RowDefinition interleaved_convert = new RowDefinition();
    internal RowDefinition interleaved_security = new RowDefinition();
    internal RowDefinition interleaved_selection = new RowDefinition();
    internal Label lbl_interleaved_len1 = new Label();
    internal Label lbl_interleaved_value1 = new Label();
    internal Label lbl_interleaved_len2 = new Label();
    internal Label lbl_interleaved_value2 = new Label();
    internal CheckBox chk_interleaved_transmit = new CheckBox();
    internal CheckBox chk_interleaved_convert = new CheckBox();
    internal ComboBox cbo_interleaved_option = new ComboBox();
    internal Slider slider_interleaved_len1 = new Slider();
    internal Slider slider_interleaved_len2 = new Slider();
    internal ComboBox cbo_interleaved_verification = new ComboBox();
    internal ComboBox cbo_interleaved_security = new ComboBox();
    internal ComboBox cbo_interleaved_start = new ComboBox();

    /// <summary>
    /// Matrix 2 of 5 wires cbo_Matrix25_option and both sliders. The redundancy, check digit and
    /// transmit checkboxes and cbo_matrix_start are unwired.
    /// </summary>
    internal Flipper flp_matrix25 = new Flipper();
    internal CheckBox chk_output_matrix25 = new CheckBox();
    internal CheckBox chk_matrix25 = new CheckBox();
    internal Button btn_matrix25_info = new Button();
    internal RowDefinition matrix_length_option = new RowDefinition();
    internal RowDefinition matrix_redunancy = new RowDefinition();
    internal RowDefinition matrix_checkdigit = new RowDefinition();
    internal RowDefinition matrix_transmit = new RowDefinition();
    internal RowDefinition matrix_selection = new RowDefinition();
    internal Label lbl_matrix25_len1 = new Label();
    internal Label lbl_matrix25_value1 = new Label();
    internal Label lbl_matrix25_len2 = new Label();
    internal Label lbl_matrix25_value2 = new Label();
    internal CheckBox chk_matrix_redunancy = new CheckBox();
    internal CheckBox chk_matrix_checkdigit = new CheckBox();
    internal CheckBox chk_matrix_transmit = new CheckBox();
    internal ComboBox cbo_Matrix25_option = new ComboBox();
    internal Slider slider_matrix_len1 = new Slider();
    internal Slider slider_matrix_len2 = new Slider();
    internal ComboBox cbo_matrix_start = new ComboBox();

    /// <summary>
    /// chk_composite sends both Checked and Unchecked to Chk_composite_Checked, so one method runs
    /// for both directions and must take the direction from the checkbox state, not from which
    /// event fired.
    /// </summary>
    internal Flipper flp_composite = new Flipper();
    internal CheckBox chk_output_composite = new CheckBox();
    internal CheckBox chk_composite = new CheckBox();
    internal Button btn_composite_info = new Button();
    internal RowDefinition item_composite_ab = new RowDefinition();
    internal RowDefinition item_composite_c = new RowDefinition();
    internal RowDefinition item_composite_tlc39 = new RowDefinition();
    internal RowDefinition item_composite_title = new RowDefinition();
    internal RowDefinition item_composite_mode = new RowDefinition();
    internal RowDefinition item_composite_emulation = new RowDefinition();
    /// <summary>
    /// chk_ab, chk_c and chk_tlc39 share Chk_composite_item_Checked for Checked but each has its
    /// own Unchecked handler. chk_composite_emulation and cbo_composite are unwired.
    /// </summary>
    internal CheckBox chk_ab = new CheckBox();
    internal CheckBox chk_c = new CheckBox();
    internal CheckBox chk_tlc39 = new CheckBox();
    internal CheckBox chk_composite_emulation = new CheckBox();
    internal ComboBox cbo_composite = new ComboBox();

    /// <summary>
    /// In the GS1 DataBar omnidirectional group, both the main checkbox and the convert checkbox
    /// have separate Checked and Unchecked handlers. The transmit and app id checkboxes and the
    /// security combo are unwired.
    /// </summary>
    internal Flipper flp_databar_14 = new Flipper();
    internal CheckBox chk_output_omndirectional = new CheckBox();
    internal CheckBox chk_gs1databar_omndirectional = new CheckBox();
    internal Button btn_omndirectional_info = new Button();
    internal Grid grid_gs1databar_omndirectional = new Grid();
    internal CheckBox chk_gs1databar_omndirectional_convert = new CheckBox();
    internal CheckBox chk_gs1databar_omndirectional_transmit = new CheckBox();
    internal CheckBox chk_gs1databar_omndirectional_app_id = new CheckBox();
    internal ComboBox cbo_gs1databar_omndirectional_security = new ComboBox();

    /// <summary>
    /// In the limited group, only the convert checkbox is subscribed. Unlike the omnidirectional
    /// and expanded groups, chk_gs1databar_limited itself has no handler.
    /// </summary>
    internal Flipper flp_databar_limited = new Flipper();
    internal CheckBox chk_output_limited = new CheckBox();
    internal CheckBox chk_gs1databar_limited = new CheckBox();
    internal Button btn_limited_info = new Button();
    internal Grid grid_gs1databar_limited = new Grid();
    internal CheckBox chk_gs1databar_limited_convert = new CheckBox();
    internal CheckBox chk_gs1databar_limited_transmit = new CheckBox();
    internal CheckBox chk_gs1databar_limited_app_id = new CheckBox();
    internal ComboBox cbo_gs1databar_limited_security = new ComboBox();

    /// <summary>
    /// In the expanded group, the main checkbox has Checked and Unchecked handlers and
    /// btn_expanded_char has a Click handler. The text box and the security combo are unwired.
    /// </summary>
    internal Flipper flp_databar_expanded = new Flipper();
    internal CheckBox chk_output_expanded = new CheckBox();
    internal CheckBox chk_gs1databar_expanded = new CheckBox();
    internal Button btn_expanded_info = new Button();
    internal Grid grid_gs1databar_expanded = new Grid();
    internal TextBox txt_gs1databar_expanded = new TextBox();
    internal ComboBox cbo_gs1databar_expanded_security = new ComboBox();
    internal Button btn_expanded_char = new Button();

    /// <summary>
    /// The Korean group is only a Flipper and two checkboxes, and none of them is subscribed.
    /// </summary>
    internal Flipper flp_korean = new Flipper();
    internal CheckBox chk_output_korean = new CheckBox();
    internal CheckBox chk_korean = new CheckBox();

    /// <summary>
    /// The MSI group wires the option combo, both sliders and cbo_msi_checkdigit. cbo_msi_algorithm
    /// and chk_msi_transmit are unwired.
    /// </summary>
    internal CheckBox chk_output_msi = new CheckBox();
    internal CheckBox chk_msi = new CheckBox();
    internal Button btn_msi_info = new Button();
    internal RowDefinition msi_length_iption = new RowDefinition();
    internal RowDefinition msi_checkdigit = new RowDefinition();
    internal RowDefinition msi_transmit = new RowDefinition();
    internal RowDefinition msi_algorithm = new RowDefinition();
    internal Label lbl_msi_len1 = new Label();
    internal Label lbl_msi_value1 = new Label();
    internal Label lbl_msi_len2 = new Label();
    internal Label lbl_msi_value2 = new Label();
    internal CheckBox chk_msi_transmit = new CheckBox();
    internal ComboBox cbo_msi_option = new ComboBox();
    internal Slider slider_msi_len1 = new Slider();
    internal Slider slider_msi_len2 = new Slider();
    internal ComboBox cbo_msi_checkdigit = new ComboBox();
    internal ComboBox cbo_msi_algorithm = new ComboBox();

    internal Flipper flp_postal = new Flipper();
    internal CheckBox chk_output_postal = new CheckBox();
    /// <summary>
    /// chk_postal sends Checked and Unchecked to the same Chk_postal_Checked, so that one method
    /// handles both directions. Its MouseWheel event, which bubbles up from child elements, goes to
    /// PopupBox_MouseWheel.
    /// </summary>
    internal CheckBox chk_postal = new CheckBox();
    internal Button btn_postal_info = new Button();
    internal Grid grid_postal = new Grid();
    /// <summary>
    /// The eight carrier checkboxes from chk_australian to chk_uk share Chk_postal_item_Checked on
    /// Checked, and each has its own Unchecked handler. chk_us_checkdigit and chk_uk_checkdigit
    /// have no handlers.
    /// </summary>
    internal CheckBox chk_australian = new CheckBox();
    internal CheckBox chk_japan = new CheckBox();
    internal CheckBox chk_dutch = new CheckBox();
    internal CheckBox chk_uspostnet = new CheckBox();
    internal CheckBox chk_usplanet = new CheckBox();
    internal CheckBox chk_usps = new CheckBox();
    internal CheckBox chk_upu = new CheckBox();
    internal CheckBox chk_uk = new CheckBox();
    internal CheckBox chk_us_checkdigit = new CheckBox();
    internal CheckBox chk_uk_checkdigit = new CheckBox();

    /// <summary>
    /// EAN-8 has two length sliders with handlers but no option combo. The addon combos and the
    /// transmit and convert checkboxes are unwired.
    /// </summary>
    internal CheckBox chk_output_ean8 = new CheckBox();
    internal CheckBox chk_ean8 = new CheckBox();
    internal Button btn_ean8_info = new Button();
    internal RowDefinition ean8_addon2 = new RowDefinition();
    internal RowDefinition ean8_addon5 = new RowDefinition();
    internal RowDefinition ean8_transmit = new RowDefinition();
    internal RowDefinition ean8_convert = new RowDefinition();
    internal RowDefinition ean8_min = new RowDefinition();
    internal RowDefinition ean8_max = new RowDefinition();
    internal CheckBox chk_ean8_transmit = new CheckBox();
    internal CheckBox chk_ean8_convert = new CheckBox();
    internal Label lbl_ean8_len1 = new Label();
    internal Label lbl_ean8_value1 = new Label();
    internal Label lbl_ean8_len2 = new Label();
    internal Label lbl_ean8_value2 = new Label();
    internal ComboBox cbo_ean8_addon2 = new ComboBox();
    internal ComboBox cbo_ean8_addon5 = new ComboBox();
    internal Slider slider_ean8_len1 = new Slider();
    internal Slider slider_ean8_len2 = new Slider();

    /// <summary>
    /// No control in the EAN-13 group is subscribed in InitializeComponent, including the bookland,
    /// addon and security combos.
    /// </summary>
    internal Flipper flp_ean13 = new Flipper();
    internal CheckBox chk_output_ean13 = new CheckBox();
    internal CheckBox chk_ean13 = new CheckBox();
    internal Button btn_ean13_info = new Button();
    internal RowDefinition item_ean13_bookland = new RowDefinition();
    internal RowDefinition item_ean13_isbn_format = new RowDefinition();
    internal RowDefinition item_ean13_issn = new RowDefinition();
    internal RowDefinition item_ean13_security = new RowDefinition();
    internal CheckBox chk_ean13_bookland = new CheckBox();
    internal CheckBox chk_ean13_transmit = new CheckBox();
    internal CheckBox chk_ean13_issn = new CheckBox();
    internal ComboBox cbo_bookland_format = new ComboBox();
    internal ComboBox cbo_ean13_addon2 = new ComboBox();
    internal ComboBox cbo_ean13_addon5 = new ComboBox();
    internal ComboBox cbo_ean13_security = new ComboBox();

    /// <summary>
    /// The UPC-A, UPC-E and UPC-E1 groups get no handlers in InitializeComponent.
    /// </summary>
    internal Flipper flp_upc_a = new Flipper();
    internal CheckBox chk_output_upca = new CheckBox();
    internal CheckBox chk_upca = new CheckBox();
    internal Button btn_upca_info = new Button();
    internal CheckBox chk_upca_transmit = new CheckBox();
    internal CheckBox chk_upca_convert = new CheckBox();
    internal ComboBox cbo_upca_addon2 = new ComboBox();
    internal ComboBox cbo_upca_addon5 = new ComboBox();
    internal ComboBox cbo_upca_preamble = new ComboBox();

    internal Flipper flp_upc_e = new Flipper();
    internal CheckBox chk_output_upce = new CheckBox();
    internal CheckBox chk_upce = new CheckBox();
    internal Button btn_upce_info = new Button();
    internal RowDefinition item_upce_convert = new RowDefinition();
    internal RowDefinition item_upce_transmit = new RowDefinition();
    internal RowDefinition item_upce_selection = new RowDefinition();
    internal CheckBox chk_upce_convert = new CheckBox();
    internal CheckBox chk_upce_transmit = new CheckBox();
    internal ComboBox cbo_upce_addon2 = new ComboBox();
    internal ComboBox cbo_upce_addon5 = new ComboBox();
    internal ComboBox cbo_upce_preamble = new ComboBox();
    internal ComboBox cbo_upce_selection = new ComboBox();

    internal Flipper flp_upc_e1 = new Flipper();
    internal CheckBox chk_output_upce1 = new CheckBox();
    internal CheckBox chk_upce1 = new CheckBox();
    internal Button btn_upce1_info = new Button();
    internal CheckBox chk_upce1_convert = new CheckBox();
    internal CheckBox chk_upce1_transmit = new CheckBox();
    internal ComboBox cbo_upce1_addon2 = new ComboBox();
    internal ComboBox cbo_upce1_addon5 = new ComboBox();
    internal ComboBox cbo_upce1_preamble = new ComboBox();

    /// <summary>
    /// Telepen keeps a separate RowDefinition for each length row as well as the option row. The
    /// option combo and both sliders are wired, while the format and encoding combos are not.
    /// </summary>
    internal Flipper flp_telepen = new Flipper();
    internal CheckBox chk_output_telepen = new CheckBox();
    internal CheckBox chk_telepen = new CheckBox();
    internal Button btn_telepen_info = new Button();
    internal RowDefinition item_telepen_option = new RowDefinition();
    internal RowDefinition item_telepen_len1 = new RowDefinition();
    internal RowDefinition item_telepen_len2 = new RowDefinition();
    internal RowDefinition item_telepen_format = new RowDefinition();
    internal RowDefinition item_telepen_encoding = new RowDefinition();
    internal Label lbl_telepen_len1 = new Label();
    internal Label lbl_telepen_value1 = new Label();
    internal Label lbl_telepen_len2 = new Label();
    internal Label lbl_telepen_value2 = new Label();
    internal Label lbl_format = new Label();
    internal ComboBox cbo_telepen_option = new ComboBox();
    internal Slider slider_telepen_len1 = new Slider();
    internal Slider slider_telepen_len2 = new Slider();
    internal ComboBox cbo_telepen_format = new ComboBox();
    internal ComboBox cbo_telepen_encoding = new ComboBox();

    /// <summary>
    /// Plessey follows the Telepen layout, with one row per length slider. The option combo and
    /// both sliders are wired, while the transmit, unconventional and convert checkboxes are not.
    /// </summary>
    internal Flipper flp_plessey = new Flipper();
    internal CheckBox chk_output_plessey = new CheckBox();
    internal CheckBox chk_plessey = new CheckBox();
    internal Button btn_plessey_info = new Button();
    internal RowDefinition item_plessey_option = new RowDefinition();
    internal RowDefinition item_plessey_len1 = new RowDefinition();
    internal RowDefinition item_plessey_len2 = new RowDefinition();
    internal RowDefinition item_plessey_transmit = new RowDefinition();
    internal RowDefinition item_plessey_unconventional = new RowDefinition();
    internal RowDefinition item_plessey_convert = new RowDefinition();
    internal Label lbl_plessey_len1 = new Label();
    internal Label lbl_plessey_value1 = new Label();
    internal Label lbl_plessey_len2 = new Label();
    internal Label lbl_plessey_value2 = new Label();
    internal CheckBox chk_plessey_transmit = new CheckBox();
    internal CheckBox chk_plessey_unconventional = new CheckBox();
    internal CheckBox chk_plessey_convert = new CheckBox();
    internal ComboBox cbo_plessey_option = new ComboBox();
    internal Slider slider_plessey_len1 = new Slider();
    internal Slider slider_plessey_len2 = new Slider();

    /// <summary>
    /// The pharmacode group's checkboxes, including chk_pharmacode_transmit, get no handlers here.
    /// </summary>
    internal Flipper flp_pharmacode = new Flipper();
    internal CheckBox chk_output_pharmacode = new CheckBox();
    internal CheckBox chk_pharmacode = new CheckBox();
    internal Button btn_pharmacode_info = new Button();
    internal CheckBox chk_pharmacode_transmit = new CheckBox();

    /// <summary>
    /// chk_coupon and chk_output_coupon have no handlers in InitializeComponent.
    /// </summary>
    internal Flipper flp_coupon = new Flipper();
    internal CheckBox chk_output_coupon = new CheckBox();
    internal CheckBox chk_coupon = new CheckBox();
    internal Button btn_coupon_info = new Button();
    internal ComboBox cbo_coupon_report = new ComboBox();

    /// <summary>
    /// Each += adds another subscription, so calling this method a second time would run every
    /// handler twice per event. It should run exactly once. Property values set on the controls
    /// before the call raise no handler, but once it has run, programmatic changes to subscribed
    /// sliders, combos and checkboxes reach the handlers just as user input does. In WPF, Loaded
    /// can fire again when the control is removed from and re-added to the visual tree, so
    /// UserControl_Loaded may run more than once.
    /// </summary>
    public void InitializeComponent()
    {
        Content = Client;
        Loaded += UserControl_Loaded;

        cbo_codabar_option.SelectionChanged += Cbo_codabar_option_SelectionChanged;
        slider_codabar_len1.ValueChanged += Slider_codabar_len1_ValueChanged;
        slider_codabar_len2.ValueChanged += Slider_codabar_len2_ValueChanged;
        cbo_codabar_verify.SelectionChanged += Cbo_codabar_verify_SelectionChanged;

        cbo_code11_check.SelectionChanged += Cbo_code11_check_SelectionChanged;
        cbo_code11_option.SelectionChanged += Cbo_code11_option_SelectionChanged;
        slider_code11_len1.ValueChanged += Slider_code11_len1_ValueChanged;
        slider_code11_len2.ValueChanged += Slider_code11_len2_ValueChanged;

        cbo_code39_option.SelectionChanged += Cbo_code39_option_SelectionChanged;
        slider_code39_len1.ValueChanged += Slider_code39_len1_ValueChanged;
        slider_code39_len2.ValueChanged += Slider_code39_len2_ValueChanged;

        cbo_code93_option.SelectionChanged += Cbo_code93_option_SelectionChanged;
        slider_code93_len1.ValueChanged += Slider_code93_len1_ValueChanged;
        slider_code93_len2.ValueChanged += Slider_code93_len2_ValueChanged;

        chk_code128.Checked += Chk_code128_Checked;
        chk_code128.Unchecked += Chk_code128_Unchecked;
        cbo_code128_option.SelectionChanged += Cbo_code128_option_SelectionChanged;
        slider_code128_len1.ValueChanged += Slider_code128_len1_ValueChanged;
        slider_code128_len2.ValueChanged += Slider_code128_len2_ValueChanged;

        btn_gs1128_char.Click += Btn_gs1128_char_Click;
        btn_gs1128_mark1.Click += Btn_gs1128_mark1_Click;
        btn_gs1128_mark2.Click += Btn_gs1128_mark2_Click;

        slider_isbt128_redundancy.ValueChanged += Slider_isbt128_redundancy_ValueChanged;

        cbo_chinese25_option.SelectionChanged += Cbo_chinese25_option_SelectionChanged;
        slider_chinese25_len1.ValueChanged += Slider_chinese25_len1_ValueChanged;
        slider_chinese25_len2.ValueChanged += Slider_chinese25_len2_ValueChanged;

        cbo_discrete_option.SelectionChanged += Cbo_Industrial25_option_SelectionChanged;
        slider_discrete_len1.ValueChanged += Slider_discreate_len1_ValueChanged;
        slider_discrete_len2.ValueChanged += Slider_discreate_len2_ValueChanged;

        cbo_interleaved_option.SelectionChanged += Cbo_Interleaved25_option_SelectionChanged;
        slider_interleaved_len1.ValueChanged += Slider_interleaved_len1_ValueChanged;
        slider_interleaved_len2.ValueChanged += Slider_interleaved_len2_ValueChanged;
        cbo_interleaved_verification.SelectionChanged += Cbo_interleaved_verification_SelectionChanged;

        cbo_Matrix25_option.SelectionChanged += Cbo_Matrix25_option_SelectionChanged;
        slider_matrix_len1.ValueChanged += Slider_matrix_len1_ValueChanged;
        slider_matrix_len2.ValueChanged += Slider_matrix_len2_ValueChanged;

        chk_composite.Checked += Chk_composite_Checked;
        chk_composite.Unchecked += Chk_composite_Checked;
        chk_ab.Checked += Chk_composite_item_Checked;
        chk_ab.Unchecked += Chk_ab_Unchecked;
        chk_c.Checked += Chk_composite_item_Checked;
        chk_c.Unchecked += Chk_c_Unchecked;
        chk_tlc39.Checked += Chk_composite_item_Checked;
        chk_tlc39.Unchecked += Chk_tlc39_Unchecked;

        chk_gs1databar_omndirectional.Checked += Chk_gs1databar_omndirectional_Checked;
        chk_gs1databar_omndirectional.Unchecked += Chk_gs1databar_omndirectional_Unchecked;
        chk_gs1databar_omndirectional_convert.Checked += Chk_gs1databar_omndirectional_convert_Checked;
        chk_gs1databar_omndirectional_convert.Unchecked += Chk_gs1databar_omndirectional_convert_Unchecked;

        chk_gs1databar_limited_convert.Checked += Chk_gs1databar_limited_convert_Checked;
        chk_gs1databar_limited_convert.Unchecked += Chk_gs1databar_limited_convert_Unchecked;

        chk_gs1databar_expanded.Checked += Chk_gs1databar_expanded_Checked;
        chk_gs1databar_expanded.Unchecked += Chk_gs1databar_expanded_Unchecked;
        btn_expanded_char.Click += Btn_expanded_char_Click;

        cbo_msi_option.SelectionChanged += Cbo_msi_option_SelectionChanged;
        slider_msi_len1.ValueChanged += Slider_msi_len1_ValueChanged;
        slider_msi_len2.ValueChanged += Slider_msi_len2_ValueChanged;
        cbo_msi_checkdigit.SelectionChanged += Cbo_msi_checkdigit_SelectionChanged;

        chk_postal.Checked += Chk_postal_Checked;
        chk_postal.Unchecked += Chk_postal_Checked;
        chk_postal.MouseWheel += PopupBox_MouseWheel;
        chk_australian.Checked += Chk_postal_item_Checked;
        chk_australian.Unchecked += Chk_australian_Unchecked;
        chk_japan.Checked += Chk_postal_item_Checked;
        chk_japan.Unchecked += Chk_japan_Unchecked;
        chk_dutch.Checked += Chk_postal_item_Checked;
        chk_dutch.Unchecked += Chk_dutch_Unchecked;
        chk_uspostnet.Checked += Chk_postal_item_Checked;
        chk_uspostnet.Unchecked += Chk_uspostnet_Unchecked;
        chk_usplanet.Checked += Chk_postal_item_Checked;
        chk_usplanet.Unchecked += Chk_usplanet_Unchecked;
        chk_usps.Checked += Chk_postal_item_Checked;
        chk_usps.Unchecked += Chk_usps_Unchecked;
        chk_upu.Checked += Chk_postal_item_Checked;
        chk_upu.Unchecked += Chk_upu_Unchecked;
        chk_uk.Checked += Chk_postal_item_Checked;
        chk_uk.Unchecked += Chk_uk_Unchecked;

        slider_ean8_len1.ValueChanged += Slider_ean8_len1_ValueChanged;
        slider_ean8_len2.ValueChanged += Slider_ean8_len2_ValueChanged;

        cbo_telepen_option.SelectionChanged += Cbo_telepen_option_SelectionChanged;
        slider_telepen_len1.ValueChanged += Slider_telepen_len1_ValueChanged;
        slider_telepen_len2.ValueChanged += Slider_telepen_len2_ValueChanged;

        cbo_plessey_option.SelectionChanged += Cbo_plessey_option_SelectionChanged;
        slider_plessey_len1.ValueChanged += Slider_plessey_len1_ValueChanged;
        slider_plessey_len2.ValueChanged += Slider_plessey_len2_ValueChanged;

        cbo_coupon_report.SelectionChanged += Cbo_plessey_option_SelectionChanged;
    }
}
