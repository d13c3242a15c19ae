using System;

namespace ZXing.Common
{
	/// <summary> Superclass of all Extended Channel Interpretations (ECIs)
	/// 
	/// </summary>
	public abstract class ECI
	{
		private int value_Renamed;

	    internal ECI(int i)
		{
			this.value_Renamed = i;
		}

        public virtual int Value
        {
			get
			{
				return value_Renamed;
			}
		}
				
		/// <param name="value_Renamed">ECI value
		/// </param>
		/// <returns> {@code ECI} representing ECI of given value, or null if it is legal but
		/// unsupported
		/// </returns>
		/// <exception cref="">ArgumentException if ECI value is invalid
		/// </exception>
				
		public static ECI getECIByValue(int value_Renamed)
		{
			// Out-of-range values throw, unlike legal but unsupported values, which return null.
			if (value_Renamed < 0 || value_Renamed > 999999)
			{
				throw new System.ArgumentException(EncryptedStrings.Decrypt(-1363309813) + value_Renamed);
			}
			// Only 0..899 is looked up, so 900..999999 always returns null.
			if (value_Renamed < 900)
			{
				// Character set ECIs use 000000 - 000899
				return CharacterSetECI.getCharacterSetECIByValue(value_Renamed);
			}
			// Unimplemented ECI, return null
			return null;
		}
	}
}
