/*
 * Builds a read-only diagnostics dialog whose text is filled once, when the form loads, from
 * driver queries; OK only closes it.
 */
#region Usings

using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion
namespace CSharpDemo
{
	/// <summary>
	/// Shows the scanner's diagnostics, read from the driver when the dialog opens.
	/// </summary>
	internal class frmDiag : Form
	{
		public TextBox txtDiag;

		public Button cmdOK;

		public frmDiag()
		{
			InitializeComponent();
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			txtDiag = new TextBox();
			cmdOK = new Button();
			SuspendLayout();
			txtDiag.BackColor = SystemColors.Control;
			txtDiag.Location = new System.Drawing.Point(12, 12);
			txtDiag.Multiline = true;
			txtDiag.Name = "txtDiag";
			txtDiag.ReadOnly = true;
			txtDiag.ScrollBars = ScrollBars.Vertical;
			txtDiag.Size = new Size(300, 100);
			txtDiag.TabIndex = 1;
			cmdOK.Location = new System.Drawing.Point(228, 120);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(84, 23);
			cmdOK.TabIndex = 0;
			cmdOK.Text = "OK";
			cmdOK.Click += cmdOK_Click;
			AcceptButton = cmdOK;
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(324, 153);
			Controls.Add(txtDiag);
			Controls.Add(cmdOK);
			Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmDiag";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Scanner Diagnostics";
			Load += frmDiag_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		private void frmDiag_Load(object eventSender, EventArgs eventArgs)
		{
			// The first two lines show the raw numbers returned for parameter 167 and by
			// BUICStatus.
			txtDiag.Text = "Scanner Type: " + DCCAPI.BUICGetParam(167).ToString() + "\r\nStatus: " + DCCAPI.BUICStatus().ToString();
			StringBuilder stringBuffer = new StringBuilder(255);
			int nIngestedSinceLastMaintenance = 0;
			int nMinutes = 0;
			int l_Reply = DCCAPI.BUICGetScannerSerialNumber(stringBuffer, ref nIngestedSinceLastMaintenance, ref nMinutes);
			// A negative reply replaces the serial and maintenance lines with the error code;
			// otherwise the builder and both counters are shown as the driver wrote them.
			if (l_Reply < 0)
			{
				txtDiag.Text += "\r\nSerial No. unavailable, error " + l_Reply.ToString();
			}
			else
			{
				txtDiag.Text += "\r\nSerial No. " + stringBuffer + "\r\nSince maintenance: " + nIngestedSinceLastMaintenance.ToString() + " docs in " + nMinutes.ToString() + " minutes.";
			}
		}

		private void cmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			Close();
		}
	}
}
