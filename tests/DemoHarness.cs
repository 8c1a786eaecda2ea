using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CSharpDemo;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Runs a demo test in a program process of its own: this assembly, started with mono from
	/// the build folder, so that the demo finds its files beside the exe as it does when it runs.
	/// There the test starts the demo's main window against the scanner stand-in with a hopper
	/// the test writes, and drives it through its own controls.
	/// </summary>
	internal static class DemoHarness
	{
		private static bool inProgram;

		[STAThread]
		private static void Main(string[] args)
		{
			inProgram = true;
			try
			{
				typeof(DemoTests).GetMethod(args[0]).Invoke(new DemoTests(), null);
				Environment.Exit(0);
			}
			catch (TargetInvocationException exception)
			{
				Console.Error.WriteLine(exception.InnerException);
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Starts the program with the hopper holding the given MICR lines (none: no hopper at
		/// all) and the scanner type given (null: unset), then runs the test on its main window.
		/// Returns the scanner stand-in's log of calls as the program left it.
		/// </summary>
		public static string[] InProgram(string scannerType, string[] documents, Action<frmDemo> test, [CallerMemberName] string name = null)
		{
			if (inProgram)
			{
				frmDemo.DefInstance.Show();
				test(frmDemo.DefInstance);
				return DeviceLog();
			}
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			string images = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");
			if (Directory.Exists(images))
			{
				Directory.Delete(images, true);
			}
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe") + "\" " + name);
			info.UseShellExecute = false;
			info.RedirectStandardError = true;
			if (documents.Length > 0)
			{
				info.EnvironmentVariables["DCCAPI_HOPPER"] = Path.Combine(folder, "hopper.txt");
				File.WriteAllLines(info.EnvironmentVariables["DCCAPI_HOPPER"], documents);
			}
			info.EnvironmentVariables["DCCAPI_LOG"] = Path.Combine(folder, "device.log");
			if (scannerType != null)
			{
				info.EnvironmentVariables["DCCAPI_SCANNER_TYPE"] = scannerType;
			}
			using (Process program = Process.Start(info))
			{
				Task<string> errors = program.StandardError.ReadToEndAsync();
				if (!program.WaitForExit(120000))
				{
					program.Kill();
					Assert.Fail("The program did not end.");
				}
				Assert.True(program.ExitCode == 0, errors.Result);
			}
			return File.ReadAllLines(info.EnvironmentVariables["DCCAPI_LOG"]);
		}

		/// <summary>
		/// Opens a modal dialog through the program's own control, then acts on it once it shows;
		/// the action closes it.
		/// </summary>
		public static void Dialog<T>(Action open, Action<T> act) where T : Form
		{
			Exception error = null;
			frmDemo.DefInstance.BeginInvoke((Action)(() =>
			{
				T dialog = Application.OpenForms.OfType<T>().Single();
				try
				{
					act(dialog);
				}
				catch (Exception exception)
				{
					error = exception;
					dialog.Close();
				}
			}));
			open();
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		/// <summary>Handles the window events until the condition holds, ten seconds at most.</summary>
		public static void WaitFor(Func<bool> condition)
		{
			for (int i = 0; i < 100 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
		}

		public static string[] DeviceLog()
		{
			string log = Environment.GetEnvironmentVariable("DCCAPI_LOG");
			return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
		}

		public static string[] Images()
		{
			return Directory.GetFiles(DCCAPI.mstrPath + "/Images").Select(Path.GetFileName).OrderBy(name => name).ToArray();
		}
	}
}
