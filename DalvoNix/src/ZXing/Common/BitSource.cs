using System;
namespace ZXing.Common
{
	/// <summary> <p>This provides an easy abstraction to read bits at a time from a sequence of bytes, where the
	/// number of bits read is not often a multiple of 8.</p>
	/// 
	/// <p>This class is thread-safe but not reentrant -- unless the caller modifies the bytes array
	/// it passed in, in which case all bets are off.</p>
	/// 
	/// </summary>
    public sealed class BitSource
    {
		/// <returns> index of next bit in current byte which would be read by the next call to {@link #readBits(int)}.
		/// </returns>
		public int BitOffset
		{
			get
			{
				return bitOffset;
			}
			
		}
		/// <returns> index of next byte in input byte array which would be read by the next call to {@link #readBits(int)}.
		/// </returns>
		public int ByteOffset
		{
			get
			{
				return byteOffset;
			}
			
		}
		
		private readonly byte[] bytes;
		private int byteOffset;
		private int bitOffset;
		
		/// <param name="bytes">bytes from which this will read bits. Bits will be read from the first byte first.
		/// Bits are read within a byte from most-significant to least-significant bit.
		/// </param>
		public BitSource(byte[] bytes)
		{
			this.bytes = bytes;
		}
		
		/// <param name="numBits">number of bits to read
		/// </param>
		/// <returns> int representing the bits read. The bits will appear as the least-significant
		/// bits of the int
		/// </returns>
		/// <exception cref="">IllegalArgumentException if numBits isn't in [1,32] or more than is available
		/// </exception>
		public int readBits(int numBits)
		{
			// Rejecting counts above available() keeps reads within the last byte, and rejecting
			// counts above 32 keeps the result within one int.
			if (numBits < 1 || numBits > 32 || numBits > available())
			{
				throw new System.ArgumentException(numBits.ToString(), EncryptedStrings.Decrypt(-1363308623));
			}
			
			int result = 0;

			// First, read remainder from current byte
			if (bitOffset > 0)
			{
				int bitsLeft = 8 - bitOffset;
				int toRead = numBits < bitsLeft?numBits:bitsLeft;
				int bitsToNotRead = bitsLeft - toRead;
				// Example: bitOffset 3 and numBits 2 give bitsLeft 5, toRead 2 and bitsToNotRead
				// 3, so the mask (0xFF >> 6) << 3 is 0x18. It picks the two bits just after the
				// three already read.
				int mask = (0xFF >> (8 - toRead)) << bitsToNotRead;
				result = (bytes[byteOffset] & mask) >> bitsToNotRead;
				numBits -= toRead;
				bitOffset += toRead;
				// Using up a byte exactly moves to the next byte at offset 0, so the whole-byte
				// loop below starts aligned.
				if (bitOffset == 8)
				{
					bitOffset = 0;
					byteOffset++;
				}
			}
			
			// Next read whole bytes
			if (numBits > 0)
			{
				while (numBits >= 8)
				{
					result = (result << 8) | (bytes[byteOffset] & 0xFF);
					byteOffset++;
					numBits -= 8;
				}
				
				// Finally read a partial byte
				if (numBits > 0)
				{
					int bitsToNotRead = 8 - numBits;
					int mask = (0xFF >> bitsToNotRead) << bitsToNotRead;
					result = (result << numBits) | ((bytes[byteOffset] & mask) >> bitsToNotRead);
					// bitOffset is 0 on this path, so it becomes numBits and stays below 8.
					bitOffset += numBits;
				}
			}
			
			return result;
		}
		
		/// <returns> number of bits that can be read successfully
		/// </returns>
        public int available()
        {
            // Example: 4 bytes, byteOffset 1 and bitOffset 3 leave 8 * 3 - 3 = 21 bits.
            return 8 * (bytes.Length - byteOffset) - bitOffset;
        }
    }
}
