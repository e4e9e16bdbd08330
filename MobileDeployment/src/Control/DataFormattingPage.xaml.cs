/*
 * Edits a list of ReaderFormatting rules, each holding match criteria (code type, code length,
 * position, specific text) and an ordered list of ReaderAction steps. The constructor keeps the
 * caller's list. UserControl_Loaded picks one of seven code-type choice arrays from the project's
 * reader id and fills rule_list from that list. Editing a rule copies its fields into the detail
 * controls and hides rule_list; Apply writes the controls back into the same rule object and
 * Cancel leaves the criteria untouched. SaveData hands the listed rules back, ResetData empties
 * the list, and the rule and action lists are each capped at 50 entries.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.UI.Reader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;

namespace MobileDeployment.Control
{
    /// <summary>
    /// DataFormattingPage.xaml の相互作用ロジック
    /// </summary>
    public partial class DataFormattingPage : UserControl
    {
        /// <summary>
        /// コード種類選択肢設定
        /// </summary>
        public ComboBoxIntegerItem[] SE4500Choice = new ComboBoxIntegerItem[44]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)DataFormattingCodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_AustralianPostal"), Value = (int)DataFormattingCodeType.AustralianPostal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Aztec"), Value = (int)DataFormattingCodeType.Aztec},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Chinese25"), Value = (int)DataFormattingCodeType.Chinese25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)DataFormattingCodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)DataFormattingCodeType.Code_11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)DataFormattingCodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)DataFormattingCodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)DataFormattingCodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeA"), Value = (int)DataFormattingCodeType.CompositeA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeB"), Value = (int)DataFormattingCodeType.CompositeB},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeC"), Value = (int)DataFormattingCodeType.CompositeC},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeTLC39"), Value = (int)DataFormattingCodeType.CompositeTLC39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Coupon"), Value = (int)DataFormattingCodeType.Coupon},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DataMatrix"), Value = (int)DataFormattingCodeType.DataMatrix},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)DataFormattingCodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DotCode"), Value = (int)DataFormattingCodeType.DotCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)DataFormattingCodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)DataFormattingCodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)DataFormattingCodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)DataFormattingCodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)DataFormattingCodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)DataFormattingCodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)DataFormattingCodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)DataFormattingCodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_JapanPostal"), Value = (int)DataFormattingCodeType.Japan_Postal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Korean3of5"), Value = (int)DataFormattingCodeType.Korean3of5},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)DataFormattingCodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MaxiCode"), Value = (int)DataFormattingCodeType.MaxiCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroPdf417"), Value = (int)DataFormattingCodeType.MicroPDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroQr"), Value = (int)DataFormattingCodeType.MicroQR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)DataFormattingCodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_NetherlandsKIXCode"), Value = (int)DataFormattingCodeType.KIX},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Pdf417"), Value = (int)DataFormattingCodeType.PDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_QrCode"), Value = (int)DataFormattingCodeType.QR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Trioptic"), Value = (int)DataFormattingCodeType.Trioptic},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UKPostal"), Value = (int)DataFormattingCodeType.UK_Postal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)DataFormattingCodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)DataFormattingCodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)DataFormattingCodeType.UpcE1},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UPUFICSPostal"), Value = (int)DataFormattingCodeType.UPU_FICS_Postal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_USPlanet"), Value = (int)DataFormattingCodeType.US_Planet},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_USPostnet"), Value = (int)DataFormattingCodeType.US_Postnet},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_USPSPostal"), Value = (int)DataFormattingCodeType.USPS_4CB}
            };

        /// <summary>
        /// Code-type choices shown when UserControl_Loaded matches one of the four SE955-family
        /// reader cases. The values come from SE955CodeType, not DataFormattingCodeType, so the
        /// integer Apply stores depends on which array was shown. As with every choice array here,
        /// the size in brackets must equal the number of initializers or the file will not compile,
        /// so adding an entry means changing the size too.
        /// </summary>
        public ComboBoxIntegerItem[] SE955Choice = new ComboBoxIntegerItem[23]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)SE955CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Chinese25"), Value = (int)SE955CodeType.Chinese25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)SE955CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)SE955CodeType.Code11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)SE955CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)SE955CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)SE955CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Coupon"), Value = (int)SE955CodeType.Coupon},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)SE955CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)SE955CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)SE955CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)SE955CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)SE955CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)SE955CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)SE955CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)SE955CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)SE955CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)SE955CodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)SE955CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Trioptic"), Value = (int)SE955CodeType.Trioptic},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)SE955CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)SE955CodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)SE955CodeType.UpcE1}
            };

        /// <summary>
        /// Choices for the SE1524ER reader, built from SE1524CodeType values. Like the other
        /// arrays, it is built per page instance when fields initialize, before the constructor
        /// body runs. Each FindResource call must find a string resource with that key, or the page
        /// cannot be created.
        /// </summary>
        public ComboBoxIntegerItem[] SE1524Choice = new ComboBoxIntegerItem[20]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)SE1524CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)SE1524CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)SE1524CodeType.Code11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)SE1524CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)SE1524CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)SE1524CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Coupon"), Value = (int)SE1524CodeType.Coupon},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)SE1524CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)SE1524CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)SE1524CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)SE1524CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)SE1524CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)SE1524CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)SE1524CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)SE1524CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)SE1524CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)SE1524CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)SE1524CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)SE1524CodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)SE1524CodeType.UpcE1}
            };

        /// <summary>
        /// Choices for the ED30 reader, built from SM1CodeType values. The first entry is "All", as
        /// in every array here; Btn_update_rule_Click falls back to index 0 when a stored code type
        /// has no match, so that fallback lands on "All".
        /// </summary>
        public ComboBoxIntegerItem[] SM1Choice = new ComboBoxIntegerItem[19]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)SM1CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)SM1CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)SM1CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)SM1CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)SM1CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)SM1CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)SM1CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)SM1CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)SM1CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)SM1CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)SM1CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)SM1CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)SM1CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)SM1CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)SM1CodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)SM1CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)SM1CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)SM1CodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)SM1CodeType.UpcE1},
            };

        /// <summary>
        /// Choices for the EX25 reader, built from EX25CodeType values. The list includes entries
        /// such as Plessey and Telepen that SE4500Choice does not carry.
        /// </summary>
        public ComboBoxIntegerItem[] EX25Choice = new ComboBoxIntegerItem[39]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)EX25CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_AustralianPostal"), Value = (int)EX25CodeType.AustralianPostal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Aztec"), Value = (int)EX25CodeType.Aztec},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)EX25CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)EX25CodeType.Code11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)EX25CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)EX25CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)EX25CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeA"), Value = (int)EX25CodeType.CompositeA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeB"), Value = (int)EX25CodeType.CompositeB},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeC"), Value = (int)EX25CodeType.CompositeC},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DataMatrix"), Value = (int)EX25CodeType.DataMatrix},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)EX25CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)EX25CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)EX25CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)EX25CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)EX25CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)EX25CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)EX25CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)EX25CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)EX25CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_JapanPostal"), Value = (int)EX25CodeType.Japan_Postal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)EX25CodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MaxiCode"), Value = (int)EX25CodeType.MaxiCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroPdf417"), Value = (int)EX25CodeType.MicroPDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroQr"), Value = (int)EX25CodeType.MicroQR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)EX25CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_NetherlandsKIXCode"), Value = (int)EX25CodeType.KIX},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Pdf417"), Value = (int)EX25CodeType.PDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Plessey"), Value = (int)EX25CodeType.Plessey},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_QrCode"), Value = (int)EX25CodeType.QR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Telepen"), Value = (int)EX25CodeType.Telepen},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Trioptic"), Value = (int)EX25CodeType.Trioptic},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UKPostal"), Value = (int)EX25CodeType.UK_Postal},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)EX25CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)EX25CodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)EX25CodeType.UpcE1},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_USPlanet"), Value = (int)EX25CodeType.US_Planet},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_USPostnet"), Value = (int)EX25CodeType.US_Postnet}
            };

        /// <summary>
        /// Choices for the SE2300_12 reader, built from SM2CodeType values. The integer an entry
        /// carries is the value of its SM2CodeType member, which may differ from the
        /// DataFormattingCodeType member with the same name.
        /// </summary>
        public ComboBoxIntegerItem[] SM2Choice = new ComboBoxIntegerItem[32]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)SM2CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Aztec"), Value = (int)SM2CodeType.Aztec},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)SM2CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)SM2CodeType.Code_11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)SM2CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)SM2CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)SM2CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeA"), Value = (int)SM2CodeType.CompositeA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeB"), Value = (int)SM2CodeType.CompositeB},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeC"), Value = (int)SM2CodeType.CompositeC},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DataMatrix"), Value = (int)SM2CodeType.DataMatrix},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)SM2CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DotCode"), Value = (int)SM2CodeType.DotCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)SM2CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)SM2CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)SM2CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)SM2CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)SM2CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)SM2CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)SM2CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)SM2CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)SM2CodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MaxiCode"), Value = (int)SM2CodeType.MaxiCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroPdf417"), Value = (int)SM2CodeType.MicroPDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MicroQr"), Value = (int)SM2CodeType.MicroQR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)SM2CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Pdf417"), Value = (int)SM2CodeType.PDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Plessey"), Value = (int)SM2CodeType.Plessey},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_QrCode"), Value = (int)SM2CodeType.QR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Telepen"), Value = (int)SM2CodeType.Telepen},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)SM2CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)SM2CodeType.UpcE}
            };

        /// <summary>
        /// Choices for the N6703_40 reader, built from N6703CodeType values. Only one of the seven
        /// arrays becomes cbo_type's ItemsSource per Loaded event, but all seven are built for
        /// every page instance.
        /// </summary>
        public ComboBoxIntegerItem[] N6703Choice = new ComboBoxIntegerItem[34]
            {
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_All"), Value = (int)N6703CodeType.All},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Aztec"), Value = (int)N6703CodeType.Aztec},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Chinese25"), Value = (int)N6703CodeType.Chinese25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Codabar"), Value = (int)N6703CodeType.Codabar},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code11"), Value = (int)N6703CodeType.Code_11},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code128"), Value = (int)N6703CodeType.Code128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code39"), Value = (int)N6703CodeType.Code39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Code93"), Value = (int)N6703CodeType.Code93},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeA"), Value = (int)N6703CodeType.CompositeA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeB"), Value = (int)N6703CodeType.CompositeB},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeC"), Value = (int)N6703CodeType.CompositeC},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_CompositeTLC39"), Value = (int)N6703CodeType.CompositeTLC39},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Coupon"), Value = (int)N6703CodeType.Coupon},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_DataMatrix"), Value = (int)N6703CodeType.DataMatrix},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Discrete25"), Value = (int)N6703CodeType.Discrete25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN13"), Value = (int)N6703CodeType.EAN13},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_EAN8"), Value = (int)N6703CodeType.EAN8},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBar14"), Value = (int)N6703CodeType.GS1DataBar14},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarExpanded"), Value = (int)N6703CodeType.GS1DataBarExp},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1DataBarLimited"), Value = (int)N6703CodeType.GS1DataBarLim},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_GS1128"), Value = (int)N6703CodeType.GS1_128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Interleaved25"), Value = (int)N6703CodeType.Interleaved25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_ISBT128"), Value = (int)N6703CodeType.ISBT128},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Korean3of5"), Value = (int)N6703CodeType.Korean3of5},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Matrix25"), Value = (int)N6703CodeType.Matrix25},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MaxiCode"), Value = (int)N6703CodeType.MaxiCode},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_MSI"), Value = (int)N6703CodeType.MSI},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Pdf417"), Value = (int)N6703CodeType.PDF417},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_QrCode"), Value = (int)N6703CodeType.QR},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Telepen"), Value = (int)N6703CodeType.Telepen},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_Trioptic"), Value = (int)N6703CodeType.Trioptic},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcA"), Value = (int)N6703CodeType.UpcA},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE"), Value = (int)N6703CodeType.UpcE},
                new ComboBoxIntegerItem{Text = (string)Application.Current.FindResource("STR_UpcE1"), Value = (int)N6703CodeType.UpcE1}
            };

        /// <summary>
        /// Shared helper obtained from Global.getInstance(); the page uses it only to read the
        /// project's reader id.
        /// </summary>
        private Global MDSHelper;
        /// <summary>
        /// Reader id read in UserControl_Loaded; it decides which choice array cbo_type shows. It
        /// stays at the default 0 until the first Loaded event.
        /// </summary>
        private int ReaderID;
        /// <summary>
        /// The rule list passed to the constructor. rule_list is filled with these same objects, so
        /// changes made by Apply reach the objects in this list as well.
        /// </summary>
        private List<ReaderFormatting> current;

        /// <summary>
        /// データフォーマッティング
        /// </summary>
        /// <param name="setting"></param>
        public DataFormattingPage(List<ReaderFormatting> setting)
        {
            // Takes the Global instance once and keeps it for the Loaded handler.
            MDSHelper = Global.getInstance();
            // Stores the reference without copying. The list is read again on every Loaded event,
            // so it must stay alive and non-null for the page's lifetime, or the foreach throws
            // and the catch below only logs it.
            current = setting;

            //UI part
            InitializeComponent();
            // This must come after InitializeComponent, because named elements such as root are
            // assigned inside that call and would be null before it.
            root.DataContext = new ExpanderOption();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This is read on Loaded rather than in the constructor, so the choice list follows
            // the reader configured at the time the page is shown.
            ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);
            // Maps reader ids to choice arrays. Any id not listed, including an unset one, falls
            // to the SE4500 list, which has the largest set of entries.
            switch (ReaderID)
            {
                // These four reader ids share the SE955 list; the cases fall through to one
                // assignment.
                case (int)ReaderName.ReaderMotion_SE955:
                case (int)ReaderName.ReaderMotion_SE955_DF:
                case (int)ReaderName.ReaderMotion_SE55KHD:
                case (int)ReaderName.Reader_SE55:
                    cbo_type.ItemsSource = SE955Choice;     //SE955中文外傳選項
                    break;
                case (int)ReaderName.ReaderMotion_SE1524ER:
                    cbo_type.ItemsSource = SE1524Choice;    //SE1524中文外傳選項
                    break;
                case (int)ReaderName.ReaderMotion_ED30:
                    cbo_type.ItemsSource = SM1Choice;       //ED30中文外傳選項
                    break;
                case (int)ReaderName.ReaderMotion_EX25:
                    cbo_type.ItemsSource = EX25Choice;      //EX25中文外傳選項
                    break;
                case (int)ReaderName.ReaderMotion_SE2300_12:
                    cbo_type.ItemsSource = SM2Choice;       //SE2300中文外傳選項
                    break;
                case (int)ReaderName.ReaderMotion_N6703_40:
                    cbo_type.ItemsSource = N6703Choice;     //N6703中文外傳選項
                    break;
                // The default branch covers every reader id without its own case.
                default:
                    cbo_type.ItemsSource = SE4500Choice;    //SE4500中文外傳選項
                    break;
            }
            
            //設定選項恢復
            try
            {
                // Clearing first makes each Loaded event rebuild rule_list from the constructor's
                // list instead of appending duplicates when the control is loaded again.
                rule_list.Items.Clear();
                //載入設定
                foreach (ReaderFormatting rule in current)
                {
                    // The same ReaderFormatting instance is added, not a copy, so edits made
                    // through rule_list change the caller's objects.
                    rule_list.Items.Add(rule);
                }
            }
            catch (Exception error)
            {
                // A failure while filling the list is logged and swallowed; the page stays usable
                // with whatever rules were added before the exception.
                LoggerManager.Print(error);
            }            
        }

        #region Public Method
        /// <summary>
        /// Empties the rule list for a reset. The source argument is only used in the log line, to
        /// record who asked for the reset.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<DataFormatting> ResetData = " + source);

            // Closing the detail view first re-enables EditPanel1 and shows rule_list again, so
            // the page does not stay in edit mode for a rule that is about to disappear.
            if (detail.Visibility == Visibility.Visible)
                HideDetail();

            // Only the displayed list is cleared; the list passed to the constructor is left as it
            // was, and the next Loaded event refills from it.
            rule_list.Items.Clear();
        }

        /// <summary>
        /// Returns the rules in their display order. The list is new, but its elements are the same
        /// objects shown in rule_list, including any changes made through Apply.
        /// </summary>
        public List<ReaderFormatting> SaveData()
        {
            List<ReaderFormatting> setting = new List<ReaderFormatting>();

            // Walks rule_list.Items directly, so a rule removed with the delete button is not
            // returned even though it may still sit in the constructor's list.
            foreach (ReaderFormatting rule in rule_list.Items)
            {
                setting.Add(rule);
            }

            return setting;
        }

        /// <summary>
        /// Whether the output-list checkbox is ticked. SetBarcodeMode only hides or shows the box,
        /// so a box ticked and then hidden still reports true here.
        /// </summary>
        public bool OutputBarcode
        {
            // IsChecked is a nullable bool; an indeterminate (null) state counts as false.
            get { return chk_output_list.IsChecked ?? false; }
        }
        #endregion

        #region slider clicked
        /// <summary>
        /// Mirrors the length slider into its label as "(value)". For example, a value of 12 shows
        /// "(12)"; the number is formatted from the double, so a fractional value would show its
        /// decimals.
        /// </summary>
        private void Slider_length_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                // This label is also set directly in Btn_update_rule_Click, so it matches the
                // loaded rule even if assigning the slider value raises no change event.
                lbl_length.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        /// <summary>
        /// Mirrors the position slider into lbl_postion in the same "(value)" form as the length
        /// label.
        /// </summary>
        private void Slider_pos_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_postion.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }
        #endregion

        #region action clicked
        /// <summary>
        /// Adds a new action to the list being edited. Nothing reaches the rule's mList until Apply
        /// copies action_list back.
        /// </summary>
        private void Btn_add_action_Click(object sender, RoutedEventArgs e)
        {
            // Caps a rule at 50 actions. The count is checked before the dialog opens, so the user
            // is not asked for input that would be refused.
            if (action_list.Items.Count >= 50)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_ActionLimit"), "ReaderDialogHost");
                return;
            }

            // Display 0 opens the editor for a new action; Btn_update_action_Click passes 1
            // together with the current values.
            EditActionWindow window = new EditActionWindow { Display = 0 };

            //new record created
            if (window.ShowDialog() == true)
            {
                // A fresh ReaderAction is built from the dialog's fields. ShowDialog returns a
                // nullable bool, and only an explicit true adds it.
                ReaderAction newaction = new ReaderAction { type = window.Type, arg1 = window.Arg1, arg2 = window.Arg2};
                action_list.Items.Add(newaction);
            }
            
            //re-focus to listview
            action_list.Focus();
        }

        /// <summary>
        /// Edits the selected action through EditActionWindow. Double-clicking action_list also
        /// routes here.
        /// </summary>
        private void Btn_update_action_Click(object sender, RoutedEventArgs e)
        {
            // The cast gives null when nothing is selected, so the handler does nothing without a
            // selection.
            ReaderAction selectAction = action_list.SelectedItem as ReaderAction;
            if (selectAction != null)
            {
                // Null arguments are passed to the dialog as empty strings, so it never receives
                // null text.
                EditActionWindow window = new EditActionWindow
                {
                    Display = 1,
                    Type = selectAction.type,
                    Arg1 = selectAction.arg1 ?? string.Empty,
                    Arg2 = selectAction.arg2 ?? string.Empty
                };

                //update record
                if (window.ShowDialog() == true)
                {
                    // The selected object is changed in place. action_list holds the same
                    // ReaderAction instances as the rule's mList, so this edit reaches the rule at
                    // once, even if the detail view is then closed with Cancel.
                    selectAction.type = window.Type;
                    selectAction.arg1 = window.Arg1;
                    selectAction.arg2 = window.Arg2;
                }
            }
        }

        /// <summary>
        /// Deletes the selected action after a confirmation shown in the "ReaderDialogHost" dialog
        /// host. The handler is async void because it is a WPF event handler that awaits
        /// DialogHost.Show.
        /// </summary>
        private async void Btn_del_action_Click(object sender, RoutedEventArgs e)
        {
            // Check for selected item
            if (action_list.SelectedIndex != -1)
            {
                // Confirm deletion
                var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel
                                                                    {
                                                                        Title = (string)Application.Current.FindResource("STR_DeleteAction"),
                                                                        Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                                                                    }),
                                                                    "ReaderDialogHost");

                // User confirmed deletion
                if (Equals(true, result))
                {
                    // Index and item are read after the await, so they reflect the selection at
                    // the moment the user confirms.
                    int current_index = action_list.SelectedIndex;
                    ReaderAction selectAction = (ReaderAction)(action_list.SelectedItem);
                    // Removing the selected item clears the ListBox selection, which is why a new
                    // index is chosen below.
                    action_list.Items.Remove(selectAction);

                    // With no actions left, the four action buttons are turned off here, because
                    // Action_list_SelectionChanged only ever switches them on.
                    if (action_list.Items.Count == 0)
                    {
                        btn_up.IsEnabled = btn_down.IsEnabled = btn_update_action.IsEnabled = btn_del_action.IsEnabled = false;
                    }
                    else
                    {
                        // Items after the removed one shift down by one, so keeping the same index
                        // selects the next action. For example, deleting index 0 of three items
                        // leaves two, and index 0 now holds the former second item.
                        if (current_index <= action_list.Items.Count - 1)
                        {
                            action_list.SelectedIndex = current_index;
                        }
                        else if (current_index > action_list.Items.Count - 1)
                        {
                            // If the last item was removed, the old index is past the end, so the
                            // new last item is selected. For example, deleting index 2 of three
                            // leaves two, and index 1 is selected.
                            action_list.SelectedIndex = action_list.Items.Count - 1;
                        }
                        else
                        {
                            action_list.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected action one place earlier. The order of action_list is the order Apply
        /// copies into the rule's mList.
        /// </summary>
        private void Btn_up_action_Click(object sender, RoutedEventArgs e)
        {
            // Check for selected item
            int selectedIndex = action_list.SelectedIndex;

            // Check if the item is not the first item
            if (selectedIndex > 0)
            {
                // Swap items
                var tempItem = action_list.Items[selectedIndex];
                // A move is a remove followed by an insert one slot earlier. For example, index 2
                // goes to 1, and the item that was at 1 ends up at 2. The check above excludes
                // both the first item and no selection (-1).
                action_list.Items.RemoveAt(selectedIndex);
                action_list.Items.Insert(selectedIndex - 1, tempItem);

                // Update the selected index
                action_list.SelectedIndex = selectedIndex - 1;
                // Selection is restored after the insert because the RemoveAt cleared it. Refresh
                // makes the list re-read its items after the move.
                action_list.Items.Refresh();
            }
        }

        /// <summary>
        /// Moves the selected action one place later, mirroring Btn_up_action_Click.
        /// </summary>
        private void Btn_down_action_Click(object sender, RoutedEventArgs e)
        {
            // Check for selected item
            int selectedIndex = action_list.SelectedIndex;

            // Check if the item is not the last item
            if (selectedIndex >= 0 && selectedIndex + 1 < action_list.Items.Count)
            {
                // Swap items
                var tempItem = action_list.Items[selectedIndex];
                // The bounds check above skips the last item and no selection; with three items,
                // index 2 fails because 3 < 3 is false. Inserting at selectedIndex + 1 after the
                // removal places the item just after its old neighbour.
                action_list.Items.RemoveAt(selectedIndex);
                action_list.Items.Insert(selectedIndex + 1, tempItem);

                // Update the selected index
                action_list.SelectedIndex = selectedIndex + 1;
                // The selection follows the moved item to its new index.
                action_list.Items.Refresh();
            }
        }
        #endregion

        #region rule clicked
        /// <summary>
        /// Reports whether any listed rule already has this name. The comparison is exact and
        /// case-sensitive, so "Rule1" and "rule1" count as different names.
        /// </summary>
        private bool CheckNameDuplicate(string name)
        {
            bool bDuplicate = false;

            foreach (ReaderFormatting rule in rule_list.Items)
            {
                // The loop stops at the first match, since one match is enough.
                if (rule.mRuleName.Equals(name))
                {
                    bDuplicate = true;
                    break;
                }
            }

            return bDuplicate;
        }

        /// <summary>
        /// Creates a named rule with default criteria and adds it to the end of rule_list. The
        /// detail view is not opened; the user edits the rule afterwards.
        /// </summary>
        private async void Btn_add_rule_Click(object sender, RoutedEventArgs e)
        {
            // Caps the page at 50 rules, checked before the name prompt appears.
            if (rule_list.Items.Count >= 50)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_RuleLimit"), "ReaderDialogHost");
                return;
            }

            var viewModel = new ADCDialogModel
            {
                Title = (string)Application.Current.FindResource("STR_NewRule"),
                Message = (string)Application.Current.FindResource("STR_CopyRuleSummary")
            };

            // TextInputDialog writes the entered name into viewModel.Text, which is read once the
            // awaited result is true.
            var result = await DialogHost.Show(new TextInputDialog(viewModel), "ReaderDialogHost");
            if (Equals(true, result))
            {
                // A duplicate name shows an error and adds nothing. The check runs only against
                // rules currently listed.
                if (CheckNameDuplicate(viewModel.Text))
                {
                    DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_DuplicateRuleName"), "ReaderDialogHost");
                    return;
                }

                // New rules match code type All with length 0, position 0 and empty specific text.
                // All is taken from DataFormattingCodeType, and Btn_update_rule_Click looks up its
                // integer in whichever choice array is shown, falling back to index 0 if no entry
                // carries it.
                ReaderFormatting rule = new ReaderFormatting
                    {
                    mRuleName = viewModel.Text,
                    mCriterionCodeType = DataFormattingCodeType.All,
                    mCriterionCodeLength = 0,
                    mCriterionPosition = 0,
                    mCriterionSpecific = string.Empty
                };
                // The new rule goes to the end of the list and is not selected.
                rule_list.Items.Add(rule);
            }

            //re-focus to listview
            rule_list.Focus();
        }

        /// <summary>
        /// Loads the selected rule into the detail controls and switches to the detail view.
        /// Double-clicking rule_list also routes here.
        /// </summary>
        private void Btn_update_rule_Click(object sender, RoutedEventArgs e)
        {
            if (rule_list.SelectedIndex != -1)
            {
                // This local shadows the field of the same name; it is the selected rule only, not
                // the constructor's list.
                var current = (ReaderFormatting)rule_list.SelectedItem;
                if (current != null)
                {
                    // Check if the item exists in the ComboBox
                    var selectedIndex = cbo_type.Items.Cast<ComboBoxIntegerItem>()
                                            .ToList()
                                            .FindIndex(item => item.Value == (int)current.mCriterionCodeType);
                    // Set the SelectedItem using the found index
                    cbo_type.SelectedIndex = (selectedIndex >= 0) ? selectedIndex : 0;

                    // The slider receives the stored integer directly. Its allowed range is set
                    // outside this class, and a value outside that range would be clamped by the
                    // slider.
                    slider_length.Value = current.mCriterionCodeLength;
                    lbl_length.Content = "(" + Convert.ToString(current.mCriterionCodeLength) + ")";

                    // The position criterion is loaded the same way as the length, with its label
                    // set explicitly.
                    slider_pos.Value = current.mCriterionPosition;
                    lbl_postion.Content = "(" + Convert.ToString(current.mCriterionPosition) + ")";

                    // The specific-text criterion goes straight into txt_specific, which also
                    // triggers Txt_TextChanged to pick that box's style.
                    txt_specific.Text = current.mCriterionSpecific;

                    // action_list is cleared before loading, so actions from a previously edited
                    // rule do not carry over.
                    action_list.Items.Clear();
                    foreach (ReaderAction action in current.mList)
                    {
                        action_list.Items.Add(action);
                    }
                }
                // The detail view opens only when a rule is selected, because of the outer check.
                ShowDetail();
            }
        }

        /// <summary>
        /// Deletes the selected rule after confirmation. The index is picked the same way as in
        /// Btn_del_action_Click.
        /// </summary>
        private async void Btn_del_rule_Click(object sender, RoutedEventArgs e)
        {
            // Check for selected item
            if (rule_list.SelectedIndex != -1)
            {
                // Confirm deletion
                var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel
                                                                    {
                                                                        Title = (string)Application.Current.FindResource("STR_DeleteRule"),
                                                                        Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                                                                    }),
                                                                    "ReaderDialogHost");

                // User confirmed deletion
                if (Equals(true, result))
                {
                    // Index and rule are read after the await, reflecting the selection at the
                    // time the user confirms.
                    int current_index = rule_list.SelectedIndex;
                    ReaderFormatting selectRule = (ReaderFormatting)(rule_list.SelectedItem);
                    rule_list.Items.Remove(selectRule);

                    if(rule_list.Items.Count == 0)
                    {
                        // Both rule buttons are turned off here, because
                        // Rule_list_SelectionChanged only ever enables them.
                        btn_update_rule.IsEnabled = btn_del_rule.IsEnabled = false;
                    }
                    else
                    {
                        // The same index now holds the following rule. For example, deleting index
                        // 1 of four leaves three, and index 1 is selected.
                        if (current_index <= rule_list.Items.Count - 1)
                        {
                            rule_list.SelectedIndex = current_index;
                        }
                        else if (current_index > rule_list.Items.Count - 1)
                        {
                            rule_list.SelectedIndex = rule_list.Items.Count - 1;
                        }
                        else
                        {
                            rule_list.SelectedIndex = 0;
                        }
                    }
                }
            }
        }
        #endregion

        #region criteria clicked
        /// <summary>
        /// Switches a text box between two styles depending on whether it is empty. FindResource
        /// searches this control's resource chain upward and returns null when cast as Style if the
        /// key holds something else.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                // Empty text selects ADCTextStyle2; any character at all, including a space,
                // selects ADCTextStyle1.
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Writes the detail controls back into the selected rule, then closes the detail view.
        /// With no rule selected, it only closes the view.
        /// </summary>
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            if (rule_list.SelectedIndex != -1)
            {
                var current = (ReaderFormatting)rule_list.SelectedItem;
                if (current != null)
                {
                    // The code type is left unchanged when cbo_type has no selection.
                    Object sot = cbo_type.SelectedItem;
                    if (sot != null)
                    {
                        ComboBoxIntegerItem selItem = (ComboBoxIntegerItem)sot;
                        // The integer from the shown array is stored as a DataFormattingCodeType
                        // whichever reader enum produced it. For example, with SE955Choice the
                        // Codabar entry stores (int)SE955CodeType.Codabar. It finds its entry
                        // again when the same array is shown, but under another reader's array the
                        // integer may match a different entry or none.
                        current.mCriterionCodeType = (DataFormattingCodeType)selItem.Value;
                    }

                    // Convert.ToInt32 rounds the double to the nearest integer, with halves going
                    // to the even number, so 4.5 becomes 4 and 5.5 becomes 6.
                    current.mCriterionCodeLength = Convert.ToInt32(slider_length.Value);
                    current.mCriterionPosition = Convert.ToInt32(slider_pos.Value);
                    // The text is stored as typed; an empty box stores an empty string.
                    current.mCriterionSpecific = txt_specific.Text;

                    // The rule's action list is replaced wholesale in the order shown, so adds,
                    // deletes and moves reach the rule only here. In-place edits made by
                    // Btn_update_action_Click have already reached it.
                    current.mList.Clear();
                    foreach (ReaderAction action in action_list.Items)
                    {
                        current.mList.Add(action);
                    }
                }
            }

            // The view is closed whether or not a rule was selected.
            HideDetail();
        }

        /// <summary>
        /// Closes the detail view without copying the criteria controls back. Actions already
        /// changed through Btn_update_action_Click stay changed, because they share objects with
        /// the rule.
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }
        #endregion

        #region misc
        /// <summary>
        /// Switches to edit mode: disables EditPanel1 and replaces rule_list with the detail panel.
        /// </summary>
        private void ShowDetail()
        {
            // EditPanel1 stays disabled until HideDetail runs from Apply, Cancel or ResetData.
            EditPanel1.IsEnabled = false;
            detail.Visibility = Visibility.Visible;
            rule_list.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Leaves edit mode by reversing the three changes made in ShowDetail, then moves focus
        /// back to rule_list.
        /// </summary>
        private void HideDetail()
        {
            EditPanel1.IsEnabled = true;
            detail.Visibility = Visibility.Collapsed;
            rule_list.Visibility = Visibility.Visible;
            // Focus returns to rule_list so keyboard work continues on the rules.
            rule_list.Focus();
        }
        #endregion

        /// <summary>
        /// Shows the output-list checkbox only when flag is true. Hiding it does not change its
        /// checked state, which OutputBarcode still reports.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag == true)
            {
                chk_output_list.Visibility = Visibility.Visible;
            }
            else
            {
                chk_output_list.Visibility = Visibility.Collapsed;
            }
        }

        #region UI status
        /// <summary>
        /// Enables the rule buttons once any rule is selected. A selection cleared to -1 leaves
        /// them as they were, which is why the delete handler disables them itself.
        /// </summary>
        private void Rule_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Check if the update button should be enabled
            if (((System.Windows.Controls.ListBox)sender).SelectedIndex != -1)
            {
                // Update and delete are enabled together, since both need only a selected rule.
                btn_update_rule.IsEnabled = btn_del_rule.IsEnabled = true;
            }
        }

        /// <summary>
        /// A double-click works like the update button. When nothing is selected, the update
        /// handler's own check makes it do nothing.
        /// </summary>
        private void Rule_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_update_rule_Click(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Enables the four action buttons whenever an action is selected. Moving the first item up
        /// or the last item down is then stopped by the bounds checks in the move handlers, not by
        /// disabling the buttons.
        /// </summary>
        private void Action_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Check if the update button should be enabled
            if (((System.Windows.Controls.ListBox)sender).SelectedIndex != -1)
            {
                btn_up.IsEnabled = btn_down.IsEnabled = btn_update_action.IsEnabled = btn_del_action.IsEnabled = true;
            }
        }   

        /// <summary>
        /// A double-click on the action list opens the same edit dialog as the update button. With
        /// no selection, the handler's null check stops it.
        /// </summary>
        private void Action_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Btn_update_action_Click(this, new RoutedEventArgs());
        }
        #endregion
    }
}
