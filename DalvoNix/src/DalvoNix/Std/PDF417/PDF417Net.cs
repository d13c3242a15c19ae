using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZXing;
using ZXing.Common;
using ZXing.PDF417.Internal;

namespace DalvoNix.Std.PDF417
{
    public class PDF417Net : SymbolNet
    {
        static readonly Compaction[] compactions = { Compaction.BYTE, Compaction.TEXT, Compaction.AUTO };

        [Category("Barcode")]
        public enumMode Mode { get; set; }

        [Category("Barcode")]
        public enumECLevel ErrorCorrectionLevel { get; set; }

        /// <summary>
        /// The least number of rows; the data may need more, up to 90.
        /// </summary>
        [Category("Barcode")]
        public int Rows { get; set; }

        /// <summary>
        /// The number of data columns.
        /// </summary>
        [Category("Barcode")]
        public int Columns { get; set; }

        [Category("Barcode")]
        public bool TruncateSymbol { get; set; }

        [Category("Barcode")]
        public bool HandleTilde { get; set; }

        /// <summary>
        /// Builds the symbol from the current settings on every call, one pattern row per symbol
        /// row.
        /// </summary>
        public bool GetPatternData(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;
            hints[EncodeHintType.ERROR_CORRECTION] = (int)ErrorCorrectionLevel;
            hints[EncodeHintType.PDF417_COMPACTION] = compactions[(int)Mode];
            hints[EncodeHintType.PDF417_COMPACT] = TruncateSymbol;
            hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(Columns, Columns, this.Rows, 90);
            hints[EncodeHintType.PDF417_ASPECT_RATIO] = PDF417AspectRatio.A1;
            BitMatrix matrix = new ZXing.PDF417.PDF417Writer().encode(EncodeData(HandleTilde), BarcodeFormat.PDF_417, 0, 0, hints);
            // The writer turns a symbol that has more rows than a row has modules; it is turned
            // back here, so a row of the pattern is always a row of the symbol.
            if (matrix.Width != 17 * (Columns + (TruncateSymbol ? 2 : 4)) + 1)
                return CopyPattern(ref Buffer, ref Size, ref Rows, ref Cols, matrix.Width, matrix.Height, (row, col) => matrix[row, matrix.Height - 1 - col]);
            return CopyPattern(ref Buffer, ref Size, ref Rows, ref Cols, matrix.Height, matrix.Width, (row, col) => matrix[col, row]);
        }
    }
}
