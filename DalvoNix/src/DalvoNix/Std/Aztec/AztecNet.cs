using System;
using System.ComponentModel;
using ZXing.Aztec.Internal;

namespace DalvoNix.Std.Aztec
{
    public class AztecNet : SymbolNet
    {
        [Category("Barcode")]
        public bool HandleTilde { get; set; }

        [Category("Barcode")]
        public enumPreferredFormat PreferredFormat { get; set; }

        /// <summary>
        /// Builds the symbol from the current settings on every call. Up to Size31X31 the formats
        /// alternate compact and full, one layer more every two; from Size37X37 on each is a full
        /// symbol of one layer more. A format too small for the data gives way to the smallest
        /// symbol that holds it.
        /// </summary>
        public bool GetPatternData(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols)
        {
            int format = (int)PreferredFormat;
            int layers = format >= 8 ? format - 4 : (format % 2 == 1 ? -(format + 1) / 2 : format / 2);
            byte[] bytes = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(EncodeData(HandleTilde));
            AztecCode code;
            try
            {
                code = Encoder.encode(bytes, Encoder.DEFAULT_EC_PERCENT, layers);
            }
            catch (ArgumentException) when (layers != 0)
            {
                code = Encoder.encode(bytes, Encoder.DEFAULT_EC_PERCENT, 0);
            }
            var matrix = code.Matrix;
            return CopyPattern(ref Buffer, ref Size, ref Rows, ref Cols, matrix.Height, matrix.Width, (row, col) => matrix[col, row]);
        }
    }
}
