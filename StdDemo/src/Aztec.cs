/*
 * Lets the user pick a message, tilde handling, preferred format and module size, then prints the
 * resulting Aztec symbol or saves it as a bitmap. Both paths first call GetPatternData, which
 * copies the form settings into the shared AztecNet object and refreshes the fields holding the
 * module grid, its dimensions and the module size in pixels. Render then draws only from those
 * fields, so GetPatternData must run before every Render, and the pixel sizes depend on the DPI of
 * the Graphics passed to GetPatternData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalvoNix.Std.Aztec;

namespace StdDemo {
    public partial class Aztec : Form {

        #region "Class Declaration"
        DalvoNix.Std.Aztec.AztecNet objAztec = new AztecNet();
        /// <summary>
        /// Starts at 1 with data null; both go by ref to the component, and data is allocated from
        /// size only when the first GetPatternData call returns false.
        /// </summary>
        long size = 1;
        char[] data;
        bool result;
        /// <summary>
        /// Module size and symbol width in pixels, set by GetPatternData and read by Render and
        /// btnSave_Click.
        /// </summary>
        private int RectWidth;
        private int RectHeight;
        private int BarcodeWidth;
        /// <summary>
        /// Grid dimensions reported by the component; Render walks exactly this many rows and
        /// columns of data.
        /// </summary>
        private int PatternRows;
        private int PatternCols;
        #endregion

        public Aztec() {
            InitializeComponent();
        }
        /// <summary>
        /// Reads a 1-based cell from the row-major pattern: row 2, column 3 of a 15-column grid is
        /// Data[1*15 + 2] = Data[17].
        /// </summary>
        private char GetElement(ref char[] Data, int RowsCount, int ColsCount, int RowIndex, int ColIndex) {
            return Data[(RowIndex - 1) * ColsCount + ColIndex - 1];
        }
        private void btnPrint_Click(object sender, EventArgs e) {
            printBarcode.Print();
        }
        private void printBarcode_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            GraphicsUnit SavedUnit = e.Graphics.PageUnit;
            // Pixel units make the DPI-based module width map one-to-one to device pixels; the
            // previous unit is restored after drawing.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            // Get the Pattern data from the barcode component
            GetPatternData(e.Graphics);
            // Places the symbol's top-left corner at (100, 150) in device pixels.
            Render(e.Graphics, 100, 150);
            e.Graphics.PageUnit = SavedUnit;
        }
        private void btnSave_Click(object sender, EventArgs e) {
            // Create a temp image
            Bitmap Bit = new Bitmap(10, 10);
            Graphics G = Graphics.FromImage(Bit);
            GetPatternData(G);
            G.Dispose();
            Bit.Dispose();
            // create a img with white background
            SolidBrush myBrush = new SolidBrush(Color.White);
            // BarcodeWidth sizes both sides, and the extra 50 pixels give a 25-pixel margin on
            // each side that matches the Render offset.
            Rectangle myRect = new Rectangle(0, 0, BarcodeWidth + 50, BarcodeWidth + 50);
            Bit = new Bitmap(myRect.Width, myRect.Height);
            G = Graphics.FromImage(Bit);
            // A new Bitmap starts out transparent, so it is painted white before the black modules
            // go on.
            G.FillRectangle(myBrush, myRect);
            myBrush.Dispose();
            Render(G, 25, 25);
            G.Dispose();
            // The folder is created if it does not exist; Save then writes or overwrites the fixed
            // file.
            System.IO.Directory.CreateDirectory("c:\\temp");
            Bit.Save("c:\\temp\\Aztec.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            Bit.Dispose();
        }
        private void GetPatternData(Graphics g) {
            objAztec.Data = this.txtMessage.Text;
            objAztec.HandleTilde = this.chkHandleTilde.Checked;
            // The combo index is cast straight to the format enum, so item order must match the
            // enum's values.
            objAztec.PreferredFormat = (enumPreferredFormat)this.cbxPreferredFormat.SelectedIndex;
            PatternRows = 0;
            PatternCols = 0;
            // If this call returns false, data is allocated with the length left in size and the
            // call is repeated with that buffer.
            result = objAztec.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
            if (!result) {
                data = new char[size];
                result = objAztec.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
            }
            // Centimetres to pixels at the Graphics DPI, truncated: at 96 dpi and 0.07 cm,
            // 96*0.07/2.54 = 2.65, giving 2 pixels. InvariantCulture lets the dotted item text
            // parse under any locale.
            RectWidth = (int)(g.DpiX * (float)Convert.ToDouble(this.cbxModuleSize.Text, System.Globalization.CultureInfo.InvariantCulture) / 2.54);
            RectHeight = RectWidth;
            BarcodeWidth = PatternCols * RectWidth;
        }
        /// <summary>
        /// Draws each row as runs: consecutive '1' cells become one black rectangle count modules
        /// wide, and each '0' only advances X by one module. Row 1101: cells 1-2 build a run of 2,
        /// cell 3 draws it and moves X past three modules, and cell 4 opens a run that the
        /// end-of-row check draws.
        /// </summary>
        private void Render(Graphics g, int StartX, int StartY) {
            int Rows;
            int Cols;

            Rows = this.PatternRows;
            Cols = this.PatternCols;

            SolidBrush blackBrush = new SolidBrush(Color.Black);

            int X1 = StartX;
            int Y1 = StartY;

            int X = X1;
            int Y = Y1;

            for (int i = 1; i <= Rows; i++) {
                X = X1;
                // flag is true while inside a run of dark cells, and count is that run's length so
                // far.
                bool flag = true;
                int count = 0;
                for (int j = 1; j <= Cols; j++) {
                    char objElement = GetElement(ref data, Rows, Cols, i, j);
                    // The first cell sets the row state explicitly, either opening a run or
                    // skipping one light module.
                    if (j == 1) {
                        if (objElement == '1') {
                            flag = true;
                            count = 1;
                        }
                        else {
                            X += RectWidth;
                            flag = false;
                            count = 0;
                        }
                    }
                    else if (objElement == '1' & flag) {
                        count++;
                    }
                    else if (objElement == '1' & !flag) {
                        flag = true;
                        count = 1;
                    }
                    else if (objElement == '0' & flag) {
                        Rectangle R1 = new Rectangle(X, Y, count * RectWidth, RectHeight);
                        g.FillRectangle(blackBrush, R1);
                        X += count * RectWidth;
                        // The extra module width steps over the '0' cell that ended the run.
                        X += RectWidth;
                        flag = false;
                    }
                    else if (objElement == '0' & !flag) {
                        X += RectWidth;
                    }
                }
                // A run reaching the last column was never drawn inside the loop, so it is drawn
                // here.
                if (flag) {
                    Rectangle R1 = new Rectangle(X, Y, count * RectWidth, RectHeight);
                    g.FillRectangle(blackBrush, R1);
                }
                Y += RectHeight;
            }
            blackBrush.Dispose();
        }
        private void Aztec_Load(object sender, EventArgs e) {
            // Index 2 selects 0.07 cm. GetPatternData parses this combo's text and casts the
            // format index, so both need a selection before printing or saving.
            this.cbxModuleSize.SelectedIndex = 2;
            this.cbxPreferredFormat.SelectedIndex = 0;
        }
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
