/*
 * Represents integers of any size as a sign plus base-10 digits stored lowest first in a chunked
 * DigitStore, with comparison, addition, subtraction and multiplication exposed as operators. Add
 * and Subtract pick a case from the two signs, order the operands by magnitude, and pass them to
 * AddMagnitudes or SubtractMagnitudes, which ignore sign. The caller then sets the sign. The
 * operations keep results normalized: no leading zero digits, and zero signed positive. Equals and
 * the length-first comparisons depend on that. No operation changes its operands.
 */
using System;
using System.Text;

sealed partial class
BigNumber
{
    /// <summary>
    /// One base-10 digit per slot, least significant at index 0; only the first length slots count.
    /// </summary>
    private DigitStore
    digits;
    /// <summary>
    /// Count of significant digits; at least 1, with zero held as a single digit.
    /// </summary>
    private int
    length;
    private Sign
    sign;

    /// <summary>
    /// Zero is one digit long; index 0 is never written and reads as 0, because DigitStore returns
    /// 0 for unwritten slots.
    /// </summary>
    public BigNumber() { digits = new DigitStore(); length = 1; digits[length] = 0L; sign = Sign.Positive; }

    public BigNumber(long value)
    {
        digits = new DigitStore();
        sign = Sign.Positive;
        if (value == 0L)
        {
            length = 1;
            digits[length] = 0L;
            return;
        }
        if (value < 0L)
        {
            sign = Sign.Negative;
        }
        length = 0;
        // Digits are stored lowest first: 305 becomes 5, 0, 3 with length 3. A negative value is
        // not negated, since long.MinValue has no positive counterpart: each remainder is
        // negative, so its magnitude is stored.
        while (value != 0L)
        {
            digits[length] = Math.Abs(value % 10L);
            value /= 10L;
            length++;
        }
    }

    /// <summary>
    /// Deep copy into a fresh DigitStore, so the magnitude helpers can change the copy without
    /// touching the source.
    /// </summary>
    public BigNumber(BigNumber value)
    {
        digits = new DigitStore();
        length = value.length;
        sign = value.sign;
        int index;
        for (index = 0; index < value.length; index++)
            digits[index] = value.digits[index];
    }

    internal void SetSign(Sign value) { sign = value; }

    /// <summary>
    /// Shared instance that Negate and Multiply compare against; Multiply also returns this very
    /// object for a zero product.
    /// </summary>
    private static readonly BigNumber
    Zero = new BigNumber();

    private static readonly BigNumber
    One = new BigNumber(1L);

    /// <summary>
    /// Matches only normalized forms: sign, length and every digit must agree, so a copy carrying
    /// an extra leading zero digit would not match.
    /// </summary>
    public bool HasSameValue(BigNumber other)
    {
        if (sign != other.sign)
            return false;
        if (length != other.length)
            return false;
        for (int index = 0; index < length; index++)
        {
            if (digits[index] != other.digits[index])
                return false;
        }
        return true;
    }

    public override bool Equals(object value)
    {
        if (!(value is BigNumber))
            return false;
        BigNumber other = value as BigNumber;
        return this.HasSameValue(other);
    }

    /// <summary>
    /// Sums digits regardless of position or sign, so 12, 21 and -3 all hash to 3; equal values
    /// still get equal hashes, as Equals requires.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = 0;
        for (int index = 0; index < length; index++)
            hash += (int)digits[index];
        return hash;
    }

    public override string ToString()
    {
        StringBuilder stringBuilder;
        if (sign == Sign.Negative)
        {
            stringBuilder = new StringBuilder(length + 1);
            stringBuilder.Append('-');
        }
        else
            stringBuilder = new StringBuilder(length);
        // Runs from the top index down because digits are stored lowest first.
        for (int index = length - 1; index >= 0; index--)
            stringBuilder.Append(digits[index]);
        return stringBuilder.ToString();
    }

    public static BigNumber Negate(BigNumber value)
    {
        BigNumber result = new BigNumber(value);
        // The != goes through Equals, so a positive zero stays positive.
        if (result != Zero)
        {
            if (result.sign == Sign.Positive)
                result.sign = Sign.Negative;
            else
                result.sign = Sign.Positive;
        }
        return result;
    }

    /// <summary>
    /// Equal values give false. Same signs compare length first, then digits from the most
    /// significant end. For negatives the larger magnitude is the smaller value, so every test
    /// flips: -12 vs -9 has left.length 2 &gt; 1, which gives false.
    /// </summary>
    public static bool IsGreater(BigNumber left, BigNumber right)
    {
        if (left.sign != right.sign)
        {
            if (left.sign == Sign.Negative && right.sign == Sign.Positive)
                return false;
            if (left.sign == Sign.Positive && right.sign == Sign.Negative)
                return true;
        }
        else if (left.sign == Sign.Positive)
        {
            if (left.length > right.length)
                return true;
            if (left.length < right.length)
                return false;
            for (int index = left.length - 1; index >= 0; index--)
            {
                if (left.digits[index] > right.digits[index])
                    return true;
                if (left.digits[index] < right.digits[index])
                    return false;
            }
        }
        else
        {
            if (left.length < right.length)
                return true;
            if (left.length > right.length)
                return false;
            for (int index = left.length - 1; index >= 0; index--)
            {
                if (left.digits[index] < right.digits[index])
                    return true;
                if (left.digits[index] > right.digits[index])
                    return false;
            }
        }
        return false;
    }

    /// <summary>
    /// object.Equals treats two nulls or one reference as equal, otherwise it calls Equals.
    /// </summary>
    public static bool IsGreaterOrEqual(BigNumber left, BigNumber right)
    { return IsGreater(left, right) || object.Equals(left, right); }

    public static bool IsLess(BigNumber left, BigNumber right)
    { return !(IsGreaterOrEqual(left, right)); }

    public static bool IsLessOrEqual(BigNumber left, BigNumber right)
    { return !(IsGreater(left, right)); }

    public static BigNumber Abs(BigNumber value)
    {
        BigNumber result = new BigNumber(value);
        result.sign = Sign.Positive;
        return result;
    }

    /// <summary>
    /// The four ifs cover the four sign pairs. AddMagnitudes wants the larger magnitude first and
    /// SubtractMagnitudes wants larger minus smaller, so each branch orders by magnitude. Example:
    /// 5 + -8 has 5 &gt;= 8 false, so SubtractMagnitudes(8, 5) gives 3, signed Negative: -3.
    /// </summary>
    public static BigNumber Add(BigNumber left, BigNumber right)
    {
        BigNumber result = null;
        if (left.sign == Sign.Positive && right.sign == Sign.Positive)
        {
            if (left >= right)
                result = AddMagnitudes(left, right);
            else
                result = AddMagnitudes(right, left);
            result.sign = Sign.Positive;
        }
        if (left.sign == Sign.Negative && right.sign == Sign.Negative)
        {
            // For negatives left <= right means left has the bigger magnitude: -30 + -7 adds 30
            // and 7, giving -37.
            if (left <= right)
                result = AddMagnitudes(-left, -right);
            else
                result = AddMagnitudes(-right, -left);
            result.sign = Sign.Negative;
        }
        if (left.sign == Sign.Positive && right.sign == Sign.Negative)
        {
            // A tie such as 5 + -5 takes this branch, so the zero comes out positive.
            if (left >= -right)
            {
                result = SubtractMagnitudes(left, -right);
                result.sign = Sign.Positive;
            }
            else
            {
                result = SubtractMagnitudes(-right, left);
                result.sign = Sign.Negative;
            }
        }
        if (left.sign == Sign.Negative && right.sign == Sign.Positive)
        {
            if (-left <= right)
            {
                result = SubtractMagnitudes(right, -left);
                result.sign = Sign.Positive;
            }
            else
            {
                result = SubtractMagnitudes(-left, right);
                result.sign = Sign.Negative;
            }
        }
        return result;
    }

    /// <summary>
    /// Mirrors Add: like signs subtract magnitudes, unlike signs add them, bigger magnitude first.
    /// Example: -9 - -4 has -9 &lt; -4, so 9 - 4 = 5 is signed Negative: -5.
    /// </summary>
    public static BigNumber Subtract(BigNumber left, BigNumber right)
    {
        BigNumber result = null;
        if (left.sign == Sign.Positive && right.sign == Sign.Positive)
        {
            if (left >= right)
            {
                result = SubtractMagnitudes(left, right);
                result.sign = Sign.Positive;
            }
            else
            {
                result = SubtractMagnitudes(right, left);
                result.sign = Sign.Negative;
            }
        }
        if (left.sign == Sign.Negative && right.sign == Sign.Negative)
        {
            // Strict, so equal values take the other branch and give a positive zero.
            if (left < right)
            {
                result = SubtractMagnitudes(-left, -right);
                result.sign = Sign.Negative;
            }
            else
            {
                result = SubtractMagnitudes(-right, -left);
                result.sign = Sign.Positive;
            }
        }
        if (left.sign == Sign.Positive && right.sign == Sign.Negative)
        {
            if (left >= -right)
                result = AddMagnitudes(left, -right);
            else
                result = AddMagnitudes(-right, left);
            result.sign = Sign.Positive;
        }
        if (left.sign == Sign.Negative && right.sign == Sign.Positive)
        {
            if (-left >= right)
                result = AddMagnitudes(-left, right);
            else
                result = AddMagnitudes(right, -left);
            result.sign = Sign.Negative;
        }
        return result;
    }

    /// <summary>
    /// A zero operand returns the shared Zero. Otherwise the product of the magnitudes is signed
    /// positive when the signs match and negative when they differ.
    /// </summary>
    public static BigNumber Multiply(BigNumber left, BigNumber right)
    {
        if (left == Zero || right == Zero)
            return Zero;
        BigNumber result = MultiplyMagnitudes(Abs(left), Abs(right));
        if (left.sign == right.sign)
            result.sign = Sign.Positive;
        else
            result.sign = Sign.Negative;
        return result;
    }

    /// <summary>
    /// Lets long values mix with BigNumber in expressions, as in x + 1.
    /// </summary>
    public static implicit operator BigNumber(long value)
    { return new BigNumber(value); }

    public static bool operator ==(BigNumber left, BigNumber right)
    { return object.Equals(left, right); }

    public static bool operator !=(BigNumber left, BigNumber right)
    { return !(object.Equals(left, right)); }

    public static bool operator >(BigNumber left, BigNumber right)
    { return IsGreater(left, right); }

    public static bool operator <(BigNumber left, BigNumber right)
    { return IsLess(left, right); }

    public static bool operator >=(BigNumber left, BigNumber right)
    { return IsGreaterOrEqual(left, right); }

    public static bool operator <=(BigNumber left, BigNumber right)
    { return IsLessOrEqual(left, right); }

    public static BigNumber operator
    -(BigNumber value)
    { return Negate(value); }

    public static BigNumber operator
    +(BigNumber left, BigNumber right)
    { return Add(left, right); }

    public static BigNumber operator
    -(BigNumber left, BigNumber right)
    { return Subtract(left, right); }

    public static BigNumber operator
    *(BigNumber left, BigNumber right)
    { return Multiply(left, right); }

    /// <summary>
    /// Builds a new object through Add; the operand is unchanged.
    /// </summary>
    public static BigNumber operator
    ++(BigNumber value)
    { return value + One; }

    public static BigNumber operator
    --(BigNumber value)
    { return value - One; }

    /// <summary>
    /// Needs larger to have at least as many digits as smaller. Adds with carry over the shorter
    /// length, carries on through larger's remaining digits while the carry is nonzero, and appends
    /// a digit if one is left. The carry never exceeds 1, since 9 + 9 + 1 = 19. Example: 95 + 7
    /// gives 2 carry 1, then 0 carry 1, then a new top digit: 102.
    /// </summary>
    private static BigNumber AddMagnitudes(BigNumber larger, BigNumber smaller)
    {
        BigNumber result = new BigNumber(larger);
        long carry = 0L;
        int index;
        for (index = 0; index < smaller.length; index++)
        {
            long sum = result.digits[index] + smaller.digits[index] + carry;
            result.digits[index] = sum % 10L;
            carry = sum / 10L;
        }
        index = smaller.length;
        while (index < larger.length && carry > 0L)
        {
            long sum = result.digits[index] + carry;
            result.digits[index] = sum % 10L;
            carry = sum / 10L;
            index++;
        }
        if (carry > 0L)
        {
            result.digits[result.length] = carry % 10L;
            result.length++;
            carry /= 10L;
        }
        return result;
    }

    /// <summary>
    /// Needs larger's magnitude to be at least smaller's, so no borrow remains at the end.
    /// Subtracts with borrow, then trims leading zeros down to one digit. Example: 100 - 1 gives 9
    /// borrow 1, 9 borrow 1, 0, and length 3 trims to 2: 99.
    /// </summary>
    private static BigNumber SubtractMagnitudes(BigNumber larger, BigNumber smaller)
    {
        BigNumber result = new BigNumber(larger);
        long borrow = 0L;
        bool trimming = true;
        int index;
        for (index = 0; index < smaller.length; index++)
        {
            long difference = result.digits[index] - smaller.digits[index] - borrow;
            if (difference < 0L)
            {
                borrow = 1L;
                difference += 10L;
            }
            else
                borrow = 0L;
            result.digits[index] = difference;
        }
        // Stops once the borrow is 0; the copy's higher digits are already right.
        for (index = smaller.length; index < larger.length && borrow > 0L; index++)
        {
            long difference = result.digits[index] - borrow;
            if (difference < 0L)
            {
                borrow = 1L;
                difference += 10L;
            }
            else
                borrow = 0L;
            result.digits[index] = difference;
        }
        // Trimming keeps results normalized; 5 - 5 ends as length 1 with digit 0.
        while (result.length - 1 > 0 & trimming)
        {
            if (result.digits[result.length - 1] == 0L)
                result.length--;
            else
                trimming = false;
        }
        return result;
    }

    /// <summary>
    /// Schoolbook method: each digit product adds into slot j + k as a raw long, then one carry
    /// pass brings every slot to 0-9. An m by n digit product has m + n - 1 or m + n digits, hence
    /// the starting length and the extra zeroed slot. Example: 12 * 34 fills slots 8, 10, 3, which
    /// the pass turns into 408.
    /// </summary>
    private static BigNumber MultiplyMagnitudes(BigNumber left, BigNumber right)
    {
        long carry = 0L;
        BigNumber result = new BigNumber();
        result.length = left.length + right.length - 1;
        int j;
        for (j = 0; j < result.length + 1; j++)
            result.digits[j] = 0L;
        for (j = 0; j < left.length; j++)
        {
            if (left.digits[j] != 0L)
            {
                for (int k = 0; k < right.length; k++)
                {
                    if (right.digits[k] != 0L)
                    {
                        result.digits[j + k] += left.digits[j] * right.digits[k];
                    }
                }
            }
        }
        for (j = 0; j < result.length; j++)
        {
            long sum = result.digits[j] + carry;
            result.digits[j] = sum % 10L;
            carry = sum / 10L;
        }
        if (carry > 0L)
        {
            result.digits[result.length] = carry % 10L;
            result.length++;
            carry /= 10L;
        }
        return result;
    }

    sealed partial class
    DigitStore
    {
        /// <summary>
        /// 200 chunks of 100 digits, each allocated on first write, so indexes 0 to 19999 work;
        /// 20000 and up throw IndexOutOfRangeException.
        /// </summary>
        private readonly long[][]
        chunks;

        public
        DigitStore() { chunks = new long[200][]; }

        private const int
        ChunkSize = 100;

        /// <summary>
        /// The digit at index; a digit never written reads as 0.
        /// </summary>
        public long
        this[int index]
        {
            get
            {
                long[] chunk = chunks[index / ChunkSize];
                if (chunk == null)
                    return 0L;
                return chunk[index % ChunkSize];
            }
            set
            {
                if (chunks[index / ChunkSize] == null)
                    chunks[index / ChunkSize] = new long[ChunkSize];
                chunks[index / ChunkSize][index % ChunkSize] = value;
            }
        }
    }
}

/// <summary>
/// Kept apart from the digits, which always hold magnitudes.
/// </summary>
enum
Sign
{
    Positive,
    Negative
}
