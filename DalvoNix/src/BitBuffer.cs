/*
 * Holds bits as a string, one appended piece per bit, filled by AppendBits and drained from the
 * front by TakeLeadingBits or from the back by TakeTrailingBits. Each take leaves the removed
 * characters in chunk and returns them read by ToInteger as a binary number.
 */
using System;

sealed class
BitBuffer
{
    public string
    bits;

    public string
    chunk;

    public string
    Scratch;

    public BitBuffer() { }

    /// <summary>
    /// Writes the count low bits of value, most significant first: 5 with count 4 appends the
    /// clear, set, clear, set pieces.
    /// </summary>
    public void
    AppendBits(int value, int count)
    {
        int bit;
        for (bit = count - 1; bit >= 0; bit--)
        {
            int mask = (int)Math.Pow(2, bit);
            if ((value & mask) == 0)
                bits += EncryptedStrings.Decrypt(-1363302972);
            else
                bits += EncryptedStrings.Decrypt(-1363302964);
        }
    }

    public int
    Length()
    {
        if (bits == null)
        {
            return 0;
        }
        return bits.Length;
    }

    public int
    TakeLeadingBits(int count)
    {
        if (bits == null)
        {
            return 1;
        }
        if (count < bits.Length)
        {
            chunk = bits.Substring(0, count);
            bits = bits.Substring(count, bits.Length - count);
        }
        else
        {
            chunk = bits;
            bits = string.Empty;
            // When bits run short the chunk is padded at the end with the string from
            // EncryptedStrings.Decrypt(-1363302964), the same one AppendBits writes for a set bit.
            while (chunk.Length < count)
                chunk += EncryptedStrings.Decrypt(-1363302964);
        }
        return ToInteger();
    }

    /// <summary>
    /// Unlike TakeLeadingBits, a short take is not padded, and an empty buffer gives 0.
    /// </summary>
    public int
    TakeTrailingBits(int count)
    {
        if (bits == null)
        {
            return 0;
        }
        if (count < bits.Length)
        {
            chunk = bits.Substring(bits.Length - count, count);
            bits = bits.Substring(0, bits.Length - count);
        }
        else
        {
            chunk = bits;
            bits = string.Empty;
        }
        return ToInteger();
    }

    /// <summary>
    /// Reads chunk left to right in base 2, doubling and adding each character's code minus 48, so
    /// codes 49 then 48 give 2. A take must set chunk first.
    /// </summary>
    public int
    ToInteger()
    {
        char[] array = chunk.ToCharArray();
        int value = 0;
        int index;
        for (index = 0; index < chunk.Length; index++)
            value = 2 * value + array[index] - 48;
        return value;
    }

    public void
    Clear() { bits = string.Empty; }
}
