/*
 * Keeps one shared back image window. DefInstance builds the form on first use or once the
 * previous one is disposed, and hooks Closed so that closing disposes it and clears the field; the
 * next access then builds a fresh form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CSharpDemo
{
	/// <summary>
	/// The back image window. The driver draws the back image into its handle.
	/// </summary>
	internal class frmBack : Form
	{
		private static frmBack m_vb6FormDefInstance;

		private static bool m_InitializingDefInstance;

		public static frmBack DefInstance
		{
			get
			{
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new frmBack();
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

		public frmBack()
		{
			// A form built directly, outside DefInstance, becomes the shared instance only when it
			// is the entry point's declaring type, and the catch ignores any failure of that
			// check.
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = SystemColors.Control;
			ClientSize = new Size(600, 250);
			Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			MaximizeBox = false;
			Name = "frmBack";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Back Image";
			ResumeLayout(false);
		}
	}
}
