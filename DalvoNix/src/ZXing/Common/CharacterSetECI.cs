/*
 * Maps character set ECI numbers and encoding names to shared CharacterSetECI instances, built
 * once in the static constructor. Each registration creates one instance holding its number and
 * the first name given, then files it under that number and under every name. A later registration
 * replaces an earlier one under a repeated name. Number lookups accept only 0 to 899, name lookups
 * ignore case, and either returns null when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace ZXing.Common
{
	/// <summary> Encapsulates a Character Set ECI, according to "Extended Channel Interpretations" 5.3.1.1
    /// of AIM ITS/04-008.
	/// 
	/// </summary>
    public sealed class CharacterSetECI : ECI
	{
		/// <summary>
		/// Filled only by addCharacterSet; each entry's Value equals its key.
		/// </summary>
		internal static readonly IDictionary<int, CharacterSetECI> CharsetsByValue;
        internal static readonly IDictionary<string, CharacterSetECI> CharsetsByName;

	    static CharacterSetECI()
		{

            CharsetsByValue = new Dictionary<int, CharacterSetECI>();
            // Both dictionaries must exist before the addCharacterSet calls below. Names compare
            // ordinally ignoring case, so utf-8 and UTF-8 reach the same entry.
            CharsetsByName = new Dictionary<string, CharacterSetECI>(StringComparer.OrdinalIgnoreCase);

			addCharacterSet(0, "Cp437");
            addCharacterSet(1, new string[] { "ISO8859_1", "ISO-8859-1" });
            // Value 2 reuses the name Cp437, so a name lookup of Cp437 returns the Value 2
            // instance, not 0. Values 1 and 3 repeat the same way.
            addCharacterSet(2, "Cp437");
            addCharacterSet(3, new string[] { "ISO8859_1", "ISO-8859-1" });

            addCharacterSet(4, new string[] { "ISO8859_2", "ISO-8859-2" });
            addCharacterSet(5, new string[] { "ISO8859_3", "ISO-8859-3" });
            addCharacterSet(6, new string[] { "ISO8859_4", "ISO-8859-4" });
            addCharacterSet(7, new string[] { "ISO8859_5", "ISO-8859-5" });
            addCharacterSet(8, new string[] { "ISO8859_6", "ISO-8859-6" });
            addCharacterSet(9, new string[] { "ISO8859_7", "ISO-8859-7" });
            addCharacterSet(10, new string[] { "ISO8859_8", "ISO-8859-8" });
            addCharacterSet(11, new string[] { "ISO8859_9", "ISO-8859-9" });
            addCharacterSet(12, new string[] { "ISO8859_10", "ISO-8859-10" });
            addCharacterSet(13, new string[] { "ISO8859_11", "ISO-8859-11" });
            addCharacterSet(15, new string[] { "ISO8859_13", "ISO-8859-13" });
            addCharacterSet(16, new string[] { "ISO8859_14", "ISO-8859-14" });
            addCharacterSet(17, new string[] { "ISO8859_15", "ISO-8859-15" });
            addCharacterSet(18, new string[] { "ISO8859_16", "ISO-8859-16" });

            addCharacterSet(20, new string[] { "SJIS", "Shift_JIS" });
            addCharacterSet(21, new string[] { "Cp1250", "windows-1250" });
            addCharacterSet(22, new string[] { "Cp1251", "windows-1251" });
            addCharacterSet(23, new string[] { "Cp1252", "windows-1252" });
            addCharacterSet(24, new string[] { "Cp1256", "windows-1256" });
            addCharacterSet(25, new string[] { "UnicodeBigUnmarked", "UTF-16BE", "UnicodeBig" });
            addCharacterSet(26, new string[] { "UTF8", "UTF-8" });
            addCharacterSet(27, new string[] { "ASCII", "US-ASCII" });

            // Registered after 27 with the same names, so ASCII and US-ASCII resolve by name to
            // Value 170, while 27 stays reachable by number.
            addCharacterSet(170, new string[] { "ASCII", "US-ASCII" });

            addCharacterSet(28, new string[] { "Big5" });
            addCharacterSet(29, new string[] { "GB2312", "EUC_CN", "GBK" });
            addCharacterSet(30, new string[] { "EUC_KR", "EUC-KR" });
		}

        /// <param name="value">character set ECI value
        /// </param>
        /// <returns> {@code CharacterSetECI} representing ECI of given value, or null if it is legal but
        /// unsupported
        /// </returns>
        public static CharacterSetECI getCharacterSetECIByValue(int value)
		{
			// Numbers outside 0 to 899 return null without a lookup. Numbers inside that range
			// with no entry, such as 14 or 19, also return null.
			if (value < 0 || value >= 900)
			{
				return null;
			}
			CharacterSetECI result;
			return CharsetsByValue.TryGetValue(value, out result) ? result : null;
		}

        /// <param name="name">character set ECI encoding name
        /// </param>
        /// <returns> CharacterSetECI representing ECI for character encoding, or null if it is legal
        /// but unsupported
        /// </returns>
        public static CharacterSetECI getCharacterSetECIByName(string name)
		{
			CharacterSetECI result;
			// ToUpper only changes case, which the comparer ignores anyway; a null name throws
			// before the lookup.
			return CharsetsByName.TryGetValue(name.ToUpper(), out result) ? result : null;
		}
		
		private readonly string encodingName;
		
	    private CharacterSetECI(int i, string n)
                                : base(i)
		{
			this.encodingName = n;
		}

        public string EncodingName
        {
			get
			{
				return encodingName;
			}
		}
				
		private static void  addCharacterSet(int i, string n)
		{
			var c = new CharacterSetECI(i, n);
		    CharsetsByValue[i] = c;
		    CharsetsByName[n] = c;
		}

        private static void addCharacterSet(int i, string[] n)
        {
			// The first alias becomes EncodingName; for value 26 it is UTF8.
			var c = new CharacterSetECI(i, n[0]);
			CharsetsByValue[i] = c;
			for (var j = 0; j < n.Length; j++)
			    CharsetsByName[n[j]] = c;
        }
    }
}
