/*
 * Encodes Data as a QR code with the chosen error correction level and mask, then copies its
 * modules into the caller's buffer through CopyPattern. The first encode finds the smallest
 * version that holds the data, and a second encode runs only when a larger version is requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ZXing;
using ZXing.QrCode.Internal;

namespace DalvoNix.Std.QRCode
{
    public class QRCodeNet : SymbolNet
    {
        static readonly ErrorCorrectionLevel[] levels = { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H };

        [Category("Barcode")]
        public enumVersion Version { get; set; }

        [Category("Barcode")]
        public enumLevel Level { get; set; }

        [Category("Barcode")]
        public enumMask Mask { get; set; }

        /// <summary>
        /// Builds the symbol from the current settings on every call. A version too small for the
        /// data gives way to the smallest one that holds it.
        /// </summary>
        public bool GetPatternData(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            if (Mask != enumMask.mkAuto)
                hints[EncodeHintType.QR_MASK_PATTERN] = (int)Mask - 1;
            var code = Encoder.encode(Data, levels[(int)Level], hints);
            // If Version is 2 and the data fits version 1, it is encoded again at version 2. If
            // the data needs version 3, version 3 is kept.
            if ((int)Version > code.Version.VersionNumber)
            {
                hints[EncodeHintType.QR_VERSION] = (int)Version;
                code = Encoder.encode(Data, levels[(int)Level], hints);
            }
            ByteMatrix matrix = code.Matrix;
            // ByteMatrix is indexed x then y, and a cell holding 1 is dark.
            return CopyPattern(ref Buffer, ref Size, ref Rows, ref Cols, matrix.Height, matrix.Width, (row, col) => matrix[col, row] == 1);
        }
    }
}
