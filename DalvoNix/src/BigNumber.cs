using System;
using System.Text;

sealed partial class
BigNumber
{
    private BigNumber.DigitStore
    digits;
    private int
    length;
    private cu
    sign;

    /// <summary>
    /// Zero is one stored digit, so length is never 0; comparison and ToString rely on that.
    /// </summary>
    public BigNumber() { digits = new BigNumber.DigitStore(); length = 1; digits.nb(length, 0L); sign = cu.Positive; }

    public BigNumber(long value)
    {
        digits = new BigNumber.DigitStore();
        sign = cu.Positive;
        if (value == 0L)
        {
            length = 1;
            digits.nb(length, 0L);
            return;
        }
        if (value < 0L)
        {
            sign = cu.Negative;
        }
        length = 0;
        // Digits are stored lowest first: 305 becomes 5, 0, 3 with length 3. A negative value is
        // not negated, since long.MinValue has no positive counterpart: each remainder is
        // negative, so its magnitude is stored.
        while (value != 0L)
        {
            digits.nb(length, Math.Abs(value % 10L));
            value /= 10L;
            length++;
        }
    }

    /// <summary>
    /// Copies digits one by one into a fresh store, so changing the copy's digits leaves the source
    /// untouched.
    /// </summary>
    public BigNumber(BigNumber value)
    {
        digits = new BigNumber.DigitStore();
        length = value.length;
        sign = value.sign;
        int index;
        for (index = 0; index < value.length; index++)
            digits.nb(index, value.digits.nb(index));
    }

    /// <summary>
    /// Sets only the sign; setting it negative on a zero gives a value that is not equal to Zero.
    /// </summary>
    internal void SetSign(cu value) { sign = value; }

    private static readonly BigNumber
    Zero = new BigNumber();

    private static readonly BigNumber
    One = new BigNumber(1L);

    /// <summary>
    /// Equality is exact per stored digit, so leading zero digits beyond length or a negative zero
    /// make otherwise equal values differ.
    /// </summary>
    public bool HasSameValue(BigNumber other)
    {
        if (sign != other.sign)
            return false;
        if (length != other.length)
            return false;
        for (int index = 0; index < length; index++)
        {
            if (digits.nb(index) != other.digits.nb(index))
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
    /// Sums the digits only, so 12 and 21 hash alike and the sign is ignored; equal values still
    /// hash the same.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = 0;
        for (int index = 0; index < length; index++)
            hash += (int)digits.nb(index);
        int result = hash;
        return result;
    }

    public override string ToString()
    {
        StringBuilder stringBuilder;
        if (sign == cu.Negative)
        {
            stringBuilder = new StringBuilder(length + 1);
            stringBuilder.Append('-');
        }
        else
            stringBuilder = new StringBuilder(length);
        // Stored low to high, printed high to low, so digits 5, 0, 3 print as "305".
        for (int index = length - 1; index >= 0; index--)
            stringBuilder.Append(digits.nb(index));
        return stringBuilder.ToString();
    }

    public static BigNumber Negate(BigNumber value)
    {
        BigNumber result = new BigNumber(value);
        bool flag;
        // Zero keeps a positive sign, so negating 0 never yields a negative zero.
        flag = (result != Zero);
        if (flag)
        {
            flag = (result.sign == cu.Positive);
            if (flag)
                result.sign = cu.Negative;
            else
                result.sign = cu.Positive;
        }
        return result;
    }

    /// <summary>
    /// Compares by length first, which is only correct while no leading zero digits are kept.
    /// </summary>
    public static bool IsGreater(BigNumber left, BigNumber right)
    {
        if (left.sign != right.sign)
        {
            if (left.sign == cu.Negative && right.sign == cu.Positive)
                return false;
            if (left.sign == cu.Positive && right.sign == cu.Negative)
                return true;
        }
        else if (left.sign == cu.Positive)
        {
            if (left.length > right.length)
                return true;
            if (left.length < right.length)
                return false;
            for (int index = left.length - 1; index >= 0; index--)
            {
                if (left.digits.nb(index) > right.digits.nb(index))
                    return true;
                if (left.digits.nb(index) < right.digits.nb(index))
                    return false;
            }
        }
        else
        {
            // Both negative: the shorter magnitude, or the smaller digit at the first difference,
            // is the larger value.
            if (left.length < right.length)
                return true;
            if (left.length > right.length)
                return false;
            for (int index = left.length - 1; index >= 0; index--)
            {
                if (left.digits.nb(index) < right.digits.nb(index))
                    return true;
                if (left.digits.nb(index) > right.digits.nb(index))
                    return false;
            }
        }
        // Equal values reach here, so IsGreater is strict.
        return false;
    }

    public static bool IsGreaterOrEqual(BigNumber left, BigNumber right)
    { return IsGreater(left, right) || object.Equals(left, right); }

    /// <summary>
    /// Defined through IsGreaterOrEqual, so &lt; and &gt;= always give opposite answers.
    /// </summary>
    public static bool IsLess(BigNumber left, BigNumber right)
    { return !(IsGreaterOrEqual(left, right)); }

    public static bool IsLessOrEqual(BigNumber left, BigNumber right)
    { return !(IsGreater(left, right)); }

    public static BigNumber Abs(BigNumber value)
    {
        BigNumber result = new BigNumber(value);
        result.sign = cu.Positive;
        return result;
    }

    /// <summary>
    /// Sorts by sign and magnitude so AddMagnitudes and SubtractMagnitudes always get the larger
    /// magnitude first; e.g. 3 + (-8) becomes 8 - 3 with a negative sign.
    /// </summary>
    public static BigNumber Add(BigNumber left, BigNumber right)
    {
        BigNumber result = null;
        bool flag;
        flag = (left.sign == cu.Positive && right.sign == cu.Positive);
        if (flag)
        {
            // Checked first so AddMagnitudes can walk the longer number's digits.
            flag = (left >= right);
            if (flag)
                result = AddMagnitudes(left, right);
            else
                result = AddMagnitudes(right, left);
            result.sign = cu.Positive;
        }
        flag = (left.sign == cu.Negative && right.sign == cu.Negative);
        if (flag)
        {
            // For two negatives the smaller value has the larger magnitude, so it goes first once
            // negated.
            flag = (left <= right);
            if (flag)
                result = AddMagnitudes(-left, -right);
            else
                result = AddMagnitudes(-right, -left);
            result.sign = cu.Negative;
        }
        flag = (left.sign == cu.Positive && right.sign == cu.Negative);
        if (flag)
        {
            // Equal magnitudes take this branch and give a positive zero.
            flag = (left >= -right);
            if (flag)
            {
                result = SubtractMagnitudes(left, -right);
                result.sign = cu.Positive;
            }
            else
            {
                result = SubtractMagnitudes(-right, left);
                result.sign = cu.Negative;
            }
        }
        flag = (left.sign == cu.Negative && right.sign == cu.Positive);
        if (flag)
        {
            flag = (-left <= right);
            if (flag)
            {
                result = SubtractMagnitudes(right, -left);
                result.sign = cu.Positive;
            }
            else
            {
                result = SubtractMagnitudes(-left, right);
                result.sign = cu.Negative;
            }
        }
        return result;
    }

    /// <summary>
    /// Same split as Add: x - (-y) adds magnitudes, and the operand with the larger magnitude is
    /// passed first.
    /// </summary>
    public static BigNumber Subtract(BigNumber left, BigNumber right)
    {
        BigNumber result = null;
        bool flag;
        flag = (left.sign == cu.Positive && right.sign == cu.Positive);
        if (flag)
        {
            flag = (left >= right);
            if (flag)
            {
                result = SubtractMagnitudes(left, right);
                result.sign = cu.Positive;
            }
            else
            {
                result = SubtractMagnitudes(right, left);
                result.sign = cu.Negative;
            }
        }
        flag = (left.sign == cu.Negative && right.sign == cu.Negative);
        if (flag)
        {
            // Strict, so equal values take the other branch and give a positive zero.
            flag = (left < right);
            if (flag)
            {
                result = SubtractMagnitudes(-left, -right);
                result.sign = cu.Negative;
            }
            else
            {
                result = SubtractMagnitudes(-right, -left);
                result.sign = cu.Positive;
            }
        }
        flag = (left.sign == cu.Positive && right.sign == cu.Negative);
        if (flag)
        {
            flag = (left >= -right);
            if (flag)
                result = AddMagnitudes(left, -right);
            else
                result = AddMagnitudes(-right, left);
            result.sign = cu.Positive;
        }
        flag = (left.sign == cu.Negative && right.sign == cu.Positive);
        if (flag)
        {
            flag = (-left >= right);
            if (flag)
                result = AddMagnitudes(-left, right);
            else
                result = AddMagnitudes(right, -left);
            result.sign = cu.Negative;
        }
        return result;
    }

    public static BigNumber Multiply(BigNumber left, BigNumber right)
    {
        // Returns the shared Zero instance rather than a copy.
        if (left == Zero || right == Zero)
            return Zero;
        // Works on magnitudes and sets the sign afterwards: positive when both signs agree.
        BigNumber result = MultiplyMagnitudes(Abs(left), Abs(right));
        bool flag;
        flag = (left.sign == right.sign);
        if (flag)
            result.sign = cu.Positive;
        else
            result.sign = cu.Negative;
        return result;
    }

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
    /// Returns a new value; the operand is not changed.
    /// </summary>
    public static BigNumber operator
    ++(BigNumber value)
    { return value + One; }

    public static BigNumber operator
    --(BigNumber value)
    { return value - One; }

    /// <summary>
    /// Needs larger.length &gt;= smaller.length. A last carry adds one digit: 95 + 7 gives 102 with
    /// length 3.
    /// </summary>
    private static BigNumber AddMagnitudes(BigNumber larger, BigNumber smaller)
    {
        BigNumber result = new BigNumber(larger);
        long carry = 0L;
        int index;
        for (index = 0; index < smaller.length; index++)
        {
            long sum = result.digits.nb(index) + smaller.digits.nb(index) + carry;
            result.digits.nb(index, sum % 10L);
            carry = sum / 10L;
        }
        index = smaller.length;
        // Once the carry is 0 the remaining digits are already correct in the copy.
        while (index < larger.length && carry > 0L)
        {
            long sum = result.digits.nb(index) + carry;
            result.digits.nb(index, sum % 10L);
            carry = sum / 10L;
            index++;
        }
        bool flag;
        flag = (carry > 0L);
        if (flag)
        {
            result.digits.nb(result.length, carry % 10L);
            result.length++;
            carry /= 10L;
        }
        return result;
    }

    /// <summary>
    /// Needs |larger| &gt;= |smaller|, otherwise a borrow is left over and the result is wrong.
    /// </summary>
    private static BigNumber SubtractMagnitudes(BigNumber larger, BigNumber smaller)
    {
        BigNumber result = new BigNumber(larger);
        long borrow = 0L;
        bool trimming = true;
        int index;
        for (index = 0; index < smaller.length; index++)
        {
            long difference = result.digits.nb(index) - smaller.digits.nb(index) - borrow;
            if (difference < 0L)
            {
                borrow = 1L;
                difference += 10L;
            }
            else
                borrow = 0L;
            result.digits.nb(index, difference);
        }
        for (index = smaller.length; index < larger.length && borrow > 0L; index++)
        {
            long difference = result.digits.nb(index) - borrow;
            if (difference < 0L)
            {
                borrow = 1L;
                difference += 10L;
            }
            else
                borrow = 0L;
            result.digits.nb(index, difference);
        }
        // Trims leading zero digits, keeping at least one, so 100 - 99 gives length 1, digit 1.
        while (result.length - 1 > 0 & trimming)
        {
            if (result.digits.nb(result.length - 1) == 0L)
                result.length--;
            else
                trimming = false;
        }
        return result;
    }

    /// <summary>
    /// Schoolbook product: digit products add into position j + k first, and carries are resolved
    /// in a second pass. Lengths 2 and 3 give 4 positions and a final carry may add a fifth.
    /// </summary>
    private static BigNumber MultiplyMagnitudes(BigNumber left, BigNumber right)
    {
        long carry = 0L;
        BigNumber result = new BigNumber();
        result.length = left.length + right.length - 1;
        int j;
        // Clears one slot past length, since a final carry may write there.
        for (j = 0; j < result.length + 1; j++)
            result.digits.nb(j, 0L);
        for (j = 0; j < left.length; j++)
        {
            if (left.digits.nb(j) != 0L)
            {
                for (int k = 0; k < right.length; k++)
                {
                    if (right.digits.nb(k) != 0L)
                    {
                        BigNumber.DigitStore store = result.digits;
                        int position = j + k;
                        store.nb(position, store.nb(position) + left.digits.nb(j) * right.digits.nb(k));
                    }
                }
            }
        }
        // A position can hold a sum of many digit products, so carries here can exceed 9.
        for (j = 0; j < result.length; j++)
        {
            long sum = result.digits.nb(j) + carry;
            result.digits.nb(j, sum % 10L);
            carry = sum / 10L;
        }
        bool flag;
        flag = (carry > 0L);
        if (flag)
        {
            result.digits.nb(result.length, carry % 10L);
            result.length++;
            carry /= 10L;
        }
        return result;
    }

    [System.Reflection.DefaultMember("Item")] sealed partial class
    DigitStore
    {
        private readonly long[][]
        na;

        public
        DigitStore() { na = new long[200][]; }

        private const int
        ChunkSize = 100;

        /// <summary>
        /// Reads the digit at index; a digit never written reads as 0.
        /// </summary>
        public long
        nb(int index)
        {
            long[] chunk = na[index / ChunkSize];
            if (chunk == null)
                return 0L;
            return chunk[index % ChunkSize];
        }

        public void
        nb(int index, long value)
        {
            if (na[index / ChunkSize] == null)
                na[index / ChunkSize] = new long[ChunkSize];
            na[index / ChunkSize][index % ChunkSize] = value;
        }
    }
}

enum
cu
{
    Positive,
    Negative
}
