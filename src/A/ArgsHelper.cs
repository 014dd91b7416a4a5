/*
 * Parses the process arguments and stores them in AppModule.args. If the first argument contains a
 * -tempfile: switch, the real arguments are read from that Unicode text file and replace the
 * originals, and the file is then deleted. When any arguments remain, the main form instance is
 * asked to add audio files from Windows Explorer. IsFromWindowsExplorer reports whether the
 * arguments look shell-supplied and caches a positive answer in AppModule.
 */
using System;
using System.IO;
using MP3JoinerExpert;

namespace A
{
	internal class ArgsHelper
	{
		public ArgsHelper()
		{
		}

		public static bool ParseArguments(string[] args)
		{
			string path;
			StreamReader streamReader;
			// With no arguments, AppModule.args is left untouched and parsing counts as success.
			if (args.Length == 0)
			{
				return true;
			}
			AppModule.args = args;
			try
			{
				// The match ignores case and uses Contains, so the switch need not begin the
				// argument.
				if (args[0].ToLower().Trim().Contains("-tempfile:"))
				{
					path = ArgsHelper.GetParameterValue(args[0]);
					streamReader = new StreamReader(path, System.Text.Encoding.Unicode);
					try
					{
						args = ArgsHelper.SplitArguments(streamReader.ReadToEnd());
						AppModule.args = args;
					}
					finally
					{
						if (streamReader != null)
						{
							((IDisposable)streamReader).Dispose();
						}
					}
					// A failed delete is ignored, so a locked or already removed temp file does
					// not fail parsing.
					try
					{
						File.Delete(path);
					}
					catch
					{
					}
				}
				if (args.Length > 0)
				{
					ArgsHelper.AddAudioFilesFromExplorer();
				}
			}
			catch (Exception exception)
			{
				// Any failure while reading or adding files is shown to the user and reported as
				// false.
				AppModule.ShowError("Error could not parse Arguments !", exception.ToString());
				return false;
			}
			return true;
		}

		private static string GetParameterValue(string parameter)
		{
			// The value starts after the first colon, so "-tempfile:'C:\a b.txt'" yields C:\a
			// b.txt. With no colon, IndexOf gives -1 and the whole string is returned.
			int colonIndex = parameter.IndexOf(":");
			if (colonIndex == parameter.Length - 1)
			{
				return "";
			}
			string substring = parameter.Substring(colonIndex + 1);
			if ((substring.StartsWith("\"") && substring.EndsWith("\"")) || (substring.StartsWith("'") && substring.EndsWith("'")))
			{
				if (substring.Length > 2)
				{
					substring = substring.Substring(1, substring.Length - 2);
				}
				else
				{
					substring = "";
				}
			}
			return substring;
		}

		public static string[] SplitArguments(string commandLine)
		{
			char[] charArray = commandLine.ToCharArray();
			bool inSingleQuotes = false;
			bool inDoubleQuotes = false;
			// Quote characters and unquoted spaces become '\n' separators, and empty pieces are
			// dropped. Example: a "b c" 'd"e' gives a, b c and d"e, because a double quote inside
			// single quotes does not toggle.
			for (int i = 0; i < charArray.Length; i++)
			{
				if (charArray[i] == '\"' && !inSingleQuotes)
				{
					inDoubleQuotes = !inDoubleQuotes;
					charArray[i] = '\n';
				}
				if (charArray[i] == '\'' && !inDoubleQuotes)
				{
					inSingleQuotes = !inSingleQuotes;
					charArray[i] = '\n';
				}
				if (!inSingleQuotes && !inDoubleQuotes && charArray[i] == ' ')
				{
					charArray[i] = '\n';
				}
			}
			return (new string(charArray)).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static bool IsFromWindowsExplorer
		{
			get
			{
				if (AppModule.IsFromWindowsExplorer)
				{
					return true;
				}
				// A positive result is stored so later reads skip the file system checks.
				if (AppModule.args.Length > 0 && (AppModule.args[0].ToLower().Trim().Contains("-tempfile:") || File.Exists(AppModule.args[0]) || Directory.Exists(AppModule.args[0])))
				{
					AppModule.IsFromWindowsExplorer = true;
					return true;
				}
				return false;
			}
		}

		public static void AddAudioFilesFromExplorer()
		{
			MP3JoinerExpert.frmMain.Instance.AddAudioFilesFromWindowsExplorer();
		}
	}
}
