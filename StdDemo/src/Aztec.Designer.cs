namespace StdDemo {
    partial class Aztec {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxPreferredFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.chkHandleTilde = new System.Windows.Forms.CheckBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cbxModuleSize = new System.Windows.Forms.ComboBox();
            this.lblModuleSize = new System.Windows.Forms.Label();
            this.printBarcode = new System.Drawing.Printing.PrintDocument();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxPreferredFormat);
            this.groupBox1.Controls.Add(this.lblFormat);
            this.groupBox1.Controls.Add(this.chkHandleTilde);
            this.groupBox1.Controls.Add(this.txtMessage);
            this.groupBox1.Controls.Add(this.lblMessage);
            this.groupBox1.Controls.Add(this.cbxModuleSize);
            this.groupBox1.Controls.Add(this.lblModuleSize);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 142);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aztec Settings";
            // 
            // cbxPreferredFormat
            // 
            this.cbxPreferredFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFormat.Items.AddRange(new object[] {
            "0 - Auto",
            "1 - 15 X 15 compact format",
            "2 - 19 X 19",
            "3 - 19 X 19 compact format",
            "4 - 23 X 23",
            "5 - 23 X 23 compact format",
            "6 - 27 X 27",
            "7 - 27 X 27 compact format",
            "8 - 31 X 31",
            "9 - 37 X 37",
            "10 - 41 X 41",
            "11 - 45 X 45",
            "12 - 49 X 49",
            "13 - 53 X 53",
            "14 - 57 X 57",
            "15 - 61 X 61",
            "16 - 67 X 67",
            "17 - 71 X 71",
            "18 - 75 X 75",
            "19 - 79 X 79",
            "20 - 83 X 83",
            "21 - 87 X 87",
            "22 - 91 X 91",
            "23 - 95 X 95",
            "24 - 101 X 101",
            "25 - 105 X 105",
            "26 - 109 X 109",
            "27 - 113 X 113",
            "28 - 117 X 117",
            "29 - 121 X 121",
            "30 - 125 X 125",
            "31 - 131 X 131",
            "32 - 135 X 135",
            "33 - 139 X 139",
            "34 - 143 X 143",
            "35 - 147 X 147",
            "36 - 151 X 151"});
            this.cbxPreferredFormat.Location = new System.Drawing.Point(153, 49);
            this.cbxPreferredFormat.Name = "cbxPreferredFormat";
            this.cbxPreferredFormat.Size = new System.Drawing.Size(105, 21);
            this.cbxPreferredFormat.TabIndex = 1;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(16, 49);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(96, 16);
            this.lblFormat.TabIndex = 58;
            this.lblFormat.Text = "Preferred Format";
            // 
            // chkHandleTilde
            // 
            this.chkHandleTilde.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHandleTilde.Location = new System.Drawing.Point(15, 75);
            this.chkHandleTilde.Name = "chkHandleTilde";
            this.chkHandleTilde.Size = new System.Drawing.Size(152, 20);
            this.chkHandleTilde.TabIndex = 3;
            this.chkHandleTilde.Text = "Process Tilde?";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(153, 24);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(217, 20);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.Text = "1234";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(16, 24);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(56, 16);
            this.lblMessage.TabIndex = 44;
            this.lblMessage.Text = "Message";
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
            this.cbxModuleSize.Location = new System.Drawing.Point(152, 100);
            this.cbxModuleSize.Name = "cbxModuleSize";
            this.cbxModuleSize.Size = new System.Drawing.Size(89, 21);
            this.cbxModuleSize.TabIndex = 4;
            // 
            // lblModuleSize
            // 
            this.lblModuleSize.Location = new System.Drawing.Point(15, 103);
            this.lblModuleSize.Name = "lblModuleSize";
            this.lblModuleSize.Size = new System.Drawing.Size(113, 16);
            this.lblModuleSize.TabIndex = 54;
            this.lblModuleSize.Text = "Module Size in CMs";
            // 
            // printBarcode
            // 
            this.printBarcode.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBarcode_PrintPage);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(463, 114);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 31);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(461, 30);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(121, 31);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print Aztec";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(461, 72);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(121, 31);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save Aztec";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Aztec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 173);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Name = "Aztec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aztec";
            this.Load += new System.EventHandler(this.Aztec_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ComboBox cbxPreferredFormat;
        internal System.Windows.Forms.Label lblFormat;
        internal System.Windows.Forms.CheckBox chkHandleTilde;
        internal System.Windows.Forms.TextBox txtMessage;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.ComboBox cbxModuleSize;
        internal System.Windows.Forms.Label lblModuleSize;
        internal System.Drawing.Printing.PrintDocument printBarcode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
    }
}
