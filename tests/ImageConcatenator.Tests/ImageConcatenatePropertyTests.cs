/*
 * Unit tests for ImageConcatenateProperty. One test saves settings to a fresh temp path and checks
 * that Load brings them back. The other passes bad command-line arguments to ParseCommandLineArgs
 * and checks the error text it writes through its ref parameter.
 */
using System;
using System.IO;
using Xunit;

namespace ImageConcatenator.Tests
{
	public class ImageConcatenatePropertyTests
	{
		[Fact]
		public void SaveAndLoadRestoreSettings()
		{
			// The new GUID folder keeps the path unused, so Load should return null here, and Save
			// is still expected to succeed on it.
			string filepath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings.xml");
			Assert.Null(ImageConcatenateProperty.Load(filepath));
			var prop = new ImageConcatenateProperty();
			prop.targetFolderPath = "tiles";
			prop.originPosition = OriginPosition.BottomRight;
			prop.scale = 0.25;
			prop.columnWidthMode = ColumnWidthMode.MinWidth;
			prop.minorityTruncation = false;
			Assert.True(prop.Save(prop, filepath));
			var loaded = ImageConcatenateProperty.Load(filepath);
			Assert.Equal("tiles", loaded.targetFolderPath);
			Assert.Equal(OriginPosition.BottomRight, loaded.originPosition);
			Assert.Equal(0.25, loaded.scale);
			Assert.Equal(ColumnWidthMode.MinWidth, loaded.columnWidthMode);
			Assert.False(loaded.minorityTruncation);
		}

		[Theory]
		[InlineData("引数が不正です(不足しています)。", "-f", "tiles", "-p")]
		[InlineData("不明なオプションが指定されました。[-x]", "-x", "1")]
		public void ParseCommandLineArgsRejects(string message, params string[] args)
		{
			// Starts empty, so the equality check passes only if the parser writes the message.
			string errMessage = string.Empty;
			Assert.False(new ImageConcatenateProperty().ParseCommandLineArgs(args, ref errMessage));
			Assert.Equal(message, errMessage);
		}
	}
}
