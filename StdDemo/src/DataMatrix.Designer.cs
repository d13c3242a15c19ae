namespace StdDemo {
    partial class DataMatrix {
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
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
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
            this.groupBox1.Controls.Add(this.cbxMode);
            this.groupBox1.Controls.Add(this.lblMode);
            this.groupBox1.Controls.Add(this.cbxPreferredFormat);
            this.groupBox1.Controls.Add(this.lblFormat);
            this.groupBox1.Controls.Add(this.chkHandleTilde);
            this.groupBox1.Controls.Add(this.txtMessage);
            this.groupBox1.Controls.Add(this.lblMessage);
            this.groupBox1.Controls.Add(this.cbxModuleSize);
            this.groupBox1.Controls.Add(this.lblModuleSize);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 170);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DataMatrix Settings";
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.Items.AddRange(new object[] {
            "0 - ASCII",
            "1 - C40",
            "2 - Text",
            "3 - Base256"});
            this.cbxMode.Location = new System.Drawing.Point(153, 77);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(105, 21);
            this.cbxMode.TabIndex = 2;
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(16, 78);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(64, 16);
            this.lblMode.TabIndex = 60;
            this.lblMode.Text = "Mode";
            // 
            // cbxPreferredFormat
            // 
            this.cbxPreferredFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreferredFormat.Items.AddRange(new object[] {
            "0 - Auto",
            "1 - 10*10",
            "2 - 12*12",
            "3 - 14*14",
            "4 - 16*16",
            "5 - 18*18",
            "6 - 20*20",
            "7 - 22*22",
            "8 - 24*24",
            "9 - 26*26",
            "10 - 32*32",
            "11 - 36*36",
            "12 - 40*40",
            "13 - 44*44",
            "14 - 48*48",
            "15 - 52*52",
            "16 - 64*64",
            "17 - 72*72",
            "18 - 80*80",
            "19 - 88*88",
            "20 - 96*96",
            "21 - 104*104",
            "22 - 120*120",
            "23 - 132*132",
            "24 - 144*144",
            "25 - 8*18",
            "26 - 8*32",
            "27 - 12*26",
            "28 - 12*36",
            "29 - 16*36",
            "30 - 16*48"});
            this.cbxPreferredFormat.Location = new System.Drawing.Point(153, 50);
            this.cbxPreferredFormat.Name = "cbxPreferredFormat";
            this.cbxPreferredFormat.Size = new System.Drawing.Size(105, 21);
            this.cbxPreferredFormat.TabIndex = 1;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(16, 51);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(96, 16);
            this.lblFormat.TabIndex = 58;
            this.lblFormat.Text = "Preferred Format";
            // 
            // chkHandleTilde
            // 
            this.chkHandleTilde.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHandleTilde.Location = new System.Drawing.Point(16, 104);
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
            this.cbxModuleSize.Location = new System.Drawing.Point(153, 130);
            this.cbxModuleSize.Name = "cbxModuleSize";
            this.cbxModuleSize.Size = new System.Drawing.Size(89, 21);
            this.cbxModuleSize.TabIndex = 4;
            // 
            // lblModuleSize
            // 
            this.lblModuleSize.Location = new System.Drawing.Point(16, 132);
            this.lblModuleSize.Name = "lblModuleSize";
            this.lblModuleSize.Size = new System.Drawing.Size(116, 19);
            this.lblModuleSize.TabIndex = 54;
            this.lblModuleSize.Text = "Module Size in CMs";
            // 
            // printBarcode
            // 
            this.printBarcode.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printBarcode_PrintPage);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(469, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 31);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(467, 36);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(121, 31);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Print DataMatrix";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(467, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(121, 31);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save DataMatrix";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DataMatrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 202);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Name = "DataMatrix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataMatrix";
            this.Load += new System.EventHandler(this.DataMatrix_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ComboBox cbxMode;
        internal System.Windows.Forms.Label lblMode;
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
