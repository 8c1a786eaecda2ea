/*
 * An About dialog that, when it loads, asks the DCCAPI scanner driver about the attached device
 * and fills a read-only text box with the vendor, product, adapter, serial number, usage estimate
 * and the list of supported models. It also fills its labels from assembly metadata and from the
 * driver's version calls. A shared default form is built lazily through DefInstance. When that
 * form closes, the default is cleared so that the next access builds a new one. ScannerInfo runs
 * first in the Load handler, and the release string it returns is used for the firmware label.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CSharpDemo
{
	internal class frmAbout : Form
	{
		/// <summary>
		/// Shared default form. The DefInstance getter, the DefInstance setter or the constructor
		/// can set it.
		/// </summary>
		private static frmAbout m_vb6FormDefInstance;

		/// <summary>
		/// True only while the DefInstance getter is running the constructor.
		/// </summary>
		private static bool m_InitializingDefInstance;

		private System.ComponentModel.IContainer components;

		public ToolTip ToolTip1;

		public TextBox txtScannerInfo;

		public Button cmdOK;

		public Label lblFirmwareVer;

		public Label lblAPIVer;

		public Label lblCopyright;

		public Label lblTitle;

		/// <summary>
		/// A form that became the default in its constructor, outside this getter, has no Closed
		/// handler attached. Once such a form is closed, the IsDisposed check causes it to be
		/// replaced.
		/// </summary>
		public static frmAbout DefInstance
		{
			get
			{
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					// The flag makes the constructor store this instance as the default before the
					// Closed handler is attached.
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new frmAbout();
					// Clearing the default on close makes the next DefInstance access build a
					// fresh form instead of returning a disposed one.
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

		public frmAbout()
		{
			// Only the first constructed instance can become the default, and only when
			// DefInstance is building it or when this form's type holds the program entry point.
			if (m_vb6FormDefInstance == null)
			{
				if (m_InitializingDefInstance)
				{
					m_vb6FormDefInstance = this;
				}
				else
				{
					// EntryPoint can be null, for example when the assembly is loaded without one.
					// Any exception here is swallowed, so the form still builds without becoming
					// the default.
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

		/// <summary>
		/// Runs on Closed. It disposes the form and then drops the shared reference.
		/// </summary>
		private void ReleaseResources(object eventSender, EventArgs eventArgs)
		{
			Dispose(Disposing: true);
			m_vb6FormDefInstance = null;
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool Disposing)
		{
			// components owns the ToolTip. It stays null if InitializeComponent never ran.
			if (Disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(Disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			txtScannerInfo = new TextBox();
			cmdOK = new Button();
			lblFirmwareVer = new Label();
			lblAPIVer = new Label();
			lblCopyright = new Label();
			lblTitle = new Label();
			SuspendLayout();
			txtScannerInfo.AcceptsReturn = true;
			txtScannerInfo.BackColor = SystemColors.Control;
			txtScannerInfo.Cursor = Cursors.IBeam;
			txtScannerInfo.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtScannerInfo.ForeColor = SystemColors.WindowText;
			txtScannerInfo.Location = new System.Drawing.Point(42, 141);
			txtScannerInfo.MaxLength = 0;
			txtScannerInfo.Multiline = true;
			txtScannerInfo.Name = "txtScannerInfo";
			txtScannerInfo.ReadOnly = true;
			txtScannerInfo.RightToLeft = RightToLeft.No;
			txtScannerInfo.ScrollBars = ScrollBars.Vertical;
			txtScannerInfo.Size = new Size(301, 79);
			txtScannerInfo.TabIndex = 4;
			cmdOK.BackColor = SystemColors.Control;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdOK.ForeColor = SystemColors.ControlText;
			cmdOK.Location = new System.Drawing.Point(288, 228);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(84, 23);
			cmdOK.TabIndex = 0;
			cmdOK.Text = "OK";
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += cmdOK_Click;
			lblFirmwareVer.BackColor = SystemColors.Control;
			lblFirmwareVer.Cursor = Cursors.Default;
			lblFirmwareVer.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblFirmwareVer.ForeColor = SystemColors.ControlText;
			lblFirmwareVer.Location = new System.Drawing.Point(56, 64);
			lblFirmwareVer.Name = "lblFirmwareVer";
			lblFirmwareVer.RightToLeft = RightToLeft.No;
			lblFirmwareVer.Size = new Size(259, 15);
			lblFirmwareVer.TabIndex = 5;
			lblFirmwareVer.Text = "Firmware Ver";
			lblFirmwareVer.TextAlign = ContentAlignment.TopCenter;
			lblAPIVer.BackColor = SystemColors.Control;
			lblAPIVer.Cursor = Cursors.Default;
			lblAPIVer.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAPIVer.ForeColor = SystemColors.ControlText;
			lblAPIVer.Location = new System.Drawing.Point(56, 42);
			lblAPIVer.Name = "lblAPIVer";
			lblAPIVer.RightToLeft = RightToLeft.No;
			lblAPIVer.Size = new Size(259, 15);
			lblAPIVer.TabIndex = 3;
			lblAPIVer.Text = "API Ver";
			lblAPIVer.TextAlign = ContentAlignment.TopCenter;
			lblAPIVer.Click += lblAPIVer_Click;
			lblCopyright.BackColor = SystemColors.Control;
			lblCopyright.Cursor = Cursors.Default;
			lblCopyright.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCopyright.ForeColor = SystemColors.ControlText;
			lblCopyright.Location = new System.Drawing.Point(39, 89);
			lblCopyright.Name = "lblCopyright";
			lblCopyright.RightToLeft = RightToLeft.No;
			lblCopyright.Size = new Size(281, 15);
			lblCopyright.TabIndex = 2;
			lblCopyright.Text = "Copyright";
			lblCopyright.TextAlign = ContentAlignment.MiddleCenter;
			lblCopyright.Click += lblCopyright_Click;
			lblTitle.BackColor = Color.Transparent;
			lblTitle.Cursor = Cursors.Default;
			lblTitle.Font = new Font("Arial", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblTitle.ForeColor = Color.Black;
			lblTitle.Location = new System.Drawing.Point(12, 9);
			lblTitle.Name = "lblTitle";
			lblTitle.RightToLeft = RightToLeft.No;
			lblTitle.Size = new Size(358, 24);
			lblTitle.TabIndex = 1;
			lblTitle.Text = "Application Title";
			lblTitle.TextAlign = ContentAlignment.TopCenter;
			lblTitle.Click += lblTitle_Click;
			AcceptButton = cmdOK;
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = SystemColors.Control;
			ClientSize = new Size(382, 257);
			Controls.Add(txtScannerInfo);
			Controls.Add(cmdOK);
			Controls.Add(lblFirmwareVer);
			Controls.Add(lblAPIVer);
			Controls.Add(lblCopyright);
			Controls.Add(lblTitle);
			Cursor = Cursors.Default;
			Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Location = new System.Drawing.Point(510, 227);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmAbout";
			RightToLeft = RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "About";
			Load += frmAbout_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Returns the driver call's result unchanged. The Load handler treats any negative value
		/// as no scanner present.
		/// </summary>
		public int ScannerInfo(ref byte bytAdapter, ref byte bytTarget, ref string strVendor, ref string strProduct, ref string strRelease)
		{
			// Each buffer starts with 255 characters of capacity for the driver to fill. Only the
			// contents present after the call are copied back into the ref strings.
			StringBuilder sVendor = new StringBuilder(255);
			StringBuilder sProduct = new StringBuilder(255);
			StringBuilder sRelease = new StringBuilder(255);
			// Adapter and target are passed by ref, so the values the driver reports come back to
			// the caller.
			int result = DCCAPI.BUICGetScannerInfo(ref bytAdapter, ref bytTarget, sVendor, sProduct, sRelease, 0);
			strVendor = sVendor.ToString();
			strProduct = sProduct.ToString();
			strRelease = sRelease.ToString();
			return result;
		}

		private void cmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			Close();
		}

		private void frmAbout_Load(object eventSender, EventArgs eventArgs)
		{
			string strVendor = string.Empty;
			string strProduct = string.Empty;
			string strRelease = string.Empty;
			byte bytAdapter = 0;
			byte bytTarget = 0;
			// On failure strRelease stays empty, so the firmware label shows only its prefix.
			if (ScannerInfo(ref bytAdapter, ref bytTarget, ref strVendor, ref strProduct, ref strRelease) < 0)
			{
				txtScannerInfo.Text = "No device detected.";
			}
			else
			{
				// For example, adapter 1 and target 3 produce the text "Adapter 1, SCSI ID 3" on
				// the third line.
				txtScannerInfo.Text = strVendor + "\r\n" + strProduct + "\r\nAdapter " + bytAdapter.ToString() + ", SCSI ID " + bytTarget.ToString();
				// The driver writes the serial number into this buffer, which starts with 255
				// characters of capacity.
				StringBuilder sSerial = new StringBuilder(255);
				int nIngestedSinceLastMaintenance = 0;
				int nMinutes = 0;
				// Serial number and usage lines are added only when this second call is
				// non-negative. Otherwise the box keeps just the device lines.
				if (DCCAPI.BUICGetScannerSerialNumber(sSerial, ref nIngestedSinceLastMaintenance, ref nMinutes) >= 0)
				{
					txtScannerInfo.Text = txtScannerInfo.Text + "\r\nSerial No. " + sSerial;
					txtScannerInfo.Text = txtScannerInfo.Text + "\r\nEst. " + nIngestedSinceLastMaintenance.ToString() + " docs in " + nMinutes.ToString() + " minutes.";
				}
			}
			// The supported-device list is appended in both branches, so it appears even when no
			// device was detected.
			txtScannerInfo.Text +=  "\r\nSupported Devices-\r\n";
			// Each set bit adds one model line. Lines appear in the order of these checks, not in
			// bit order.
			int lSupportedScanners = DCCAPI.DCCAPISupportedScanners();
			// For example, a value of 0x24 sets bits 0x20 and 4, which gives "TS/300EBS" followed
			// by "TS/400".
			if ((lSupportedScanners & 1) != 0)
			{
				txtScannerInfo.Text += "    BUIC 1000\r\n";
			}
			if ((lSupportedScanners & 2) != 0)
			{
				txtScannerInfo.Text += "    BUIC 1500\r\n";
			}
			if ((lSupportedScanners & 8) != 0)
			{
				txtScannerInfo.Text += "    TS/200\r\n";
			}
			if ((lSupportedScanners & 0x10) != 0)
			{
				txtScannerInfo.Text += "    TS/300\r\n";
			}
			if ((lSupportedScanners & 0x20) != 0)
			{
				txtScannerInfo.Text += "    TS/300EBS\r\n";
			}
			if ((lSupportedScanners & 4) != 0)
			{
				txtScannerInfo.Text += "    TS/400\r\n";
			}
			if ((lSupportedScanners & 0x40) != 0)
			{
				txtScannerInfo.Text += "    TS/220\r\n";
			}
			if ((lSupportedScanners & 0x80) != 0)
			{
				txtScannerInfo.Text += "    TS/230\r\n";
			}
			if ((lSupportedScanners & 0x400) != 0)
			{
				txtScannerInfo.Text += "    TS/240\r\n";
			}
			if ((lSupportedScanners & 0x100) != 0)
			{
				txtScannerInfo.Text += "    TS/4120\r\n";
			}
			if ((lSupportedScanners & 0x200) != 0)
			{
				txtScannerInfo.Text += "    CX30\r\n";
			}
			// The full display name includes version, culture and public key token, not just the
			// simple name.
			lblTitle.Text = Assembly.GetExecutingAssembly().GetName().ToString();
			Text = "About " + Assembly.GetExecutingAssembly().GetName().ToString();
			// The driver's version result is appended directly after the fixed prefix.
			lblAPIVer.Text = "API Version " + DCCAPI.DCCAPIVersion();
			lblFirmwareVer.Text = "Firmware Version " + strRelease;
			object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), inherit: false);
			if (customAttributes.Length == 0)
			{
				lblCopyright.Text = "";
			}
			else
			{
				lblCopyright.Text = ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
			}
		}

		/// <summary>
		/// These empty handlers are wired to the label clicks in InitializeComponent, so clicking a
		/// label has no effect.
		/// </summary>
		private void lblCopyright_Click(object sender, EventArgs e)
		{
		}

		private void lblTitle_Click(object sender, EventArgs e)
		{
		}

		private void lblAPIVer_Click(object sender, EventArgs e)
		{
		}
	}
}
