using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix.Encoder;

namespace DalvoNix.Std.DataMatrix
{
    public class DataMatrixNet : SymbolNet
    {
        static readonly int[] encodations = { Encodation.ASCII, Encodation.C40, Encodation.TEXT, Encodation.BASE256 };

        [Category("Barcode")]
        public enumMode Mode { get; set; }

        [Category("Barcode")]
        public enumPreferredFormat PreferredFormat { get; set; }

        [Category("Barcode")]
        public bool HandleTilde { get; set; }

        /// <summary>
        /// Builds the symbol from the current settings on every call. pfAuto gives the smallest
        /// square symbol; SizeRxC gives R rows and C columns, or the next larger symbol of the same
        /// shape when the data needs it.
        /// </summary>
        public bool GetPatternData(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION] = encodations[(int)Mode];
            hints[EncodeHintType.DATA_MATRIX_SHAPE] = PreferredFormat >= enumPreferredFormat.Size8X18 ? SymbolShapeHint.FORCE_RECTANGLE : SymbolShapeHint.FORCE_SQUARE;
            if (PreferredFormat != enumPreferredFormat.pfAuto)
            {
                string[] size = PreferredFormat.ToString().Substring(4).Split('X');
                hints[EncodeHintType.MIN_SIZE] = new Dimension(int.Parse(size[1]), int.Parse(size[0]));
            }
            BitMatrix matrix = new ZXing.Datamatrix.DataMatrixWriter().encode(EncodeData(HandleTilde), BarcodeFormat.DATA_MATRIX, 0, 0, hints);
            return CopyPattern(ref Buffer, ref Size, ref Rows, ref Cols, matrix.Height, matrix.Width, (row, col) => matrix[col, row]);
        }
    }
}
