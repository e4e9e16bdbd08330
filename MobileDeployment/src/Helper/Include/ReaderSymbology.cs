/*
 * Bundles one settings object per code type for a single reader, together with the reader id. The
 * readerId constructor builds every member at its starting value. The empty constructor leaves
 * them null so a loader can fill them, and CheckAllSymbology then takes each still-null member
 * from a freshly built default object. Clone copies member by member through each code type's own
 * Clone. Because Clone dereferences every member, an object built by the empty constructor needs
 * CheckAllSymbology to run before it is cloned. A new code type has to be added to the property
 * list, the readerId constructor, CheckAllSymbology and Clone alike.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The symbology settings of one reader profile, one member per code type.
    /// </summary>
    public class ReaderSymbology
    {
        /// <summary>
        /// Stored but never used to pick a value. The readerId constructor sets the same starting
        /// values whatever the id, and CheckAllSymbology only passes it on to its default object.
        /// </summary>
        public int ReaderID { get; set; }

        /// <summary>
        /// Defaults are always newly built objects, so two profiles given starting values never
        /// share a code-type object.
        /// </summary>
        public Codabar codabar { get; set; }
        public Code11 code11 { get; set; }
        public Code39 code39 { get; set; }
        public TriopticCode39 triopticcode39 { get; set; }
        public Code93 code93 { get; set; }
        public Code128 code128 { get; set; }
        public GS1128 gs1128 { get; set; }
        public ISBT128 isbt128 { get; set; }
        public Chinese2Of5 chinese2of5 { get; set; }
        public Industrial2Of5 industrial2of5 { get; set; }
        public Interleaved2Of5 interleaved2of5 { get; set; }
        public Matrix2Of5 matrix2of5 { get; set; }
        public Korean3Of5 korean3of5 { get; set; }
        public Msi msi { get; set; }
        public GS1DataBar14 gs1databar14 { get; set; }
        public GS1DataBarLimited gs1databarlimited { get; set; }
        public GS1DataBarExpanded gs1databarexpanded { get; set; }
        public USPostal uspostal { get; set; }
        public UKPostal ukpostal { get; set; }
        public JapanPostal japanpostal { get; set; }
        public AustralianPostal australianpostal { get; set; }
        public DutchPostal dutchpostal { get; set; }
        public USPSPostal uspspostal { get; set; }
        public UPUFICSPostal upuficspostal { get; set; }
        public Composite composite { get; set; }
        public Ean8 ean8 { get; set; }
        public Ean13 ean13 { get; set; }
        public UpcA upca { get; set; }
        public UpcE upce { get; set; }
        public UpcE1 upce1 { get; set; }
        public UccCoupon ucccoupon { get; set; }
        public Telepen telepen { get; set; }
        public Plessey plessey { get; set; }
        /// <summary>
        /// The member is named pharmacode while its type is FrenchPharmacode; the member name is
        /// the one used in CheckAllSymbology and Clone.
        /// </summary>
        public FrenchPharmacode pharmacode { get; set; }
        public Aztec aztec { get; set; }
        public DataMatrix datamatrix { get; set; }
        public MaxiCode maxicode { get; set; }
        public MicroPDF417 micropdf417 { get; set; }
        public MicroQR microqr { get; set; }
        public PDF417 pdf417 { get; set; }
        public QRCode qrcode { get; set; }
        public MRZ mrz { get; set; }
        public Hanxin hanxin { get; set; }
        public DotCode dotcode { get; set; }

        /// <summary>
        /// Leaves every member null, for the JSON loader; CheckAllSymbology fills the ones a file
        /// did not hold.
        /// </summary>
        public ReaderSymbology()
        {
        }

        /// <summary>
        /// Every code type at its starting value (GaldeVik's Cl* defaults), for the given reader.
        /// </summary>
        public ReaderSymbology(int readerId)
        {
            ReaderID = readerId;
            // length1 and length2 come in pairs, most often 4 and 55. Chinese 2 of 5 gets 11 and
            // 11, Code 128 starts its pair at 0, and Code 39 starts at 1.
            codabar = new Codabar() { enable = true, length1 = 4, length2 = 55, transmitCheckDigit = true, securityLevel = -1 };
            code11 = new Code11() { enable = true, length1 = 4, length2 = 55, securityLevel = -1 };
            code39 = new Code39() { enable = true, length1 = 1, length2 = 55, securityLevel = 1 };
            // Eleven code types start disabled: Trioptic Code 39, Korean 3 of 5, UPC-E1, UCC
            // coupon, Telepen, Plessey, French Pharmacode, MicroPDF417, MRZ, Han Xin and DotCode.
            // The others start with their enable switches set.
            triopticcode39 = new TriopticCode39() { enable = false };
            code93 = new Code93() { enable = true, length1 = 4, length2 = 55 };
            code128 = new Code128() { enable = true, length1 = 0, length2 = 55, securitylevel = 1 };
            // Text fields such as fieldSeparator and the application identifier marks start empty,
            // not null.
            gs1128 = new GS1128() { enable = true, fieldSeparator = string.Empty, applicationIdentifierMark1 = string.Empty, applicationIdentifierMark2 = string.Empty };
            isbt128 = new ISBT128() { enable = true, concatenation = 2, concatenationRedundancy = 10 };
            chinese2of5 = new Chinese2Of5() { enable = true, length1 = 11, length2 = 11 };
            industrial2of5 = new Industrial2Of5() { enable = true, length1 = 4, length2 = 55 };
            interleaved2of5 = new Interleaved2Of5() { enable = true, length1 = 4, length2 = 55, securitylevel = 1 };
            matrix2of5 = new Matrix2Of5() { enable = true, length1 = 4, length2 = 55 };
            korean3of5 = new Korean3Of5() { enable = false };
            msi = new Msi() { enable = true, length1 = 4, length2 = 55, checkDigitAlgorithm = 1 };
            gs1databar14 = new GS1DataBar14() { enable = true, securityLevel = 1 };
            gs1databarlimited = new GS1DataBarLimited() { enable = true, securityLevel = 3 };
            gs1databarexpanded = new GS1DataBarExpanded() { enable = true, fieldSeparator = string.Empty, securityLevel = 1 };
            // US Postal is started with enablePlanet and enablePostnet set, and Composite with
            // enableCc_C and enableUpcMode, rather than through an enable flag as the other types
            // are.
            uspostal = new USPostal() { enablePlanet = true, enablePostnet = true, transmitCheckDigit = true };
            ukpostal = new UKPostal() { enable = true, transmitCheckDigit = true };
            japanpostal = new JapanPostal() { enable = true };
            australianpostal = new AustralianPostal() { enable = true };
            dutchpostal = new DutchPostal() { enable = true };
            uspspostal = new USPSPostal() { enable = true };
            upuficspostal = new UPUFICSPostal() { enable = true };
            composite = new Composite() { enableCc_C = true, enableUpcMode = 1 };
            ean8 = new Ean8() { enable = true, transmitCheckDigit = true };
            ean13 = new Ean13() { enable = true, transmitCheckDigit = true, securityLevel = -1 };
            // UPC-A, UPC-E and UPC-E1 all start with transmitCheckDigit true and
            // transmitSystemNumber 1. Only UPC-E also sets selectionSystemNumber, to -1, and
            // UPC-E1 keeps these values while disabled.
            upca = new UpcA() { enable = true, transmitCheckDigit = true, transmitSystemNumber = 1 };
            upce = new UpcE() { enable = true, transmitCheckDigit = true, transmitSystemNumber = 1, selectionSystemNumber = -1 };
            upce1 = new UpcE1() { enable = false, transmitCheckDigit = true, transmitSystemNumber = 1 };
            ucccoupon = new UccCoupon() { enable = false, couponReport = 2 };
            telepen = new Telepen() { enable = false, length1 = 4, length2 = 55 };
            plessey = new Plessey() { enable = false, length1 = 4, length2 = 55 };
            pharmacode = new FrenchPharmacode() { enable = false };
            aztec = new Aztec() { enable = true };
            // Data Matrix starts with both rectangular and square set, alongside its empty text
            // fields.
            datamatrix = new DataMatrix() { enable = true, fieldSeparator = string.Empty, applicationIdentifierMark1 = string.Empty, applicationIdentifierMark2 = string.Empty, rectangular = true, square = true };
            maxicode = new MaxiCode() { enable = true };
            micropdf417 = new MicroPDF417() { enable = false };
            microqr = new MicroQR() { enable = true };
            pdf417 = new PDF417() { enable = true };
            // QR Code is the only 2D type given a length pair here, 1 to 7089.
            qrcode = new QRCode() { enable = true, length1 = 1, length2 = 7089, applicationIdentifierMark1 = string.Empty, applicationIdentifierMark2 = string.Empty };
            mrz = new MRZ() { enable = false, mode = 11 };
            hanxin = new Hanxin() { enable = false };
            dotcode = new DotCode() { enable = false };
        }

        /// <summary>
        /// Gives every member missing from a loaded file (e.g. a code type added after the file was
        /// written) its starting value for this reader.
        /// </summary>
        public void CheckAllSymbology()
        {
            // A complete default object is built on every call, even when no member is missing,
            // and only the members that are needed are taken from it. A ReaderID that was never
            // set is 0, which changes nothing because the defaults ignore the id.
            ReaderSymbology def = new ReaderSymbology(ReaderID);
            // Only a null member is replaced. A member that is already present keeps all its
            // values, including inner fields that were never set, because nothing here looks
            // inside it. For example, an object whose only non-null member is code39 keeps that
            // code39 untouched and gets starting values for the other 43.
            if (codabar == null) codabar = def.codabar;
            if (code11 == null) code11 = def.code11;
            if (code39 == null) code39 = def.code39;
            if (triopticcode39 == null) triopticcode39 = def.triopticcode39;
            if (code93 == null) code93 = def.code93;
            if (code128 == null) code128 = def.code128;
            if (gs1128 == null) gs1128 = def.gs1128;
            if (isbt128 == null) isbt128 = def.isbt128;
            if (chinese2of5 == null) chinese2of5 = def.chinese2of5;
            if (industrial2of5 == null) industrial2of5 = def.industrial2of5;
            if (interleaved2of5 == null) interleaved2of5 = def.interleaved2of5;
            if (matrix2of5 == null) matrix2of5 = def.matrix2of5;
            if (korean3of5 == null) korean3of5 = def.korean3of5;
            if (msi == null) msi = def.msi;
            if (gs1databar14 == null) gs1databar14 = def.gs1databar14;
            if (gs1databarlimited == null) gs1databarlimited = def.gs1databarlimited;
            if (gs1databarexpanded == null) gs1databarexpanded = def.gs1databarexpanded;
            if (uspostal == null) uspostal = def.uspostal;
            if (ukpostal == null) ukpostal = def.ukpostal;
            if (japanpostal == null) japanpostal = def.japanpostal;
            if (australianpostal == null) australianpostal = def.australianpostal;
            if (dutchpostal == null) dutchpostal = def.dutchpostal;
            if (uspspostal == null) uspspostal = def.uspspostal;
            if (upuficspostal == null) upuficspostal = def.upuficspostal;
            if (composite == null) composite = def.composite;
            if (ean8 == null) ean8 = def.ean8;
            if (ean13 == null) ean13 = def.ean13;
            if (upca == null) upca = def.upca;
            if (upce == null) upce = def.upce;
            if (upce1 == null) upce1 = def.upce1;
            if (ucccoupon == null) ucccoupon = def.ucccoupon;
            if (telepen == null) telepen = def.telepen;
            if (plessey == null) plessey = def.plessey;
            if (pharmacode == null) pharmacode = def.pharmacode;
            if (aztec == null) aztec = def.aztec;
            if (datamatrix == null) datamatrix = def.datamatrix;
            if (maxicode == null) maxicode = def.maxicode;
            if (micropdf417 == null) micropdf417 = def.micropdf417;
            if (microqr == null) microqr = def.microqr;
            if (pdf417 == null) pdf417 = def.pdf417;
            if (qrcode == null) qrcode = def.qrcode;
            if (mrz == null) mrz = def.mrz;
            if (hanxin == null) hanxin = def.hanxin;
            // Each check stands alone, so the order of these lines has no effect.
            if (dotcode == null) dotcode = def.dotcode;
        }

        /// <summary>
        /// Builds the copy with the empty constructor and an initializer, so no default objects are
        /// made only to be overwritten. Each member gets the result of its own Clone instead of the
        /// same reference.
        /// </summary>
        public ReaderSymbology Clone()
        {
            // All 44 code types must appear here. One left out would stay null in the copy even
            // though the original has it.
            return new ReaderSymbology()
            {
                ReaderID = ReaderID,
                codabar = codabar.Clone(),
                code11 = code11.Clone(),
                code39 = code39.Clone(),
                triopticcode39 = triopticcode39.Clone(),
                code93 = code93.Clone(),
                code128 = code128.Clone(),
                gs1128 = gs1128.Clone(),
                isbt128 = isbt128.Clone(),
                chinese2of5 = chinese2of5.Clone(),
                industrial2of5 = industrial2of5.Clone(),
                interleaved2of5 = interleaved2of5.Clone(),
                matrix2of5 = matrix2of5.Clone(),
                korean3of5 = korean3of5.Clone(),
                msi = msi.Clone(),
                gs1databar14 = gs1databar14.Clone(),
                gs1databarlimited = gs1databarlimited.Clone(),
                gs1databarexpanded = gs1databarexpanded.Clone(),
                uspostal = uspostal.Clone(),
                ukpostal = ukpostal.Clone(),
                japanpostal = japanpostal.Clone(),
                australianpostal = australianpostal.Clone(),
                dutchpostal = dutchpostal.Clone(),
                uspspostal = uspspostal.Clone(),
                upuficspostal = upuficspostal.Clone(),
                composite = composite.Clone(),
                ean8 = ean8.Clone(),
                ean13 = ean13.Clone(),
                upca = upca.Clone(),
                upce = upce.Clone(),
                upce1 = upce1.Clone(),
                ucccoupon = ucccoupon.Clone(),
                telepen = telepen.Clone(),
                plessey = plessey.Clone(),
                pharmacode = pharmacode.Clone(),
                aztec = aztec.Clone(),
                datamatrix = datamatrix.Clone(),
                maxicode = maxicode.Clone(),
                micropdf417 = micropdf417.Clone(),
                microqr = microqr.Clone(),
                pdf417 = pdf417.Clone(),
                qrcode = qrcode.Clone(),
                mrz = mrz.Clone(),
                hanxin = hanxin.Clone(),
                dotcode = dotcode.Clone()
            };
        }
    }
}
