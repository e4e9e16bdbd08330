/*
 * Declares reader settings objects, one per barcode symbology, plus data-formatting rules and an
 * abstract data-output base. Each symbology class derives from ClSymbology and overrides GetType
 * to return its own ClSymbologyType value, so code holding a base reference can tell the kinds
 * apart without reflection. That member hides object.GetType only when called through these types.
 * Each constructor sets the defaults, so a new object already describes a complete setting. Some
 * classes expose public fields and others auto-properties, so code that reflects only over
 * properties misses the field-based ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GaldeVik.Declare.Reader
{
    /// <summary>
    /// Chinese 2-of-5 barcode.
    /// </summary>
    public class ClChinese2Of5 : ClSymbology
    {
        /// <summary>
        /// Public fields rather than properties, unlike ClAztec or ClEan13; both length bounds
        /// start equal at 11.
        /// </summary>
        public Enable_State enable;
        public int length1;
        public int length2;
        public ClChinese2Of5()
        {
            enable = Enable_State.TRUE;
            length1 = 11;
            length2 = 11;
        }
        /// <summary>
        /// Unlike the other overrides here, this one has no EditorBrowsable attribute, so editors
        /// still list it.
        /// </summary>
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Chinese2Of5;
        }
    }
    /// <summary>
    /// UPU FICS Postal (a.k.a.Australian Post).
    /// </summary>
    public class ClAustralianPostal : ClSymbology
    {
        public Enable_State enable;
        public ClAustralianPostal()
        {
            enable = Enable_State.TRUE;
        }
        /// <summary>
        /// Hidden from editor member lists, but callers can still invoke it to learn the symbology
        /// kind.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.AustralianPostal;
        }
    }

    public class ClAztec : ClSymbology
    {
        public Enable_State enable { get; set; }
        public ClAztec()
        {
            enable = Enable_State.TRUE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Aztec;
        }
    }

    /// <summary>
    /// Composite barcode.
    /// </summary>
    public class ClComposite : ClSymbology
    {
        public Enable_State enableCc_C;
        public Enable_State enableCc_AB;
        public Enable_State enableTlc39;
        public UpcMode enableUpcMode;
        public Enable_State enableEmulationMode;
        /// <summary>
        /// Only CC-C starts enabled; CC-A/B, TLC-39 and emulation start disabled, and the UPC mode
        /// is preset to AlwaysLinksUPC.
        /// </summary>
        public ClComposite()
        {
            enableCc_C = Enable_State.TRUE;
            enableCc_AB = Enable_State.FALSE;
            enableTlc39 = Enable_State.FALSE;
            enableUpcMode = UpcMode.AlwaysLinksUPC;
            enableEmulationMode = Enable_State.FALSE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Composite;
        }
    }
    /// <summary>
    /// Coupons type:(UPC-A & UPC-E with addon)
    /// </summary>
    public class ClCoupon : ClSymbology
    {
        public Enable_State enable { get; set; }
        public ReportType couponReport { get; set; }
        /// <summary>
        /// Coupon decoding starts disabled, unlike most symbologies in this file, while the report
        /// type is already preset to BothCoupon.
        /// </summary>
        public ClCoupon()
        {
            enable = Enable_State.FALSE;
            couponReport = ReportType.BothCoupon;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.Coupon;
        }
    }

    /// <summary>
    /// Groups the criterion fields (code type, length, specific text, position) with the list of
    /// formatting actions attached to this rule.
    /// </summary>
    public class ClDataFormattingRule
    {
        public string RuleName { get; set; }
        public DataFormattingCodeType CriterionCodeType { get; set; }
        public int CriterionCodeLength { get; set; }
        public string CriterionSpecific { get; set; }
        public int CriterionPosition { get; set; }
        public List<ClDataFormattingAction> Action { get; set; }
        /// <summary>
        /// CriterionCodeType starts as All, the numeric criteria stay 0 and the strings stay null;
        /// Action starts as an empty list, so callers can add to it without creating it.
        /// </summary>
        public ClDataFormattingRule()
        {
            CriterionCodeType = DataFormattingCodeType.All;
            Action = new List<ClDataFormattingAction>();
        }
    }
    /// <summary>
    /// Data formatting action
    /// </summary>
    public class ClDataFormattingAction
    {
        public DataFormattingAction ActionId { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        /// <summary>
        /// ActionId starts at None, and both values stay null until a caller sets them.
        /// </summary>
        public ClDataFormattingAction()
        {
            ActionId = DataFormattingAction.None;
        }
    }

    /// <summary>
    /// Data Matrix barcode
    /// </summary>
    public class ClDataMatrix : ClSymbology
    {
        public Enable_State enable { get; set; }
        public string fieldSeparator { get; set; }
        //Allow the scanner to mirror image DPM barcodes
        public MirrorImage mirrorImage { get; set; }
        public Enable_State enableApplicationIdentifier { get; set; }
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }
        //Enable\disable rectangular Data Matrix barcodes
        public Enable_State rectangular { get; set; }
        //Enable\disable square Data Matrix barcodes
        public Enable_State square { get; set; }

        /// <summary>
        /// The field separator and both application-identifier marks start as empty strings rather
        /// than null; mirroring starts as Never, and both shape variants start enabled.
        /// </summary>
        public ClDataMatrix()
        {
            enable = Enable_State.TRUE;
            fieldSeparator = "";
            mirrorImage = MirrorImage.Never;
            enableApplicationIdentifier = Enable_State.FALSE;
            applicationIdentifierMark1 = "";
            applicationIdentifierMark2 = "";
            rectangular = Enable_State.TRUE;
            square = Enable_State.TRUE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.DataMatrix;
        }
    }

    /// <summary>
    /// Abstract base for output settings; any concrete subclass must report its kind by returning a
    /// ClDataOutputType from GetType, the same pattern the symbology classes use.
    /// </summary>
    public abstract class ClDataOutput
    {
        public abstract ClDataOutputType GetType();
    }

    /// <summary>
    /// DotCode barcodes
    /// </summary>
    public class ClDotCode : ClSymbology
    {
        public Enable_State enable;
        //Allow the scanner to mirror image barcodes
        public MirrorImage mirrorImage;
        public InverseType inverseType;
        public Enable_State prioritize;
        /// <summary>
        /// DotCode starts disabled, reading only regular (non-inverse) codes, with no mirroring and
        /// no priority.
        /// </summary>
        public ClDotCode()
        {
            enable = Enable_State.FALSE;
            mirrorImage = MirrorImage.Never;
            inverseType = InverseType.RegularOnly;
            prioritize = Enable_State.FALSE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.DotCode;
        }
    }

    public class ClDutchPostal : ClSymbology
    {
        public Enable_State enable;
        public ClDutchPostal()
        {
            enable = Enable_State.TRUE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.DutchPostal;
        }
    }

    public class ClEan13 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public AddonsType addon2 { get; set; }
        public AddonsType addon5 { get; set; }
        public Enable_State convertToISBN { get; set; }
        public Enable_State convertToISSN { get; set; }
        public ISBNFormat booklandISBNFormat { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public int securityLevel { get; set; }
        /// <summary>
        /// securityLevel is a plain int rather than an enum and is preset to -1; both add-on types
        /// start ignored, and neither ISBN nor ISSN conversion is on.
        /// </summary>
        public ClEan13()
        {
            enable = Enable_State.TRUE;
            addon2 = AddonsType.IgnoresAddons;
            addon5 = AddonsType.IgnoresAddons;
            convertToISBN = Enable_State.FALSE;
            convertToISSN = Enable_State.FALSE;
            booklandISBNFormat = ISBNFormat.ISBN_10;
            transmitCheckDigit = Enable_State.TRUE;
            securityLevel = -1;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.EAN13;
        }
    }
    public class ClEan8 : ClSymbology
    {
        public Enable_State enable { get; set; }
        public AddonsType addon2 { get; set; }
        public AddonsType addon5 { get; set; }
        public Enable_State transmitCheckDigit { get; set; }
        public Enable_State convertToEan13 { get; set; }
        /// <summary>
        /// Same add-on and check-digit defaults as ClEan13, with conversion to EAN-13 starting off.
        /// </summary>
        public ClEan8()
        {
            enable = Enable_State.TRUE;
            addon2 = AddonsType.IgnoresAddons;
            addon5 = AddonsType.IgnoresAddons;
            transmitCheckDigit = Enable_State.TRUE;
            convertToEan13 = Enable_State.FALSE;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ClSymbologyType GetType()
        {
            return ClSymbologyType.EAN8;
        }
    }
}
