/*
 * Checks ZXing's ECI lookups by value and by name, its bit reader and BigNumber subtraction, each
 * against fixed inputs and expected results.
 */
using System;
using ZXing.Common;
using Xunit;

/// <summary>
/// The library's own ZXing.Common helpers, and its BigNumber.
/// </summary>
public class CommonTests
{
    [Fact]
    public void CharacterSetECIFoundByValue()
    {
        Assert.Equal("UTF8", CharacterSetECI.getCharacterSetECIByValue(26).EncodingName);
        Assert.Equal(0, CharacterSetECI.getCharacterSetECIByValue(0).Value);
        // Values 14 and 900 have no character set, so the lookup gives null instead of throwing.
        Assert.Null(CharacterSetECI.getCharacterSetECIByValue(14));
        Assert.Null(CharacterSetECI.getCharacterSetECIByValue(900));
    }

    [Fact]
    public void CharacterSetECIFoundByNameIgnoringCase()
    {
        Assert.Equal(26, CharacterSetECI.getCharacterSetECIByName("utf-8").Value);
        // A name added twice finds the later value.
        Assert.Equal(3, CharacterSetECI.getCharacterSetECIByName("ISO-8859-1").Value);
        Assert.Equal(170, CharacterSetECI.getCharacterSetECIByName("ascii").Value);
        Assert.Null(CharacterSetECI.getCharacterSetECIByName("KOI8-R"));
    }

    [Fact]
    public void ECIByValueLooksUpCharacterSetsAndRejectsIllegalValues()
    {
        Assert.Equal("SJIS", ((CharacterSetECI)ECI.getECIByValue(20)).EncodingName);
        Assert.Null(ECI.getECIByValue(900));
        // Unlike 900, which is only unassigned, -1 and 1000000 lie outside the ECI range and
        // throw.
        Assert.Throws<ArgumentException>(() => ECI.getECIByValue(-1));
        Assert.Throws<ArgumentException>(() => ECI.getECIByValue(1000000));
    }

    [Fact]
    public void BitSourceReadsAcrossBytes()
    {
        var bits = new BitSource(new byte[] { 0xAC, 0x53 });
        // Bits are read most significant first: 0xAC 0x53 is 10101100 01010011, so 3 bits give 101
        // = 5, the next 7 give 0110001 = 0x31, and 6 remain.
        Assert.Equal(5, bits.readBits(3));
        Assert.Equal(0x31, bits.readBits(7));
        Assert.Equal(6, bits.available());
        // Asking for more bits than remain throws, and the next read of 6 still gets 010011 =
        // 0x13.
        Assert.Throws<ArgumentException>(() => bits.readBits(7));
        Assert.Equal(0x13, bits.readBits(6));
        Assert.Equal(0, bits.available());
    }

    [Fact]
    public void BigNumberSubtractingAnEqualNegativeGivesZero()
    {
        BigNumber difference = new BigNumber(-305L) - new BigNumber(-305L);
        Assert.Equal(new BigNumber(), difference);
        Assert.Equal("0", difference.ToString());
    }
}
