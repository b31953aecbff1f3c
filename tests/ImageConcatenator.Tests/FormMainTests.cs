/*
 * Runs FormMain end to end: the command-line path with stderr captured and the exit code, written
 * image and messages checked, and the window path driven through its controls while the UI message
 * loop is pumped until the worker finishes. Each test instance points the settings folder at a
 * fresh temporary directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageConcatenator.Tests
{
	/// <summary>
	/// FormMain のジョブ(コマンドラインとウィンドウ)。設定ファイルは一時フォルダに置く。
	/// </summary>
	public class FormMainTests
	{
		public FormMainTests()
		{
			// On Unix, .NET resolves ApplicationData from XDG_CONFIG_HOME, and xUnit creates a new
			// instance per test, so each test reads and writes its own settings file.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
		}

		/// <summary>
		/// Swaps stderr for a StringWriter and restores it in finally, even if the run throws.
		/// </summary>
		private static (int code, string error) RunCommandLine(params string[] args)
		{
			var error = new StringWriter();
			var stderr = Console.Error;
			Console.SetError(error);
			try
			{
				return (new FormMain().RunAsCommandLineProgram(args), error.ToString());
			}
			finally
			{
				Console.SetError(stderr);
			}
		}

		[Fact]
		public void CommandLineWritesConcatenatedImageBesideFolder()
		{
			string folder = Tiles.Make2x2();
			Assert.Equal(0, RunCommandLine("-f", folder, "-s", "1").code);
			using(var bmp = new Bitmap(folder + ".png"))
			{
				// One probe per quadrant of the 40x20 result checks each block landed in its
				// corner with the default origin.
				Assert.Equal(new Size(40, 20), bmp.Size);
				Assert.Equal(Tiles.Colors[0].ToArgb(), bmp.GetPixel(5, 5).ToArgb());
				Assert.Equal(Tiles.Colors[1].ToArgb(), bmp.GetPixel(35, 5).ToArgb());
				Assert.Equal(Tiles.Colors[2].ToArgb(), bmp.GetPixel(5, 15).ToArgb());
				Assert.Equal(Tiles.Colors[3].ToArgb(), bmp.GetPixel(35, 15).ToArgb());
			}
		}

		[Fact]
		public void CommandLineWarnsOfOverlapAndGapAndStillWritesImage()
		{
			// Two names map to block 0_0 and 1_1 has no neighbours, so the run warns of both yet
			// returns 0 and still saves.
			string folder = Tiles.Make(("0_0.png", 20, 10, Color.Red), ("a0_0.png", 20, 10, Color.Red), ("1_1.png", 20, 10, Color.Blue));
			var result = RunCommandLine("-f", folder, "-s", "1");
			Assert.Equal(0, result.code);
			Assert.Contains("同一ブロックに画像の重複があります。", result.error);
			Assert.Contains("ブロックに欠損があります。", result.error);
			Assert.True(File.Exists(folder + ".png"));
		}

		[Theory]
		[InlineData("結合対象の画像数が0です。", "")]
		[InlineData("画像の結合に失敗しました。", "missing")]
		[InlineData("縮小比率が数値ではありません。[abc]", "", "-s", "abc")]
		public void CommandLineFailsWithMessage(string message, string subfolder, params string[] options)
		{
			// Empty subfolder gives the zero-image error; "missing" does not exist and yields the
			// generic failure text.
			string folder = Path.Combine(Tiles.Make(), subfolder);
			var result = RunCommandLine(new[] { "-f", folder }.Concat(options).ToArray());
			Assert.Equal(1, result.code);
			Assert.Equal(message, result.error.Trim());
			Assert.False(File.Exists(folder.TrimEnd('/') + ".png"));
		}

		[Fact]
		public void WindowConcatenatesAndShowsImage()
		{
			using(var form = new FormMain())
			{
				form.Show();
				form.Controls.Find("textBoxFolder", true)[0].Text = Tiles.Make2x2();
				((NumericUpDown)form.Controls.Find("numericUpDownScale", true)[0]).Value = 0.5m;
				((Button)form.Controls.Find("buttonConcatenate", true)[0]).PerformClick();
				var pictureBox = (PictureBox)form.Controls.Find("pictureBox", true)[0];
				var saveButton = form.Controls.Find("buttonSave", true)[0];
				// Polls up to 1000 times at 10 ms, pumping messages so RunWorkerCompleted, which
				// enables Save, can run.
				for(int i = 0; i < 1000 && !saveButton.Enabled; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				// Scale 0.5 halves the 40x20 result to 20x10.
				Assert.Equal(new Size(20, 10), pictureBox.Image.Size);
			}
		}
	}
}
