#pragma warning disable 108
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpDemo
{
    partial class frmDemo
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ToolStripMenuItem mnuShowForm;
        public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        public System.Windows.Forms.ToolStripMenuItem mnuFile;
        public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        public System.Windows.Forms.ToolStripMenuItem mnuSupport;
        public System.Windows.Forms.ToolStripMenuItem mnuHelp;
        public System.Windows.Forms.MenuStrip MainMenu1;
        public System.Windows.Forms.RadioButton opBatchscan;
        public System.Windows.Forms.RadioButton opAutoScan;
        public System.Windows.Forms.ListBox lstMICR;
        public System.Windows.Forms.Button Command4;
        public System.Windows.Forms.TextBox Text2;
        public System.Windows.Forms.TextBox Text1;
        public System.Windows.Forms.Button Command3;
        public System.Windows.Forms.Button Command2;
        public System.Windows.Forms.Button Command1;
        public System.Windows.Forms.TextBox txtBack;
        public System.Windows.Forms.TextBox txtFront;
        public System.Windows.Forms.Label lblErr;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Label _Label1_1;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label _Label1_0;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem scannerDagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cleanToolStripMenuItem;
        public System.Windows.Forms.TextBox Text3;
        public System.Windows.Forms.Label label7;

        [DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDemo));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.opBatchscan = new System.Windows.Forms.RadioButton();
            this.opAutoScan = new System.Windows.Forms.RadioButton();
            this.Command4 = new System.Windows.Forms.Button();
            this.Command3 = new System.Windows.Forms.Button();
            this.Command2 = new System.Windows.Forms.Button();
            this.Command1 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.MainMenu1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.scannerDagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lstMICR = new System.Windows.Forms.ListBox();
            this.Text2 = new System.Windows.Forms.TextBox();
            this.Text1 = new System.Windows.Forms.TextBox();
            this.txtBack = new System.Windows.Forms.TextBox();
            this.txtFront = new System.Windows.Forms.TextBox();
            this.lblErr = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this._Label1_1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this._Label1_0 = new System.Windows.Forms.Label();
            this.Text3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.MainMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // opBatchscan
            // 
            this.opBatchscan.BackColor = System.Drawing.SystemColors.Control;
            this.opBatchscan.Checked = true;
            this.opBatchscan.Cursor = System.Windows.Forms.Cursors.Default;
            this.opBatchscan.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opBatchscan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opBatchscan.Location = new System.Drawing.Point(4, 19);
            this.opBatchscan.Name = "opBatchscan";
            this.opBatchscan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.opBatchscan.Size = new System.Drawing.Size(61, 39);
            this.opBatchscan.TabIndex = 18;
            this.opBatchscan.TabStop = true;
            this.opBatchscan.Text = "Batch Scan";
            this.ToolTip1.SetToolTip(this.opBatchscan, "\"When selected scanner will not start scanning until Start Scan button is clicke" +
        "d.  Counter will reset.\"");
            this.opBatchscan.UseVisualStyleBackColor = false;
            this.opBatchscan.CheckedChanged += new System.EventHandler(this.opBatchscan_CheckedChanged);
            // 
            // opAutoScan
            // 
            this.opAutoScan.BackColor = System.Drawing.SystemColors.Control;
            this.opAutoScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.opAutoScan.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opAutoScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.opAutoScan.Location = new System.Drawing.Point(71, 21);
            this.opAutoScan.Name = "opAutoScan";
            this.opAutoScan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.opAutoScan.Size = new System.Drawing.Size(61, 35);
            this.opAutoScan.TabIndex = 17;
            this.opAutoScan.TabStop = true;
            this.opAutoScan.Text = "Drop Feed";
            this.ToolTip1.SetToolTip(this.opAutoScan, "\"When selected scanner will start scanning as soon as a check is detected in the" +
        " feed hopper.  Counter will continue incrementing.\"");
            this.opAutoScan.UseVisualStyleBackColor = false;
            this.opAutoScan.CheckedChanged += new System.EventHandler(this.opAutoScan_CheckedChanged);
            // 
            // Command4
            // 
            this.Command4.BackColor = System.Drawing.SystemColors.Control;
            this.Command4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Command4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Command4.Location = new System.Drawing.Point(495, 96);
            this.Command4.Name = "Command4";
            this.Command4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Command4.Size = new System.Drawing.Size(85, 37);
            this.Command4.TabIndex = 14;
            this.Command4.Text = "&Exit";
            this.ToolTip1.SetToolTip(this.Command4, "\"Click to end program.\"");
            this.Command4.UseVisualStyleBackColor = false;
            this.Command4.Click += new System.EventHandler(this.Command4_Click);
            // 
            // Command3
            // 
            this.Command3.BackColor = System.Drawing.SystemColors.Control;
            this.Command3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Command3.Enabled = false;
            this.Command3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Command3.Location = new System.Drawing.Point(495, 59);
            this.Command3.Name = "Command3";
            this.Command3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Command3.Size = new System.Drawing.Size(85, 37);
            this.Command3.TabIndex = 9;
            this.Command3.Text = "E&ject";
            this.ToolTip1.SetToolTip(this.Command3, "\"Click to eject any document currently in scaneer track.\"");
            this.Command3.UseVisualStyleBackColor = false;
            this.Command3.Click += new System.EventHandler(this.Command3_Click);
            // 
            // Command2
            // 
            this.Command2.BackColor = System.Drawing.SystemColors.Control;
            this.Command2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Command2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Command2.Location = new System.Drawing.Point(56, 96);
            this.Command2.Name = "Command2";
            this.Command2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Command2.Size = new System.Drawing.Size(51, 48);
            this.Command2.TabIndex = 8;
            this.Command2.Text = "&View or Edit Config";
            this.Command2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.Command2, "\"Click to display/edit custom settings.\"");
            this.Command2.UseVisualStyleBackColor = false;
            this.Command2.Click += new System.EventHandler(this.Command2_Click);
            // 
            // Command1
            // 
            this.Command1.BackColor = System.Drawing.SystemColors.Control;
            this.Command1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Command1.Enabled = false;
            this.Command1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Command1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Command1.Location = new System.Drawing.Point(4, 59);
            this.Command1.Name = "Command1";
            this.Command1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Command1.Size = new System.Drawing.Size(103, 37);
            this.Command1.TabIndex = 7;
            this.Command1.Text = "&Start Scan";
            this.ToolTip1.SetToolTip(this.Command1, "Click to start batch Scanning.\"");
            this.Command1.UseVisualStyleBackColor = false;
            this.Command1.Click += new System.EventHandler(this.Command1_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Cursor = System.Windows.Forms.Cursors.Default;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(4, 96);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(50, 48);
            this.button1.TabIndex = 20;
            this.button1.Text = "&Reset Batch Ctr";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.button1, "\"Click to display/edit custom settings.\"");
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MainMenu1
            // 
            this.MainMenu1.Items.AddRange(new ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.MainMenu1.Location = new System.Drawing.Point(0, 0);
            this.MainMenu1.Name = "MainMenu1";
            this.MainMenu1.Size = new System.Drawing.Size(658, 24);
            this.MainMenu1.TabIndex = 19;
            this.MainMenu1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MainMenu1_ItemClicked);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuShowForm,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuShowForm
            // 
            this.mnuShowForm.Name = "mnuShowForm";
            this.mnuShowForm.Size = new System.Drawing.Size(170, 22);
            this.mnuShowForm.Text = "Show Scan Config";
            this.mnuShowForm.Click += new System.EventHandler(this.mnuShowForm_Click);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(170, 22);
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuHelpAbout,
            this.mnuSupport,
            this.scannerDagnosticsToolStripMenuItem,
            this.cleanToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.AutoSize = false;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(173, 22);
            this.mnuHelpAbout.Text = "&About";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuSupport
            // 
            this.mnuSupport.Name = "mnuSupport";
            this.mnuSupport.Size = new System.Drawing.Size(177, 22);
            this.mnuSupport.Text = "&Support";
            this.mnuSupport.Click += new System.EventHandler(this.mnuSupport_Click);
            // 
            // scannerDagnosticsToolStripMenuItem
            // 
            this.scannerDagnosticsToolStripMenuItem.Name = "scannerDagnosticsToolStripMenuItem";
            this.scannerDagnosticsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.scannerDagnosticsToolStripMenuItem.Text = "&Scanner Dagnostics";
            this.scannerDagnosticsToolStripMenuItem.Click += new System.EventHandler(this.scannerDagnosticsToolStripMenuItem_Click);
            // 
            // cleanToolStripMenuItem
            // 
            this.cleanToolStripMenuItem.Name = "cleanToolStripMenuItem";
            this.cleanToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.cleanToolStripMenuItem.Text = "&Clean";
            this.cleanToolStripMenuItem.Click += new System.EventHandler(this.cleanToolStripMenuItem_Click);
            // 
            // lstMICR
            // 
            this.lstMICR.BackColor = System.Drawing.SystemColors.Window;
            this.lstMICR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMICR.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMICR.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstMICR.IntegralHeight = false;
            this.lstMICR.ItemHeight = 14;
            this.lstMICR.Location = new System.Drawing.Point(117, 55);
            this.lstMICR.Name = "lstMICR";
            this.lstMICR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstMICR.Size = new System.Drawing.Size(365, 91);
            this.lstMICR.TabIndex = 15;
            // 
            // Text2
            // 
            this.Text2.AcceptsReturn = true;
            this.Text2.BackColor = System.Drawing.SystemColors.Window;
            this.Text2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Text2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Text2.Location = new System.Drawing.Point(593, 136);
            this.Text2.MaxLength = 0;
            this.Text2.Name = "Text2";
            this.Text2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text2.Size = new System.Drawing.Size(49, 22);
            this.Text2.TabIndex = 11;
            this.Text2.TextChanged += new System.EventHandler(this.Text2_TextChanged);
            // 
            // Text1
            // 
            this.Text1.AcceptsReturn = true;
            this.Text1.BackColor = System.Drawing.SystemColors.Window;
            this.Text1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Text1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Text1.Location = new System.Drawing.Point(592, 59);
            this.Text1.MaxLength = 6;
            this.Text1.Name = "Text1";
            this.Text1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text1.Size = new System.Drawing.Size(48, 22);
            this.Text1.TabIndex = 10;
            this.Text1.TextChanged += new System.EventHandler(this.Text1_TextChanged);
            // 
            // txtBack
            // 
            this.txtBack.AcceptsReturn = true;
            this.txtBack.BackColor = System.Drawing.Color.Silver;
            this.txtBack.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBack.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBack.Location = new System.Drawing.Point(394, 394);
            this.txtBack.MaxLength = 0;
            this.txtBack.Name = "txtBack";
            this.txtBack.ReadOnly = true;
            this.txtBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBack.Size = new System.Drawing.Size(149, 20);
            this.txtBack.TabIndex = 1;
            // 
            // txtFront
            // 
            this.txtFront.AcceptsReturn = true;
            this.txtFront.BackColor = System.Drawing.Color.Silver;
            this.txtFront.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFront.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFront.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFront.Location = new System.Drawing.Point(158, 394);
            this.txtFront.MaxLength = 0;
            this.txtFront.Name = "txtFront";
            this.txtFront.ReadOnly = true;
            this.txtFront.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFront.Size = new System.Drawing.Size(149, 20);
            this.txtFront.TabIndex = 0;
            // 
            // lblErr
            // 
            this.lblErr.BackColor = System.Drawing.SystemColors.Control;
            this.lblErr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblErr.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErr.ForeColor = System.Drawing.Color.Red;
            this.lblErr.Location = new System.Drawing.Point(462, 25);
            this.lblErr.Name = "lblErr";
            this.lblErr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblErr.Size = new System.Drawing.Size(190, 26);
            this.lblErr.TabIndex = 16;
            this.lblErr.Click += new System.EventHandler(this.lblErr_Click);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(600, 159);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(40, 14);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "Count";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(594, 81);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(50, 14);
            this.Label5.TabIndex = 12;
            this.Label5.Text = "Doc/Min";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label1_1
            // 
            this._Label1_1.AutoSize = true;
            this._Label1_1.BackColor = System.Drawing.Color.Transparent;
            this._Label1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_1.Font = new System.Drawing.Font("Arial", 15.75f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label1_1.ForeColor = System.Drawing.Color.Black;
            this._Label1_1.Location = new System.Drawing.Point(205, 25);
            this._Label1_1.Name = "_Label1_1";
            this._Label1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_1.Size = new System.Drawing.Size(192, 24);
            this._Label1_1.TabIndex = 6;
            this._Label1_1.Text = "Scan Best with C#";
            this._Label1_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(318, 398);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(73, 13);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Back File:";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(82, 398);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(73, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Front File:";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(262, 148);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(82, 13);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Scan status";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label1_0
            // 
            this._Label1_0.AutoSize = true;
            this._Label1_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_0.Font = new System.Drawing.Font("Arial", 15.75f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label1_0.ForeColor = System.Drawing.Color.Gray;
            this._Label1_0.Location = new System.Drawing.Point(205, 28);
            this._Label1_0.Name = "_Label1_0";
            this._Label1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_0.Size = new System.Drawing.Size(192, 24);
            this._Label1_0.TabIndex = 2;
            this._Label1_0.Text = "Scan Best with C#";
            this._Label1_0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text3
            // 
            this.Text3.AcceptsReturn = true;
            this.Text3.BackColor = System.Drawing.SystemColors.Window;
            this.Text3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Text3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Text3.Location = new System.Drawing.Point(593, 96);
            this.Text3.MaxLength = 6;
            this.Text3.Name = "Text3";
            this.Text3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text3.Size = new System.Drawing.Size(48, 22);
            this.Text3.TabIndex = 21;
            this.Text3.TextChanged += new System.EventHandler(this.text3_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(594, 121);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 22;
            this.label7.Text = "B Count";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(658, 170);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Text3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.opBatchscan);
            this.Controls.Add(this.opAutoScan);
            this.Controls.Add(this.lstMICR);
            this.Controls.Add(this.Command4);
            this.Controls.Add(this.Text2);
            this.Controls.Add(this.Text1);
            this.Controls.Add(this.Command3);
            this.Controls.Add(this.Command2);
            this.Controls.Add(this.Command1);
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.txtFront);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.MainMenu1);
            this.Controls.Add(this._Label1_1);
            this.Controls.Add(this._Label1_0);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(455, 186);
            this.MaximizeBox = false;
            this.Name = "frmDemo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "DCC Scan Demo";
            this.Load += new System.EventHandler(this.frmDemo_Load);
            this.Closed += new System.EventHandler(this.frmDemo_Closed);
            this.Resize += new System.EventHandler(this.frmDemo_Resize);
            this.MainMenu1.ResumeLayout(false);
            this.MainMenu1.PerformLayout();
            this.ResumeLayout(false);
		    this.PerformLayout();

        }

        private void InitializeLabel1()
        {
            this.Label1[1] = _Label1_1;
            this.Label1[0] = _Label1_0;
        }
    }
}
#pragma warning restore 108
