using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Helper.Include
{
    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * C-D Verify   |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * EAN-13       |  ok  |  ok
     * Security     |  ok  |  ok
     * Start-Stop   |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Interleaved2Of5
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        /// <summary>
        /// This is an int here, holding an option, while Matrix2Of5 stores check digit verification
        /// as a bool. The two fields are not interchangeable.
        /// </summary>
        public int checkDigitVerification { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool convertToEan13 { get; set; }
        public int securitylevel { get; set; }
        public int startStopSelection { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// This is a shallow field-by-field copy. Every member is a value type, so the copy shares
        /// nothing with the source. A field added to the class must also be added here, or clones
        /// will quietly reset it to its default.
        /// </summary>
        public Interleaved2Of5 Clone()
        {
            return new Interleaved2Of5()
            {
                enable = this.enable,
                length1 = this.length1,
                length2 = this.length2,
                checkDigitVerification = this.checkDigitVerification,
                transmitCheckDigit = this.transmitCheckDigit,
                convertToEan13 = this.convertToEan13,
                securitylevel = this.securitylevel,
                startStopSelection = this.startStopSelection,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Redundancy   |  ok  |  ok
     * C-D Verify   |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * Start-Stop   |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Matrix2Of5
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool redundancy { get; set; }
        public bool checkDigitVerification { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int startStopSelection { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// This is a field-by-field copy. Any field added to the class must be added here too.
        /// </summary>
        public Matrix2Of5 Clone()
        {
            return new Matrix2Of5()
            {
                enable = this.enable,
                length1 = this.length1,
                length2 = this.length2,
                redundancy = this.redundancy,
                checkDigitVerification = this.checkDigitVerification,
                transmitCheckDigit = this.transmitCheckDigit,
                startStopSelection = this.startStopSelection,
                generator = this.generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Generator    |  ok  |  ok
     * Coupon Report|  --  |  ok
     */
    public class UccCoupon
    {
        public bool enable { get; set; }
        public bool generator { get; set; }
        /// <summary>
        /// This is kept as an int rather than a bool, so it can hold more than two modes. The table
        /// marks it as supported only on RK95.
        /// </summary>
        public int couponReport { get; set; }

        public UccCoupon Clone()
        {
            return new UccCoupon()
            {
                enable = this.enable,
                generator = this.generator,
                couponReport = this.
                    couponReport
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Convert UPC  |  ok  |  ok
     * Sec Level    |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class GS1DataBar14
    {
        public bool enable { get; set; }
        public bool convertToUpcEan { get; set; }
        public int securityLevel { get; set; }
        public int selectionCodeID { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool transmitApplicationId { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// This copies only the fields listed. Any field left out of the initializer comes back at
        /// its default value in the copy.
        /// </summary>
        public GS1DataBar14 Clone()
        {
            return new GS1DataBar14()
            {
                enable = this.enable,
                convertToUpcEan = this.convertToUpcEan,
                securityLevel = this.securityLevel,
                selectionCodeID = this.selectionCodeID,
                transmitCheckDigit = this.transmitCheckDigit,
                transmitApplicationId = this.transmitApplicationId,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Convert UPC  |  ok  |  ok
     * Sec Level    |  ok  |  ok
     * Selection    |  ok  |  ok
     * Check Digit  |  ok  |  ok
     * App ID       |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class GS1DataBarLimited
    {
        public bool enable { get; set; }
        public bool convertToUpcEan { get; set; }
        public int securityLevel { get; set; }
        public int selectionCodeID { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool transmitApplicationId { get; set; }
        public bool generator { get; set; }

        public GS1DataBarLimited Clone()
        {
            return new GS1DataBarLimited()
            {
                enable = this.enable,
                convertToUpcEan = this.convertToUpcEan,
                securityLevel = this.securityLevel,
                selectionCodeID = this.selectionCodeID,
                transmitCheckDigit = this.transmitCheckDigit,
                transmitApplicationId = this.transmitApplicationId,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Sep Field    |  --  |  ok
     * Sec Level    |  ok  |  ok
     * Selection    |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class GS1DataBarExpanded
    {
        public bool enable { get; set; }
        /// <summary>
        /// The separator is kept as a string, and Clone copies the reference. A null value is saved
        /// to JSON as null. The table marks it as supported only on RK95.
        /// </summary>
        public string fieldSeparator { get; set; }
        public int securityLevel { get; set; }
        public int selectionCodeID { get; set; }
        public bool generator { get; set; }

        public GS1DataBarExpanded Clone()
        {
            return new GS1DataBarExpanded()
            {
                enable = this.enable,
                fieldSeparator = this.fieldSeparator,
                securityLevel = this.securityLevel,
                selectionCodeID = this.selectionCodeID,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * C-D Option   |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * C-D Alg      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Msi
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public int checkDigitOption { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int checkDigitAlgorithm { get; set; }
        public bool generator { get; set; }

        public Msi Clone()
        {
            return new Msi()
            {
                enable = this.enable,
                length1 = this.length1,
                length2 = this.length2,
                checkDigitOption = this.checkDigitOption,
                transmitCheckDigit = this.transmitCheckDigit,
                checkDigitAlgorithm = this.
                    checkDigitAlgorithm,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 2 Add-On     |  ok  |  ok
     * 5 Add-On     |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * EAN-13       |  ok  |  ok
     * Length 1     |  --  |  ok
     * Length 2     |  --  |  ok
     * Generator    |  ok  |  ok
     */
    public class Ean8
    {
        public bool enable { get; set; }
        /// <summary>
        /// Add-on settings are ints, so they can hold more than on or off.
        /// </summary>
        public int addon2 { get; set; }
        public int addon5 { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool convertToEan13 { get; set; }

        /// <summary>
        /// Marked JsonIgnore, so this value is never written to or read from the profile file.
        /// After a load it is 0. Clone still copies it, so it survives a copy made in memory but
        /// not a save and reload.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public Ean8 Clone()
        {
            return new Ean8()
            {
                enable = this.enable,
                addon2 = this.addon2,
                addon5 = this.addon5,
                length1 = this.length1,
                length2 = this.length2,
                transmitCheckDigit = this.transmitCheckDigit,
                convertToEan13 = this.convertToEan13,
                generator = this.generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 2 Add-On     |  ok  |  ok
     * 5 Add-On     |  ok  |  ok
     * Sec Level    |  ok  |  ok
     * Convert ISBN |  ok  |  ok
     * Convert ISSN |  ok  |  ok
     * ISBN Format  |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Ean13
    {
        public bool enable { get; set; }
        public int addon2 { get; set; }
        public int addon5 { get; set; }
        public bool convertToISBN { get; set; }
        public bool convertToISSN { get; set; }
        public int booklandISBNFormat { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int securityLevel { get; set; }
        public bool generator { get; set; }

        public Ean13 Clone()
        {
            return new Ean13()
            {
                enable = this.enable,
                addon2 = this.addon2,
                addon5 = this.addon5,
                convertToISBN = this.convertToISBN,
                convertToISSN = this.convertToISSN,
                booklandISBNFormat = this.booklandISBNFormat,
                transmitCheckDigit = this.transmitCheckDigit,
                securityLevel = this.securityLevel,
                generator = this.generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 2 Add-On     |  ok  |  ok
     * 5 Add-On     |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * Sys Number   |  ok  |  ok
     * EAN-13       |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class UpcA
    {
        public bool enable { get; set; }
        public int addon2 { get; set; }
        public int addon5 { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int transmitSystemNumber { get; set; }
        public bool convertToEan13 { get; set; }
        public bool generator { get; set; }

        public UpcA Clone()
        {
            return new UpcA()
            {
                enable = this.enable,
                addon2 = this.addon2,
                addon5 = this.addon5,
                transmitCheckDigit = this.transmitCheckDigit,
                transmitSystemNumber = this.transmitSystemNumber,
                convertToEan13 = this.convertToEan13,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 2 Add-On     |  ok  |  ok
     * 5 Add-On     |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * System       |  ok  |  ok
     * UPC-A        |  ok  |  ok
     * Sel System   |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class UpcE
    {
        public bool enable { get; set; }
        public int addon2 { get; set; }
        public int addon5 { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int transmitSystemNumber { get; set; }
        public bool convertToUpcA { get; set; }
        public int selectionSystemNumber { get; set; }
        public bool generator { get; set; }

        /// <summary>
        /// This is a field-by-field copy. The order of the assignments does not matter, since none
        /// depends on another.
        /// </summary>
        public UpcE Clone()
        {
            return new UpcE()
            {
                enable = enable,
                addon2 = addon2,
                addon5 = addon5,
                transmitCheckDigit = transmitCheckDigit,
                transmitSystemNumber = transmitSystemNumber,
                convertToUpcA = convertToUpcA,
                generator = generator,
                selectionSystemNumber = selectionSystemNumber
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 2 Add-On     |  ok  |  ok
     * 5 Add-On     |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * System       |  ok  |  ok
     * UPC-A        |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class UpcE1
    {
        public bool enable { get; set; }
        public int addon2 { get; set; }
        public int addon5 { get; set; }
        public bool transmitCheckDigit { get; set; }
        public int transmitSystemNumber { get; set; }
        public bool convertToUpcA { get; set; }
        public bool generator { get; set; }

        public UpcE1 Clone()
        {
            return new UpcE1()
            {
                enable = enable,
                addon2 = addon2,
                addon5 = addon5,
                transmitCheckDigit = transmitCheckDigit,
                transmitSystemNumber = transmitSystemNumber,
                convertToUpcA = convertToUpcA,
                generator = generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * CC-C         |  ok  |  ok
     * CC-A/B       |  ok  |  ok
     * TLC-39       |  ok  |  ok
     * UPC/EAN      |  ok  |  ok
     * Emulation    |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Composite
    {
        public bool enableCc_C { get; set; }
        public bool enableCc_AB { get; set; }
        public bool enableTlc39 { get; set; }
        /// <summary>
        /// This is an int despite its enable prefix, so it selects a mode rather than a simple on
        /// or off.
        /// </summary>
        public int enableUpcMode { get; set; }
        public bool enableEmulationMode { get; set; }
        public bool generator { get; set; }

        public Composite Clone()
        {
            return new Composite()
            {
                enableCc_C = this.enableCc_C,
                enableCc_AB = this.enableCc_AB,
                enableTlc39 = this.enableTlc39,
                enableUpcMode = this.enableUpcMode,
                enableEmulationMode = this.
                    enableEmulationMode,
                generator = this.generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Planet       |  ok  |  ok
     * Postnet      |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class USPostal
    {
        public bool enablePlanet { get; set; }
        public bool enablePostnet { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool generator { get; set; }
        /// <summary>
        /// This is a field-by-field copy of plain values. New fields must be added here.
        /// </summary>
        public USPostal Clone()
        {
            return new USPostal()
            {
                enablePlanet = enablePlanet,
                enablePostnet = enablePostnet,
                transmitCheckDigit = transmitCheckDigit,
                generator = generator
            };
        }
    }

    public class UKPostal
    {
        public bool enable { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool generator { get; set; }

        public UKPostal Clone()
        {
            return new UKPostal()
            {
                enable = enable,
                transmitCheckDigit = transmitCheckDigit,
                generator = generator
            };
        }
    }

    public class JapanPostal
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public JapanPostal Clone()
        {
            return new JapanPostal()
            {
                enable = enable,
                generator = generator
            };
        }

    }

    public class AustralianPostal
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public AustralianPostal Clone()
        {
            return new AustralianPostal()
            {
                enable = enable,
                generator = generator
            };
        }
    }

    public class DutchPostal
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public DutchPostal Clone()
        {
            return new DutchPostal()
            {
                enable = enable,
                generator = generator
            };
        }
    }

    public class USPSPostal
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public USPSPostal Clone()
        {
            return new USPSPostal()
            {
                enable = enable,
                generator = generator
            };
        }
    }

    public class UPUFICSPostal
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public UPUFICSPostal Clone()
        {
            return new UPUFICSPostal()
            {
                enable = enable,
                generator = generator
            };
        }
    }


    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class PDF417
    {
        public bool enable { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public PDF417 Clone()
        {
            return new PDF417()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * 128 Emulate  |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class MicroPDF417
    {
        public bool enable { get; set; }
        public bool code128Emulation { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public MicroPDF417 Clone()
        {
            return new MicroPDF417()
            {
                enable = enable,
                code128Emulation = code128Emulation,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class MaxiCode
    {
        public bool enable { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public MaxiCode Clone()
        {
            return new MaxiCode()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Mirror Image |  ok  |  ok
     * Inverse      |  ok  |  ok
     * Generator    |  ok  |  ok
     * length1      |  --  |  ok
     * length2      |  --  |  ok
     * AI Enable    |  --  |  ok
     * AI Mark 1    |  --  |  ok
     * AI Mark 2    |  --  |  ok
     */
    public class QRCode
    {
        public bool enable { get; set; }
        public int mirrorImage { get; set; }
        public int inverseType { get; set; }
        public bool generator { get; set; }
        /// <summary>
        /// Unlike most two-dimensional symbologies here, the QR length bounds carry no JsonIgnore,
        /// so they are saved with the profile. The table above marks them as supported only on
        /// RK95.
        /// </summary>
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool enableApplicationIdentifier { get; set; }
        /// <summary>
        /// These marks are strings and may be null. Clone copies the reference, which is harmless
        /// because strings cannot be changed in place.
        /// </summary>
        public string applicationIdentifierMark1 { get; set; }
        public string applicationIdentifierMark2 { get; set; }

        /// <summary>
        /// This copies all nine fields, including the RK95-only ones, whether or not the target
        /// reader uses them.
        /// </summary>
        public QRCode Clone()
        {
            return new QRCode()
            {
                enable = enable,
                mirrorImage = mirrorImage,
                inverseType = inverseType,
                length1 = length1,
                length2 = length2,
                enableApplicationIdentifier = enableApplicationIdentifier,
                applicationIdentifierMark1 = applicationIdentifierMark1,
                applicationIdentifierMark2 = applicationIdentifierMark2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class MicroQR
    {
        public bool enable { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public MicroQR Clone()
        {
            return new MicroQR()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Mirror Image |  ok  |  ok
     * Inverse      |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Aztec
    {
        public bool enable { get; set; }
        public int mirrorImage { get; set; }
        public int inverseType { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public Aztec Clone()
        {
            return new Aztec()
            {
                enable = enable,
                mirrorImage = mirrorImage,
                inverseType = inverseType,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * non Stop     |  --  |  ok
     * Xmit Chk     |  --  |  ok
     * Convert UK   |  --  |  ok
     * Generator    |  ok  |  ok
     */
    public class Plessey
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public bool unconventionalStop { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool convertUKPlessey { get; set; }
        public bool generator { get; set; }

        public Plessey Clone()
        {
            return new Plessey()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                unconventionalStop = unconventionalStop,
                transmitCheckDigit = transmitCheckDigit,
                convertUKPlessey = convertUKPlessey,
                generator = generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Format       |  --  |  ok
     * Encoding     |  --  |  ok
     * Generator    |  ok  |  ok
     */
    public class Telepen
    {
        public bool enable { get; set; }
        public int length1 { get; set; }
        public int length2 { get; set; }
        public int format { get; set; }
        public int encoding { get; set; }
        public bool generator { get; set; }

        public Telepen Clone()
        {
            return new Telepen()
            {
                enable = enable,
                length1 = length1,
                length2 = length2,
                format = format,
                encoding = encoding,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Xmit C-D     |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class FrenchPharmacode
    {
        public bool enable { get; set; }
        public bool transmitCheckDigit { get; set; }
        public bool generator { get; set; }

        public FrenchPharmacode Clone()
        {
            return new FrenchPharmacode()
            {
                enable = enable,
                transmitCheckDigit = transmitCheckDigit,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Inverse      |  ok  |  ok
     * length1      |  ok  |  ok
     * length2      |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class Hanxin
    {
        public bool enable { get; set; }
        public int inverseType { get; set; }
        /// <summary>
        /// These length values are not saved and read back as 0 after loading, though Clone keeps
        /// them in memory.
        /// </summary>
        [JsonIgnore]
        public int length1 { set; get; }
        [JsonIgnore]
        public int length2 { set; get; }
        public bool generator { get; set; }

        public Hanxin Clone()
        {
            return new Hanxin()
            {
                enable = enable,
                inverseType = inverseType,
                length1 = length1,
                length2 = length2,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Mode         |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class MRZ
    {
        public bool enable { get; set; }
        public int mode { get; set; }
        public bool generator { get; set; }

        public MRZ Clone()
        {
            return new MRZ()
            {
                enable = enable,
                mode = mode,
                generator = generator,
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Enable       |  ok  |  ok
     * Mirror Image |  ok  |  ok
     * Inverse      |  ok  |  ok
     * Prioritize   |  ok  |  ok
     * Generator    |  ok  |  ok
     */
    public class DotCode
    {
        public bool enable { get; set; }
        public int mirrorImage { get; set; }
        public int inverseType { get; set; }
        public bool prioritize { get; set; }
        public bool generator { get; set; }

        public DotCode Clone()
        {
            return new DotCode()
            {
                enable = enable,
                mirrorImage = mirrorImage,
                inverseType = inverseType,
                prioritize = prioritize,
                generator = generator
            };
        }
    }

    /*
     * Limit        | CR70 | RK95
     * --------------------------
     * Symbology    |  20  |  26
     * Prefix       |  ok  |  ok
     * Postfix      |  ok  |  ok
     * Reader ID    |  ok  |  ok
     */
    public class ReaderDefinition : PropertyChangedBase
    {
        /// <summary>
        /// The m-prefixed public properties make up the saved JSON shape of a profile. Renaming one
        /// changes the key it is saved under, and older files will no longer fill it.
        /// </summary>
        public ReaderPreference mPreference { get; set; }
        public ReaderOutput mOutput { get; set; }
        public TalvaVelNotification mNotification { get; set; }
        public ReaderSymbology mSymbology { get; set; }
        /// <summary>
        /// This holds an ordered list of formatting rules for the profile. Clone copies them in the
        /// same order.
        /// </summary>
        public List<ReaderFormatting> mFormatting { get; set; }
        /// <summary>
        /// These backing fields let the properties below raise change notification. Clone assigns
        /// _Generator directly, so the copy gets the value without raising a change notice.
        /// </summary>
        private string _ProfileName;
        private string _PackageName;
        private bool _ProfileEnable;
        private bool _Generator;
        /// <summary>
        /// Versions at or above 5 are taken as the current layout. A saved profile that lacks this
        /// field loads through the parameterless constructor and keeps 0, which is how older
        /// configurations can be told apart.
        /// </summary>
        public int ParserVersion { get; set; }

        public bool GeneratorFormatting { get; set; }

        /// <summary>
        /// This is the user-facing profile name. It starts empty, not null, when built by the ID
        /// constructor.
        /// </summary>
        public string mProfileName
        {
            get { return _ProfileName; }
            set
            {
                // The name passed to SetProperty is the property's own name, so WPF bindings on
                // mProfileName get told of the change. If the property is renamed, this string
                // must be renamed with it.
                SetProperty(ref _ProfileName, value, "mProfileName");
            }
        }
        /// <summary>
        /// This is the app package the profile is tied to. It starts empty when built by the ID
        /// constructor.
        /// </summary>
        public string mPackageName
        {
            get { return _PackageName; }
            set
            {
                // The notification name must match the property name, for the same binding reason
                // as mProfileName.
                SetProperty(ref _PackageName, value, "mPackageName");
            }
        }
        public bool mProfileEnable
        {
            get { return _ProfileEnable; }
            // The notification name must match the property name, for the same binding reason as
            // mProfileName.
            set { SetProperty(ref _ProfileEnable, value, "mProfileEnable"); }
        }

        public bool Generator
        {
            get { return _Generator; }
            // The notification name must match the property name, for the same binding reason as
            // mProfileName.
            set { SetProperty(ref _Generator, value, "Generator"); }
        }

        /// <summary>
        /// Leaves every part null and ParserVersion at 0. Anything that uses this constructor, such
        /// as the JSON loader, must fill the parts in before Clone or any other member reads them.
        /// </summary>
        public ReaderDefinition()
        {
        }

        /// <summary>
        /// Builds a complete profile for one reader. The same ID goes to the preference,
        /// notification and symbology parts, so all three describe the same reader. The name fields
        /// start as empty strings rather than null, and the profile starts disabled.
        /// </summary>
        public ReaderDefinition(int ID)
        {
            //  Default parser version, old config will be less than this.
            ParserVersion = 5;

            mPreference = new ReaderPreference(ID);
            mOutput = new ReaderOutput();
            mNotification = new TalvaVelNotification(ID);
            mSymbology = new ReaderSymbology(ID);
            mFormatting = new List<ReaderFormatting>();
            mProfileName = string.Empty;
            mPackageName = string.Empty;
            mProfileEnable = false;
        }

        /// <summary>
        /// This makes a deep copy of the profile, so edits to the copy leave the source unchanged.
        /// </summary>
        public ReaderDefinition Clone()
        {
            // The copy is built through the ID constructor so that mFormatting starts as an empty
            // list the loop below can fill. Its fresh preference, output, notification and
            // symbology objects are then replaced by clones of this instance's parts. mSymbology
            // must be non-null here, because its ReaderID is read before anything else, and an
            // instance made by the parameterless constructor has not set it.
            ReaderDefinition tmp = new ReaderDefinition(mSymbology.ReaderID)
            {
                mProfileName = this.mProfileName,
                mPackageName = this.mPackageName,
                mProfileEnable = this.mProfileEnable,
                ParserVersion = this.ParserVersion,
                _Generator = this._Generator,
                GeneratorFormatting = this.GeneratorFormatting,

                mNotification = this.mNotification.Clone(),
                mOutput = this.mOutput.Clone(),
                mPreference = this.mPreference.Clone(),
                mSymbology = this.mSymbology.Clone()
            };
            // Each formatting entry is cloned one by one, so the copy never shares entries with
            // the source. Editing a formatting rule in one profile therefore leaves the other
            // untouched. An empty source list gives an empty list in the copy.
            foreach (ReaderFormatting data in this.mFormatting)
            {
                tmp.mFormatting.Add(data.Clone());
            }
            return tmp;
        }

    }

    /// <summary>
    /// This is a named list type for the profile collection. Each entry is one reader profile tied
    /// to an app package.
    /// </summary>
    public class ReaderProfileList : List<ReaderDefinition> { }
}
