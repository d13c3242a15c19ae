/*
 * Converts the Data string into a flat run of module chars for the symbology chosen in
 * SymbologyType, where '1' is a bar module and '0' is a space module. GetPatternData calls
 * BuildPattern, which resets the buffer length and widths and then calls one Encode method. That
 * method looks up width strings in StringTables through FindIndex, computes any check characters,
 * and passes kind and width strings to AddPattern, which expands them through AddModules into the
 * shared pattern array while advancing position. Encoders also record humanText, guard offsets and
 * add-on offsets in fields, and several rewrite encodeData, so all of this state reflects the last
 * build. The Code 128 encoders share code128Chars with NextControlChar, NextLowerChar and
 * ChooseCodeSet, so that array must be filled before those helpers run.
 */
using System;
using System.ComponentModel;

namespace DalvoNix.Std.Barcode
{
    public class BarcodeNet
    {
        /// <summary>
        /// Number of chars written into pattern so far. BuildPattern sets it to 0, AddModules and
        /// the direct gap writes in the Code 39 encoders increment it, and GetPatternData copies
        /// exactly this many chars out.
        /// </summary>
        int patternLength;

        /// <summary>
        /// While true, the Data setter replaces the first char of every non-empty value with the
        /// string returned by EncryptedStrings.Decrypt(-1363302964).
        /// </summary>
        bool replaceFirstChar = true;
        /// <summary>
        /// Gates the check character in the Codabar, Code 11, Code 39, Code 39 Extended,
        /// Interleaved 2 of 5 and MSI encoders. Code 93 and the Code 128 family add their checks
        /// regardless, and the EAN and UPC encoders go by autoCheckDigit instead.
        /// </summary>
        [Category("Barcode")]
        [Description("Need Check Digit")]
        public bool CheckDigit
        {
            get
            {
                return checkDigit;
            }
            set
            {
                checkDigit = value;
            }
        }

        /// <summary>
        /// Output buffer of 2000 slots, reused by every build. AddModules stops writing once
        /// patternLength passes 1900 but still advances position, so on very long data position
        /// keeps counting modules that the buffer does not hold.
        /// </summary>
        char[] pattern = new char[2000];

        /// <summary>
        /// Number of modules that a 'w' width char produces. The Wide2NarrowRatio setter writes
        /// this field and wideWidth together, and BuildPattern copies it into wideWidth again
        /// before each build.
        /// </summary>
        int wideToNarrowRatio = 2;

        /// <summary>
        /// The EAN-13, EAN-8 and UPC-A encoders set this one narrow width after the position where
        /// the centre guard begins, and set centerGuardEnd one narrow width before the position
        /// where it ends. A guard that starts at module 45 and spans 5 modules gives 46 and 49.
        /// </summary>
        int centerGuardStart;

        int centerGuardEnd;

        bool checkDigit = true;

        /// <summary>
        /// When true, the encoders add the computed check to the readable text. Codabar, Code 11,
        /// Code 39 and MSI do so only when autoCheckDigit is also false, and Codabar appends it to
        /// encodeData rather than to humanText. Code 93 and Interleaved 2 of 5 consult this flag
        /// alone.
        /// </summary>
        bool appendCheckToText = true;

        /// <summary>
        /// Codabar start char, stored as a letter. CodaBarStartChar converts it to and from the
        /// enum by its offset from 'A', so an enum value of 2 maps to 'C'.
        /// </summary>
        char startChar = 'A';

        /// <summary>
        /// Readable text from the last encoder that sets it. Code 39 Extended and EAN-128 append to
        /// it, and several encoders leave it untouched, so its content can depend on which encoders
        /// ran earlier.
        /// </summary>
        string humanText;

        /// <summary>
        /// Running module offset along the symbol. AddModules adds every width, Codabar adds
        /// characterGap, the Code 39 encoders add narrowWidth for their gap modules, and the add-on
        /// methods jump ahead by the scaled addOnGap. The guard and add-on fields are snapshots of
        /// this value. BuildPattern does not reset it.
        /// </summary>
        int position;

        /// <summary>
        /// Working copy of the data that the encoders read. Data sets it, and the Codabar, Code 39,
        /// EAN-13, EAN-8 and UPC-A encoders rewrite it by uppercasing, padding, truncating or
        /// appending a check. EncodeIsbn and EncodeUpcE restore it before they return.
        /// </summary>
        string encodeData = EncryptedStrings.Decrypt(-1363300674);
        /// <summary>
        /// The getter subtracts 'A' and the setter adds it, so the enum's numeric value is the
        /// letter's offset. No range check is made, and values beyond the letters still produce a
        /// char.
        /// </summary>
        [Category("Barcode")]
        [Description("CodeBar Start Char")]
        [DefaultValue(typeof(enumCodaBarChar), "cbc_A")]
        public enumCodaBarChar CodaBarStartChar
        {
            get
            {
                return (enumCodaBarChar)(startChar - 'A');
            }
            set
            {
                startChar = (char)((int)value + 'A');
            }
        }

        /// <summary>
        /// Codabar stop char, kept as a letter like startChar and converted the same way by
        /// CodaBarEndChar. Its table index is added to the Codabar check sum along with the start
        /// char's index.
        /// </summary>
        char stopChar = 'B';
        [Description("CodeBar Stop Char")]
        [Category("Barcode")]
        [DefaultValue(typeof(enumCodaBarChar), "cbc_B")]
        public enumCodaBarChar CodaBarEndChar
        {
            get
            {
                return (enumCodaBarChar)(stopChar - 'A');
            }
            set
            {
                stopChar = (char)((int)value + 'A');
            }
        }

        /// <summary>
        /// Value last accepted by the Data setter, after the first char has been replaced. Unlike
        /// encodeData, the encoders never change it.
        /// </summary>
        string data = EncryptedStrings.Decrypt(-1363300674);
        [Category("Barcode")]
        [DefaultValue("1234")]
        public string Data
        {
            get
            {
                return data;
            }
            set
            {
                // An empty string is ignored, so the previous data and encodeData stay in place.
                if (value == string.Empty)
                    return;
                string d = value;
                // Substring(1, Length - 1) drops only the first char. With replacement active,
                // "91234" becomes the prefix followed by "1234", and a one-char value becomes the
                // prefix alone.
                if (replaceFirstChar && d.Length >= 1)
                    d = EncryptedStrings.Decrypt(-1363302964) + d.Substring(1, d.Length - 1);
                data = d;
                // Because both fields are set, a new Data value discards any rewriting of
                // encodeData done by an earlier build.
                encodeData = d;
            }
        }

        /// <summary>
        /// Position just after the closing guard of EAN-13, EAN-8, UPC-A and UPC-E, before any
        /// add-on. BuildPattern clears it to 0, so for other symbologies it stays 0.
        /// </summary>
        int symbolEnd;

        /// <summary>
        /// Position after the last add-on module, set by AddOnTwo and AddOnFive. addOnStart marks
        /// where the add-on begins after the gap.
        /// </summary>
        int addOnEnd;

        /// <summary>
        /// Modules per narrow element. BuildPattern and every AddPattern call set it back to 1, so
        /// the width chars '2', '3' and '4' mean 2, 3 and 4 modules.
        /// </summary>
        int narrowWidth = 1;
        /// <summary>
        /// Stored as a short in the int field symbology. BuildPattern's switch reads it back, and
        /// so do the encoders that branch on the symbology.
        /// </summary>
        [DefaultValue(typeof(enumSymbologyType), "syCodaBar")]
        [Category("Barcode")]
        public enumSymbologyType SymbologyType
        {
            get
            {
                return (enumSymbologyType)symbology;
            }
            set
            {
                symbology = (short)value;
            }
        }

        /// <summary>
        /// Extra modules counted after the Codabar start char and after each data char. It only
        /// advances position and writes nothing to pattern, so with a non-zero value the offsets
        /// and the buffer no longer line up.
        /// </summary>
        int characterGap;

        /// <summary>
        /// Grouped ISBN text. Only EncodeIsbn sets it, and only when autoCheckDigit is true.
        /// </summary>
        string formattedText;

        /// <summary>
        /// Position right after the opening guard in the EAN-13, EAN-8, UPC-A and UPC-E encoders.
        /// </summary>
        int leftGuardEnd;

        /// <summary>
        /// Distance between the symbol and the add-on. It is multiplied by unitScale and divided by
        /// 2.54, added to position, and the sum is truncated to int. With addOnGap 10, unitScale 1
        /// and position 95, the add-on starts at (int)(95 + 3.937) = 98.
        /// </summary>
        int addOnGap;

        /// <summary>
        /// Position where the closing guard starts. EAN-13, EAN-8 and UPC-A take position as it is,
        /// and UPC-E adds one narrow width.
        /// </summary>
        int rightGuardStart;

        int addOnStart;

        /// <summary>
        /// Only upceSystem 1 selects the system-1 prefix and UpcESystem1Parity in EncodeUpcE. Every
        /// other value takes the system-0 path.
        /// </summary>
        [DefaultValue(typeof(enumUPCESystem), "syCodaBar")]
        [Category("Barcode")]
        public enumUPCESystem UPCESystem
        {
            get
            {
                return (enumUPCESystem)upceSystem;
            }
            set
            {
                upceSystem = (short)value;
            }
        }

        /// <summary>
        /// Scale factor applied only to addOnGap.
        /// </summary>
        float unitScale = 1;

        /// <summary>
        /// Digits encoded in the add-on. AddOnTwo reads exactly two chars and AddOnFive exactly
        /// five, and both throw on shorter strings. Convert.ToInt16 throws FormatException on
        /// non-digits.
        /// </summary>
        string addOnData = string.Empty;

        /// <summary>
        /// A value of 1 appends the two-digit add-on and 2 appends the five-digit one; other values
        /// add none. Only EAN-13, EAN-8, UPC-A and UPC-E consult it, which also covers ISBN and JAN
        /// because they call those encoders.
        /// </summary>
        short addOnType;

        /// <summary>
        /// Starts as Code_11, so a fresh instance encodes Code 11 until SymbologyType is set.
        /// </summary>
        int symbology = (int)enumSymbologyType.Code_11;

        short upceSystem;
        /// <summary>
        /// Values below 2 are ignored, so a wide element is at least two modules.
        /// </summary>
        [DefaultValue("2.0")]
        [Category("Barcode")]
        public int Wide2NarrowRatio
        {
            get
            {
                return wideToNarrowRatio;
            }
            set
            {
                if (value < 2)
                    return;
                wideToNarrowRatio = value;
                wideWidth = value;
            }
        }

        /// <summary>
        /// Modules for a 'w' width in AddPattern. BuildPattern refreshes it from wideToNarrowRatio.
        /// </summary>
        int wideWidth = 2;

        /// <summary>
        /// Length of encodeData, recorded by the Codabar, Code 11, Interleaved, Matrix, MSI and
        /// UPC-A encoders for their loops.
        /// </summary>
        int dataLength;

        /// <summary>
        /// When true, the EAN-13, EAN-8, UPC-A and ISBN encoders pad or truncate the data and
        /// compute the Mod10 check themselves, and Codabar, Code 11, Code 39 and MSI leave the
        /// check out of the text. When false, EAN and UPC-A data must already have its full length,
        /// check included.
        /// </summary>
        bool autoCheckDigit = true;

        /// <summary>
        /// Chars scanned by NextControlChar, NextLowerChar and ChooseCodeSet. EncodeCode128Auto
        /// fills it straight from encodeData. EncodeUccEan128 allocates length + 1 slots and fills
        /// only the kept chars, so the unused tail stays '\0', which NextControlChar counts as a
        /// control char.
        /// </summary>
        char[] code128Chars;

        /// <summary>
        /// All defaults come from the field initializers: Data from
        /// EncryptedStrings.Decrypt(-1363300674), Code 11, a ratio of 2, and check digits on.
        /// </summary>
        public BarcodeNet()
        {

        }

        /// <summary>
        /// Resets the buffer length and module widths before dispatching on symbology. A symbology
        /// with no case, such as Industrial_2_of_5_Barcode, leaves the pattern empty. The three
        /// fixed Code 128 sets share one encoder, which branches on symbology itself.
        /// </summary>
        void BuildPattern()
        {
            patternLength = 0;
            narrowWidth = 1;
            wideWidth = wideToNarrowRatio;
            symbolEnd = 0;
            switch ((enumSymbologyType)symbology)
            {

                case enumSymbologyType.Codabar:
                    EncodeCodabar();
                    break;
                case enumSymbologyType.Code_11:
                    EncodeCode11();
                    break;
                // Code_128 goes straight to the automatic set selector. The three fixed sets fall
                // back to that selector themselves when they meet a char they cannot hold.
                case enumSymbologyType.Code_128:
                    EncodeCode128Auto();
                    break;
                case enumSymbologyType.Code_128_Set_A:
                    EncodeCode128Set();
                    break;
                case enumSymbologyType.Code_128_Set_B:
                    EncodeCode128Set();
                    break;
                case enumSymbologyType.Code_128_Set_C:
                    EncodeCode128Set();
                    break;
                case enumSymbologyType.Code_39:
                    EncodeCode39();
                    break;
                case enumSymbologyType.Code_39_Extended:
                    EncodeCode39Extended();
                    break;
                case enumSymbologyType.Code_93:
                    EncodeCode93();
                    break;
                case enumSymbologyType.EAN128_UCC_GS1_128:
                    EncodeUccEan128();
                    break;
                case enumSymbologyType.EAN_13:
                    EncodeEan13();
                    break;
                case enumSymbologyType.EAN_8:
                    EncodeEan8();
                    break;
                case enumSymbologyType.Interleaved_2_of_5_Barcode:
                    EncodeInterleaved2of5();
                    break;
                // ISBN and the two JAN cases reuse the EAN-13 and EAN-8 encoders, so they share
                // the same padding, check and add-on rules.
                case enumSymbologyType.ISBN:
                    EncodeIsbn();
                    break;
                case enumSymbologyType.JAN_13:
                    EncodeJan13();
                    break;
                case enumSymbologyType.JAN_8:
                    EncodeJan8();
                    break;
                case enumSymbologyType.Matrix_2_of_5_Barcode:
                    EncodeMatrix2of5();
                    break;
                case enumSymbologyType.MSI_Plessey:
                    EncodeMsi();
                    break;
                case enumSymbologyType.UPC_A:
                    EncodeUpcA();
                    break;
                case enumSymbologyType.UPC_E:
                    EncodeUpcE();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends width copies of '1' for a bar or '0' for a space to pattern and moves position
        /// by the full width. A bar of width 3 written at patternLength 10 fills slots 10 to 12 and
        /// leaves patternLength at 13.
        /// </summary>
        void AddModules(int width, int offset, int layer, bool bar)
        {
            int y;
            for (y = 1; y <= width; y++)
            {
                // The last slot this method writes is index 1900. Beyond that, modules are dropped
                // without notice while position still grows.
                if (patternLength <= 1900)
                {
                    pattern[patternLength] = bar ? '1' : '0';
                    patternLength++;
                }
            }
            position += width;
        }

        /// <summary>
        /// Walks kinds and widths in step. A 'b' in kinds makes a bar and any other char makes a
        /// space. The width char picks one narrow module for 'n' or '1', wideWidth for 'w', and 2,
        /// 3 or 4 narrow modules for '2' to '4'. Any other width char adds nothing and does not
        /// move position. With a ratio of 3, kinds "bsb" and widths "nwn" give "10001". Only
        /// kinds.Length entries are read, so widths may be longer than kinds but not shorter.
        /// </summary>
        void AddPattern(string kinds, string widths, int offset, int layer)
        {
            bool bar;
            char width;
            int index;
            char[] kindChars = kinds.ToCharArray();
            char[] widthChars = widths.ToCharArray();
            // Because of this reset, a narrow element is one module in every pattern, whatever
            // value the field held before the call.
            narrowWidth = 1;
            for (index = 0; index <= kinds.Length - 1; index++)
            {
                if (kindChars[index] == 'b')
                    bar = true;
                else
                    bar = false;
                width = widthChars[index];
                if (width == 'n')
                    AddModules(narrowWidth, offset, layer, bar);
                else if (width == 'w')
                    AddModules(wideWidth, offset, layer, bar);
                else if (width == '1')
                    AddModules(narrowWidth, offset, layer, bar);
                else if (width == '2')
                    AddModules(narrowWidth * 2, offset, layer, bar);
                else if (width == '3')
                    AddModules(narrowWidth * 3, offset, layer, bar);
                else if (width == '4')
                    AddModules(narrowWidth * 4, offset, layer, bar);
            }
        }

        /// <summary>
        /// The add-on starts addOnGap (scaled by unitScale / 2.54) after the main symbol.
        /// Convert.ToInt16 throws if addOnData is not numeric. Exactly two chars are read, so
        /// addOnData needs at least two. The parity comes from the value mod 4: 0 is odd, odd; 1
        /// odd, even; 2 even, odd; 3 even, even.
        /// </summary>
        void AddOnTwo()
        {
            position = (int)(position + (addOnGap * unitScale / 2.54));
            addOnStart = position;
            int index;
            int n;
            int value = System.Convert.ToInt16(addOnData);
            // The add-on opens with the same pair of strings that AddOnFive uses before its first
            // digit.
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301021), 0, 0);

            string digit = string.Empty;
            var chars = addOnData.ToCharArray();
            for (n = 0; n < 2; n++)
            {
                digit = chars[n].ToString();
                // 2 >> n is 2 for the first digit and 1 for the second, so bit 1 of value % 4
                // picks the first digit's table and bit 0 picks the second's. For "13", 13 % 4 =
                // 1, so the first digit takes the odd table and the second digit the even one.
                if ((value % 4 & (2 >> n)) != 0)
                {
                    // FindIndex returns -1 for a char not in the table, and indexing the pattern
                    // array with -1 throws IndexOutOfRangeException.
                    index = FindIndex(45, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EvenParityPatterns[index, 1], 0, 0);
                }
                else
                {
                    index = FindIndex(46, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.OddParityPatterns[index, 1], 0, 0);
                }

                // A separator pair goes only between the two digits, not after the second one.
                if (n < 1)
                    //if add more digits
                    AddPattern(EncryptedStrings.Decrypt(-1363301112), EncryptedStrings.Decrypt(-1363301119), 0, 0);
            }
            addOnEnd = position;
        }

        /// <summary>
        /// The 5-digit add-on parity comes from weights 3 and 9 applied from the right. Example
        /// "52495": (5+4+5)*3 + (9+2)*9 = 141, so row 1 is used. Each parity char 'E' selects the even
        /// parity patterns and any other char the odd. A separator follows every digit except the
        /// last.
        /// </summary>
        void AddOnFive()
        {
            int n, i;
            string digit;
            int x;
            bool odd = true;
            int oddSum = 0;
            int evenSum = 0;
            var chars = addOnData.ToCharArray();
            // Digits are read from the right with odd starting as true, so the rightmost digit and
            // every second digit to its left go into oddSum. Each char passes through
            // Convert.ToInt16, which throws on a non-digit.
            for (x = addOnData.Length - 1; x >= 0; x--)
            {
                digit = chars[x].ToString();
                var value = System.Convert.ToInt16(digit);
                if (odd)
                    oddSum = oddSum + value;
                else
                    evenSum = evenSum + value;
                odd = !odd;
            }
            // The weighted sum mod 10 gives a row from 0 to 9 of AddOnFiveParity.
            n = (oddSum * 3 + evenSum * 9) % 10;
            string parity = StringTables.AddOnFiveParity[n];
            position = (int)(position + (addOnGap * unitScale / 2.54));
            addOnStart = position;
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301021), 0, 0);
            var parityChars = parity.ToCharArray();
            // The parity sum covers every char of addOnData, but only the first five are drawn.
            // Extra chars therefore change the parity without appearing in the symbol.
            for (i = 0; i < 5; i++)
            {
                digit = chars[i].ToString();
                if (parityChars[i] == 'E')
                {
                    n = FindIndex(45, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EvenParityPatterns[n, 1], 0, 0);
                }
                else
                {
                    n = FindIndex(46, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.OddParityPatterns[n, 1], 0, 0);
                }
                if (i < 4)
                    //if add more digits;
                    AddPattern(EncryptedStrings.Decrypt(-1363301112), EncryptedStrings.Decrypt(-1363301119), 0, 0);
            }
            addOnEnd = position;
        }

        /// <summary>
        /// Searches column 0 of the table chosen by the table number, in order, using
        /// string.CompareTo, which compares by the current culture. It returns the row of the first
        /// match, or -1 for no match or an unknown table number. Most callers index a table with
        /// the result at once, so -1 throws there; only the drawing loops of Code 39, Code 39
        /// Extended and Code 93 check for -1 first.
        /// </summary>
        int FindIndex(int table, string key)
        {
            int o = 0;
            // Each loop bound must match the size of its StringTables array. A bound larger than
            // the array throws once a search runs past the end without a match.
            switch (table)
            {
                case 0:
                    for (o = 0; o < 20; o++)
                    {
                        if (key.CompareTo(StringTables.CodabarPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 1:
                    for (o = 0; o < 11; o++)
                    {
                        if (key.CompareTo(StringTables.Code11Patterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 6:
                    for (o = 0; o < 44; o++)
                    {
                        if (key.CompareTo(StringTables.Code39Patterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 8:
                    for (o = 0; o < 48; o++)
                    {
                        if (key.CompareTo(StringTables.Code93Patterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 40:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.EanSetAPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 41:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.EanSetBPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 42:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.EanSetCPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 17:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.MsiPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 47:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.TwoOfFivePatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 43:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.UpcALeftPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 44:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.UpcARightPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 45:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.EvenParityPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 46:
                    for (o = 0; o < 10; o++)
                    {
                        if (key.CompareTo(StringTables.OddParityPatterns[o, 0]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                // Tables 2 and 5 are one-dimensional string arrays, so the key is compared with
                // the whole entry.
                case 2:
                    for (o = 0; o < 128; o++)
                    {
                        if (key.CompareTo(StringTables.SecondaryTexts[o]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
                case 5:
                    for (o = 0; o < 128; o++)
                    {
                        if (key.CompareTo(StringTables.TertiaryTexts[o]) == 0)
                        {
                            return o;
                        }
                    }
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Weights the rightmost digit 3, the next 1, and so on to the left, then returns the digit
        /// that brings the total up to a multiple of 10. For "5512345", the odd positions give
        /// 5+3+1+5 = 14 and the even positions 4+2+5 = 11; 14*3 + 11 = 53, and 10 - 3 gives '7'.
        /// Chars are not validated, so a non-digit adds its distance from '0'.
        /// </summary>
        char Mod10CheckChar(string digits)
        {
            int n, o;
            bool odd = true;
            int oddSum = 0;
            int evenSum = 0;
            n = 0;
            var chars = digits.ToCharArray();
            for (o = digits.Length - 1; o >= 0; o--)
            {
                var c = chars[o];
                if (odd)
                {
                    // The expression evaluates as (oddSum + c) - '0' from left to right, which
                    // gives the same total as adding the digit value.
                    oddSum = oddSum + c - '0';
                }
                else
                {
                    evenSum = evenSum + c - '0';
                }
                odd = !odd;
            }
            n = oddSum * 3 + evenSum;
            n = n % 10;
            // A sum already divisible by 10 leaves n at 0 instead of producing 10.
            if (n != 0)
            {
                n = 10 - n;
            }
            return (char)(n + '0');
        }

        /// <summary>
        /// Draws the start char, the data chars and the optional check, each followed by the same
        /// width suffix, then draws the stop char without that suffix. The check is the sum of the
        /// table indices of start, stop and all data chars, brought up to a multiple of 16. A sum
        /// of 43 leaves 11, so row 5 is the check.
        /// </summary>
        void EncodeCodabar()
        {
            string symbol;
            int sum = 0;
            symbol = startChar.ToString();
            int index = FindIndex(0, symbol);
            symbol = StringTables.CodabarPatterns[index, 1] + EncryptedStrings.Decrypt(-1363301094);
            AddPattern(EncryptedStrings.Decrypt(-1363301102), symbol, 0, 0);
            position += characterGap;
            // The start and stop indices both count toward the check, so changing either char
            // changes the check.
            sum = index;
            symbol = stopChar.ToString();
            sum += FindIndex(0, symbol);
            dataLength = encodeData.Length;

            //check digit
            int check, y, k;
            var chars = encodeData.ToCharArray();
            // The order of summing does not matter. A char missing from the table adds -1 here and
            // then throws when its pattern row is read in the next loop.
            for (y = dataLength - 1; y >= 0; y--)
            {
                symbol = chars[y].ToString();
                sum += FindIndex(0, symbol);
            }

            for (k = 0; k < dataLength; k++)
            {
                symbol = chars[k].ToString();
                index = FindIndex(0, symbol);
                symbol = StringTables.CodabarPatterns[index, 1] + EncryptedStrings.Decrypt(-1363301094);
                AddPattern(EncryptedStrings.Decrypt(-1363301102), symbol, 0, 0);
                position += characterGap;
            }

            if (checkDigit)
            {
                check = sum % 16;
                if (check != 0)
                {
                    check = 16 - check;
                }
                // The check key's first char is appended to encodeData, not to humanText, after
                // the data chars have been drawn. It therefore shows up only in later reads of
                // encodeData, including the next build.
                if (autoCheckDigit == false && appendCheckToText == true)
                {
                    string checkText = StringTables.CodabarPatterns[check, 0];
                    encodeData = encodeData + checkText.Substring(0, 1);
                }
                symbol = StringTables.CodabarPatterns[check, 1] + EncryptedStrings.Decrypt(-1363301094);
                AddPattern(EncryptedStrings.Decrypt(-1363301102), symbol, 0, 0);
            }
            symbol = stopChar.ToString();
            index = FindIndex(0, symbol);
            AddPattern(EncryptedStrings.Decrypt(-1363301087), StringTables.CodabarPatterns[index, 1], 0, 0);
        }

        /// <summary>
        /// Builds Code 11 with one check. Weights run 1 to 10 from the right and restart at 1 after
        /// 10, and the sum mod 11 names the check row. For "123", 3*1 + 2*2 + 1*3 = 10, so row 10
        /// is drawn. The same strings open and close the symbol.
        /// </summary>
        void EncodeCode11()
        {
            int weight;
            string digit = string.Empty;
            int sum, x, y;
            string bars = string.Empty;
            sum = 0;
            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300916), 0, 0);
            weight = 1;
            dataLength = encodeData.Length;
            var chars = encodeData.ToCharArray();
            for (y = dataLength - 1; y >= 0; y--)
            {
                digit = chars[y].ToString();
                sum += FindIndex(1, digit) * weight;
                weight++;
                if (weight == 11)
                {
                    weight = 1;
                }
            }
            // The check lies from 0 to 10, which matches the 11 rows that FindIndex searches for
            // table 1.
            var check = sum % 11;
            for (x = 0; x < dataLength; x++)
            {
                digit = chars[x].ToString();
                // An unknown char gives -1, which throws when its pattern row is read.
                var value = FindIndex(1, digit);
                if (x >= 0)
                {
                    bars = StringTables.Code11Patterns[value, 1] + EncryptedStrings.Decrypt(-1363301094);
                    AddPattern(EncryptedStrings.Decrypt(-1363301057), bars, 0, 0);
                }
            }
            if (checkDigit)
            {
                digit = StringTables.Code11Patterns[check, 1] + EncryptedStrings.Decrypt(-1363301094);
                AddPattern(EncryptedStrings.Decrypt(-1363301057), digit, 0, 0);
                if (autoCheckDigit == false && appendCheckToText == true)
                {
                    // humanText is set only in this branch. In every other case this encoder
                    // leaves it as the previous build left it.
                    humanText = encodeData + StringTables.Code11Patterns[check, 0];
                }
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300916), 0, 0);
        }

        /// <summary>
        /// Encodes one fixed Code 128 set: Code_128_Set_A, _B or _C. If any char does
        /// not fit the chosen set, the whole symbol is handed to EncodeCode128Auto. values holds
        /// 500 entries, which limits the input length.
        /// </summary>
        void EncodeCode128Set()
        {
            char[] chars;
            int n, o;
            int[] values = new int[500];
            int y, count;
            int length = encodeData.Length;
            int checksum = 0;
            chars = encodeData.ToCharArray();
            if (SymbologyType == enumSymbologyType.Code_128_Set_A)
            {
                for (o = 0; o <= length - 1; o++)
                {
                    if (chars[o] >= ' ' && chars[o] <= '_')
                    {
                        // Set A maps ' ' to '_' onto 0 to 63 and control chars 0 to 31 onto 64 to
                        // 95, so 'A' becomes 33 and a tab becomes 73.
                        values[o] = chars[o] - ' ';
                    }
                    else if (chars[o] >= 0x0 && chars[o] <= 31)
                    {
                        values[o] = (chars[o] + 64);
                    }
                    else
                    {
                        // The fallback happens before any module of this symbol is drawn, because
                        // the start pattern is added only after the whole scan.
                        EncodeCode128Auto();
                        return;
                    }
                }
                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300903), 0, 0);
                checksum = 103;
            }
            else if (SymbologyType == enumSymbologyType.Code_128_Set_B)
            {
                for (y = 0; y <= length - 1; y++)
                {
                    if (chars[y] >= ' ' && chars[y] <= 127)
                    {
                        // Set B maps ' ' through 127 onto 0 to 95.
                        values[y] = (chars[y] - 32);
                    }
                    else
                    {
                        EncodeCode128Auto();
                        return;
                    }
                }
                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300906), 0, 0);
                checksum = 104;
            }
            else if (SymbologyType == enumSymbologyType.Code_128_Set_C)
            {
                n = 0;
                count = 0;
                while (n <= length - 1)
                {
                    // Digit pairs pack into one value from 00 to 99. For "12345" this yields 12
                    // and 34, and the lone trailing char is written as 100 followed by its Set B
                    // value, with '5' giving 21.
                    if ((n + 1) <= length - 1)
                    {
                        if ((chars[n] >= '0' && chars[n] <= '9') && (chars[n + 1] >= '0' && chars[n + 1] <= '9'))
                        {
                            values[count++] = (chars[n] - 48) * 10 + (chars[n + 1] - 48);
                            n += 2;
                        }
                        else
                        {
                            EncodeCode128Auto();
                            return;
                        }
                    }
                    else
                    {
                        values[count++] = (100);
                        if (chars[n] >= ' ' && chars[n] <= 127)
                        {
                            values[count++] = (chars[n] - 32);
                        }
                        else
                        {
                            EncodeCode128Auto();
                            return;
                        }
                        n++;
                    }
                }
                // From here length counts values, not chars, so the weighted loop also covers the
                // extra value 100.
                length = count;

                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300893), 0, 0);
                checksum = 105;
            }
            // Each value is weighted by its 1-based position and added to the start value, and the
            // total mod 103 picks the check. For Set B "AB": 104 + 33*1 + 34*2 = 205, and 205 %
            // 103 = 102.
            int weight = 1;
            int p = 0;
            for (p = 0; p <= length - 1; p++)
            {
                AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[values[p]], 0, 0);
                checksum += (weight * values[p]);
                weight++;
            }
            var check = checksum % 103;
            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[check], 0, 0);
            AddPattern(EncryptedStrings.Decrypt(-1363301087), EncryptedStrings.Decrypt(-1363300880), 0, 0);
        }

        /// <summary>
        /// codeSet holds 65, 66 or 67, the codes of 'A', 'B' and 'C', so it can be compared with
        /// ChooseCodeSet's char and passed to Code128Value as (char)codeSet. checksum starts at the
        /// start symbol's value, and count is the weight of the next symbol.
        /// </summary>
        void EncodeCode128Auto()
        {
            int i, count, value, checksum;
            int codeSet = 67;
            checksum = 105;
            count = 1;
            value = 0;
            bool done = true;

            int length = encodeData.Length;
            code128Chars = encodeData.ToCharArray();

            // code128Chars[0] is read without a length check, so an empty encodeData throws
            // IndexOutOfRangeException.
            if (code128Chars[0] < ' ')
            {
                codeSet = 65;
                checksum = 103;
            }
            else
            {
                codeSet = 66;
                checksum = 104;
            }

            //optimal switch to code c
            if (length >= 2 && code128Chars[0] >= '0' && code128Chars[0] <= '9' && code128Chars[1] >= '0' && code128Chars[1] <= '9')
            {
                codeSet = 67;
                checksum = 105;
            }

            //switch to correct code set
            if (codeSet == 65)
            {
                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300903), 0, 0);
            }
            else if (codeSet == 66)
            {
                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300906), 0, 0);
            }
            else
            {
                AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300893), 0, 0);
            }
            count = 1;
            for (i = 0; i < length; i++)
            {
                if (codeSet == 67)
                {
                    done = false;
                    // In Set C a digit pair is drawn as one value. i is advanced once here and
                    // once by the loop, so both chars are consumed.
                    if (i < length - 1 && code128Chars[i] >= '0' && code128Chars[i] <= '9' && code128Chars[i + 1] >= '0' && code128Chars[i + 1] <= '9')
                    {

                        //get code number - 00 .. 99
                        value = (code128Chars[i] - '0') * 10 + (code128Chars[i + 1] - '0');
                        if (value >= 0)
                        {
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            done = true;
                            checksum = checksum + value * count;
                            count++;
                        }
                        i++;
                    }
                    if (!done)
                    {
                        // A single digit left in Set C, such as the last of an odd run, is drawn
                        // after switching to B (100) or A (101). Its value is the digit plus 16,
                        // which is its Set A/B value, so '7' gives 23.
                        if (code128Chars[i] >= '0' && code128Chars[i] <= '9')
                        {
                            codeSet = 66;
                            // A is chosen when a control char appears before any lowercase letter
                            // in the rest of the data.
                            if (i < length - 1 && NextControlChar(i + 1) < NextLowerChar(i + 1))
                                codeSet = 65;

                            //switch to Start B or A
                            value = (codeSet == 65 ? 101 : 100);
                            checksum = checksum + value * count;
                            count++;
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            value = (code128Chars[i] - '0' + 16);
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            checksum = checksum + value * count;
                            count++;
                            done = true;
                        }
                    }
                    //shift or switch to minumim code t code range 
                    if (!done && (code128Chars[i] < '0' || code128Chars[i] > '9'))
                    {

                        //go to optimal code b or a
                        codeSet = ChooseCodeSet(i);
                        i--;
                        if (codeSet == 65)
                        {

                            //Switch to Start A
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[101], 0, 0);
                            checksum = checksum + 101 * count;
                            count++;
                        }
                        else if (codeSet == 66)
                        {

                            //Start B
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[100], 0, 0);
                            checksum = checksum + 100 * count;
                            count++;
                        }
                    }
                }
                else if (ChooseCodeSet(i) == 'C')
                {
                    if (codeSet != 67)
                    {
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[99], 0, 0);
                        checksum = checksum + 99 * count;
                        count++;
                    }

                    //Start or Switch to Code C
                    codeSet = 67;
                    i--;

                }
                else
                {
                    // value is -1 when the char has no value in the current set.
                    value = Code128Value(code128Chars[i], (char)codeSet);
                    if ((codeSet == 65) && value == -1 && Code128Value(code128Chars[i], 'B') >= 0)
                    {
                        // In Set A, a char that only B holds leads either to value 98 or, when no
                        // control char comes before the next lowercase letter, to a switch to B
                        // with value 100.
                        if (NextControlChar(i) < NextLowerChar(i))
                        {
                            value = 98;
                        }
                        else
                        {
                            value = 100;
                            codeSet = 66;
                        }
                        //Shift B
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                    // Set B applies the mirror rule for a control char, choosing between 98 and a
                    // switch to A with value 101.
                    if ((codeSet == 66) && value == -1 && Code128Value(code128Chars[i], 'A') >= 0)
                    {
                        if (NextControlChar(i) > NextLowerChar(i))
                        {
                            value = 98;
                        }
                        else
                        {
                            value = 101;
                            codeSet = 65;
                        }

                        //Shift A
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                    // The value is computed again for the set now in force. A char with no value
                    // in that set, such as one above 127, draws nothing and adds nothing to the
                    // checksum.
                    value = Code128Value(code128Chars[i], (char)codeSet);
                    if (value >= 0)
                    {
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                }
            }
            //check code
            var check = checksum % 103;
            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[check], 0, 0);
            //stop pattern
            AddPattern(EncryptedStrings.Decrypt(-1363301087), EncryptedStrings.Decrypt(-1363300880), 0, 0);
        }

        /// <summary>
        /// Code 39. For Code_39, lowercase letters are folded to uppercase first. Each char is
        /// followed by one narrow space as the inter-character gap. Chars missing from the table
        /// are skipped and add nothing to the sum.
        /// </summary>
        void EncodeCode39()
        {
            int index = 0;
            int o;
            char[] chars;
            int y;
            int sum = 0;
            chars = encodeData.ToCharArray();
            string symbol;
            int length = encodeData.Length;

            if (SymbologyType == enumSymbologyType.Code_39)
            {
                // For Code_39, encodeData is rebuilt with 'a' to 'z' shifted by 'a' - 'A' into
                // uppercase. All other chars pass through unchanged.
                encodeData = string.Empty;
                for (o = 0; o < length; o++)
                {
                    if (chars[o] >= 'a' && chars[o] <= 'z')
                    {
                        encodeData = encodeData + ((char)(chars[o] - 'a' + 'A')).ToString();
                    }
                    else
                    {
                        encodeData = encodeData + chars[o].ToString();
                    }
                }
            }
            // The same key is looked up for the opening char and the closing char, and each is
            // drawn with its table widths.
            index = FindIndex(6, EncryptedStrings.Decrypt(-1363300978));
            AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
            // One narrow space after each char is written straight into pattern, and position
            // moves by narrowWidth to keep step.
            pattern[patternLength++] = '0';
            position += narrowWidth;
            char[] dataChars = encodeData.ToCharArray();

            for (y = 0; y < encodeData.Length; y++)
            {
                symbol = dataChars[y].ToString();
                index = FindIndex(6, symbol);
                if (index > -1)
                {
                    sum = sum + index;
                    AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
                    pattern[patternLength++] = '0';
                    position += narrowWidth;
                }
            }

            if (SymbologyType == enumSymbologyType.Code_39)
            {
                // Only Code_39 stores the uppercased data as humanText.
                humanText = encodeData;
            }

            if (checkDigit)
            {
                // The check is the sum of the drawn chars' table indices mod 43, so indices that
                // add up to 100 give row 14.
                index = sum % 43;
                AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
                pattern[patternLength++] = '0';
                position += narrowWidth;
                if (autoCheckDigit == false && appendCheckToText == true && SymbologyType == enumSymbologyType.Code_39)
                {
                    humanText += StringTables.Code39Patterns[index, 0];
                }
            }

            index = FindIndex(6, EncryptedStrings.Decrypt(-1363300978));
            AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
        }

        /// <summary>
        /// Each char below 128 is replaced by its sequence of base Code 39 chars from
        /// Code39ExtendedSequences, and chars at 128 or above are dropped. The check sums the
        /// indices of the base chars actually drawn, mod 43, as in EncodeCode39.
        /// </summary>
        void EncodeCode39Extended()
        {
            int index, value, x, y, k;
            int sum = 0;

            index = FindIndex(6, EncryptedStrings.Decrypt(-1363300978));
            AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
            pattern[patternLength++] = '0';
            position += narrowWidth;

            char c;
            var chars = encodeData.ToCharArray();
            for (x = 0; x < encodeData.Length; x++)
            {
                c = chars[x];
                if (c < 128)
                {
                    string sequence = StringTables.Code39ExtendedSequences[c];
                    char[] sequenceChars = sequence.ToCharArray();
                    for (y = 0; y < sequence.Length; y++)
                    {
                        var symbol = sequenceChars[y].ToString();
                        index = FindIndex(6, symbol);
                        if (index > -1)
                        {
                            sum = sum + index;
                            AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
                            pattern[patternLength++] = '0';
                            position += narrowWidth;
                        }
                    }
                }
            }

            // The readable text is built from the original chars and appended to whatever
            // humanText already holds. Control chars other than 13 and 9 are left out, those two
            // add the string from EncryptedStrings.Decrypt(-1363300970), and every other char is
            // added as it is. All of this happens only when autoCheckDigit is false.
            for (k = 0; k < encodeData.Length; k++)
            {
                value = (int)chars[k];
                if (value < 32 && value >= 0)
                {
                    if (((value == 13) || (value == 9)) && autoCheckDigit == false)
                    {
                        humanText = humanText + EncryptedStrings.Decrypt(-1363300970);
                    }
                }

                else
                {
                    if (autoCheckDigit == false)
                    {
                        humanText = humanText + ((char)value).ToString();
                    }
                }
            }

            if (checkDigit == true)
            {
                index = sum % 43;
                AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
                pattern[patternLength++] = '0';
                position += narrowWidth;
                if (autoCheckDigit == false && appendCheckToText == true)
                {
                    humanText = humanText + StringTables.Code39Patterns[index, 0];
                }
            }

            index = FindIndex(6, EncryptedStrings.Decrypt(-1363300978));
            AddPattern(EncryptedStrings.Decrypt(-1363300986), StringTables.Code39Patterns[index, 1], 0, 0);
        }

        /// <summary>
        /// Draws the start, the data, the two checks C and K, and the stop. Chars missing from the
        /// table are skipped when drawing, but each still adds -1 times its weight to both sums.
        /// </summary>
        void EncodeCode93()
        {
            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300946), 0, 0);
            int weight, sum;
            string symbol;
            int x, y, k;
            var chars = encodeData.ToCharArray();
            int checkC, checkK;
            for (x = 0; x < encodeData.Length; x++)
            {
                symbol = chars[x].ToString();
                var index = FindIndex(8, symbol);
                if (index > -1)
                {
                    AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code93Patterns[index, 1], 0, 0);
                }
            }
            sum = 0;
            weight = 1;
            // C weights run from 1 to 20 from the right and then restart at 1. Data with indices
            // [10, 11] gives C = 11*1 + 10*2 = 31.
            for (y = encodeData.Length - 1; y >= 0; y--)
            {
                symbol = chars[y].ToString();
                sum += FindIndex(8, symbol) * weight;
                weight++;
                if (weight == 21)
                {
                    weight = 1;
                }
            }
            checkC = sum % 47;
            // K counts C as the rightmost element with weight 1, then weights the data from 2 up
            // to 15 before restarting. For the same data, K = 31 + 11*2 + 10*3 = 83, and 83 % 47 =
            // 36.
            weight = 2;
            sum = checkC;
            for (k = encodeData.Length - 1; k >= 0; k--)
            {
                symbol = chars[k].ToString();
                sum += FindIndex(8, symbol) * weight;
                weight++;
                if (weight == 16)
                {
                    weight = 1;
                }
            }
            checkK = sum % 47;
            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code93Patterns[checkC, 1], 0, 0);
            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code93Patterns[checkK, 1], 0, 0);
            // Both check keys reach humanText whenever appendCheckToText is true. Neither
            // autoCheckDigit nor checkDigit is consulted here.
            if (appendCheckToText == true)
            {
                humanText = encodeData;
                humanText = humanText + StringTables.Code93Patterns[checkC, 0];
                humanText = humanText + StringTables.Code93Patterns[checkK, 0];
            }
            else
            {
                humanText = encodeData;
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301087), EncryptedStrings.Decrypt(-1363300933), 0, 0);
        }

        /// <summary>
        /// Builds code128Chars from encodeData, then runs the same set selection as
        /// EncodeCode128Auto, inserting FNC1 (value 102) wherever fnc1 marks a position. The symbol
        /// opens in Set C with checksum 105.
        /// </summary>
        void EncodeUccEan128()
        {
            int i, count, value, checksum;
            int codeSet = 67;
            checksum = 105;
            count = 1;
            value = 0;

            int k, length;
            char[] chars;
            int used;
            int[] fnc1 = new int[200];

            bool done = true;
            length = encodeData.Length;
            chars = encodeData.ToCharArray();
            code128Chars = new char[length + 1];
            used = 0;
            int p = 0;
            for (p = 0; p < length; p++)
            {
                fnc1[p] = 0;
            }
            // Slot 0 is always marked, so FNC1 follows the start symbol in every symbol.
            fnc1[0] = 1;
            if (SymbologyType == enumSymbologyType.EAN128_UCC_GS1_128)
            {
                humanText = string.Empty;
            }
            for (k = 0; k < length; k++)
            {
                // Substring(k, 4) is taken only when four chars remain. A match with the string
                // from EncryptedStrings.Decrypt(-1363301303) drops those four chars from both
                // humanText and code128Chars and marks the slot that the next kept char will use.
                // For "AB", then the marker, then "12", the mark lands on slot 2, so FNC1 is drawn
                // just before '1'.
                if (k < length - 3)
                {
                    if (encodeData.Substring(k, 4).CompareTo(EncryptedStrings.Decrypt(-1363301303)) == 0)
                    {
                        fnc1[used] = 1;
                        k = k + 3;
                    }
                    else
                    {
                        humanText = humanText + encodeData.Substring(k, 1);
                        // Parentheses stay in humanText but are not encoded.
                        if (chars[k] != '(' && chars[k] != ')')
                        {
                            code128Chars[used++] = chars[k];
                        }
                    }
                }
                else
                {
                    humanText = humanText + encodeData.Substring(k, 1);
                    if (chars[k] != '(' && chars[k] != ')')
                    {
                        code128Chars[used++] = chars[k];
                    }
                }
            }

            // length now counts only the kept chars.
            length = used;

            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363300893), 0, 0);
            // The loop runs up to i == length so that a mark on the slot after the last char still
            // draws FNC1 before the break.
            for (i = 0; i <= length; i++)
            {
                if (fnc1[i] == 1)
                {
                    value = 102;
                    AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[102], 0, 0);
                    checksum = checksum + value * count;
                    count++;
                }
                if (i == length)
                {
                    break;
                }
                // From here the loop body matches EncodeCode128Auto. The two copies must be kept
                // in step for both symbologies to choose sets the same way.
                if (codeSet == 67)
                {
                    done = false;
                    if (i < length - 1 && code128Chars[i] >= '0' && code128Chars[i] <= '9' && code128Chars[i + 1] >= '0' && code128Chars[i + 1] <= '9')
                    {
                        //get code number - 00 .. 99
                        value = (code128Chars[i] - '0') * 10 + (code128Chars[i + 1] - '0');
                        if (value >= 0)
                        {
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            done = true;
                            checksum = checksum + value * count;
                            count++;
                        }
                        i++;
                    }
                    if (!done)
                    {
                        if (code128Chars[i] >= '0' && code128Chars[i] <= '9')
                        {
                            codeSet = 66;
                            if (i < length - 1 && NextControlChar(i + 1) < NextLowerChar(i + 1))
                                codeSet = 65;

                            //switch to Start B or A
                            value = (codeSet == 65 ? 101 : 100);
                            checksum = checksum + value * count;
                            count++;
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            value = (code128Chars[i] - '0' + 16);
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                            checksum = checksum + value * count;
                            count++;
                            done = true;
                        }
                    }

                    //shift or switch to minumim code t code range 
                    if (!done && (code128Chars[i] < '0' || code128Chars[i] > '9'))
                    {
                        //go to optimal code b or a
                        codeSet = ChooseCodeSet(i);
                        i--;
                        if (codeSet == 65)
                        {
                            //Switch to Start A
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[101], 0, 0);
                            checksum = checksum + 101 * count;
                            count++;
                        }
                        else if (codeSet == 66)
                        {
                            //Start B
                            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[100], 0, 0);
                            checksum = checksum + 100 * count;
                            count++;
                        }
                    }
                }
                else if (ChooseCodeSet(i) == 'C')
                {
                    if (codeSet != 67)
                    {
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[99], 0, 0);
                        checksum = checksum + 99 * count;
                        count++;
                    }
                    //Start or Switch to Code C
                    codeSet = 67;
                    i--;
                }
                else
                {
                    value = Code128Value(code128Chars[i], (char)codeSet);
                    if ((codeSet == 65) && (value == -1) && (Code128Value(code128Chars[i], 'B') >= 0))
                    {
                        if (NextControlChar(i) < NextLowerChar(i))
                        {
                            value = 98;
                        }
                        else
                        {
                            value = 100;
                            codeSet = 66;
                        }
                        //Shift B
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                    if ((codeSet == 66) && (value == -1) && (Code128Value(code128Chars[i], 'A') >= 0))
                    {
                        if (NextControlChar(i) > NextLowerChar(i))
                        {
                            value = 98;
                        }
                        else
                        {
                            value = 101;
                            codeSet = 65;
                        }

                        //Shift A
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                    value = Code128Value(code128Chars[i], (char)codeSet);
                    if (value >= 0)
                    {
                        AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[value], 0, 0);
                        checksum = checksum + value * count;
                        count++;
                    }
                }
            }


            //check code
            var check = checksum % 103;
            AddPattern(EncryptedStrings.Decrypt(-1363301057), StringTables.Code128Patterns[check], 0, 0);

            // stop pattern
            AddPattern(EncryptedStrings.Decrypt(-1363301087), EncryptedStrings.Decrypt(-1363300880), 0, 0);
        }

        /// <summary>
        /// Returns the value of a char in Set A or B, or -1 when the set cannot hold it or when set
        /// is anything else, including 'C'. 'a' is 65 in B and -1 in A, and a tab is 73 in A and -1
        /// in B.
        /// </summary>
        int Code128Value(char c, char set)
        {
            if (set == 'A')
            {
                if (c >= ' ' && c <= '_')
                {
                    return c - ' ';
                }
                else if (c >= 0x00 && c <= 31)
                {
                    return c + 64;
                }
                else
                    return -1;
            }
            else if (set == 'B')
            {
                // Both Set B branches use c - ' ', so ' ' to 127 map onto 0 to 95.
                if (c >= ' ' && c <= '_')
                {
                    return c - ' ';
                }
                else if (c >= '`' && c <= 127)
                {
                    return c - ' ';
                }
                else
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first char below ' ' at or after start, or 9999 when there is
        /// none. For data shorter than 9999 chars the sentinel exceeds any real index, so
        /// comparisons with NextLowerChar treat "none" as farthest away. When both return 9999,
        /// neither &lt; nor &gt; holds.
        /// </summary>
        int NextControlChar(int start)
        {
            int n;
            for (n = start; n < code128Chars.Length; n++)
            {
                if (code128Chars[n] < ' ')
                {
                    return n;
                }
            }
            return 9999;
        }

        /// <summary>
        /// Runs the same scan as NextControlChar for 'a' to 'z', with the same 9999 sentinel.
        /// </summary>
        int NextLowerChar(int start)
        {
            int n;
            for (n = start; n < code128Chars.Length; n++)
            {
                if (code128Chars[n] >= 'a' && code128Chars[n] <= 'z')
                {
                    return n;
                }
            }
            return 9999;
        }

        /// <summary>
        /// The Length &gt;= i + 4 test makes sure i + 3 is in range before the digit tests. "1234"
        /// at 0 gives 'C'. "ab" followed by char 1 gives 'B' at 0, because the lowercase letter at
        /// 0 comes before the control char at 2. Data with neither kind of char gives 'B', since
        /// 9999 &lt; 9999 fails.
        /// </summary>
        char ChooseCodeSet(int i)
        {
            if (code128Chars.Length >= (i + 4) &&
                code128Chars[i] >= '0' && code128Chars[i] <= '9' &&
                code128Chars[i + 1] >= '0' && code128Chars[i + 1] <= '9' &&
                code128Chars[i + 2] >= '0' && code128Chars[i + 2] <= '9' &&
                code128Chars[i + 3] >= '0' && code128Chars[i + 3] <= '9')
                return ('C');
            if (NextControlChar(i) < NextLowerChar(i))
                return 'A';
            return 'B';
        }

        void EncodeEan13()
        {
            int index = 0;
            // With autoCheckDigit, the data is cut or padded to 12 chars and the Mod10 check is
            // appended. A 13-char value is cut back to 12 and gets the same check again, so
            // repeated builds yield the same 13 digits. Without autoCheckDigit, encodeData must
            // hold at least 13 chars, or chars[12] throws.
            if (autoCheckDigit == true)
            {
                if (encodeData.Length > 12)
                {
                    encodeData = encodeData.Substring(0, 12);
                }
                else if (encodeData.Length < 12)
                {
                    while (encodeData.Length < 12)
                    {
                        encodeData = encodeData + EncryptedStrings.Decrypt(-1363302972);
                    }
                }
                encodeData = encodeData + Mod10CheckChar(encodeData).ToString();
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            leftGuardEnd = position;
            int n;
            string digit;
            var chars = encodeData.ToCharArray();
            // The first digit is not drawn; it selects the parity row for the digits at indices 2
            // to 6. A non-digit first char indexes outside Ean13Parity and throws.
            string parity = StringTables.Ean13Parity[chars[0] - '0'];
            // The digit at index 1 always uses set A.
            digit = chars[1].ToString();
            index = FindIndex(40, digit);
            AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EanSetAPatterns[index, 1], 0, 0);
            for (n = 2; n <= 12; n++)
            {
                digit = chars[n].ToString();
                if (n <= 6)
                {
                    // parity[n - 2] maps digits 2 to 6 onto row positions 0 to 4.
                    if (parity[n - 2] == 'B')
                    {
                        index = FindIndex(41, digit);
                        AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EanSetBPatterns[index, 1], 0, 0);
                    }
                    else
                    {
                        index = FindIndex(40, digit);
                        AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EanSetAPatterns[index, 1], 0, 0);
                    }
                }
                else
                {
                    // Right-half digits use set C, with a kinds string different from the left
                    // half's.
                    index = FindIndex(42, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363301282), StringTables.EanSetCPatterns[index, 1], 0, 0);
                }
                // The centre guard follows the digit at index 6, which completes the six drawn
                // left-half digits.
                if (n == 6)
                {
                    centerGuardStart = position + narrowWidth;
                    AddPattern(EncryptedStrings.Decrypt(-1363301271), EncryptedStrings.Decrypt(-1363301275), 0, 0);
                    centerGuardEnd = position - narrowWidth;
                }
            }
            rightGuardStart = position;
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            symbolEnd = position;

            if (addOnType == 1)
            {
                //if add 2 or 5 digit
                AddOnTwo();
            }
            else if (addOnType == 2)
            {
                AddOnFive();
            }
        }

        void EncodeEan8()
        {
            int i;
            int n = 0;

            //check data
            if (autoCheckDigit == true)
            {
                // The data is cut or padded to 7 chars before the check is appended, so "5512345"
                // gets '7' and becomes "55123457".
                if (encodeData.Length > 7)
                {
                    encodeData = encodeData.Substring(0, 7);
                }
                else if (encodeData.Length < 7)
                {
                    while (encodeData.Length < 7)
                    {
                        encodeData = encodeData + EncryptedStrings.Decrypt(-1363302972);
                    }
                }
                encodeData = encodeData + Mod10CheckChar(encodeData).ToString();
            }

            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            leftGuardEnd = position;
            string digit;
            var chars = encodeData.ToCharArray();
            // Four digits from set A, the centre guard, then four from set C. Without
            // autoCheckDigit, fewer than 8 chars makes chars[i] throw.
            for (i = 0; i < 8; i++)
            {
                digit = chars[i].ToString();
                if (i <= 3)
                {
                    n = FindIndex(40, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EanSetAPatterns[n, 1], 0, 0);
                }
                else
                {
                    n = FindIndex(42, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363301282), StringTables.EanSetCPatterns[n, 1], 0, 0);
                }
                if (i == 3)
                {
                    centerGuardStart = position + narrowWidth;
                    AddPattern(EncryptedStrings.Decrypt(-1363301271), EncryptedStrings.Decrypt(-1363301275), 0, 0);
                    centerGuardEnd = position - narrowWidth;
                }
            }
            rightGuardStart = position;
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            symbolEnd = position;

            if (addOnType == 1)
            {
                AddOnTwo();
            }
            else if (addOnType == 2)
            {
                AddOnFive();
            }
        }

        void EncodeInterleaved2of5()
        {
            string digit, text;
            char[] buffer;
            int x, y, k;
            char[] chars;
            int index;
            bool odd = true;
            AddPattern(EncryptedStrings.Decrypt(-1363301282), EncryptedStrings.Decrypt(-1363301263), 0, 0);
            dataLength = encodeData.Length;

            // The string from EncryptedStrings.Decrypt(-1363302972) is put in front when the
            // length is even with a check or odd without one, the two cases that would otherwise
            // leave an odd count for the pair loop.
            if (dataLength % 2 == 0 && checkDigit == true)
            {
                text = EncryptedStrings.Decrypt(-1363302972) + encodeData;
            }
            else if (dataLength % 2 == 1 && checkDigit == false)
            {
                text = EncryptedStrings.Decrypt(-1363302972) + encodeData;
            }
            else
            {
                text = encodeData;
            }

            int oddSum = 0;
            int evenSum = 0;

            chars = text.ToCharArray();
            // Mod 10 with weight 3 from the right, over the text before the check is added. For
            // "12345", the odd positions give 5+3+1 = 9 and the even positions 4+2 = 6; 27 + 6 =
            // 33 gives check 7 and text "123457".
            for (index = text.Length - 1; index >= 0; index--)
            {
                digit = chars[index].ToString();
                if (odd)
                {
                    oddSum = oddSum + FindIndex(47, digit);
                }
                else
                {
                    evenSum = evenSum + FindIndex(47, digit);
                }
                odd = !odd;
            }
            x = (oddSum * 3 + evenSum);
            x = x % 10;
            if (x != 0)
            {
                x = 10 - x;
            }
            digit = ((char)(x + '0')).ToString();

            if (checkDigit == true)
            {
                text = text + digit;
            }

            chars = text.ToCharArray();
            buffer = new char[10];
            // Each pair draws five bar widths from its first digit, interleaved with five space
            // widths from its second. chars[y + 1] needs an even text length, so an odd length
            // throws on the last pair.
            for (y = 0; y < text.Length; y = y + 2)
            {
                buffer[0] = chars[y];
                buffer[1] = '\0';
                digit = new string(buffer);
                int barDigit = FindIndex(47, digit);
                buffer[0] = chars[y + 1];
                digit = new string(buffer);
                var spaceDigit = FindIndex(47, digit);
                for (k = 0; k < 5; k++)
                {
                    var barWidths = StringTables.TwoOfFivePatterns[barDigit, 1].ToCharArray();
                    buffer[0] = barWidths[k];
                    digit = new string(buffer);
                    AddPattern(EncryptedStrings.Decrypt(-1363301364), digit, 0, 0);
                    var spaceWidths = StringTables.TwoOfFivePatterns[spaceDigit, 1].ToCharArray();
                    buffer[0] = spaceWidths[k];
                    digit = new string(buffer);
                    AddPattern(EncryptedStrings.Decrypt(-1363301372), digit, 0, 0);
                }
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301348), 0, 0);
            // humanText includes the prefix and the check when appendCheckToText is true, and
            // holds the raw encodeData otherwise.
            if (SymbologyType == enumSymbologyType.Interleaved_2_of_5_Barcode)
            {
                //interleaved 2 of 5
                if (appendCheckToText)
                {
                    humanText = text;
                }
                else
                {
                    humanText = encodeData;
                }
            }
        }

        /// <summary>
        /// ISBN keeps 10 digits, builds formattedText from groups of 1, 3, 5 and 1 digits,
        /// and passes a prefix plus the first nine digits to EncodeEan13. That method pads or
        /// truncates the result to 12 digits and adds the check digit. encodeData is restored at
        /// the end, so a second call encodes the same digits.
        /// </summary>
        void EncodeIsbn()
        {
            string original = encodeData;
            // Without autoCheckDigit, EncodeEan13 receives the data unchanged and formattedText is
            // not updated.
            if ((autoCheckDigit == true) && (SymbologyType == enumSymbologyType.ISBN))
            {
                if (encodeData.Length > 10)
                {
                    encodeData = encodeData.Substring(0, 10);
                }
                else if (encodeData.Length < 10)
                {
                    while (encodeData.Length < 10)
                    {
                        encodeData = encodeData + EncryptedStrings.Decrypt(-1363302972);
                    }
                }
                formattedText = EncryptedStrings.Decrypt(-1363301354);
                formattedText = formattedText + encodeData.Substring(0, 1);
                formattedText = formattedText + EncryptedStrings.Decrypt(-1363301342);
                formattedText = formattedText + encodeData.Substring(1, 3);
                formattedText = formattedText + EncryptedStrings.Decrypt(-1363301342);
                formattedText = formattedText + encodeData.Substring(4, 5);
                formattedText = formattedText + EncryptedStrings.Decrypt(-1363301342);
                formattedText = formattedText + encodeData.Substring(9, 1);
                // The tenth ISBN digit appears only in formattedText. EncodeEan13 computes its own
                // check for the prefixed digits.
                encodeData = EncryptedStrings.Decrypt(-1363301318) + encodeData.Substring(0, 9);
            }
            EncodeEan13();
            encodeData = original;
        }

        /// <summary>
        /// JAN-13 uses the EAN-13 encoding unchanged, including padding, check and add-on.
        /// </summary>
        void EncodeJan13()
        {
            EncodeEan13();
        }

        /// <summary>
        /// JAN-8 uses the EAN-8 encoding unchanged.
        /// </summary>
        void EncodeJan8()
        {
            EncodeEan8();
        }

        /// <summary>
        /// Builds Matrix 2 of 5. The same strings open and close the symbol, each digit's
        /// TwoOfFivePatterns widths get the shared suffix, and no check is added whatever
        /// checkDigit says. A non-digit gives -1 from FindIndex and throws.
        /// </summary>
        void EncodeMatrix2of5()
        {
            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363301324), 0, 0);
            int i;
            string widths;
            int index;
            string digit;
            var chars = encodeData.ToCharArray();
            dataLength = encodeData.Length;
            for (i = 0; i < dataLength; i++)
            {
                digit = chars[i].ToString();
                index = FindIndex(47, digit);
                widths = StringTables.TwoOfFivePatterns[index, 1];
                widths += EncryptedStrings.Decrypt(-1363301094);
                AddPattern(EncryptedStrings.Decrypt(-1363301057), widths, 0, 0);
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301057), EncryptedStrings.Decrypt(-1363301324), 0, 0);
        }

        void EncodeMsi()
        {
            AddPattern(EncryptedStrings.Decrypt(-1363301183), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            int sum = 0;
            int number = 0;
            int o, x, y;
            bool odd = true;
            string doubled;
            var chars = encodeData.ToCharArray();
            dataLength = encodeData.Length;
            char c;
            // Going from the right, digits at odd positions are collected into number, with the
            // last one collected becoming its leftmost digit, and digits at even positions are
            // added to sum. For "1234", number becomes 42 and sum becomes 3 + 1 = 4.
            for (o = dataLength - 1; o >= 0; o--)
            {
                c = chars[o];
                if (!odd)
                {
                    sum = sum + (c - '0');
                }
                else
                {
                    // number is an int. Collecting more than nine digits can exceed its range, and
                    // in the default unchecked context it wraps.
                    number = number * 10 + (c - '0');
                }
                odd = !odd;
            }
            // number is doubled and its decimal digits are added to sum. For "1234", 84 adds 8 +
            // 4, sum becomes 16, and the check is 10 - 6 = 4.
            number = number * 2;
            doubled = System.Convert.ToString(number, 10);
            int digitValue;
            var doubledChars = doubled.ToCharArray();
            for (x = doubled.Length - 1; x >= 0; x--)
            {
                var d = doubledChars[x];
                sum = sum + (d - '0');
            }
            for (y = 0; y < dataLength; y++)
            {
                // Each char indexes MsiPatterns directly through c - '0', so a non-digit throws.
                digitValue = chars[y] - '0';
                AddPattern(EncryptedStrings.Decrypt(-1363301102), StringTables.MsiPatterns[digitValue, 1], 0, 0);
            }
            sum = sum % 10;
            if (sum != 0)
            {
                sum = 10 - sum;
            }
            humanText = encodeData;
            if (checkDigit == true)
            {
                // The check is drawn with a kinds string different from the one used for the data
                // chars.
                AddPattern(EncryptedStrings.Decrypt(-1363301087), StringTables.MsiPatterns[sum, 1], 0, 0);
                if (autoCheckDigit == false && appendCheckToText == true)
                {
                    humanText = humanText + StringTables.MsiPatterns[sum, 0];
                }
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301157), EncryptedStrings.Decrypt(-1363301263), 0, 0);
        }

        void EncodeUpcA()
        {
            // The data is cut or padded to 11 chars and the Mod10 check is appended; a 12-char
            // value is cut and gets the same check again.
            if (autoCheckDigit)
            {
                if (encodeData.Length > 11)
                {
                    encodeData = encodeData.Substring(0, 11);
                }
                else if (encodeData.Length < 11)
                {
                    while (encodeData.Length < 11)
                    {
                        encodeData = encodeData + EncryptedStrings.Decrypt(-1363302972);
                    }
                }
                encodeData = encodeData + Mod10CheckChar(encodeData).ToString();
            }
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            leftGuardEnd = position;
            dataLength = encodeData.Length;
            int index;
            string digit;
            // Indices 0 to 5 use the left table and the rest the right table, with the centre
            // guard after index 5. Without autoCheckDigit every char is drawn, and any beyond the
            // twelfth get right-half widths.
            for (int x = 0; x < dataLength; x++)
            {
                digit = encodeData.Substring(x, 1);
                if (x <= 5)
                {
                    index = FindIndex(43, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.UpcALeftPatterns[index, 1], 0, 0);
                }
                else
                {
                    index = FindIndex(44, digit);
                    AddPattern(EncryptedStrings.Decrypt(-1363301282), StringTables.UpcARightPatterns[index, 1], 0, 0);
                }
                if (x == 5)
                {
                    centerGuardStart = position + narrowWidth;
                    AddPattern(EncryptedStrings.Decrypt(-1363301271), EncryptedStrings.Decrypt(-1363301275), 0, 0);
                    centerGuardEnd = position - narrowWidth;
                }
            }

            rightGuardStart = position;

            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            symbolEnd = position;

            if (addOnType == 1)
            {
                //if add 2 or 5 digit
                AddOnTwo();
            }
            else if (addOnType == 2)
            {
                AddOnFive();
            }

        }

        /// <summary>
        /// Reads up to the '\0' terminator and weights the rightmost digit 3. For "03600029145":
        /// 3*(5+1+2+0+6+0) = 42, plus 4+9+0+0+3 = 16, gives 58 and check 2. An empty array gives 0.
        /// </summary>
        int UpcCheckDigit(char[] digits)
        {
            int length = TerminatedLength(digits);
            int sum = 0;
            for (int x = 1; x <= length; x++)
            {
                if (x % 2 == 1)
                {
                    sum = sum + (digits[length - x] - '0') * 3;
                }
                else
                {
                    sum = sum + digits[length - x] - '0';
                }
            }
            sum = sum % 10;
            if (sum != 0)
                sum = 10 - sum;
            return sum;
        }

        /// <summary>
        /// Writes source after the first '\0' of target and terminates it again, so target needs
        /// room for its current length plus source.Length plus one.
        /// </summary>
        void Append(char[] target, string source)
        {
            int start = TerminatedLength(target);
            int count = source.Length;
            var chars = source.ToCharArray();
            for (int k = 0; k < count; k++)
                target[start + k] = chars[k];
            target[start + count] = '\0';
        }

        /// <summary>
        /// Returns the length up to the first '\0', or the whole array when there is none. These
        /// char arrays use '\0' as an end marker, as C strings do.
        /// </summary>
        int TerminatedLength(char[] chars)
        {
            int n;
            int o;
            n = chars.Length;
            for (o = 0; o < n; o++)
                if (chars[o] == '\0')
                    return o;
            return n;
        }

        /// <summary>
        /// Copies count chars from source, starting at start, onto the end of target's terminated
        /// text. target is passed by ref, but the array itself is not replaced.
        /// </summary>
        void AppendRange(char[] source, ref char[] target, int start, int count)
        {
            int y = TerminatedLength(target);
            for (int k = 0; k < count; k++)
                target[y++] = source[start + k];
            target[y] = '\0';
        }

        /// <summary>
        /// source holds the system digit followed by the six UPC-E digits, so source[6] is the last
        /// UPC-E digit, and it decides where the fill strings go in the expanded form. For 0 to 2:
        /// the first three chars, then the last digit, the fill, then digits 3 to 5. For 3: the
        /// first four, the fill, then digits 4 and 5. For 4: the first five, the fill, then digit
        /// 5. For 5 to 9: the first six, the fill, then the last digit. Any other char leaves
        /// target empty, and UpcCheckDigit then returns 0.
        /// </summary>
        void ExpandUpcE(char[] source, ref char[] target)
        {
            switch (source[6])
            {
                case '0':
                case '1':
                case '2':
                    AppendRange(source, ref target, 0, 3);
                    AppendRange(source, ref target, 6, 1);
                    Append(target, EncryptedStrings.Decrypt(-1363302708));
                    AppendRange(source, ref target, 3, 3);
                    break;
                case '3':
                    AppendRange(source, ref target, 0, 4);
                    Append(target, EncryptedStrings.Decrypt(-1363302580));
                    AppendRange(source, ref target, 4, 2);
                    break;
                case '4':
                    AppendRange(source, ref target, 0, 5);
                    Append(target, EncryptedStrings.Decrypt(-1363302580));
                    AppendRange(source, ref target, 5, 1);
                    break;
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    AppendRange(source, ref target, 0, 6);
                    Append(target, EncryptedStrings.Decrypt(-1363302708));
                    AppendRange(source, ref target, 6, 1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies up to the terminator and writes a new one, so target must be at least one slot
        /// longer than the copied text.
        /// </summary>
        void Copy(char[] target, char[] source)
        {
            int length = TerminatedLength(source);
            for (int x = 0; x < length; x++)
                target[x] = source[x];
            target[length] = '\0';
        }

        /// <summary>
        /// Copies a string and terminates it, so target needs source.Length + 1 slots.
        /// </summary>
        void Copy(char[] target, string source)
        {
            int length = source.Length;
            var chars = source.ToCharArray();
            for (int y = 0; y < length; y++)
                target[y] = chars[y];
            target[length] = '\0';
        }

        /// <summary>
        /// UPC-E. The six digits are prefixed with the number-system digit (upceSystem 1 or 0) and
        /// expanded to UPC-A form, and the check digit is computed on that form. humanText holds
        /// the prefix, the digits and the check. The check digit also picks the parity row, which
        /// comes from UpcESystem0Parity or UpcESystem1Parity. encodeData is restored from original at
        /// the end, because the buffers are reused along the way.
        /// </summary>
        void EncodeUpcE()
        {
            char[] buffer, digits;
            int index = 0;
            buffer = new char[100];
            int x, y;
            char[] parity;
            char[] original = new char[100];
            digits = new char[100];
            // original holds encodeData so it can be restored at the end.
            Copy(original, encodeData);

            if (upceSystem == 1)
            {
                Copy(buffer, EncryptedStrings.Decrypt(-1363302964));
            }
            else
            {
                Copy(buffer, EncryptedStrings.Decrypt(-1363302972));
            }
            // digits becomes the system char followed by the UPC-E digits, the form that
            // ExpandUpcE expects.
            Append(buffer, encodeData);
            Copy(digits, buffer);
            // Copying the empty string only writes '\0' at slot 0. This clears buffer so that
            // ExpandUpcE's appends start from the beginning.
            Copy(buffer, string.Empty);
            ExpandUpcE(digits, ref buffer);
            int check = UpcCheckDigit(buffer);
            y = TerminatedLength(digits);
            // The check is appended only long enough to produce humanText, then cut off again by
            // re-terminating at y.
            digits[y] = (char)(check + '0');
            digits[y + 1] = '\0';
            humanText = ToText(digits);
            digits[y] = '\0';
            AddPattern(EncryptedStrings.Decrypt(-1363301015), EncryptedStrings.Decrypt(-1363301308), 0, 0);
            leftGuardEnd = position;
            parity = new char[100];
            // The check digit is the row index into the parity table for the chosen number system.
            Copy(parity, StringTables.UpcESystem0Parity[check]);
            if (upceSystem == 1)
            {
                Copy(parity, StringTables.UpcESystem1Parity[check]);
            }
            // Only encodeData's own chars are drawn. The system digit and the check reach the
            // symbol only through the choice of parity row.
            Copy(digits, encodeData);
            for (x = 0; x < TerminatedLength(digits); x++)
            {
                buffer[0] = digits[x];
                buffer[1] = '\0';
                if (parity[x] == 'E')
                {
                    index = FindIndex(45, ToText(buffer));
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.EvenParityPatterns[index, 1], 0, 0);
                }
                else
                {
                    index = FindIndex(46, ToText(buffer));
                    AddPattern(EncryptedStrings.Decrypt(-1363300995), StringTables.OddParityPatterns[index, 1], 0, 0);
                }
            }
            // UPC-E has no centre guard, and its closing guard uses its own strings.
            rightGuardStart = position + narrowWidth;
            AddPattern(EncryptedStrings.Decrypt(-1363301234), EncryptedStrings.Decrypt(-1363301221), 0, 0);
            symbolEnd = position;

            if (addOnType == 1)
            {
                AddOnTwo();
            }
            else if (addOnType == 2)
            {
                AddOnFive();
            }
            encodeData = ToText(original);
        }

        /// <summary>
        /// Returns an empty string for null; otherwise returns the chars up to the terminator.
        /// </summary>
        string ToText(char[] chars)
        {
            if (chars == null) return string.Empty;
            int n = TerminatedLength(chars);
            string text = string.Empty;
            for (int x = 0; x < n; x++)
                text = text + chars[x].ToString();
            return text;
        }

        /// <summary>
        /// Rebuilds the pattern on every call. When Size is smaller than the pattern, only Size is
        /// updated and false is returned, so a caller can ask for the size, allocate, and call
        /// again; the second call builds again. Encoders that rewrite encodeData start that second
        /// build from the rewritten data, which for EAN and UPC-A reproduces the same digits. The
        /// copy writes patternLength chars into Buffer, so Buffer must have at least that many
        /// slots.
        /// </summary>
        public bool GetPatternData(ref char[] Buffer, ref long Size)
        {
            BuildPattern();
            if (Size < patternLength)
            {
                Size = patternLength;
                return false;
            }
            Size = patternLength;
            for (int x = 0; x < patternLength; x++)
                Buffer[x] = pattern[x];
            return true;
        }
    }

}
