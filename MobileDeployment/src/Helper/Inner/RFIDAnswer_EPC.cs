/*
 * Holds static partition and field-layout tables for EPC encoding schemes, plus small objects that
 * answer width questions from them. Each PartitionInfo row pairs a digit count and bit width for
 * part 1 with those for part 2; every shown table has seven rows, with part 1 digits running from
 * 12 down to 6 while part 2 grows. EPC wraps one partition table with a scheme and a filter limit
 * and looks rows up in either direction. EPCSchemeMap bundles a table with per-field start bits,
 * bit counts and a total bit size. EPCFilter only carries filter settings.
 */
namespace MobileDeployment.Helper.Inner
{
public class EPC
{
    private UHFEncodingScheme encoding;
    private EPCCoding.PartitionInfo[] partitionTable;
    private int filterMaxValue;
    private int part1StartBit;

    public EPC(UHFEncodingScheme encoding, int filterMaxValue, EPCCoding.PartitionInfo[] partitionTable, int part1StartBit)
    {
        this.encoding=encoding;
        this.filterMaxValue=filterMaxValue;
        this.partitionTable=partitionTable;
        this.part1StartBit=part1StartBit;
    }

    public UHFEncodingScheme Encoding
    {
        get { return encoding; }
    }
    public int FilterMaxValue
    {
        get { return filterMaxValue; }
    }
    public int Part1StartBit
    {
        get { return part1StartBit; }
    }
    public int Part2MinLength
    {
        get {
            // Row 0 has the fewest part 2 digits and row 6 the most, so the two properties give
            // the range, 1 to 7 for SGTIN; a null table gives -1.
            if (partitionTable==null) return -1;
            return partitionTable[0].Part2Digits;
        }
    }
    public int Part2MaxLength
    {
        get {
            if (partitionTable==null) return -1;
            // Index 6 expects a seven-row table, as every shown table is.
            return partitionTable[6].Part2Digits; 
        }
    }
    public int PartTotalBits
    {
        get {
            if (partitionTable==null) return 0;
            // Row 0 is enough because part 1 plus part 2 bits is the same in every row of each
            // shown table, e.g. SGTIN 40+4 = 37+7 = 20+24 = 44; a null table gives 0.
            return partitionTable[0].Part1Bits+partitionTable[0].Part2Bits; 
        }
    }

    /// <summary>
    /// The four lookups scan the table in order and return the other value from the first matching
    /// row, or 0 when nothing matches; unlike the properties above, they need a non-null table.
    /// With SGTIN, GetPart1BitsFromDigits(9) gives 30 and GetPart2DigitsFromBits(10) gives 3.
    /// </summary>
    public int GetPart1BitsFromDigits(int digits)
    {
        foreach (EPCCoding.PartitionInfo part1 in partitionTable)
        {
            if (part1.Part1Digits==digits)
                return part1.Part1Bits;
        }
        return 0;
    }
    public int GetPart2BitsFromDigits(int digits)
    {
        foreach (EPCCoding.PartitionInfo part2 in partitionTable)
        {
            if (part2.Part2Digits==digits)
                return part2.Part2Bits;
        }
        return 0;
    }
    public int GetPart1DigitsFromBits(int bits)
    {
        foreach (EPCCoding.PartitionInfo part1 in partitionTable)
        {
            if (bits==part1.Part1Bits)
                return part1.Part1Digits;
        }
        return 0;
    }
    /// <summary>
    /// In the SGLN and GDTI tables, 0 digits is a real row stored in 1 bit, so a 0 returned from
    /// these reverse lookups can mean either that row or no match.
    /// </summary>
    public int GetPart2DigitsFromBits(int bits)
    {
        foreach (EPCCoding.PartitionInfo part2 in partitionTable)
        {
            if (bits==part2.Part2Bits)
                return part2.Part2Digits;
        }
        return 0;
    }
}

public class EPCCoding
{
    public EPCCoding()
    {
    }

    /// <summary>
    /// Values are set once in the constructor and exposed only through read-only properties.
    /// </summary>
    public class PartitionInfo
    {
        private int part1Digits;
        private int part1Bits;
        private int part2Digits;
        private int part2Bits;

        public PartitionInfo(int part1Digits, int part1Bits, int part2Digits, int part2Bits)
        {
            this.part1Digits=part1Digits;
            this.part1Bits=part1Bits; 
            this.part2Digits=part2Digits;
            this.part2Bits=part2Bits;
        }

        public int Part1Digits { get { return part1Digits; } }
        public int Part1Bits { get { return part1Bits; } }
        public int Part2Digits { get { return part2Digits; } }
        public int Part2Bits { get { return part2Bits; } }
    }

    /// <summary>
    /// NumFields matches the length of the start and count arrays in every shown map (6, 5 or 4)
    /// and is the only member with a setter. Entries of -1 are stored as given, with no checking.
    /// </summary>
    public class EPCSchemeMap
    {
        private int[] startBit;
        private int[] bitCount;
        private PartitionInfo[] partitionTable;
        private int numFields;
        private int totalBits;

        public int[] StartBit { get { return startBit; } }
        public int[] BitCount { get { return bitCount; } }
        public PartitionInfo[] PartitionTable { get { return partitionTable; } }
        public int NumFields { get { return numFields; } set { numFields=value; } }
        public int TotalBits { get { return totalBits; } }

        public EPCSchemeMap(int numFields, int[] startBit, int[] bitCount, PartitionInfo[] partitionTable, int totalBits)
        {
            this.numFields=numFields;
            this.startBit=startBit;
            this.bitCount=bitCount;
            this.partitionTable=partitionTable;
            this.totalBits=totalBits;
        }
    }

    /// <summary>
    /// Each row is (part 1 digits, part 1 bits, part 2 digits, part 2 bits); the first SGTIN row
    /// puts 12 digits in 40 bits and 1 digit in 4 bits.
    /// </summary>
    public static PartitionInfo[] SGTIN_PartitionTable = new PartitionInfo[] { 
		new PartitionInfo(12, 40, 1, 4),
		new PartitionInfo(11, 37, 2, 7),
		new PartitionInfo(10, 34, 3, 10),
		new PartitionInfo(9, 30, 4, 14),
		new PartitionInfo(8, 27, 5, 17),
		new PartitionInfo(7, 24, 6, 20),
		new PartitionInfo(6, 20, 7, 24)
	};
    public static PartitionInfo[] SSCC_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,5,18),
        new PartitionInfo(11,37, 6,21),
        new PartitionInfo(10,34, 7,24),
        new PartitionInfo(9,30, 8,28),
        new PartitionInfo(8,27, 9,31),
        new PartitionInfo(7,24, 10,34),
        new PartitionInfo(6,20, 11,38)
    };
    public static PartitionInfo[] SGLN_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,0,1),
        new PartitionInfo(11,37, 1,4),
        new PartitionInfo(10,34, 2,7),
        new PartitionInfo(9,30, 3,11),
        new PartitionInfo(8,27, 4,14),
        new PartitionInfo(7,24, 5,17),
        new PartitionInfo(6,20, 6,21)
    };
    public static PartitionInfo[] GRAI_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,0,4),
        new PartitionInfo(11,37, 1,7),
        new PartitionInfo(10,34, 2,10),
        new PartitionInfo(9,30, 3,14),
        new PartitionInfo(8,27, 4,17),
        new PartitionInfo(7,24, 5,20),
        new PartitionInfo(6,20, 6,24)
    };
    public static PartitionInfo[] GIAI96_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,13,42),
        new PartitionInfo(11,37, 14,45),
        new PartitionInfo(10,34, 15,48),
        new PartitionInfo(9,30, 16,52),
        new PartitionInfo(8,27, 17,55),
        new PartitionInfo(7,24, 18,58),
        new PartitionInfo(6,20, 19,62)
    };
    public static PartitionInfo[] GIAI202_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,18,148),
        new PartitionInfo(11,37, 19,151),
        new PartitionInfo(10,34, 20,154),
        new PartitionInfo(9,30, 21,158),
        new PartitionInfo(8,27, 22,161),
        new PartitionInfo(7,24, 23,164),
        new PartitionInfo(6,20, 24,168)
    };
    /// <summary>
    /// Same rows as the SSCC table, but kept as a separate array.
    /// </summary>
    public static PartitionInfo[] GSRN_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,5,18),
        new PartitionInfo(11,37, 6,21),
        new PartitionInfo(10,34, 7,24),
        new PartitionInfo(9,30, 8,28),
        new PartitionInfo(8,27, 9,31),
        new PartitionInfo(7,24, 10,34),
        new PartitionInfo(6,20, 11,38)
    };
    /// <summary>
    /// Same rows as the SGLN table, but kept as a separate array.
    /// </summary>
    public static PartitionInfo[] GDTI_PartitionTable = new PartitionInfo[] { 
        new PartitionInfo(12,40,0,1),
        new PartitionInfo(11,37, 1,4),
        new PartitionInfo(10,34, 2,7),
        new PartitionInfo(9,30, 3,11),
        new PartitionInfo(8,27, 4,14),
        new PartitionInfo(7,24, 5,17),
        new PartitionInfo(6,20, 6,21)
    };

    /// <summary>
    /// SGTIN96 and SGTIN198 share every start bit and differ only in the last bit count (38 against
    /// 140) and the total (96 against 200).
    /// </summary>
    public static EPCSchemeMap SGTIN96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,58 }, new int[] { 8,3,3,-1,-1,38 }, SGTIN_PartitionTable, 96);
    public static EPCSchemeMap SGTIN198_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,58 }, new int[] { 8,3,3,-1,-1,140 }, SGTIN_PartitionTable, 200);
    public static EPCSchemeMap SSCC96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,72 }, new int[] { 8,3,3,-1,-1,24 }, SSCC_PartitionTable, 96);
    public static EPCSchemeMap SGLN96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,55 }, new int[] { 8,3,3,-1,-1,41 }, SGLN_PartitionTable, 96);
    public static EPCSchemeMap SGLN195_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,55 }, new int[] { 8,3,3,-1,-1,140 }, SGLN_PartitionTable, 196);
    public static EPCSchemeMap GRAI96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,58 }, new int[] { 8,3,3,-1,-1,38 }, GRAI_PartitionTable, 96);
    public static EPCSchemeMap GRAI170_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,58 }, new int[] { 8,3,3,-1,-1,112 }, GRAI_PartitionTable, 172);
    /// <summary>
    /// GIAI maps carry five fields, so their arrays stop one entry short of the six-field maps.
    /// </summary>
    public static EPCSchemeMap GIAI96_SchemeMap = new EPCSchemeMap(5, new int[] { 0,8,11,14,-1 }, new int[] { 8,3,3,-1,-1 }, GIAI96_PartitionTable, 96);
    public static EPCSchemeMap GIAI202_SchemeMap = new EPCSchemeMap(5, new int[] { 0,8,11,14,-1 }, new int[] { 8,3,3,-1,-1 }, GIAI202_PartitionTable, 204);
    public static EPCSchemeMap GSRN96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,72 }, new int[] { 8,3,3,-1,-1,24 }, GSRN_PartitionTable, 96);
    public static EPCSchemeMap GDTI96_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,55 }, new int[] { 8,3,3,-1,-1,41 }, GDTI_PartitionTable, 96);
    public static EPCSchemeMap GDTI113_SchemeMap = new EPCSchemeMap(6, new int[] { 0,8,11,14,-1,55 }, new int[] { 8,3,3,-1,-1,58 }, GDTI_PartitionTable, 116);
    /// <summary>
    /// The GID96 and USDoD96 fields sit end to end and fill 96 bits: for GID96, 0+8 = 8, 8+28 = 36,
    /// 36+24 = 60 and 60+36 = 96. Their partition table is null, so an EPC built with it returns -1
    /// or 0 from its width properties.
    /// </summary>
    public static EPCSchemeMap GID96_SchemeMap = new EPCSchemeMap(4, new int[] { 0,8,36,60 }, new int[] { 8,28,24,36 }, null, 96);
    public static EPCSchemeMap USDoD96_SchemeMap = new EPCSchemeMap(4, new int[] { 0,8,12,60 }, new int[] { 8,4,48,36 }, null, 96);
}

/// <summary>
/// A settings holder with no validation: the part 2 bounds stay strings, and Part2MaxLength is set
/// on its own, apart from any EPC table.
/// </summary>
public class EPCFilter
{
    public bool Enabled { get; set; }
    public UHFFilterType FilterType { get; set; }
    public UHFEncodingScheme Encoding { get; set; }
    public UHFFilterMethod FilterMethod{ get; set; }
    public int FilterValue { get; set; }
    public string Part1Value { get; set; }
    public string Part2FromValue { get; set; }
    public string Part2ToValue { get; set; }
    public int Part2MaxLength { get; set; }
}
}
