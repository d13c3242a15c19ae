using System;

/// <summary>
/// Bits held as a string of character digits, most significant first.
/// </summary>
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

    public void
    AppendBits(int value, int count)
    {
        int bit;
        for (bit = count - 1; bit >= 0; bit--)
        {
            // Writes count bits of value from high to low; bits above count are ignored.
            int mask = (int)Math.Pow(2, bit);
            bool flag = (value & mask) == 0;
            if (flag)
                bits += EncryptedStrings.Decrypt(-1363302972);
            else
                bits += EncryptedStrings.Decrypt(-1363302964);
        }
    }

    public int
    Length()
    {
        bool flag = bits == null;
        if (flag)
        {
            int result = 0;
            return result;
        }
        return bits.Length;
    }

    public int
    TakeLeadingBits(int count)
    {
        bool flag = bits == null;
        if (flag)
        {
            // A null buffer gives 1 here but 0 from TakeTrailingBits.
            int result = 1;
            return result;
        }
        flag = (count < bits.Length);
        if (flag)
        {
            chunk = bits.Substring(0, count);
            bits = bits.Substring(count, bits.Length - count);
        }
        else
        {
            chunk = (string)bits.Clone();
            bits = string.Empty;
            // When bits run short the chunk is padded at the end with the string from
            // EncryptedStrings.Decrypt(-1363302964), the same one AppendBits writes for a set bit.
            while (chunk.Length < count)
                chunk += EncryptedStrings.Decrypt(-1363302964);
        }
        int result3 = ToInteger();
        return result3;
    }

    public int
    TakeTrailingBits(int count)
    {
        bool flag = bits == null;
        if (flag)
        {
            int result = 0;
            return result;
        }
        flag = (count < bits.Length);
        if (flag)
        {
            chunk = bits.Substring(bits.Length - count, count);
            bits = bits.Substring(0, bits.Length - count);
        }
        else
        {
            chunk = (string)bits.Clone();
            // No padding here: a short buffer gives a shorter chunk.
            bits = string.Empty;
        }
        int result2 = ToInteger();
        return result2;
    }

    public int
    ToInteger()
    {
        char[] array = chunk.ToCharArray();
        int value = 0;
        int index;
        for (index = 0; index < chunk.Length; index++)
            value = 2 * value + (int)array[index] - 48;
        int result = value;
        return result;
    }

    public void
    Clear() { bits = string.Empty; }
}
