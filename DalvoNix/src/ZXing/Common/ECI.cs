using System;

namespace ZXing.Common
{
	/// <summary> Superclass of all Extended Channel Interpretations (ECIs)
	/// 
	/// </summary>
	public abstract class ECI
	{
		private int value;

	    internal ECI(int i)
		{
			this.value = i;
		}

        public virtual int Value
        {
			get
			{
				return value;
			}
		}
				
		/// <param name="value">ECI value
		/// </param>
		/// <returns> {@code ECI} representing ECI of given value, or null if it is legal but
		/// unsupported
		/// </returns>
		/// <exception cref="">ArgumentException if ECI value is invalid
		/// </exception>
				
		public static ECI getECIByValue(int value)
		{
			// Out-of-range values throw, unlike legal but unsupported values, which return null.
			if (value < 0 || value > 999999)
			{
				throw new System.ArgumentException(EncryptedStrings.Decrypt(-1363309813) + value);
			}
			// Only 0..899 is looked up, so 900..999999 always returns null.
			if (value < 900)
			{
				// Character set ECIs use 000000 - 000899
				return CharacterSetECI.getCharacterSetECIByValue(value);
			}
			// Unimplemented ECI, return null
			return null;
		}
	}
}
