#region Usings

using System;
using System.Collections.Generic;
using System.IO;

#endregion
namespace CSharpDemo
{
	internal static class Utility
	{
		// Driver error codes, as positive numbers, and their text
		private static readonly Dictionary<int, string> errTable = new Dictionary<int, string>();

		public static bool DirExists(string path)
		{
			return Directory.Exists(path);
		}

		#region Error handling
		/// <summary>
		/// Loads the error table from DCCAPIErrors.txt beside the exe: one "code,text" a line.
		/// </summary>
		public static void errLoader()
		{
			errTable.Clear();
			foreach (string line in File.ReadAllLines(DCCAPI.mstrPath + "\\DCCAPIErrors.txt"))
			{
				int comma = line.IndexOf(',');
				if (comma > 0)
				{
					errTable[int.Parse(line.Substring(0, comma))] = line.Substring(comma + 1);
				}
			}
		}

		/// <summary>
		/// Shows the error in the red label and appends it to errlog.txt. The code is handed back
		/// as a positive number, so the caller does not report it again.
		/// </summary>
		public static void errHandler(ref int code)
		{
			code = Math.Abs(code);
			string text;
			if (!errTable.TryGetValue(code, out text))
			{
				text = code.ToString();
			}
			frmDemo.DefInstance.lblErr.Text = "Error " + text;
			File.AppendAllText(DCCAPI.mstrPath + "\\errlog.txt", "Error " + text + Environment.NewLine);
		}
		#endregion

		public static string SortTblLoader()
		{
			return File.ReadAllText(DCCAPI.mstrPath + "\\SortTable.txt");
		}
	}
}
