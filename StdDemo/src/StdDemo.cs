/*
 * Builds a barcode from form settings, then either prints it or saves it as a bitmap file; two
 * forms, one for QR and one for PDF417, do this the same way. After Load sets the default combo
 * indexes, Print or Save calls GetPatternData. That method copies the controls into the library
 * object, fetches the module pattern with a two-step buffer sizing, and converts a centimetre
 * module size into pixels using the DPI of the target Graphics. Render then walks the pattern row
 * by row and fills one black rectangle for each run of consecutive '1's. The pattern, its
 * dimensions and the pixel sizes are form fields that GetPatternData writes and Render reads, so
 * GetPatternData must run first for every output.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using DalvoNix.Std;
using System.Security.Permissions;
using System.Drawing.Text;
using System.Globalization;

namespace StdDemo
{
  /// <summary>
  /// Form that turns its QR settings into a module pattern and prints it or saves it as a bitmap.
  /// </summary>
  public class QRCode : System.Windows.Forms.Form
  {
    /// <summary>
    /// One library object serves the whole form; GetPatternData overwrites Data, Version, Level and
    /// Mask before every request, so no setting carries over from an earlier click.
    /// </summary>
    DalvoNix.Std.QRCode.QRCodeNet objQRCode = new DalvoNix.Std.QRCode.QRCodeNet();
    private bool result;
    /// <summary>
    /// Pattern buffer filled by the library, one '1' or '0' char per module, stored row by row and
    /// read through GetElement.
    /// </summary>
    private char[] data = new char[1];
    private int BarcodeWidth;
    private int PatternRows;
    private int PatternCols;
    /// <summary>
    /// Buffer length passed by ref; after a first call that reports false, the value it holds is
    /// used to reallocate data.
    /// </summary>
    private long size = 1;
    /// <summary>
    /// Module size in pixels, taken from the chosen centimetre size and the DPI of the Graphics
    /// given to GetPatternData; RectHeight copies it, so modules are square.
    /// </summary>
    private int RectWidth;
    private int RectHeight;
    private System.Windows.Forms.GroupBox groupBox1;
    internal System.Windows.Forms.ComboBox cbxModuleSize;
    internal System.Windows.Forms.Label lblModuleSize;
    internal System.Windows.Forms.TextBox txtMessage;
    internal System.Windows.Forms.Label lblMessage;
    internal System.Windows.Forms.Label lblLevel;
    internal System.Windows.Forms.ComboBox cbxVersion;
    internal System.Windows.Forms.Label lblVersion;
    internal System.Windows.Forms.ComboBox cbxLevel;
    internal System.Windows.Forms.ComboBox cbxMask;
    internal System.Windows.Forms.Label lblMask;
    internal System.Drawing.Printing.PrintDocument printBarcode;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnSave;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public QRCode()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Reads cell (RowIndex, ColIndex) of a row-major grid using 1-based indices; for ColsCount 21,
    /// row 2 and column 3 give index (2-1)*21+3-1 = 23.
    /// </summary>
    private char GetElement(ref char[] Data, int RowsCount, int ColsCount, int RowIndex, int ColIndex)
    {
      return Data[(RowIndex - 1) * ColsCount + ColIndex - 1];
    }

    private void btnPrint_Click(object sender, System.EventArgs e)
    {
      //Sets up the default printer to print Bitmap image
      printBarcode.Print();
    }

    private void printBarcode_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
      // Pixel units make Render's offsets and the DPI-based rectangle sizes land in device pixels;
      // the previous unit is put back after drawing.
      GraphicsUnit OldPageUnit = e.Graphics.PageUnit;
      e.Graphics.PageUnit = GraphicsUnit.Pixel;

      //Gets the raw pattern data for the QRCode
      GetPatternData(e.Graphics);

      //Pass this data to the Render function to display the barcode.
      Render(e.Graphics, 100, 150);

      e.Graphics.PageUnit = OldPageUnit;
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
      // This 10x10 bitmap only supplies a Graphics so GetPatternData can compute RectWidth and
      // BarcodeWidth before the real canvas is sized; it is disposed right away.
      Bitmap m_image = new Bitmap(10, 10);
      Graphics g = Graphics.FromImage(m_image);

      //Get raw pattern data for the Barcode
      GetPatternData(g);

      g.Dispose();
      m_image.Dispose();

      //Create a Graphics object for a Bitmap image
      SolidBrush WhiteBrush = new SolidBrush(Color.White);
      // Both sides are BarcodeWidth plus 50 pixels, and Render at (25, 25) leaves a 25-pixel
      // margin on every side; the white fill gives the saved image its background.
      Rectangle CanvasRect = new Rectangle(0, 0, BarcodeWidth + 50, BarcodeWidth + 50);
      m_image = new Bitmap(CanvasRect.Width, CanvasRect.Height);
      g = Graphics.FromImage(m_image);
      g.FillRectangle(WhiteBrush, CanvasRect);
      WhiteBrush.Dispose();

      //Pass this data to the Render function to display the barcode.
      Render(g, 25, 25);
      g.Dispose();

      //Save this bitmap image to a file ! You can modify the dimensions
      //of the bitmap to a desired value.
      System.IO.Directory.CreateDirectory("c:\\temp");
      // Same fixed path on every save; the folder is created first so the save has a directory to
      // write into.
      m_image.Save("c:\\temp\\QRCode.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
      m_image.Dispose();
    }

    private void GetPatternData(System.Drawing.Graphics g)
    {
      //Set up all properties
      objQRCode.Data = txtMessage.Text;
      // Each cast takes SelectedIndex as the enum value, so the combo item order has to line up
      // with the enum's numbering.
      objQRCode.Version = (DalvoNix.Std.QRCode.enumVersion)cbxVersion.SelectedIndex;
      objQRCode.Level = (DalvoNix.Std.QRCode.enumLevel)cbxLevel.SelectedIndex;
      objQRCode.Mask = (DalvoNix.Std.QRCode.enumMask)cbxMask.SelectedIndex;

      // Every request starts again from a one-element buffer and relies on the retry below to grow
      // it.
      data = new char[1];
      size = 1;
      PatternRows = 0;
      PatternCols = 0;

      //Get the pattern data in 'data' craete an array of required
      //size by calling GetPatternData() method
      result = objQRCode.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
      // When the first call reports false, data is reallocated to the length left in size and the
      // call is repeated with the same arguments.
      if(!result)
      {
        data = new char[size];
        result = objQRCode.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
      }

      // Centimetres to pixels is DPI times size divided by 2.54, truncated; at 96 DPI the default
      // 0.07 cm gives 2.65, so 2 pixels, and at 600 DPI it gives 16. InvariantCulture keeps the
      // '.' in the combo text a decimal point under any locale.
      RectWidth = (int)(g.DpiX * (float)Convert.ToDouble(cbxModuleSize.Text, CultureInfo.InvariantCulture) / 2.54);
      RectHeight = RectWidth;
      BarcodeWidth = PatternCols * RectWidth;
    }

    /// <summary>
    /// Fills each run of '1's as one rectangle, and each '0' only moves the pen right one module.
    /// Example with RectWidth 3, StartX 25 and row 0110100: the '0' moves the pen to 28, the '11'
    /// run is filled at 28 with width 6 and the pen jumps to 37, the next '1' is filled at 37 with
    /// width 3, and the two final '0's move the pen to 43 and then 46.
    /// </summary>
    private void Render(System.Drawing.Graphics g, int StartX, int StartY)
    {
      int New_Rows = PatternRows;
      int New_Cols = PatternCols;
      SolidBrush blackBrush = new SolidBrush(Color.Black);
      int X = StartX;
      int Y = StartY;
      int StartPosX = X;
      int StartPosY = Y;
      bool flag;
      int Width;

      for(int i = 1; i <= New_Rows; i++)
      {
        // Each row starts again at the left edge with no open run.
        StartPosX = X;
        flag = true;
        Width = 0;

        for(int j = 1; j <= New_Cols; j++)
        {
          char RequiredData = GetElement(ref data, New_Rows, New_Cols, i, j);

          //This loop determines the No of ON bits in conscutive bits
          //in the raw pattern data and draws the rectangles.
          if(j == 1)
          {
            // In the first column a '1' opens a run of length one and a '0' skips one module, so
            // each row's state comes only from its own cells.
            if(RequiredData == '1')
            {
              flag = true;
              Width = 1;
            }
            else
            {
              StartPosX += RectWidth;
              flag = false;
              Width = 0;
            }
          }
          else if((RequiredData == '1') && flag)
          {
            Width ++;
          }
          else if((RequiredData == '1') && (flag == false))
          {
            flag = true;
            Width = 1;
          }
          else if((RequiredData == '0') && flag)
          {
            // A '0' after a run closes that run: it is filled, then the pen moves past both the
            // run and this '0' module.
            Rectangle rect = new Rectangle(StartPosX, StartPosY, Width * RectWidth, RectHeight);
            g.FillRectangle(blackBrush, rect);
            StartPosX += Width * RectWidth;
            StartPosX += RectWidth;
            flag = false;
          }
          else if((RequiredData == '0') && (flag == false))
          {
            StartPosX += RectWidth;
          }
        }

        // A run that reaches the end of the row never meets a closing '0', so it is filled here.
        if(flag)
        {
          Rectangle rect = new Rectangle(StartPosX, StartPosY, Width * RectWidth, RectHeight);
          g.FillRectangle(blackBrush, rect);
        }
        StartPosY += RectHeight;
      }
      blackBrush.Dispose();
    }

    private void QRCode_Load(object sender, System.EventArgs e)
    {
      // Defaults are the first version, mask and level entries and the third module size, 0.07 cm;
      // setting every index keeps the enum casts off -1.
      cbxVersion.SelectedIndex = 0;
      cbxModuleSize.SelectedIndex = 2;
      cbxMask.SelectedIndex = 0;
      cbxLevel.SelectedIndex = 0;
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
      //Close this Dialog Box
      this.Close();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer components are released only on explicit disposal; base.Dispose runs in both
      // cases.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.cbxModuleSize = new System.Windows.Forms.ComboBox();
      this.lblModuleSize = new System.Windows.Forms.Label();
      this.txtMessage = new System.Windows.Forms.TextBox();
      this.lblMessage = new System.Windows.Forms.Label();
      this.lblLevel = new System.Windows.Forms.Label();
      this.cbxVersion = new System.Windows.Forms.ComboBox();
      this.lblVersion = new System.Windows.Forms.Label();
      this.cbxLevel = new System.Windows.Forms.ComboBox();
      this.cbxMask = new System.Windows.Forms.ComboBox();
      this.lblMask = new System.Windows.Forms.Label();
      this.printBarcode = new System.Drawing.Printing.PrintDocument();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnPrint = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cbxModuleSize);
      this.groupBox1.Controls.Add(this.lblModuleSize);
      this.groupBox1.Controls.Add(this.txtMessage);
      this.groupBox1.Controls.Add(this.lblMessage);
      this.groupBox1.Controls.Add(this.lblLevel);
      this.groupBox1.Controls.Add(this.cbxVersion);
      this.groupBox1.Controls.Add(this.lblVersion);
      this.groupBox1.Controls.Add(this.cbxLevel);
      this.groupBox1.Controls.Add(this.cbxMask);
      this.groupBox1.Controls.Add(this.lblMask);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(392, 180);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "QRCode Settings";
      // 
      // cbxModuleSize
      // 
      this.cbxModuleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxModuleSize.Items.AddRange(new object[] {
                                                       "0.03",
                                                       "0.05",
                                                       "0.07",
                                                       "0.09",
                                                       "0.11"});
      this.cbxModuleSize.Location = new System.Drawing.Point(128, 144);
      this.cbxModuleSize.Name = "cbxModuleSize";
      this.cbxModuleSize.Size = new System.Drawing.Size(72, 21);
      this.cbxModuleSize.TabIndex = 85;
      // 
      // lblModuleSize
      // 
      this.lblModuleSize.Location = new System.Drawing.Point(16, 148);
      this.lblModuleSize.Name = "lblModuleSize";
      this.lblModuleSize.Size = new System.Drawing.Size(112, 16);
      this.lblModuleSize.TabIndex = 87;
      this.lblModuleSize.Text = "Module Size in CMs";
      // 
      // txtMessage
      // 
      this.txtMessage.Location = new System.Drawing.Point(128, 24);
      this.txtMessage.Name = "txtMessage";
      this.txtMessage.Size = new System.Drawing.Size(248, 20);
      this.txtMessage.TabIndex = 77;
      this.txtMessage.Text = "1234";
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new System.Drawing.Point(16, 24);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(64, 20);
      this.lblMessage.TabIndex = 81;
      this.lblMessage.Text = "Message";
      // 
      // lblLevel
      // 
      this.lblLevel.Location = new System.Drawing.Point(16, 86);
      this.lblLevel.Name = "lblLevel";
      this.lblLevel.Size = new System.Drawing.Size(64, 20);
      this.lblLevel.TabIndex = 83;
      this.lblLevel.Text = "Level";
      // 
      // cbxVersion
      // 
      this.cbxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxVersion.Items.AddRange(new object[] {
                                                    "Auto",
                                                    "1 - 21x21",
                                                    "2 - 25x25",
                                                    "3 - 29x29",
                                                    "4 - 33x33",
                                                    "5 - 37x37",
                                                    "6 - 41x41",
                                                    "7 - 45x45",
                                                    "8 - 49x49",
                                                    "9 - 53x53",
                                                    "10 - 57x57",
                                                    "11 - 61x61",
                                                    "12 - 65x65",
                                                    "13 - 69x69",
                                                    "14 - 73x73",
                                                    "15 - 77x77",
                                                    "16 - 81x81",
                                                    "17 - 85x85",
                                                    "18 - 89x89",
                                                    "19 - 93x93",
                                                    "20 - 97x97",
                                                    "21 - 101x101",
                                                    "22 - 105x105",
                                                    "23 - 109x109",
                                                    "24 - 113x113",
                                                    "25 - 117x117",
                                                    "26 - 121x121",
                                                    "27 - 125x125",
                                                    "28 - 129x129",
                                                    "29 - 133x133",
                                                    "30 - 137x137",
                                                    "31 - 141x141",
                                                    "32 - 145x145",
                                                    "33 - 149x149",
                                                    "34 - 153x153",
                                                    "35 - 157x157",
                                                    "36 - 161x161",
                                                    "37 - 165x165",
                                                    "38 - 169x169",
                                                    "39 - 173x173",
                                                    "40 - 177x177"});
      this.cbxVersion.Location = new System.Drawing.Point(128, 48);
      this.cbxVersion.Name = "cbxVersion";
      this.cbxVersion.Size = new System.Drawing.Size(120, 21);
      this.cbxVersion.TabIndex = 78;
      // 
      // lblVersion
      // 
      this.lblVersion.Location = new System.Drawing.Point(16, 55);
      this.lblVersion.Name = "lblVersion";
      this.lblVersion.Size = new System.Drawing.Size(64, 20);
      this.lblVersion.TabIndex = 82;
      this.lblVersion.Text = "Version";
      // 
      // cbxLevel
      // 
      this.cbxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxLevel.Items.AddRange(new object[] {
                                                  "Level L",
                                                  "Level M",
                                                  "Level Q",
                                                  "Level H"});
      this.cbxLevel.Location = new System.Drawing.Point(128, 80);
      this.cbxLevel.Name = "cbxLevel";
      this.cbxLevel.Size = new System.Drawing.Size(120, 21);
      this.cbxLevel.TabIndex = 79;
      // 
      // cbxMask
      // 
      this.cbxMask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxMask.Items.AddRange(new object[] {
                                                 "Auto",
                                                 "0",
                                                 "1",
                                                 "2",
                                                 "3",
                                                 "4",
                                                 "5",
                                                 "6",
                                                 "7"});
      this.cbxMask.Location = new System.Drawing.Point(128, 112);
      this.cbxMask.Name = "cbxMask";
      this.cbxMask.Size = new System.Drawing.Size(120, 21);
      this.cbxMask.TabIndex = 80;
      // 
      // lblMask
      // 
      this.lblMask.Location = new System.Drawing.Point(16, 117);
      this.lblMask.Name = "lblMask";
      this.lblMask.Size = new System.Drawing.Size(72, 20);
      this.lblMask.TabIndex = 84;
      this.lblMask.Text = "Mask";
      // 
      // printBarcode
      // 
      this.printBarcode.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBarcode_PrintPage);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(444, 134);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(121, 31);
      this.btnClose.TabIndex = 7;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnPrint
      // 
      this.btnPrint.Location = new System.Drawing.Point(442, 50);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(121, 31);
      this.btnPrint.TabIndex = 6;
      this.btnPrint.Text = "Print QRCode";
      this.btnPrint.UseVisualStyleBackColor = true;
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(442, 92);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(121, 31);
      this.btnSave.TabIndex = 8;
      this.btnSave.Text = "Save QRCode";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // QRCode
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(602, 214);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.groupBox1);
      this.Name = "QRCode";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "QRCode";
      this.Load += new System.EventHandler(this.QRCode_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }

  /// <summary>
  /// PDF417 form with the same GetPatternData-then-Render order, adding rows, columns, mode, tilde
  /// and truncation settings and a bar height scaled by the Y2X ratio.
  /// </summary>
  public class PDF417 : System.Windows.Forms.Form
  {
    DalvoNix.Std.PDF417.PDF417Net objPDF417 = new DalvoNix.Std.PDF417.PDF417Net();
    private bool result;
    private char[] data = new char[1];
    private int PatternRows;
    private int PatternCols;
    private long size = 1;
    private int RectWidth;
    private int RectHeight;
    /// <summary>
    /// Set from the pattern size at the start of Render and used there as loop bounds.
    /// </summary>
    private int New_Rows;
    private int New_Cols;
    private int BarcodeWidth;
    /// <summary>
    /// Pixel height of the whole symbol; together with BarcodeWidth it sizes the saved bitmap.
    /// </summary>
    private int BarcodeHeight;
    private System.Windows.Forms.GroupBox groupBox1;
    internal System.Windows.Forms.ComboBox cbxMode;
    internal System.Windows.Forms.CheckBox chkTruncateSymbol;
    internal System.Windows.Forms.CheckBox chkHandleTilde;
    internal System.Windows.Forms.Label lblMode;
    internal System.Windows.Forms.Label lblCols;
    internal System.Windows.Forms.ComboBox cbxECLevel;
    internal System.Windows.Forms.Label lblSecurity;
    internal System.Windows.Forms.TextBox txtMessage;
    internal System.Windows.Forms.Label lblMessage;
    internal System.Windows.Forms.TextBox txtCols;
    internal System.Windows.Forms.TextBox txtRows;
    internal System.Windows.Forms.ComboBox cbxY2XRatio;
    internal System.Windows.Forms.Label lblFontSize;
    internal System.Windows.Forms.ComboBox cbxNarrowBarWidth;
    internal System.Windows.Forms.Label lblNarrowBarWidth;
    internal System.Windows.Forms.Label lblRows;
    private System.Windows.Forms.Button btnPrint;
    internal System.Drawing.Printing.PrintDocument printBarcode;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnSave;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public PDF417()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    private char GetElement(ref char[] Data, int RowsCount, int ColsCount, int RowIndex, int ColIndex)
    {
      return Data[(RowIndex - 1) * ColsCount + ColIndex - 1];
    }

    /// <summary>
    /// Save and Print go on only when Convert.ToInt16 can read both the rows and the columns;
    /// otherwise the user is told so and nothing is saved or printed.
    /// </summary>
    private bool RowsAndColumnsValid()
    {
      short number;
      // short.TryParse accepts the same text as Convert.ToInt16, so input such as "40000" or "abc"
      // stops here rather than throwing later; one out variable serves both checks because only
      // the results matter.
      if(short.TryParse(txtRows.Text, out number) && short.TryParse(txtCols.Text, out number))
        return true;
      // Text is the form's caption, used as the message box title.
      MessageBox.Show("Rows and Columns must be whole numbers.", Text);
      return false;
    }

    private void btnPrint_Click(object sender, System.EventArgs e)
    {
      // Checking before Print keeps bad input away from Convert.ToInt16 inside the PrintPage
      // handler.
      if(!RowsAndColumnsValid())
        return;
      printBarcode.Print();
    }

    private void printBarcode_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
      GraphicsUnit OldPageUnit = e.Graphics.PageUnit;
      e.Graphics.PageUnit = GraphicsUnit.Pixel;

      //Gets the raw pattern data for the PDF417 Barcode.
      GetPatternData(e.Graphics);

      //Pass this data to the Render function to display the barcode.
      Render(e.Graphics, 100, 150);

      e.Graphics.PageUnit = OldPageUnit;
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
      if(!RowsAndColumnsValid())
        return;
      //Create a Graphics object for a Bitmap image
      Bitmap m_image = new Bitmap(10, 10);
      // The scratch bitmap exists only so GetPatternData can work out BarcodeWidth and
      // BarcodeHeight before the canvas is sized.
      Graphics g = Graphics.FromImage(m_image);

      //Get raw pattern data for the Barcode
      GetPatternData(g);

      g.Dispose();
      m_image.Dispose();

      SolidBrush WhiteBrush = new SolidBrush(Color.White);
      // Width and height are sized separately, each with 50 extra pixels; drawing at (25, 25)
      // leaves equal margins.
      Rectangle CanvasRect = new Rectangle(0, 0, BarcodeWidth + 50, BarcodeHeight + 50);
      m_image = new Bitmap(CanvasRect.Width, CanvasRect.Height);
      g = Graphics.FromImage(m_image);
      g.FillRectangle(WhiteBrush, CanvasRect);
      WhiteBrush.Dispose();

      //Pass this data to the Render function to display the barcode.
      Render(g, 25, 25);
      g.Dispose();

      //Save this bitmap image to a file ! You can modify the dimensions
      //of the bitmap to a desired value. A higher resolution bitmap image
      //would produce better results.
      System.IO.Directory.CreateDirectory("c:\\temp");
      m_image.Save("c:\\temp\\PDF417.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
      m_image.Dispose();
    }

    private void GetPatternData(System.Drawing.Graphics g)
    {
      //Set all the necessary Barcode properties
      objPDF417.Data = txtMessage.Text;
      // Mode and error correction level take SelectedIndex as the enum value, so the combo order
      // has to match the enum's numbering.
      objPDF417.Mode = (DalvoNix.Std.PDF417.enumMode)cbxMode.SelectedIndex;
      objPDF417.ErrorCorrectionLevel = (DalvoNix.Std.PDF417.enumECLevel)cbxECLevel.SelectedIndex;
      // Convert.ToInt16 throws on non-numeric text or values outside the Int16 range: Save and
      // Print check both first (RowsAndColumnsValid).
      objPDF417.Rows = Convert.ToInt16(txtRows.Text);
      objPDF417.Columns = Convert.ToInt16(txtCols.Text);
      objPDF417.TruncateSymbol = chkTruncateSymbol.Checked;
      objPDF417.HandleTilde = chkHandleTilde.Checked;

      // data and size are not reset here, so each request starts with the buffer and length left
      // by the previous one.
      PatternRows = 0;
      PatternCols = 0;

      // The page unit is switched to pixels only for the length of this method and restored at its
      // end.
      System.Drawing.GraphicsUnit OldUnit = g.PageUnit;
      g.PageUnit = System.Drawing.GraphicsUnit.Pixel;

      //Get the Array of required size
      result = objPDF417.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
      if(!result)
      {
        data = new char[size];
        result = objPDF417.GetPatternData(ref data, ref size, ref PatternRows, ref PatternCols);
      }

      // The narrow bar width is converted from centimetres the same way as the QR module size; at
      // 96 DPI the default 0.07 cm gives 2 pixels.
      RectWidth = (int)(g.DpiX * (float)Convert.ToDouble(cbxNarrowBarWidth.Text, CultureInfo.InvariantCulture) / 2.54);
      // Bar height is the width times the Y2X ratio, truncated; with 2 pixels and the default 3.0,
      // each pattern row is drawn 6 pixels tall.
      RectHeight = (int)(RectWidth * (float)Convert.ToDouble(cbxY2XRatio.Text, CultureInfo.InvariantCulture));
      BarcodeWidth = PatternCols * RectWidth;
      BarcodeHeight = PatternRows * RectHeight;

      g.PageUnit = OldUnit;
    }

    /// <summary>
    /// Same run-merging as QRCode.Render but without a first-column case: flag starts true with
    /// Width 0, so a leading '0' fills a zero-width rectangle and then advances one module, leaving
    /// the pen where an explicit skip would.
    /// </summary>
    private void Render(System.Drawing.Graphics g, int StartX, int StartY)
    {
      //The following logic basically calculates the ON and OFF Bits and
      //draws the rectangle accordingly
      New_Rows = PatternRows;
      New_Cols = PatternCols;
      SolidBrush blackBrush = new SolidBrush(Color.Black);
      int X = StartX;
      int Y = StartY;
      int StartPosX = X;
      int StartPosY = Y;
      bool flag;
      int Width;

      for(int i = 1; i <= New_Rows; i++)
      {
        StartPosX = X;
        flag = true;
        Width = 0;

        for(int j = 1; j <= New_Cols; j++)
        {
          char RequiredData = GetElement(ref data, New_Rows, New_Cols, i, j);

          //This loop determines the No of ON bits in conscutive bits
          //in the raw pattern data and draws the rectangles.
          if(RequiredData == '1' && flag)
          {
            Width++;
          }
          else if(RequiredData == '1' && flag == false)
          {
            flag = true;
            Width = 1;
          }
          else if(RequiredData == '0' && flag)
          {
            Rectangle rect = new Rectangle(StartPosX, StartPosY, Width * RectWidth, RectHeight);
            g.FillRectangle(blackBrush, rect);
            StartPosX += Width * RectWidth;
            StartPosX += RectWidth;
            flag = false;
          }
          else if(RequiredData == '0' && flag == false)
          {
            StartPosX += RectWidth;
          }
        }

        // A run still open at the end of the row is filled here.
        if(flag)
        {
          Rectangle rect = new Rectangle(StartPosX, StartPosY, Width * RectWidth, RectHeight);
          g.FillRectangle(blackBrush, rect);
        }
        StartPosY += RectHeight;
      }
      blackBrush.Dispose();
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
      //Close this dialog box
      this.Close();
    }

    private void PDF417_Load(object sender, System.EventArgs e)
    {
      // Defaults are error correction "Level 2", the first mode entry, Y2X 3.0 and a 0.07 cm
      // narrow bar; rows and columns keep their designer text of 3.
      cbxECLevel.SelectedIndex = 2;
      cbxMode.SelectedIndex = 0;
      cbxY2XRatio.SelectedIndex = 0;
      cbxNarrowBarWidth.SelectedIndex = 2;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.cbxMode = new System.Windows.Forms.ComboBox();
      this.chkTruncateSymbol = new System.Windows.Forms.CheckBox();
      this.chkHandleTilde = new System.Windows.Forms.CheckBox();
      this.lblMode = new System.Windows.Forms.Label();
      this.lblCols = new System.Windows.Forms.Label();
      this.cbxECLevel = new System.Windows.Forms.ComboBox();
      this.lblSecurity = new System.Windows.Forms.Label();
      this.txtMessage = new System.Windows.Forms.TextBox();
      this.lblMessage = new System.Windows.Forms.Label();
      this.txtCols = new System.Windows.Forms.TextBox();
      this.txtRows = new System.Windows.Forms.TextBox();
      this.cbxY2XRatio = new System.Windows.Forms.ComboBox();
      this.lblFontSize = new System.Windows.Forms.Label();
      this.cbxNarrowBarWidth = new System.Windows.Forms.ComboBox();
      this.lblNarrowBarWidth = new System.Windows.Forms.Label();
      this.lblRows = new System.Windows.Forms.Label();
      this.btnPrint = new System.Windows.Forms.Button();
      this.printBarcode = new System.Drawing.Printing.PrintDocument();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cbxMode);
      this.groupBox1.Controls.Add(this.chkTruncateSymbol);
      this.groupBox1.Controls.Add(this.chkHandleTilde);
      this.groupBox1.Controls.Add(this.lblMode);
      this.groupBox1.Controls.Add(this.lblCols);
      this.groupBox1.Controls.Add(this.cbxECLevel);
      this.groupBox1.Controls.Add(this.lblSecurity);
      this.groupBox1.Controls.Add(this.txtMessage);
      this.groupBox1.Controls.Add(this.lblMessage);
      this.groupBox1.Controls.Add(this.txtCols);
      this.groupBox1.Controls.Add(this.txtRows);
      this.groupBox1.Controls.Add(this.cbxY2XRatio);
      this.groupBox1.Controls.Add(this.lblFontSize);
      this.groupBox1.Controls.Add(this.cbxNarrowBarWidth);
      this.groupBox1.Controls.Add(this.lblNarrowBarWidth);
      this.groupBox1.Controls.Add(this.lblRows);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(392, 248);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "PDF417 Settings";
      // 
      // cbxMode
      // 
      this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxMode.Items.AddRange(new object[] {
                                                 "Binary",
                                                 "Text",
                                                 "Auto"});
      this.cbxMode.Location = new System.Drawing.Point(138, 121);
      this.cbxMode.Name = "cbxMode";
      this.cbxMode.Size = new System.Drawing.Size(128, 21);
      this.cbxMode.TabIndex = 4;
      // 
      // chkTruncateSymbol
      // 
      this.chkTruncateSymbol.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkTruncateSymbol.Location = new System.Drawing.Point(8, 170);
      this.chkTruncateSymbol.Name = "chkTruncateSymbol";
      this.chkTruncateSymbol.Size = new System.Drawing.Size(145, 20);
      this.chkTruncateSymbol.TabIndex = 6;
      this.chkTruncateSymbol.Text = "Truncate Symbol?";
      // 
      // chkHandleTilde
      // 
      this.chkHandleTilde.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkHandleTilde.Location = new System.Drawing.Point(8, 146);
      this.chkHandleTilde.Name = "chkHandleTilde";
      this.chkHandleTilde.Size = new System.Drawing.Size(145, 20);
      this.chkHandleTilde.TabIndex = 5;
      this.chkHandleTilde.Text = "Process Tilde?";
      // 
      // lblMode
      // 
      this.lblMode.Location = new System.Drawing.Point(8, 124);
      this.lblMode.Name = "lblMode";
      this.lblMode.Size = new System.Drawing.Size(72, 16);
      this.lblMode.TabIndex = 53;
      this.lblMode.Text = "Mode";
      // 
      // lblCols
      // 
      this.lblCols.Location = new System.Drawing.Point(8, 99);
      this.lblCols.Name = "lblCols";
      this.lblCols.Size = new System.Drawing.Size(56, 16);
      this.lblCols.TabIndex = 52;
      this.lblCols.Text = "Columns";
      // 
      // cbxECLevel
      // 
      this.cbxECLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxECLevel.Items.AddRange(new object[] {
                                                    "Level 0",
                                                    "Level 1",
                                                    "Level 2",
                                                    "Level 3",
                                                    "Level 4",
                                                    "Level 5",
                                                    "Level 6",
                                                    "Level 7",
                                                    "Level 8"});
      this.cbxECLevel.Location = new System.Drawing.Point(138, 48);
      this.cbxECLevel.Name = "cbxECLevel";
      this.cbxECLevel.Size = new System.Drawing.Size(128, 21);
      this.cbxECLevel.TabIndex = 1;
      // 
      // lblSecurity
      // 
      this.lblSecurity.Location = new System.Drawing.Point(8, 49);
      this.lblSecurity.Name = "lblSecurity";
      this.lblSecurity.Size = new System.Drawing.Size(120, 16);
      this.lblSecurity.TabIndex = 47;
      this.lblSecurity.Text = "Error Correction Level";
      // 
      // txtMessage
      // 
      this.txtMessage.Location = new System.Drawing.Point(138, 24);
      this.txtMessage.Name = "txtMessage";
      this.txtMessage.Size = new System.Drawing.Size(237, 20);
      this.txtMessage.TabIndex = 0;
      this.txtMessage.Text = "1234";
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new System.Drawing.Point(8, 24);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(56, 16);
      this.lblMessage.TabIndex = 44;
      this.lblMessage.Text = "Message";
      // 
      // txtCols
      // 
      this.txtCols.Location = new System.Drawing.Point(138, 97);
      this.txtCols.Name = "txtCols";
      this.txtCols.Size = new System.Drawing.Size(128, 20);
      this.txtCols.TabIndex = 3;
      this.txtCols.Text = "3";
      // 
      // txtRows
      // 
      this.txtRows.Location = new System.Drawing.Point(138, 73);
      this.txtRows.Name = "txtRows";
      this.txtRows.Size = new System.Drawing.Size(128, 20);
      this.txtRows.TabIndex = 2;
      this.txtRows.Text = "3";
      // 
      // cbxY2XRatio
      // 
      this.cbxY2XRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxY2XRatio.Items.AddRange(new object[] {
                                                     "3.0",
                                                     "4.0",
                                                     "5.0",
                                                     "6.0"});
      this.cbxY2XRatio.Location = new System.Drawing.Point(138, 219);
      this.cbxY2XRatio.Name = "cbxY2XRatio";
      this.cbxY2XRatio.Size = new System.Drawing.Size(128, 21);
      this.cbxY2XRatio.TabIndex = 8;
      // 
      // lblFontSize
      // 
      this.lblFontSize.Location = new System.Drawing.Point(8, 224);
      this.lblFontSize.Name = "lblFontSize";
      this.lblFontSize.Size = new System.Drawing.Size(72, 16);
      this.lblFontSize.TabIndex = 55;
      this.lblFontSize.Text = "Y2X Ratio";
      // 
      // cbxNarrowBarWidth
      // 
      this.cbxNarrowBarWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxNarrowBarWidth.Items.AddRange(new object[] {
                                                           "0.03",
                                                           "0.05",
                                                           "0.07",
                                                           "0.09"});
      this.cbxNarrowBarWidth.Location = new System.Drawing.Point(138, 194);
      this.cbxNarrowBarWidth.Name = "cbxNarrowBarWidth";
      this.cbxNarrowBarWidth.Size = new System.Drawing.Size(128, 21);
      this.cbxNarrowBarWidth.TabIndex = 7;
      // 
      // lblNarrowBarWidth
      // 
      this.lblNarrowBarWidth.Location = new System.Drawing.Point(8, 199);
      this.lblNarrowBarWidth.Name = "lblNarrowBarWidth";
      this.lblNarrowBarWidth.Size = new System.Drawing.Size(136, 16);
      this.lblNarrowBarWidth.TabIndex = 54;
      this.lblNarrowBarWidth.Text = "Narrow Bar Width in CMs";
      // 
      // lblRows
      // 
      this.lblRows.Location = new System.Drawing.Point(8, 74);
      this.lblRows.Name = "lblRows";
      this.lblRows.Size = new System.Drawing.Size(72, 16);
      this.lblRows.TabIndex = 50;
      this.lblRows.Text = "Rows";
      // 
      // btnPrint
      // 
      this.btnPrint.Location = new System.Drawing.Point(435, 76);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(121, 31);
      this.btnPrint.TabIndex = 4;
      this.btnPrint.Text = "Print PDF417";
      this.btnPrint.UseVisualStyleBackColor = true;
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // printBarcode
      // 
      this.printBarcode.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBarcode_PrintPage);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(435, 160);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(121, 31);
      this.btnClose.TabIndex = 5;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(435, 118);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(121, 31);
      this.btnSave.TabIndex = 6;
      this.btnSave.Text = "Save PDF417";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // PDF417
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(597, 280);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.groupBox1);
      this.Name = "PDF417";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "PDF417";
      this.Load += new System.EventHandler(this.PDF417_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
