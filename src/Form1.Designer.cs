namespace PicTrans
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textLogging = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SelectFolder = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rawExtension = new System.Windows.Forms.TextBox();
            this.autoClear = new System.Windows.Forms.CheckBox();
            this.ClearNow = new System.Windows.Forms.Button();
            this.Logging = new System.Windows.Forms.GroupBox();
            this.logFileName = new System.Windows.Forms.Label();
            this.selectLogFile = new System.Windows.Forms.Button();
            this.logToFile = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.formatYYMM9999 = new System.Windows.Forms.RadioButton();
            this.formatYYMMDD99 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.formatYYDDD999 = new System.Windows.Forms.RadioButton();
            this.formatNone = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Logging.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLogging
            // 
            this.textLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textLogging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textLogging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLogging.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLogging.ForeColor = System.Drawing.SystemColors.Window;
            this.textLogging.Location = new System.Drawing.Point(3, 72);
            this.textLogging.Multiline = true;
            this.textLogging.Name = "textLogging";
            this.textLogging.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLogging.Size = new System.Drawing.Size(583, 250);
            this.textLogging.TabIndex = 0;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.SelectedPath = "C:\\";
            // 
            // toFolder
            // 
            this.toFolder.BackColor = System.Drawing.Color.Gray;
            this.toFolder.ForeColor = System.Drawing.SystemColors.Window;
            this.toFolder.Location = new System.Drawing.Point(119, 24);
            this.toFolder.Name = "toFolder";
            this.toFolder.Size = new System.Drawing.Size(163, 20);
            this.toFolder.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Store in directory:";
            // 
            // SelectFolder
            // 
            this.SelectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SelectFolder.Location = new System.Drawing.Point(299, 21);
            this.SelectFolder.Name = "SelectFolder";
            this.SelectFolder.Size = new System.Drawing.Size(25, 23);
            this.SelectFolder.TabIndex = 4;
            this.SelectFolder.Text = "...";
            this.SelectFolder.UseVisualStyleBackColor = false;
            this.SelectFolder.Click += new System.EventHandler(this.SelectFolderClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(353, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "RAW extension:";
            // 
            // rawExtension
            // 
            this.rawExtension.BackColor = System.Drawing.Color.Gray;
            this.rawExtension.ForeColor = System.Drawing.SystemColors.Window;
            this.rawExtension.Location = new System.Drawing.Point(461, 24);
            this.rawExtension.Name = "rawExtension";
            this.rawExtension.Size = new System.Drawing.Size(43, 20);
            this.rawExtension.TabIndex = 6;
            this.rawExtension.Text = "nef";
            // 
            // autoClear
            // 
            this.autoClear.AutoSize = true;
            this.autoClear.Location = new System.Drawing.Point(6, 19);
            this.autoClear.Name = "autoClear";
            this.autoClear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoClear.Size = new System.Drawing.Size(193, 17);
            this.autoClear.TabIndex = 7;
            this.autoClear.Text = "Automatically clear log after transfer";
            this.autoClear.UseVisualStyleBackColor = true;
            // 
            // ClearNow
            // 
            this.ClearNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClearNow.Location = new System.Drawing.Point(205, 13);
            this.ClearNow.Name = "ClearNow";
            this.ClearNow.Size = new System.Drawing.Size(75, 23);
            this.ClearNow.TabIndex = 8;
            this.ClearNow.Text = "Clear Now";
            this.ClearNow.UseVisualStyleBackColor = false;
            this.ClearNow.Click += new System.EventHandler(this.ClearNow_Click);
            // 
            // Logging
            // 
            this.Logging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Logging.BackColor = System.Drawing.Color.Black;
            this.Logging.Controls.Add(this.logFileName);
            this.Logging.Controls.Add(this.selectLogFile);
            this.Logging.Controls.Add(this.logToFile);
            this.Logging.Controls.Add(this.textLogging);
            this.Logging.Controls.Add(this.ClearNow);
            this.Logging.Controls.Add(this.autoClear);
            this.Logging.ForeColor = System.Drawing.SystemColors.MenuBar;
            this.Logging.Location = new System.Drawing.Point(0, 114);
            this.Logging.Name = "Logging";
            this.Logging.Size = new System.Drawing.Size(589, 328);
            this.Logging.TabIndex = 9;
            this.Logging.TabStop = false;
            this.Logging.Text = "Logging";
            // 
            // logFileName
            // 
            this.logFileName.AutoSize = true;
            this.logFileName.Location = new System.Drawing.Point(318, 44);
            this.logFileName.Name = "logFileName";
            this.logFileName.Size = new System.Drawing.Size(49, 13);
            this.logFileName.TabIndex = 11;
            this.logFileName.Text = "Filename";
            this.logFileName.Visible = false;
            // 
            // selectLogFile
            // 
            this.selectLogFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.selectLogFile.Location = new System.Drawing.Point(417, 13);
            this.selectLogFile.Name = "selectLogFile";
            this.selectLogFile.Size = new System.Drawing.Size(75, 23);
            this.selectLogFile.TabIndex = 10;
            this.selectLogFile.Text = "Select File";
            this.selectLogFile.UseVisualStyleBackColor = false;
            this.selectLogFile.Click += new System.EventHandler(this.selectLogFile_Click);
            // 
            // logToFile
            // 
            this.logToFile.AutoSize = true;
            this.logToFile.Location = new System.Drawing.Point(318, 19);
            this.logToFile.Name = "logToFile";
            this.logToFile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.logToFile.Size = new System.Drawing.Size(75, 17);
            this.logToFile.TabIndex = 9;
            this.logToFile.Text = "Log to File";
            this.logToFile.UseVisualStyleBackColor = true;
            this.logToFile.CheckedChanged += new System.EventHandler(this.logToFile_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.DefaultExt = "log";
            this.openFileDialog1.FileName = "PicTrans.log";
            // 
            // formatYYMM9999
            // 
            this.formatYYMM9999.AutoSize = true;
            this.formatYYMM9999.Checked = true;
            this.formatYYMM9999.Location = new System.Drawing.Point(191, 63);
            this.formatYYMM9999.Name = "formatYYMM9999";
            this.formatYYMM9999.Size = new System.Drawing.Size(75, 17);
            this.formatYYMM9999.TabIndex = 10;
            this.formatYYMM9999.TabStop = true;
            this.formatYYMM9999.Text = "yymm9999";
            this.formatYYMM9999.UseVisualStyleBackColor = true;
            // 
            // formatYYMMDD99
            // 
            this.formatYYMMDD99.AutoSize = true;
            this.formatYYMMDD99.Location = new System.Drawing.Point(274, 63);
            this.formatYYMMDD99.Name = "formatYYMMDD99";
            this.formatYYMMDD99.Size = new System.Drawing.Size(75, 17);
            this.formatYYMMDD99.TabIndex = 11;
            this.formatYYMMDD99.Text = "yymmdd99";
            this.formatYYMMDD99.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Name format:";
            // 
            // formatYYDDD999
            // 
            this.formatYYDDD999.AutoSize = true;
            this.formatYYDDD999.Location = new System.Drawing.Point(356, 63);
            this.formatYYDDD999.Name = "formatYYDDD999";
            this.formatYYDDD999.Size = new System.Drawing.Size(71, 17);
            this.formatYYDDD999.TabIndex = 13;
            this.formatYYDDD999.TabStop = true;
            this.formatYYDDD999.Text = "yyddd999";
            this.formatYYDDD999.UseVisualStyleBackColor = true;
            // 
            // formatNone
            // 
            this.formatNone.AutoSize = true;
            this.formatNone.Location = new System.Drawing.Point(119, 63);
            this.formatNone.Name = "formatNone";
            this.formatNone.Size = new System.Drawing.Size(49, 17);
            this.formatNone.TabIndex = 15;
            this.formatNone.TabStop = true;
            this.formatNone.Text = "none";
            this.formatNone.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Black;
            this.groupBox1.Controls.Add(this.formatYYDDD999);
            this.groupBox1.Controls.Add(this.formatNone);
            this.groupBox1.Controls.Add(this.toFolder);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SelectFolder);
            this.groupBox1.Controls.Add(this.formatYYMMDD99);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.formatYYMM9999);
            this.groupBox1.Controls.Add(this.rawExtension);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Menu;
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 104);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(593, 446);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Logging);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Picture Transfer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Logging.ResumeLayout(false);
            this.Logging.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textLogging;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox toFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SelectFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox rawExtension;
        private System.Windows.Forms.CheckBox autoClear;
        private System.Windows.Forms.Button ClearNow;
        private System.Windows.Forms.GroupBox Logging;
        private System.Windows.Forms.CheckBox logToFile;
        private System.Windows.Forms.Button selectLogFile;
        private System.Windows.Forms.Label logFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RadioButton formatYYMM9999;
        private System.Windows.Forms.RadioButton formatYYMMDD99;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton formatYYDDD999;
        private System.Windows.Forms.RadioButton formatNone;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
