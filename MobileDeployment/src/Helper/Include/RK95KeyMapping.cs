/*
 * Supplies fixed lookup tables that pair a physical key code with a function value. There is one
 * table per keyboard size (52 or 38 keys) and per terminal type (VT100, VT220, TN3270, TN5250).
 * Each method takes no input, shares no state and builds a new array on every call, so a caller
 * may change the array it gets without affecting later calls. Rows marked F1 to F24 carry a
 * function value equal to the key number, and every other row uses a value of 25 or above.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The class has no fields and holds only the table builders. Each method uses its own set of
    /// key codes, so the same physical code can carry a different function value depending on which
    /// table is chosen. For example, code 61 gives 27 in Get52KeyVT100, 25 in Get52KeyVT220 and 34
    /// in Get38KeyTN3270.
    /// </summary>
    public static class RK95KeyMapping
    {

        /// <summary>
        /// Returns 15 rows. Ten non-function rows use each value from 26 to 35 exactly once, and F1
        /// to F5 follow on codes 131 to 135. Codes for F6 and up are absent, so a lookup of code
        /// 136 in this table finds no row, even though Get52KeyVT220 maps it to F6.
        /// </summary>
        public static VTElem[] Get52KeyVT100()
        {
            // No physical code repeats in this table, so searching for the first match or the last
            // match gives the same answer.
            return new VTElem[]
            {
                 new VTElem { VTPhyKeyCode = 66, VTFunKeyVal = 29 },
                 new VTElem { VTPhyKeyCode = 67, VTFunKeyVal = 26 },
                 new VTElem { VTPhyKeyCode = 123, VTFunKeyVal = 30 },
                 new VTElem { VTPhyKeyCode = 61, VTFunKeyVal = 27 },
                 new VTElem { VTPhyKeyCode = 21, VTFunKeyVal = 28 },
                 new VTElem { VTPhyKeyCode = 22, VTFunKeyVal = 33 },
                 new VTElem { VTPhyKeyCode = 19, VTFunKeyVal = 31 },
                 new VTElem { VTPhyKeyCode = 20, VTFunKeyVal = 32 },
                 new VTElem { VTPhyKeyCode = 111, VTFunKeyVal = 34 },
                 new VTElem { VTPhyKeyCode = 2042, VTFunKeyVal = 35 },

                 new VTElem { VTPhyKeyCode = 131, VTFunKeyVal = 1 },                     //F1
                 new VTElem { VTPhyKeyCode = 132, VTFunKeyVal = 2 },                     //F2
                 new VTElem { VTPhyKeyCode = 133, VTFunKeyVal = 3 },                     //F3
                 new VTElem { VTPhyKeyCode = 134, VTFunKeyVal = 4 },                     //F4
                 new VTElem { VTPhyKeyCode = 135, VTFunKeyVal = 5 }                      //F5
            };
        }

        /// <summary>
        /// Returns 36 rows. Compared with Get52KeyVT100, value 26 moves from code 67 to code 112,
        /// and value 27 moves from code 61 to code 93, so a lookup of 67 finds nothing here. Code
        /// 61 is reused for value 25, and codes 1055, 1075, 1056, 1071 and 1072 add values 36 to
        /// 40.
        /// </summary>
        public static VTElem[] Get52KeyVT220()
        {
            // Function keys run to F20. F1 to F10 use codes 131 to 140 and F11 to F19 use 1008 to
            // 1016, but F20 breaks that run with 1007. Because of that break, the F-key codes
            // cannot be computed from the key number with a single offset.
            return new VTElem[]
            {
                 new VTElem { VTPhyKeyCode = 66, VTFunKeyVal = 29 },
                 new VTElem { VTPhyKeyCode = 112, VTFunKeyVal = 26 },
                 new VTElem { VTPhyKeyCode = 123, VTFunKeyVal = 30 },
                 new VTElem { VTPhyKeyCode = 93, VTFunKeyVal = 27 },
                 new VTElem { VTPhyKeyCode = 21, VTFunKeyVal = 28 },
                 new VTElem { VTPhyKeyCode = 22, VTFunKeyVal = 33 },
                 new VTElem { VTPhyKeyCode = 19, VTFunKeyVal = 31 },
                 new VTElem { VTPhyKeyCode = 20, VTFunKeyVal = 32 },
                 new VTElem { VTPhyKeyCode = 111, VTFunKeyVal = 34 },
                 new VTElem { VTPhyKeyCode = 2042, VTFunKeyVal = 35 },

                 new VTElem { VTPhyKeyCode = 1055, VTFunKeyVal = 36 },
                 new VTElem { VTPhyKeyCode = 1075, VTFunKeyVal = 37 },
                 new VTElem { VTPhyKeyCode = 61, VTFunKeyVal = 25 },
                 new VTElem { VTPhyKeyCode = 1056, VTFunKeyVal = 38 },
                 new VTElem { VTPhyKeyCode = 1071, VTFunKeyVal = 39 },
                 new VTElem { VTPhyKeyCode = 1072, VTFunKeyVal = 40 },

                 new VTElem { VTPhyKeyCode = 131, VTFunKeyVal = 1 },                     //F1
                 new VTElem { VTPhyKeyCode = 132, VTFunKeyVal = 2 },                     //F2
                 new VTElem { VTPhyKeyCode = 133, VTFunKeyVal = 3 },                     //F3
                 new VTElem { VTPhyKeyCode = 134, VTFunKeyVal = 4 },                     //F4
                 new VTElem { VTPhyKeyCode = 135, VTFunKeyVal = 5 },                     //F5
                 new VTElem { VTPhyKeyCode = 136, VTFunKeyVal = 6 },                     //F6
                 new VTElem { VTPhyKeyCode = 137, VTFunKeyVal = 7 },                     //F7
                 new VTElem { VTPhyKeyCode = 138, VTFunKeyVal = 8 },                     //F8
                 new VTElem { VTPhyKeyCode = 139, VTFunKeyVal = 9 },                     //F9
                 new VTElem { VTPhyKeyCode = 140, VTFunKeyVal = 10 },                    //F10
                 new VTElem { VTPhyKeyCode = 1008, VTFunKeyVal = 11 },                   //F11
                 new VTElem { VTPhyKeyCode = 1009, VTFunKeyVal = 12 },                   //F12
                 new VTElem { VTPhyKeyCode = 1010, VTFunKeyVal = 13 },                   //F13
                 new VTElem { VTPhyKeyCode = 1011, VTFunKeyVal = 14 },                   //F14
                 new VTElem { VTPhyKeyCode = 1012, VTFunKeyVal = 15 },                   //F15
                 new VTElem { VTPhyKeyCode = 1013, VTFunKeyVal = 16 },                   //F16
                 new VTElem { VTPhyKeyCode = 1014, VTFunKeyVal = 17 },                   //F17
                 new VTElem { VTPhyKeyCode = 1015, VTFunKeyVal = 18 },                   //F18
                 new VTElem { VTPhyKeyCode = 1016, VTFunKeyVal = 19 },                   //F19
                 new VTElem { VTPhyKeyCode = 1007, VTFunKeyVal = 20 }                    //F20
            };
        }

        /// <summary>
        /// Returns 49 rows covering F1 to F24; Get52KeyTN5250 is the only other table this size.
        /// Value 29 is reached from two codes, 526 and 531, so looking up a physical code from a
        /// function value is ambiguous here. Each physical code still appears only once, so the
        /// forward lookup from code to value has a single answer.
        /// </summary>
        public static TNElem[] Get52KeyTN3270()
        {
            // Outside the F-key block, codes 523, 524 and 525 map to 108, 110 and 107, the only
            // values above 100 in any table of this class. F21 to F24 continue on codes 1131 to
            // 1134, after the same 131 to 140 and 1007 to 1016 codes that the VT220 table uses.
            return new TNElem[]
            {
                 new TNElem { TNPhyKeyCode = 528, TNFunKeyVal = 25 },

                 new TNElem { TNPhyKeyCode = 67, TNFunKeyVal = 47 },
                 new TNElem { TNPhyKeyCode = 529, TNFunKeyVal = 37 },
                 new TNElem { TNPhyKeyCode = 2111, TNFunKeyVal = 43 },
                 new TNElem { TNPhyKeyCode = 530, TNFunKeyVal = 61 },
                 new TNElem { TNPhyKeyCode = 123, TNFunKeyVal = 27 },
                 new TNElem { TNPhyKeyCode = 532, TNFunKeyVal = 41 },
                 new TNElem { TNPhyKeyCode = 66, TNFunKeyVal = 45 },

                 new TNElem { TNPhyKeyCode = 526, TNFunKeyVal = 29 },
                 new TNElem { TNPhyKeyCode = 527, TNFunKeyVal = 59 },
                 new TNElem { TNPhyKeyCode = 521, TNFunKeyVal = 57 },
                 new TNElem { TNPhyKeyCode = 124, TNFunKeyVal = 40 },
                 new TNElem { TNPhyKeyCode = 2042, TNFunKeyVal = 60 },
                 new TNElem { TNPhyKeyCode = 111, TNFunKeyVal = 44 },
                 new TNElem { TNPhyKeyCode = 1136, TNFunKeyVal = 36 },
                 new TNElem { TNPhyKeyCode = 1137, TNFunKeyVal = 35 },

                 new TNElem { TNPhyKeyCode = 531, TNFunKeyVal = 29 },
                 new TNElem { TNPhyKeyCode = 92, TNFunKeyVal = 34 },

                 new TNElem { TNPhyKeyCode = 21, TNFunKeyVal = 46 },
                 new TNElem { TNPhyKeyCode = 22, TNFunKeyVal = 63 },
                 new TNElem { TNPhyKeyCode = 19, TNFunKeyVal = 64 },
                 new TNElem { TNPhyKeyCode = 20, TNFunKeyVal = 65 },
                 new TNElem { TNPhyKeyCode = 523, TNFunKeyVal = 108 },
                 new TNElem { TNPhyKeyCode = 524, TNFunKeyVal = 110 },
                 new TNElem { TNPhyKeyCode = 525, TNFunKeyVal = 107 },

                 new TNElem { TNPhyKeyCode = 131, TNFunKeyVal = 1 },                     //F1
                 new TNElem { TNPhyKeyCode = 132, TNFunKeyVal = 2 },                     //F2
                 new TNElem { TNPhyKeyCode = 133, TNFunKeyVal = 3 },                     //F3
                 new TNElem { TNPhyKeyCode = 134, TNFunKeyVal = 4 },                     //F4
                 new TNElem { TNPhyKeyCode = 135, TNFunKeyVal = 5 },                     //F5
                 new TNElem { TNPhyKeyCode = 136, TNFunKeyVal = 6 },                     //F6
                 new TNElem { TNPhyKeyCode = 137, TNFunKeyVal = 7 },                     //F7
                 new TNElem { TNPhyKeyCode = 138, TNFunKeyVal = 8 },                     //F8
                 new TNElem { TNPhyKeyCode = 139, TNFunKeyVal = 9 },                     //F9
                 new TNElem { TNPhyKeyCode = 140, TNFunKeyVal = 10 },                    //F10
                 new TNElem { TNPhyKeyCode = 1008, TNFunKeyVal = 11 },                   //F11
                 new TNElem { TNPhyKeyCode = 1009, TNFunKeyVal = 12 },                   //F12
                 new TNElem { TNPhyKeyCode = 1010, TNFunKeyVal = 13 },                   //F13
                 new TNElem { TNPhyKeyCode = 1011, TNFunKeyVal = 14 },                   //F14
                 new TNElem { TNPhyKeyCode = 1012, TNFunKeyVal = 15 },                   //F15
                 new TNElem { TNPhyKeyCode = 1013, TNFunKeyVal = 16 },                   //F16
                 new TNElem { TNPhyKeyCode = 1014, TNFunKeyVal = 17 },                   //F17
                 new TNElem { TNPhyKeyCode = 1015, TNFunKeyVal = 18 },                   //F18
                 new TNElem { TNPhyKeyCode = 1016, TNFunKeyVal = 19 },                   //F19
                 new TNElem { TNPhyKeyCode = 1007, TNFunKeyVal = 20 },                   //F20
                 new TNElem { TNPhyKeyCode = 1131, TNFunKeyVal = 21 },                   //F21
                 new TNElem { TNPhyKeyCode = 1132, TNFunKeyVal = 22 },                   //F22
                 new TNElem { TNPhyKeyCode = 1133, TNFunKeyVal = 23 },                   //F23
                 new TNElem { TNPhyKeyCode = 1134, TNFunKeyVal = 24 }                    //F24
            };
        }

        /// <summary>
        /// Also returns 49 rows with F1 to F24, sharing most but not all codes with Get52KeyTN3270.
        /// Value 37 comes from 1019 instead of 529, and values 36 and 35 come from 537 and 538
        /// instead of 1136 and 1137. Code 531 gives 39 instead of 29. The 527, 523, 524 and 525
        /// rows are dropped, and codes 535, 2066, 533 and 536 are added with values 48, 32, 31 and
        /// 42.
        /// </summary>
        public static TNElem[] Get52KeyTN5250()
        {
            // Every function value appears once in this table, unlike in Get52KeyTN3270, so each
            // value traces back to exactly one physical code.
            return new TNElem[]
            {
                 new TNElem { TNPhyKeyCode = 528, TNFunKeyVal = 25 },

                 new TNElem { TNPhyKeyCode = 67, TNFunKeyVal = 47 },
                 new TNElem { TNPhyKeyCode = 1019, TNFunKeyVal = 37 },
                 new TNElem { TNPhyKeyCode = 2111, TNFunKeyVal = 43 },
                 new TNElem { TNPhyKeyCode = 530, TNFunKeyVal = 61 },
                 new TNElem { TNPhyKeyCode = 123, TNFunKeyVal = 27 },
                 new TNElem { TNPhyKeyCode = 532, TNFunKeyVal = 41 },
                 new TNElem { TNPhyKeyCode = 66, TNFunKeyVal = 45 },
                 new TNElem { TNPhyKeyCode = 526, TNFunKeyVal = 29 },

                 new TNElem { TNPhyKeyCode = 535, TNFunKeyVal = 48 },
                 new TNElem { TNPhyKeyCode = 2066, TNFunKeyVal = 32 },
                 new TNElem { TNPhyKeyCode = 533, TNFunKeyVal = 31 },
                 new TNElem { TNPhyKeyCode = 536, TNFunKeyVal = 42 },
                 new TNElem { TNPhyKeyCode = 521, TNFunKeyVal = 57 },
                 new TNElem { TNPhyKeyCode = 124, TNFunKeyVal = 40 },
                 new TNElem { TNPhyKeyCode = 2042, TNFunKeyVal = 60 },
                 new TNElem { TNPhyKeyCode = 111, TNFunKeyVal = 44 },
                 new TNElem { TNPhyKeyCode = 537, TNFunKeyVal = 36 },
                 new TNElem { TNPhyKeyCode = 538, TNFunKeyVal = 35 },

                 new TNElem { TNPhyKeyCode = 531, TNFunKeyVal = 39 },
                 new TNElem { TNPhyKeyCode = 92, TNFunKeyVal = 34 },

                 new TNElem { TNPhyKeyCode = 21, TNFunKeyVal = 46 },
                 new TNElem { TNPhyKeyCode = 22, TNFunKeyVal = 63 },
                 new TNElem { TNPhyKeyCode = 19, TNFunKeyVal = 64 },
                 new TNElem { TNPhyKeyCode = 20, TNFunKeyVal = 65 },

                 new TNElem { TNPhyKeyCode = 131, TNFunKeyVal = 1 },                     //F1
                 new TNElem { TNPhyKeyCode = 132, TNFunKeyVal = 2 },                     //F2
                 new TNElem { TNPhyKeyCode = 133, TNFunKeyVal = 3 },                     //F3
                 new TNElem { TNPhyKeyCode = 134, TNFunKeyVal = 4 },                     //F4
                 new TNElem { TNPhyKeyCode = 135, TNFunKeyVal = 5 },                     //F5
                 new TNElem { TNPhyKeyCode = 136, TNFunKeyVal = 6 },                     //F6
                 new TNElem { TNPhyKeyCode = 137, TNFunKeyVal = 7 },                     //F7
                 new TNElem { TNPhyKeyCode = 138, TNFunKeyVal = 8 },                     //F8
                 new TNElem { TNPhyKeyCode = 139, TNFunKeyVal = 9 },                     //F9
                 new TNElem { TNPhyKeyCode = 140, TNFunKeyVal = 10 },                    //F10
                 new TNElem { TNPhyKeyCode = 1008, TNFunKeyVal = 11 },                   //F11
                 new TNElem { TNPhyKeyCode = 1009, TNFunKeyVal = 12 },                   //F12
                 new TNElem { TNPhyKeyCode = 1010, TNFunKeyVal = 13 },                   //F13
                 new TNElem { TNPhyKeyCode = 1011, TNFunKeyVal = 14 },                   //F14
                 new TNElem { TNPhyKeyCode = 1012, TNFunKeyVal = 15 },                   //F15
                 new TNElem { TNPhyKeyCode = 1013, TNFunKeyVal = 16 },                   //F16
                 new TNElem { TNPhyKeyCode = 1014, TNFunKeyVal = 17 },                   //F17
                 new TNElem { TNPhyKeyCode = 1015, TNFunKeyVal = 18 },                   //F18
                 new TNElem { TNPhyKeyCode = 1016, TNFunKeyVal = 19 },                   //F19
                 new TNElem { TNPhyKeyCode = 1007, TNFunKeyVal = 20 },                   //F20
                 new TNElem { TNPhyKeyCode = 1131, TNFunKeyVal = 21 },                   //F21
                 new TNElem { TNPhyKeyCode = 1132, TNFunKeyVal = 22 },                   //F22
                 new TNElem { TNPhyKeyCode = 1133, TNFunKeyVal = 23 },                   //F23
                 new TNElem { TNPhyKeyCode = 1134, TNFunKeyVal = 24 }                    //F24
            };
        }

        /// <summary>
        /// Returns 31 rows: seven single keys, four rows on codes 19 to 22 with values 46 and 63 to
        /// 65, and F1 to F20. Unlike the 52-key tables, F11 and F12 use codes 141 and 142, and F13
        /// to F20 use 601 to 608. As a result, F-key codes from a 52-key table do not match here;
        /// code 1008, for instance, finds no row.
        /// </summary>
        public static TNElem[] Get38KeyTN3270()
        {
            // Compared with the 52-key TN tables, value 27 comes from code 112 instead of 123, and
            // value 34 comes from code 61 instead of 92.
            return new TNElem[]
            {
                 new TNElem { TNPhyKeyCode = 67, TNFunKeyVal = 47 },
                 new TNElem { TNPhyKeyCode = 1019, TNFunKeyVal = 37 },
                 new TNElem { TNPhyKeyCode = 2111, TNFunKeyVal = 43 },
                 new TNElem { TNPhyKeyCode = 112, TNFunKeyVal = 27 },
                 new TNElem { TNPhyKeyCode = 66, TNFunKeyVal = 45 },
                 new TNElem { TNPhyKeyCode = 111, TNFunKeyVal = 44 },
                 new TNElem { TNPhyKeyCode = 61, TNFunKeyVal = 34 },

                 new TNElem { TNPhyKeyCode = 21, TNFunKeyVal = 46 },
                 new TNElem { TNPhyKeyCode = 22, TNFunKeyVal = 63 },
                 new TNElem { TNPhyKeyCode = 19, TNFunKeyVal = 64 },
                 new TNElem { TNPhyKeyCode = 20, TNFunKeyVal = 65 },

                 new TNElem { TNPhyKeyCode = 131, TNFunKeyVal = 1 },                     //F1
                 new TNElem { TNPhyKeyCode = 132, TNFunKeyVal = 2 },                     //F2
                 new TNElem { TNPhyKeyCode = 133, TNFunKeyVal = 3 },                     //F3
                 new TNElem { TNPhyKeyCode = 134, TNFunKeyVal = 4 },                     //F4
                 new TNElem { TNPhyKeyCode = 135, TNFunKeyVal = 5 },                     //F5
                 new TNElem { TNPhyKeyCode = 136, TNFunKeyVal = 6 },                     //F6
                 new TNElem { TNPhyKeyCode = 137, TNFunKeyVal = 7 },                     //F7
                 new TNElem { TNPhyKeyCode = 138, TNFunKeyVal = 8 },                     //F8
                 new TNElem { TNPhyKeyCode = 139, TNFunKeyVal = 9 },                     //F9
                 new TNElem { TNPhyKeyCode = 140, TNFunKeyVal = 10 },                    //F10
                 new TNElem { TNPhyKeyCode = 141, TNFunKeyVal = 11 },                    //F11
                 new TNElem { TNPhyKeyCode = 142, TNFunKeyVal = 12 },                    //F12
                 new TNElem { TNPhyKeyCode = 601, TNFunKeyVal = 13 },                    //F13
                 new TNElem { TNPhyKeyCode = 602, TNFunKeyVal = 14 },                    //F14
                 new TNElem { TNPhyKeyCode = 603, TNFunKeyVal = 15 },                    //F15
                 new TNElem { TNPhyKeyCode = 604, TNFunKeyVal = 16 },                    //F16
                 new TNElem { TNPhyKeyCode = 605, TNFunKeyVal = 17 },                    //F17
                 new TNElem { TNPhyKeyCode = 606, TNFunKeyVal = 18 },                    //F18
                 new TNElem { TNPhyKeyCode = 607, TNFunKeyVal = 19 },                    //F19
                 new TNElem { TNPhyKeyCode = 608, TNFunKeyVal = 20 }                     //F20
            };
        }

        /// <summary>
        /// Returns 33 rows: the same entries as Get38KeyTN3270 plus two more, code 2066 with value
        /// 32 and code 1021 with value 38. The 2066 to 32 pair also appears in Get52KeyTN5250.
        /// </summary>
        public static TNElem[] Get38KeyTN5250()
        {
            // Function keys follow the 38-key scheme, codes 131 to 142 and then 601 to 608, and
            // stop at F20. F21 to F24 from the 52-key TN5250 table have no counterpart here.
            return new TNElem[]
            {
                 new TNElem { TNPhyKeyCode = 67, TNFunKeyVal = 47 },
                 new TNElem { TNPhyKeyCode = 1019, TNFunKeyVal = 37 },
                 new TNElem { TNPhyKeyCode = 2111, TNFunKeyVal = 43 },
                 new TNElem { TNPhyKeyCode = 112, TNFunKeyVal = 27 },
                 new TNElem { TNPhyKeyCode = 66, TNFunKeyVal = 45 },
                 new TNElem { TNPhyKeyCode = 2066, TNFunKeyVal = 32 },
                 new TNElem { TNPhyKeyCode = 111, TNFunKeyVal = 44 },
                 new TNElem { TNPhyKeyCode = 61, TNFunKeyVal = 34 },

                 new TNElem { TNPhyKeyCode = 21, TNFunKeyVal = 46 },
                 new TNElem { TNPhyKeyCode = 22, TNFunKeyVal = 63 },
                 new TNElem { TNPhyKeyCode = 19, TNFunKeyVal = 64 },
                 new TNElem { TNPhyKeyCode = 20, TNFunKeyVal = 65 },
                 new TNElem { TNPhyKeyCode = 1021, TNFunKeyVal = 38 },

                 new TNElem { TNPhyKeyCode = 131, TNFunKeyVal = 1 },                     //F1
                 new TNElem { TNPhyKeyCode = 132, TNFunKeyVal = 2 },                     //F2
                 new TNElem { TNPhyKeyCode = 133, TNFunKeyVal = 3 },                     //F3
                 new TNElem { TNPhyKeyCode = 134, TNFunKeyVal = 4 },                     //F4
                 new TNElem { TNPhyKeyCode = 135, TNFunKeyVal = 5 },                     //F5
                 new TNElem { TNPhyKeyCode = 136, TNFunKeyVal = 6 },                     //F6
                 new TNElem { TNPhyKeyCode = 137, TNFunKeyVal = 7 },                     //F7
                 new TNElem { TNPhyKeyCode = 138, TNFunKeyVal = 8 },                     //F8
                 new TNElem { TNPhyKeyCode = 139, TNFunKeyVal = 9 },                     //F9
                 new TNElem { TNPhyKeyCode = 140, TNFunKeyVal = 10 },                    //F10
                 new TNElem { TNPhyKeyCode = 141, TNFunKeyVal = 11 },                    //F11
                 new TNElem { TNPhyKeyCode = 142, TNFunKeyVal = 12 },                    //F12
                 new TNElem { TNPhyKeyCode = 601, TNFunKeyVal = 13 },                    //F13
                 new TNElem { TNPhyKeyCode = 602, TNFunKeyVal = 14 },                    //F14
                 new TNElem { TNPhyKeyCode = 603, TNFunKeyVal = 15 },                    //F15
                 new TNElem { TNPhyKeyCode = 604, TNFunKeyVal = 16 },                    //F16
                 new TNElem { TNPhyKeyCode = 605, TNFunKeyVal = 17 },                    //F17
                 new TNElem { TNPhyKeyCode = 606, TNFunKeyVal = 18 },                    //F18
                 new TNElem { TNPhyKeyCode = 607, TNFunKeyVal = 19 },                    //F19
                 new TNElem { TNPhyKeyCode = 608, TNFunKeyVal = 20 }                     //F20
            };
        }

        /// <summary>
        /// Returns 13 rows: the non-function rows of Get52KeyVT100 without the 123 and 2042 rows,
        /// so values 30 and 35 are gone. F1 to F5 follow on codes 131 to 135.
        /// </summary>
        public static VTElem[] Get38KeyVT100()
        {
            // Codes 131 to 135 mean F1 to F5 in all eight tables of this class. Those five rows
            // are the only part every table agrees on.
            return new VTElem[]
            {
                 new VTElem { VTPhyKeyCode = 66, VTFunKeyVal = 29 },
                 new VTElem { VTPhyKeyCode = 67, VTFunKeyVal = 26 },
                 new VTElem { VTPhyKeyCode = 61, VTFunKeyVal = 27 },
                 new VTElem { VTPhyKeyCode = 21, VTFunKeyVal = 28 },
                 new VTElem { VTPhyKeyCode = 22, VTFunKeyVal = 33 },
                 new VTElem { VTPhyKeyCode = 19, VTFunKeyVal = 31 },
                 new VTElem { VTPhyKeyCode = 20, VTFunKeyVal = 32 },
                 new VTElem { VTPhyKeyCode = 111, VTFunKeyVal = 34 },

                 new VTElem { VTPhyKeyCode = 131, VTFunKeyVal = 1 },                     //F1
                 new VTElem { VTPhyKeyCode = 132, VTFunKeyVal = 2 },                     //F2
                 new VTElem { VTPhyKeyCode = 133, VTFunKeyVal = 3 },                     //F3
                 new VTElem { VTPhyKeyCode = 134, VTFunKeyVal = 4 },                     //F4
                 new VTElem { VTPhyKeyCode = 135, VTFunKeyVal = 5 }                      //F5
            };
        }

        /// <summary>
        /// Returns 28 rows. The non-function rows are identical to Get38KeyVT100, and function keys
        /// continue to F20, using 141, 142 and 601 to 608 for F11 onward. This table has none of
        /// the 112, 93 or 1055-range rows of Get52KeyVT220, so code 67 keeps value 26 and code 61
        /// keeps value 27 here.
        /// </summary>
        public static VTElem[] Get38KeyVT220()
        {
            // Switching between this table and Get38KeyVT100 changes only whether codes 136 to 142
            // and 601 to 608 resolve.
            return new VTElem[]
            {
                 new VTElem { VTPhyKeyCode = 66, VTFunKeyVal = 29 },
                 new VTElem { VTPhyKeyCode = 67, VTFunKeyVal = 26 },
                 new VTElem { VTPhyKeyCode = 61, VTFunKeyVal = 27 },
                 new VTElem { VTPhyKeyCode = 21, VTFunKeyVal = 28 },
                 new VTElem { VTPhyKeyCode = 22, VTFunKeyVal = 33 },
                 new VTElem { VTPhyKeyCode = 19, VTFunKeyVal = 31 },
                 new VTElem { VTPhyKeyCode = 20, VTFunKeyVal = 32 },
                 new VTElem { VTPhyKeyCode = 111, VTFunKeyVal = 34 },

                 new VTElem { VTPhyKeyCode = 131, VTFunKeyVal = 1 },                     //F1
                 new VTElem { VTPhyKeyCode = 132, VTFunKeyVal = 2 },                     //F2
                 new VTElem { VTPhyKeyCode = 133, VTFunKeyVal = 3 },                     //F3
                 new VTElem { VTPhyKeyCode = 134, VTFunKeyVal = 4 },                     //F4
                 new VTElem { VTPhyKeyCode = 135, VTFunKeyVal = 5 },                     //F5
                 new VTElem { VTPhyKeyCode = 136, VTFunKeyVal = 6 },                     //F6
                 new VTElem { VTPhyKeyCode = 137, VTFunKeyVal = 7 },                     //F7
                 new VTElem { VTPhyKeyCode = 138, VTFunKeyVal = 8 },                     //F8
                 new VTElem { VTPhyKeyCode = 139, VTFunKeyVal = 9 },                     //F9
                 new VTElem { VTPhyKeyCode = 140, VTFunKeyVal = 10 },                    //F10
                 new VTElem { VTPhyKeyCode = 141, VTFunKeyVal = 11 },                    //F11
                 new VTElem { VTPhyKeyCode = 142, VTFunKeyVal = 12 },                    //F12
                 new VTElem { VTPhyKeyCode = 601, VTFunKeyVal = 13 },                    //F13
                 new VTElem { VTPhyKeyCode = 602, VTFunKeyVal = 14 },                    //F14
                 new VTElem { VTPhyKeyCode = 603, VTFunKeyVal = 15 },                    //F15
                 new VTElem { VTPhyKeyCode = 604, VTFunKeyVal = 16 },                    //F16
                 new VTElem { VTPhyKeyCode = 605, VTFunKeyVal = 17 },                    //F17
                 new VTElem { VTPhyKeyCode = 606, VTFunKeyVal = 18 },                    //F18
                 new VTElem { VTPhyKeyCode = 607, VTFunKeyVal = 19 },                    //F19
                 new VTElem { VTPhyKeyCode = 608, VTFunKeyVal = 20 }                     //F20
            };
        }
    }

}
