/*
 * Sets each encoder's properties and fetches its pattern through the size-then-copy calls the
 * dialogs make. It then checks the symbol's dimensions, or decodes it with ZXing's reader. A
 * requested size too small for the data must fall back to the size picked automatically.
 */
extern alias ZXingNet;
using System;
using System.Text.RegularExpressions;
using DalvoNix.Std.PDF417;
using DalvoNix.Std.QRCode;
using Xunit;
using Aztec = DalvoNix.Std.Aztec;
using DM = DalvoNix.Std.DataMatrix;
using Metadata = ZXingNet::ZXing.ResultMetadataType;

/// <summary>
/// The settings rules of the four encoders, read back through ZXing's reader.
/// </summary>
public class EncoderTests
{
    [Fact]
    public void QRCodeVersionIsKeptUnlessTooSmallForTheData()
    {
        string text = new string('7', 100);
        var qr = new QRCodeNet { Data = text, Version = enumVersion.Version1 };
        int rows, autoRows, cols;
        Symbols.Pattern(new QRCodeNet { Data = text }.GetPatternData, out autoRows, out cols);
        Symbols.Pattern(qr.GetPatternData, out rows, out cols);
        // A version-1 symbol is 21 modules square, so a larger automatic symbol shows that 100
        // digits overflow it.
        Assert.True(autoRows > 21);
        Assert.Equal(autoRows, rows);
        Assert.Equal(text, Symbols.Read(qr.GetPatternData).Text);
        qr.Version = enumVersion.Version10;
        Symbols.Pattern(qr.GetPatternData, out rows, out cols);
        // Each QR version adds 4 modules to a side, starting from 21, so version 10 is 21 + 9 x 4
        // = 57 rows.
        Assert.Equal(57, rows);
    }

    [Fact]
    public void QRCodeLevelAndMaskReachTheSymbol()
    {
        var qr = new QRCodeNet { Data = "Level and mask", Level = enumLevel.Quartile, Mask = enumMask.Mask5 };
        var result = Symbols.Read(qr.GetPatternData);
        Assert.Equal("Q", result.ResultMetadata[Metadata.ERROR_CORRECTION_LEVEL].ToString());
        Assert.Equal(5, result.ResultMetadata[Metadata.QR_MASK_PATTERN]);
    }

    /// <summary>
    /// Checks the pattern's width, then decodes it with each row drawn three modules tall, and
    /// returns the row count.
    /// </summary>
    static int PDF417Rows(PDF417Net pdf, int cols)
    {
        int rows, patternCols;
        Symbols.Pattern(pdf.GetPatternData, out rows, out patternCols);
        Assert.Equal(cols, patternCols);
        Assert.Equal(pdf.Data, Symbols.Read(pdf.GetPatternData, 3).Text);
        return rows;
    }

    [Fact]
    public void PDF417RowsColumnsAndTruncateSymbolShapeThePattern()
    {
        // A row holds 17 modules for each data column, the start pattern, the left and right row
        // indicators and the stop pattern, plus 1; the truncated form drops the right indicator
        // and ends in a single bar.
        var pdf = new PDF417Net { Data = "Shape", Rows = 10, Columns = 3, ErrorCorrectionLevel = enumECLevel.Level2 };
        // Three data columns, untruncated, give 17 x (3 + 4) + 1 = 120 modules a row, and Rows 10
        // is met exactly.
        Assert.Equal(10, PDF417Rows(pdf, 120));
        pdf.TruncateSymbol = true;
        // Truncated, the same three columns give 17 x (3 + 2) + 1 = 86.
        Assert.Equal(10, PDF417Rows(pdf, 86));
        pdf.Rows = 3;
        pdf.Data = new string('x', 120);
        // Rows is only a least: 120 letters in three columns need more than three rows.
        Assert.True(PDF417Rows(pdf, 86) > 3);
        // More rows than a row has modules: still one pattern row per symbol row.
        pdf.Data = "Tall";
        pdf.TruncateSymbol = false;
        pdf.Columns = 1;
        pdf.Rows = 88;
        // One column gives 17 x (1 + 4) + 1 = 86 modules, fewer than 88 rows, so the writer turns
        // the symbol and PDF417Net turns it back.
        Assert.Equal(88, PDF417Rows(pdf, 86));
    }

    [Fact]
    public void AztecFormatsGiveTheirSizeAndForm()
    {
        foreach (Aztec.enumPreferredFormat format in Enum.GetValues(typeof(Aztec.enumPreferredFormat)))
        {
            if (format == Aztec.enumPreferredFormat.pfAuto)
                continue;
            var aztec = new Aztec.AztecNet { Data = "Az", PreferredFormat = format };
            int rows, cols;
            Symbols.Pattern(aztec.GetPatternData, out rows, out cols);
            var result = Symbols.Read(aztec.GetPatternData);
            var form = (ZXingNet::ZXing.Aztec.AztecResultMetadata)result.ResultMetadata[Metadata.AZTEC_EXTRA_METADATA];
            // The side length is the number after X in the format's name, and a name ending in
            // _Compact must give a compact symbol.
            Assert.Equal(int.Parse(Regex.Match(format.ToString(), "X([0-9]+)").Groups[1].Value), rows);
            Assert.Equal(format.ToString().EndsWith("_Compact"), form.Compact);
            Assert.Equal("Az", result.Text);
        }
    }

    [Fact]
    public void AztecFormatTooSmallGivesTheSmallestThatHoldsTheData()
    {
        string text = new string('z', 60);
        var aztec = new Aztec.AztecNet { Data = text, PreferredFormat = Aztec.enumPreferredFormat.pf15X15_Compact };
        int rows, autoRows, cols;
        Symbols.Pattern(new Aztec.AztecNet { Data = text }.GetPatternData, out autoRows, out cols);
        Symbols.Pattern(aztec.GetPatternData, out rows, out cols);
        // Sixty letters overflow a 15x15 compact symbol, so the encoder retries with no layer
        // count and must match the automatic symbol.
        Assert.True(autoRows > 15);
        Assert.Equal(autoRows, rows);
        Assert.Equal(text, Symbols.Read(aztec.GetPatternData).Text);
    }

    [Fact]
    public void DataMatrixRectangleGivesItsSizeOrTheNextRectangle()
    {
        var dm = new DM.DataMatrixNet { Data = "DM", PreferredFormat = DM.enumPreferredFormat.Size8X18 };
        int rows, cols;
        Symbols.Pattern(dm.GetPatternData, out rows, out cols);
        // Two letters fit 8x18, so the requested size is given exactly.
        Assert.Equal(new[] { 8, 18 }, new[] { rows, cols });
        Assert.Equal("DM", Symbols.Read(dm.GetPatternData).Text);
        // Twelve digits make six ASCII codewords, one more than 8x18 holds.
        dm.Data = "123456789012";
        Symbols.Pattern(dm.GetPatternData, out rows, out cols);
        // The next rectangle with eight rows is 8x32, which holds the six codewords.
        Assert.Equal(new[] { 8, 32 }, new[] { rows, cols });
        Assert.Equal(dm.Data, Symbols.Read(dm.GetPatternData).Text);
        dm.PreferredFormat = DM.enumPreferredFormat.pfAuto;
        Symbols.Pattern(dm.GetPatternData, out rows, out cols);
        Assert.Equal(rows, cols);
    }

    [Fact]
    public void DataMatrixModeIsTheFirstEncodation()
    {
        // ASCII writes "12" as 142; C40, Text and Base256 start with their latches 230, 239 and 231.
        var latches = new[] { 142, 230, 239, 231 };
        foreach (DM.enumMode mode in Enum.GetValues(typeof(DM.enumMode)))
        {
            var dm = new DM.DataMatrixNet { Data = "12345678", Mode = mode };
            var result = Symbols.Read(dm.GetPatternData);
            // The first raw codeword shows which encodation the writer began with, looked up by
            // the mode's number.
            Assert.Equal(latches[(int)mode], result.RawBytes[0]);
            Assert.Equal("12345678", result.Text);
        }
    }

    [Fact]
    public void TildeCodesStandForTheirCharacterOnlyWithHandleTilde()
    {
        var aztec = new Aztec.AztecNet { Data = "x~d065y~d233~d256", HandleTilde = true };
        // 065 and 233 become A and é; 256 is over 255, so it stays as typed.
        Assert.Equal("xAy\u00e9~d256", Symbols.Read(aztec.GetPatternData).Text);
        aztec.HandleTilde = false;
        Assert.Equal("x~d065y~d233~d256", Symbols.Read(aztec.GetPatternData).Text);
    }

    [Fact]
    public void EmptyMessageKeepsTheTextBefore()
    {
        var qr = new QRCodeNet { Data = string.Empty };
        // The Data setter drops the empty value, leaving the default text.
        Assert.Equal("1234", Symbols.Read(qr.GetPatternData).Text);
    }

    [Fact]
    public void GetPatternDataAsksForTheSizeBeforeCopying()
    {
        var dm = new DM.DataMatrixNet();
        char[] buffer = null;
        long size = 1;
        int rows = 0, cols = 0;
        // A size of 1 is too small, so the null buffer is left alone and Size comes back as rows x
        // cols.
        Assert.False(dm.GetPatternData(ref buffer, ref size, ref rows, ref cols));
        Assert.Null(buffer);
        Assert.Equal(rows * cols, size);
        buffer = new char[size + 5];
        size += 5;
        // A buffer and Size five longer than needed are accepted, and Size is set back to the
        // count copied.
        Assert.True(dm.GetPatternData(ref buffer, ref size, ref rows, ref cols));
        Assert.Equal(rows * cols, size);
        Assert.Matches("^[01]+$", new string(buffer, 0, (int)size));
    }
}
