/*
 * Picks a startup mode from the number of command-line arguments. One argument is either a switch,
 * compared case-insensitively, or a folder path. Two arguments open the index-creation form, three
 * fill the main form, and any other count opens an empty main form.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SearchF
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{
		public static readonly String START_UP_OPTION_SYNCHRONIZE = "/s";
		public static readonly String START_UP_OPTION_DELETE_MENU = "/d";

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			switch (args.Length)
			{
				case 1:
					if (String.Compare(args[0], START_UP_OPTION_SYNCHRONIZE, true) == 0)
					{
						var frm = new SettingForm(args);
						// Run with no form keeps the message loop going without a main window, so
						// it ends only when Application.Exit is called.
						Application.Run();
					}
					else if (String.Compare(args[0], START_UP_OPTION_DELETE_MENU, true) == 0)
					{
						var wi = System.Security.Principal.WindowsIdentity.GetCurrent();
						var wp = new System.Security.Principal.WindowsPrincipal(wi);
						var isAdmin = wp.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);

						// Non-administrators get no deletion and no message; the process just
						// exits.
						if (isAdmin)
						{
							FileUtility.DeleteMenu();
						}
					}
					else
					{
						var path = args[0];
						var delim = System.IO.Path.DirectorySeparatorChar;

						// A trailing double quote becomes the separator, e.g. C:\dir" turns into
						// C:\dir\ on Windows.
						path = Regex.Replace(path, "\"$", "" + delim);

						Application.Run(new MainForm(path, null, null));
					}
					break;
				case 2:
					// Load must come first so that Settings.Instance holds the stored NoIndexFile
					// value.
					Settings.Load();

					Application.Run(new CreateIndexFileForm(args[0], args[1], Settings.Instance.NoIndexFile));
					break;
				case 3:
					Application.Run(new MainForm(args[0], args[1], args[2]));
					break;
				default:
					Application.Run(new MainForm(null, null, null));
					break;
			}
		}
	}
}
