/*
 * Test helper that paints solid-colour PNG tiles into a new GUID-named temp folder and returns
 * that folder's path. Make2x2 builds a 2x2 grid of 20x10 tiles named by column and row.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ImageConcatenator.Tests
{
	/// <summary>
	/// テスト用のタイル画像を一時フォルダに描く
	/// </summary>
	internal static class Tiles
	{
		public static readonly Color[] Colors = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };

		/// <summary>
		/// tiles: (ファイル名, 幅, 高, 色) を単色で描いて保存し、フォルダパスを返す
		/// </summary>
		public static string Make(params (string name, int width, int height, Color color)[] tiles)
		{
			// A fresh GUID per call keeps each set of tiles apart from the others.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "tiles");
			Directory.CreateDirectory(folder);
			foreach(var tile in tiles)
			{
				using(var bmp = new Bitmap(tile.width, tile.height))
				using(var g = Graphics.FromImage(bmp))
				{
					g.Clear(tile.color);
					// Written as PNG whatever extension the name carries.
					bmp.Save(Path.Combine(folder, tile.name), ImageFormat.Png);
				}
			}
			return folder;
		}

		/// <summary>
		/// 20x10 のタイル 2x2 枚 (X_Y.png の色は Colors[X + 2 * Y])
		/// </summary>
		public static string Make2x2()
		{
			// For example, 1_1.png gets Colors[1 + 2 * 1] = Colors[3], which is yellow.
			return Make(("0_0.png", 20, 10, Colors[0]), ("1_0.png", 20, 10, Colors[1]),
			            ("0_1.png", 20, 10, Colors[2]), ("1_1.png", 20, 10, Colors[3]));
		}
	}
}
