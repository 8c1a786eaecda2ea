/*
 * Each test gets a random temporary root that nothing creates in advance. Run starts the exe with
 * ProgramFiles(x86) pointed at root/pf and the event log kept as files under root/log. It asserts
 * an exit code of 0 and returns the standard output, which the tests check together with the
 * settings file and the log files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Runs the built SetScannerDriverUtility.exe with mono, as its users do, against a folder of
	/// this machine given as ProgramFiles(x86), with the event log kept in files.
	/// </summary>
	public class SetScannerDriverUtilityTests
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		private string SettingsFile
		{
			get { return Path.Combine(root, "pf", "Bradedor Financial", "D247.ScannerService", "Lanvetia.Scanner.Settings.config"); }
		}

		private string Run(params string[] args)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetScannerDriverUtility.exe");
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.EnvironmentVariables["ProgramFiles(x86)"] = Path.Combine(root, "pf");
			// This makes mono map path case and separators, so paths resolve on a case-sensitive
			// file system.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(root, "log");
			using (Process process = Process.Start(info))
			{
				// The output is read to its end before waiting, so a full pipe cannot block the
				// child process.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				Assert.Equal(0, process.ExitCode);
				return output;
			}
		}

		private string[] LogEntries()
		{
			string log = Path.Combine(root, "log");
			// Each entry is one file. EntryType 4 is Information and 1 is Error in
			// EventLogEntryType.
			return Directory.Exists(log) ? Directory.GetFiles(log, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText).ToArray() : new string[0];
		}

		[Fact]
		public void WritesTheNewScannerTypeAndLogsIt()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			File.WriteAllText(SettingsFile, "<lanvetia.scanner.settings><ScannerType value=\"TS240\"/></lanvetia.scanner.settings>");

			string output = Run("CX30");

			Assert.Contains("Lanvetia.Scanner.Settings.config", output);
			Assert.Contains("The value is now:CX30", output);
			Assert.Contains("<ScannerType value=\"CX30\" />", File.ReadAllText(SettingsFile));
			string[] entries = LogEntries();
			Assert.Equal(2, entries.Length);
			Assert.All(entries, entry => Assert.Contains("EntryType: 4", entry));
			Assert.Contains(entries, entry => entry.Contains("The value is now :CX30"));
			Assert.Contains(entries, entry => entry.Contains("has been save."));
		}

		[Fact]
		public void WithoutAnArgumentTouchesNothing()
		{
			Assert.Equal("args is null", Run().Trim());
			// The root folder is still absent, so the program wrote neither a settings file nor a
			// log entry.
			Assert.False(Directory.Exists(root));
		}

		[Fact]
		public void MissingSettingsFileIsReportedAndLogged()
		{
			string output = Run("CX30");

			Assert.Contains("does not exist.", output);
			Assert.False(File.Exists(SettingsFile));
			string entry = Assert.Single(LogEntries());
			Assert.Contains("EntryType: 1", entry);
			Assert.Contains("does not exist.", entry);
		}
	}
}
