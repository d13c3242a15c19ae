using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace DalvoNix.Std
{
    /// <summary>
    /// What the 2-D encoders share: Data, the tilde rule and the copy of a symbol into the
    /// caller's buffer.
    /// </summary>
    public abstract class SymbolNet
    {
        string data = "1234";
        [Category("Barcode")]
        [DefaultValue("1234")]
        public string Data
        {
            get
            {
                return data;
            }
            // An empty value is ignored, so Data keeps its previous text.
            set
            {
                if (value == string.Empty)
                    return;
                data = value;
            }
        }

        /// <summary>
        /// With handleTilde set, each ~dNNN (000 to 255) in Data stands for the character of that
        /// code; otherwise Data is encoded as written.
        /// </summary>
        protected string EncodeData(bool handleTilde)
        {
            if (!handleTilde)
                return data;
            return Regex.Replace(data, "~d([0-9]{3})", m => int.Parse(m.Groups[1].Value) > 255 ? m.Value : ((char)int.Parse(m.Groups[1].Value)).ToString());
        }

        /// <summary>
        /// Works as BarcodeNet.GetPatternData: if Size is below rows x cols, nothing is copied,
        /// Size is set to that and false is returned, so a caller can size Buffer and call again.
        /// Otherwise Buffer gets the modules row by row, '1' dark and '0' light.
        /// </summary>
        protected static bool CopyPattern(ref char[] Buffer, ref long Size, ref int Rows, ref int Cols, int rows, int cols, Func<int, int, bool> isDark)
        {
            Rows = rows;
            Cols = cols;
            if (Size < (long)rows * cols)
            {
                Size = (long)rows * cols;
                return false;
            }
            Size = (long)rows * cols;
            for (int row = 0; row < rows; row++)
                for (int col = 0; col < cols; col++)
                    Buffer[row * cols + col] = isDark(row, col) ? '1' : '0';
            return true;
        }
    }
}
