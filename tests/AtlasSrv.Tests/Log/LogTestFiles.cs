using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace CALBEREL.Atlas.Tests.Log
{
	/// <summary>
	/// Reads the log files the file handler writes in the background.
	/// </summary>
	internal static class LogTestFiles
	{
		/// <summary>
		/// A new empty folder for log files.
		/// </summary>
		public static string NewFolder()
		{
			string l_folder = Path.Combine(Path.GetTempPath(), "atlas-log-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(l_folder);
			return l_folder;
		}

		/// <summary>
		/// The text of the files a_pattern in a_folder once it holds a_expected, or after five
		/// seconds what it holds then.
		/// </summary>
		public static string WaitFor(string a_folder, string a_pattern, string a_expected)
		{
			string l_text = "";
			for (int i = 0; i < 50 && !l_text.Contains(a_expected); i++)
			{
				Thread.Sleep(100);
				l_text = string.Concat(System.IO.Directory.GetFiles(a_folder, a_pattern).Select(Read));
			}
			return l_text;
		}

		private static string Read(string a_file)
		{
			using (FileStream l_stream = new FileStream(a_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader l_reader = new StreamReader(l_stream))
				return l_reader.ReadToEnd();
		}
	}
}
