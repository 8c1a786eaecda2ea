/*
 * Edits the shared DCCAPI settings through a fixed dialog. Load copies each static field into its
 * control, except the frank mode, which is read from the driver; OK reverses the copy and sends
 * the frank mode to the driver with BUICSetParam. The form is kept as one shared instance, like
 * the image windows, so each opening after a close builds it anew and Load refills every control.
 */
#region Usings

using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

#endregion
namespace CSharpDemo
{
	/// <summary>
	/// Displays and edits the custom settings that the scan code reads. OK writes them back,
	/// Cancel leaves them as they were.
	/// </summary>
	internal class frmViewConfig : Form
	{
		/// <summary>
		/// Shared instance returned by DefInstance; null until first use and again after the form
		/// closes.
		/// </summary>
		private static frmViewConfig m_vb6FormDefInstance;

		private static bool m_InitializingDefInstance;

		public Label lblDispImgT;
		public ComboBox cboDispImgT;
		public Label lblDispImgB;
		public ComboBox cboDispImgB;
		public Label lblFrankMode;
		public ComboBox cboFrankMode;
		public CheckBox chkMICRCallBack;
		public CheckBox chkSortTable;
		public CheckBox chkScan2Mem;
		public CheckBox chkDspMem;
		public CheckBox chkScanLongPaper;
		public CheckBox chkSPR;
		public Label lblVEStrtCtr;
		public TextBox txtVEStrtCtr;
		public Label lblVEIncAmt;
		public TextBox txtVEIncAmt;
		public CheckBox chkVEnd;
		public Label lblVEStringText;
		public TextBox txtVEStringText;
		public Label lblVEStartPos;
		public TextBox txtVEStartPos;
		public Label lblVEAction;
		public TextBox txtVEAction;
		public Label lblVETextHeight;
		public TextBox txtVETextHeight;
		public Label lblVERotate;
		public TextBox txtVERotate;
		public Label lblVEFont;
		public TextBox txtVEFont;
		public CheckBox chkPrintBMP;
		public CheckBox chkIncBMPEndorse;
		public Label lblEndTxt;
		public TextBox txtEndTxt;
		public Label lblBMPEndOffset;
		public TextBox txtBMPEndOffset;
		public Label lblBMPTextHeight;
		public TextBox txtBMPTextHeight;
		public Label lblFont;
		public TextBox txtFont;
		public Button cmdOK;
		public Button cmdCancel;

		#region Form instance
		public static frmViewConfig DefInstance
		{
			get
			{
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new frmViewConfig();
					m_vb6FormDefInstance.Closed += m_vb6FormDefInstance.ReleaseResources;
					m_InitializingDefInstance = false;
				}
				return m_vb6FormDefInstance;
			}
			set
			{
				m_vb6FormDefInstance = value;
			}
		}

		public frmViewConfig()
		{
			if (m_vb6FormDefInstance == null)
			{
				if (m_InitializingDefInstance)
				{
					m_vb6FormDefInstance = this;
				}
				else
				{
					try
					{
						if (Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == GetType())
						{
							m_vb6FormDefInstance = this;
						}
					}
					catch
					{
					}
				}
			}
			InitializeComponent();
		}

		private void ReleaseResources(object eventSender, EventArgs eventArgs)
		{
			Dispose(true);
			m_vb6FormDefInstance = null;
		}
		#endregion

		/// <summary>
		/// Both image lists hold the same four codes, while the frank mode box is an editable
		/// drop-down, so a value other than 0 to 3 can be typed in.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			lblDispImgT = new Label();
			cboDispImgT = new ComboBox();
			lblDispImgB = new Label();
			cboDispImgB = new ComboBox();
			lblFrankMode = new Label();
			cboFrankMode = new ComboBox();
			chkMICRCallBack = new CheckBox();
			chkSortTable = new CheckBox();
			chkScan2Mem = new CheckBox();
			chkDspMem = new CheckBox();
			chkScanLongPaper = new CheckBox();
			chkSPR = new CheckBox();
			lblVEStrtCtr = new Label();
			txtVEStrtCtr = new TextBox();
			lblVEIncAmt = new Label();
			txtVEIncAmt = new TextBox();
			chkVEnd = new CheckBox();
			lblVEStringText = new Label();
			txtVEStringText = new TextBox();
			lblVEStartPos = new Label();
			txtVEStartPos = new TextBox();
			lblVEAction = new Label();
			txtVEAction = new TextBox();
			lblVETextHeight = new Label();
			txtVETextHeight = new TextBox();
			lblVERotate = new Label();
			txtVERotate = new TextBox();
			lblVEFont = new Label();
			txtVEFont = new TextBox();
			chkPrintBMP = new CheckBox();
			chkIncBMPEndorse = new CheckBox();
			lblEndTxt = new Label();
			txtEndTxt = new TextBox();
			lblBMPEndOffset = new Label();
			txtBMPEndOffset = new TextBox();
			lblBMPTextHeight = new Label();
			txtBMPTextHeight = new TextBox();
			lblFont = new Label();
			txtFont = new TextBox();
			cmdOK = new Button();
			cmdCancel = new Button();
			SuspendLayout();
			lblDispImgT.Location = new System.Drawing.Point(12, 15);
			lblDispImgT.Name = "lblDispImgT";
			lblDispImgT.Size = new Size(120, 17);
			lblDispImgT.TabIndex = 0;
			lblDispImgT.Text = "Top window image:";
			cboDispImgT.DropDownStyle = ComboBoxStyle.DropDownList;
			cboDispImgT.Items.AddRange(new object[] { "FT", "BT", "FJ", "BJ" });
			cboDispImgT.Location = new System.Drawing.Point(140, 12);
			cboDispImgT.Name = "cboDispImgT";
			cboDispImgT.Size = new Size(100, 21);
			cboDispImgT.TabIndex = 1;
			lblDispImgB.Location = new System.Drawing.Point(12, 42);
			lblDispImgB.Name = "lblDispImgB";
			lblDispImgB.Size = new Size(120, 17);
			lblDispImgB.TabIndex = 2;
			lblDispImgB.Text = "Bottom window image:";
			cboDispImgB.DropDownStyle = ComboBoxStyle.DropDownList;
			cboDispImgB.Items.AddRange(new object[] { "FT", "BT", "FJ", "BJ" });
			cboDispImgB.Location = new System.Drawing.Point(140, 39);
			cboDispImgB.Name = "cboDispImgB";
			cboDispImgB.Size = new Size(100, 21);
			cboDispImgB.TabIndex = 3;
			lblFrankMode.Location = new System.Drawing.Point(12, 69);
			lblFrankMode.Name = "lblFrankMode";
			lblFrankMode.Size = new Size(120, 17);
			lblFrankMode.TabIndex = 4;
			lblFrankMode.Text = "Frank mode (3 = Custom):";
			cboFrankMode.DropDownStyle = ComboBoxStyle.DropDown;
			cboFrankMode.Items.AddRange(new object[] { "0", "1", "2", "3" });
			cboFrankMode.Location = new System.Drawing.Point(140, 66);
			cboFrankMode.Name = "cboFrankMode";
			cboFrankMode.Size = new Size(100, 21);
			cboFrankMode.TabIndex = 5;
			chkMICRCallBack.Location = new System.Drawing.Point(12, 96);
			chkMICRCallBack.Name = "chkMICRCallBack";
			chkMICRCallBack.Size = new Size(200, 20);
			chkMICRCallBack.TabIndex = 6;
			chkMICRCallBack.Text = "MICR only callback";
			chkSortTable.Location = new System.Drawing.Point(12, 119);
			chkSortTable.Name = "chkSortTable";
			chkSortTable.Size = new Size(200, 20);
			chkSortTable.TabIndex = 7;
			chkSortTable.Text = "Sort table";
			chkScan2Mem.Location = new System.Drawing.Point(12, 142);
			chkScan2Mem.Name = "chkScan2Mem";
			chkScan2Mem.Size = new Size(200, 20);
			chkScan2Mem.TabIndex = 8;
			chkScan2Mem.Text = "Scan to memory";
			chkDspMem.Location = new System.Drawing.Point(12, 165);
			chkDspMem.Name = "chkDspMem";
			chkDspMem.Size = new Size(200, 20);
			chkDspMem.TabIndex = 9;
			chkDspMem.Text = "Display from memory";
			chkScanLongPaper.Location = new System.Drawing.Point(12, 188);
			chkScanLongPaper.Name = "chkScanLongPaper";
			chkScanLongPaper.Size = new Size(200, 20);
			chkScanLongPaper.TabIndex = 10;
			chkScanLongPaper.Text = "Long paper";
			chkSPR.Location = new System.Drawing.Point(12, 211);
			chkSPR.Name = "chkSPR";
			chkSPR.Size = new Size(200, 20);
			chkSPR.TabIndex = 11;
			chkSPR.Text = "CX30 scan, park and return";
			lblVEStrtCtr.Location = new System.Drawing.Point(12, 240);
			lblVEStrtCtr.Name = "lblVEStrtCtr";
			lblVEStrtCtr.Size = new Size(120, 17);
			lblVEStrtCtr.TabIndex = 12;
			lblVEStrtCtr.Text = "Counter start:";
			txtVEStrtCtr.Location = new System.Drawing.Point(140, 237);
			txtVEStrtCtr.Name = "txtVEStrtCtr";
			txtVEStrtCtr.Size = new Size(100, 20);
			txtVEStrtCtr.TabIndex = 13;
			lblVEIncAmt.Location = new System.Drawing.Point(12, 267);
			lblVEIncAmt.Name = "lblVEIncAmt";
			lblVEIncAmt.Size = new Size(120, 17);
			lblVEIncAmt.TabIndex = 14;
			lblVEIncAmt.Text = "Counter increment:";
			txtVEIncAmt.Location = new System.Drawing.Point(140, 264);
			txtVEIncAmt.Name = "txtVEIncAmt";
			txtVEIncAmt.Size = new Size(100, 20);
			txtVEIncAmt.TabIndex = 15;
			chkVEnd.Location = new System.Drawing.Point(260, 12);
			chkVEnd.Name = "chkVEnd";
			chkVEnd.Size = new Size(200, 20);
			chkVEnd.TabIndex = 16;
			chkVEnd.Text = "Virtual endorsement";
			lblVEStringText.Location = new System.Drawing.Point(260, 40);
			lblVEStringText.Name = "lblVEStringText";
			lblVEStringText.Size = new Size(100, 17);
			lblVEStringText.TabIndex = 17;
			lblVEStringText.Text = "Text:";
			txtVEStringText.Location = new System.Drawing.Point(370, 37);
			txtVEStringText.Name = "txtVEStringText";
			txtVEStringText.Size = new Size(100, 20);
			txtVEStringText.TabIndex = 18;
			lblVEStartPos.Location = new System.Drawing.Point(260, 67);
			lblVEStartPos.Name = "lblVEStartPos";
			lblVEStartPos.Size = new Size(100, 17);
			lblVEStartPos.TabIndex = 19;
			lblVEStartPos.Text = "Start position:";
			txtVEStartPos.Location = new System.Drawing.Point(370, 64);
			txtVEStartPos.Name = "txtVEStartPos";
			txtVEStartPos.Size = new Size(100, 20);
			txtVEStartPos.TabIndex = 20;
			lblVEAction.Location = new System.Drawing.Point(260, 94);
			lblVEAction.Name = "lblVEAction";
			lblVEAction.Size = new Size(100, 17);
			lblVEAction.TabIndex = 21;
			lblVEAction.Text = "Action:";
			txtVEAction.Location = new System.Drawing.Point(370, 91);
			txtVEAction.Name = "txtVEAction";
			txtVEAction.Size = new Size(100, 20);
			txtVEAction.TabIndex = 22;
			lblVETextHeight.Location = new System.Drawing.Point(260, 121);
			lblVETextHeight.Name = "lblVETextHeight";
			lblVETextHeight.Size = new Size(100, 17);
			lblVETextHeight.TabIndex = 23;
			lblVETextHeight.Text = "Text height:";
			txtVETextHeight.Location = new System.Drawing.Point(370, 118);
			txtVETextHeight.Name = "txtVETextHeight";
			txtVETextHeight.Size = new Size(100, 20);
			txtVETextHeight.TabIndex = 24;
			lblVERotate.Location = new System.Drawing.Point(260, 148);
			lblVERotate.Name = "lblVERotate";
			lblVERotate.Size = new Size(100, 17);
			lblVERotate.TabIndex = 25;
			lblVERotate.Text = "Rotate:";
			txtVERotate.Location = new System.Drawing.Point(370, 145);
			txtVERotate.Name = "txtVERotate";
			txtVERotate.Size = new Size(100, 20);
			txtVERotate.TabIndex = 26;
			lblVEFont.Location = new System.Drawing.Point(260, 175);
			lblVEFont.Name = "lblVEFont";
			lblVEFont.Size = new Size(100, 17);
			lblVEFont.TabIndex = 27;
			lblVEFont.Text = "Font:";
			txtVEFont.Location = new System.Drawing.Point(370, 172);
			txtVEFont.Name = "txtVEFont";
			txtVEFont.Size = new Size(100, 20);
			txtVEFont.TabIndex = 28;
			chkPrintBMP.Location = new System.Drawing.Point(260, 205);
			chkPrintBMP.Name = "chkPrintBMP";
			chkPrintBMP.Size = new Size(200, 20);
			chkPrintBMP.TabIndex = 29;
			chkPrintBMP.Text = "Print BMP endorsement";
			chkIncBMPEndorse.Location = new System.Drawing.Point(260, 228);
			chkIncBMPEndorse.Name = "chkIncBMPEndorse";
			chkIncBMPEndorse.Size = new Size(200, 20);
			chkIncBMPEndorse.TabIndex = 30;
			chkIncBMPEndorse.Text = "Increment BMP endorsement";
			lblEndTxt.Location = new System.Drawing.Point(260, 256);
			lblEndTxt.Name = "lblEndTxt";
			lblEndTxt.Size = new Size(100, 17);
			lblEndTxt.TabIndex = 31;
			lblEndTxt.Text = "Text:";
			txtEndTxt.Location = new System.Drawing.Point(370, 253);
			txtEndTxt.Name = "txtEndTxt";
			txtEndTxt.Size = new Size(100, 20);
			txtEndTxt.TabIndex = 32;
			lblBMPEndOffset.Location = new System.Drawing.Point(260, 283);
			lblBMPEndOffset.Name = "lblBMPEndOffset";
			lblBMPEndOffset.Size = new Size(100, 17);
			lblBMPEndOffset.TabIndex = 33;
			lblBMPEndOffset.Text = "Offset:";
			txtBMPEndOffset.Location = new System.Drawing.Point(370, 280);
			txtBMPEndOffset.Name = "txtBMPEndOffset";
			txtBMPEndOffset.Size = new Size(100, 20);
			txtBMPEndOffset.TabIndex = 34;
			lblBMPTextHeight.Location = new System.Drawing.Point(260, 310);
			lblBMPTextHeight.Name = "lblBMPTextHeight";
			lblBMPTextHeight.Size = new Size(100, 17);
			lblBMPTextHeight.TabIndex = 35;
			lblBMPTextHeight.Text = "Text height:";
			txtBMPTextHeight.Location = new System.Drawing.Point(370, 307);
			txtBMPTextHeight.Name = "txtBMPTextHeight";
			txtBMPTextHeight.Size = new Size(100, 20);
			txtBMPTextHeight.TabIndex = 36;
			lblFont.Location = new System.Drawing.Point(260, 337);
			lblFont.Name = "lblFont";
			lblFont.Size = new Size(100, 17);
			lblFont.TabIndex = 37;
			lblFont.Text = "Font:";
			txtFont.Location = new System.Drawing.Point(370, 334);
			txtFont.Name = "txtFont";
			txtFont.Size = new Size(100, 20);
			txtFont.TabIndex = 38;
			cmdOK.Click += cmdOK_Click;
			cmdOK.Location = new System.Drawing.Point(300, 370);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(84, 23);
			cmdOK.TabIndex = 39;
			cmdOK.Text = "OK";
			cmdCancel.Click += cmdCancel_Click;
			cmdCancel.Location = new System.Drawing.Point(390, 370);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(84, 23);
			cmdCancel.TabIndex = 40;
			cmdCancel.Text = "Cancel";
			AcceptButton = cmdOK;
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new Size(486, 405);
			Controls.Add(lblDispImgT);
			Controls.Add(cboDispImgT);
			Controls.Add(lblDispImgB);
			Controls.Add(cboDispImgB);
			Controls.Add(lblFrankMode);
			Controls.Add(cboFrankMode);
			Controls.Add(chkMICRCallBack);
			Controls.Add(chkSortTable);
			Controls.Add(chkScan2Mem);
			Controls.Add(chkDspMem);
			Controls.Add(chkScanLongPaper);
			Controls.Add(chkSPR);
			Controls.Add(lblVEStrtCtr);
			Controls.Add(txtVEStrtCtr);
			Controls.Add(lblVEIncAmt);
			Controls.Add(txtVEIncAmt);
			Controls.Add(chkVEnd);
			Controls.Add(lblVEStringText);
			Controls.Add(txtVEStringText);
			Controls.Add(lblVEStartPos);
			Controls.Add(txtVEStartPos);
			Controls.Add(lblVEAction);
			Controls.Add(txtVEAction);
			Controls.Add(lblVETextHeight);
			Controls.Add(txtVETextHeight);
			Controls.Add(lblVERotate);
			Controls.Add(txtVERotate);
			Controls.Add(lblVEFont);
			Controls.Add(txtVEFont);
			Controls.Add(chkPrintBMP);
			Controls.Add(chkIncBMPEndorse);
			Controls.Add(lblEndTxt);
			Controls.Add(txtEndTxt);
			Controls.Add(lblBMPEndOffset);
			Controls.Add(txtBMPEndOffset);
			Controls.Add(lblBMPTextHeight);
			Controls.Add(txtBMPTextHeight);
			Controls.Add(lblFont);
			Controls.Add(txtFont);
			Controls.Add(cmdOK);
			Controls.Add(cmdCancel);
			Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmViewConfig";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Scan Config";
			Load += frmViewConfig_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		#region Load
		private void frmViewConfig_Load(object eventSender, EventArgs eventArgs)
		{
			// Setting SelectedItem to a code not in the list, such as the empty starting value,
			// leaves no entry selected.
			cboDispImgT.SelectedItem = DCCAPI.sDispImgT;
			cboDispImgB.SelectedItem = DCCAPI.sDispImgB;
			// The box shows the frank mode the driver holds at load time, so it reflects any
			// change made outside this dialog.
			cboFrankMode.Text = DCCAPI.BUICGetParam(DCCAPI.CFG_FRANK_MODE).ToString();
			chkMICRCallBack.Checked = DCCAPI.MICRCallBackYN;
			chkSortTable.Checked = DCCAPI.bSortFlag;
			chkScan2Mem.Checked = DCCAPI.Scan2MemYN;
			chkDspMem.Checked = DCCAPI.DspMemYN;
			chkScanLongPaper.Checked = DCCAPI.ScanLongPaper;
			// Only a value of 1 checks the box; OK writes back 1 or 0, so any other value becomes
			// 0 after OK.
			chkSPR.Checked = DCCAPI.iSPR == 1;
			txtVEStrtCtr.Text = DCCAPI.lVEStrtCtr.ToString();
			txtVEIncAmt.Text = DCCAPI.lVEIncAmt.ToString();
			chkVEnd.Checked = DCCAPI.bVEndFlag;
			txtVEStringText.Text = DCCAPI.sVEStringText;
			txtVEStartPos.Text = DCCAPI.lVEStartPos.ToString();
			txtVEAction.Text = DCCAPI.lVEAction.ToString();
			txtVETextHeight.Text = DCCAPI.lVETextHeight.ToString();
			txtVERotate.Text = DCCAPI.lVERotate.ToString();
			txtVEFont.Text = DCCAPI.sVEFont;
			chkPrintBMP.Checked = DCCAPI.bPrintBMPFlag;
			chkIncBMPEndorse.Checked = DCCAPI.IncBMPEndorse;
			txtEndTxt.Text = DCCAPI.sEndTxt;
			txtBMPEndOffset.Text = DCCAPI.BMP_END_Offset.ToString();
			txtBMPTextHeight.Text = DCCAPI.lBMPTextHeight.ToString();
			txtFont.Text = DCCAPI.sFont;
		}
		#endregion

		#region OK and Cancel
		private void cmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			// With a drop-down list the Text is the chosen code, or empty when nothing is
			// selected.
			DCCAPI.sDispImgT = cboDispImgT.Text;
			DCCAPI.sDispImgB = cboDispImgB.Text;
			// The frank mode reaches the driver at once; a negative reply is handed to
			// Utility.errHandler and the remaining fields are still written.
			int l_Reply = DCCAPI.BUICSetParam(DCCAPI.CFG_FRANK_MODE, int.Parse(cboFrankMode.Text));
			if (l_Reply < 0)
			{
				Utility.errHandler(ref l_Reply);
			}
			DCCAPI.MICRCallBackYN = chkMICRCallBack.Checked;
			DCCAPI.bSortFlag = chkSortTable.Checked;
			DCCAPI.Scan2MemYN = chkScan2Mem.Checked;
			DCCAPI.DspMemYN = chkDspMem.Checked;
			DCCAPI.ScanLongPaper = chkScanLongPaper.Checked;
			DCCAPI.iSPR = chkSPR.Checked ? 1 : 0;
			DCCAPI.lVEStrtCtr = int.Parse(txtVEStrtCtr.Text);
			// Reset Batch Ctr restores the counter start from here
			DCCAPI.lVEStrtCtrRst = DCCAPI.lVEStrtCtr;
			DCCAPI.lVEIncAmt = int.Parse(txtVEIncAmt.Text);
			DCCAPI.bVEndFlag = chkVEnd.Checked;
			DCCAPI.sVEStringText = txtVEStringText.Text;
			DCCAPI.lVEStartPos = int.Parse(txtVEStartPos.Text);
			DCCAPI.lVEAction = int.Parse(txtVEAction.Text);
			DCCAPI.lVETextHeight = int.Parse(txtVETextHeight.Text);
			DCCAPI.lVERotate = int.Parse(txtVERotate.Text);
			DCCAPI.sVEFont = txtVEFont.Text;
			DCCAPI.bPrintBMPFlag = chkPrintBMP.Checked;
			DCCAPI.IncBMPEndorse = chkIncBMPEndorse.Checked;
			DCCAPI.sEndTxt = txtEndTxt.Text;
			DCCAPI.BMP_END_Offset = int.Parse(txtBMPEndOffset.Text);
			DCCAPI.lBMPTextHeight = int.Parse(txtBMPTextHeight.Text);
			DCCAPI.sFont = txtFont.Text;
			// Closing fires Closed, which disposes the form and clears the shared instance.
			Close();
		}

		private void cmdCancel_Click(object eventSender, EventArgs eventArgs)
		{
			// The next opening reloads the controls from the fields, so edits made in this session
			// are dropped.
			Close();
		}
		#endregion
	}
}
