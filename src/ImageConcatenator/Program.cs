/*
 * Chooses between batch and interactive runs. With any argument it hands them to FormMain's
 * command-line path and returns its result as the exit code. Otherwise it shows the main window
 * and exits with 0.
 */
using System;
using System.Windows.Forms;

namespace ImageConcatenator
{
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			int ret = 0;
			if(0 < args.Length)
			{
				// コマンドラインモード
				FormMain formmain = new FormMain();
				ret = formmain.RunAsCommandLineProgram(args);
			}
			else
			{
				// GUIモード
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new FormMain());
			}
			return ret;
		}
	}
}
