/*
 * Calls the manager's steps directly, in the order name scan, size scan, allocation,
 * concatenation, and checks sizes and pixel colours of the result. The helpers stop at each step
 * so failures can be forced at the file scan, at allocation or at cancellation, and the status and
 * message read right after.
 */
using System.ComponentModel;
using System.Drawing;
using Xunit;
using Status = ImageConcatenator.ImageConcatenateManager.ProcessingStatus;

namespace ImageConcatenator.Tests
{
	/// <summary>
	/// 結合の規則(原点、切り捨て、フィット、列幅・行高、警告、エラー、中止)
	/// </summary>
	public class ImageConcatenateManagerTests
	{
		/// <summary>
		/// Only folder and scale are set; every other option keeps the settings class defaults.
		/// </summary>
		private static ImageConcatenateProperty Property(string folder, double scale = 1.0)
		{
			var prop = new ImageConcatenateProperty();
			prop.targetFolderPath = folder;
			prop.scale = scale;
			return prop;
		}

		/// <summary>
		/// ファイル名とサイズの走査までを実行する
		/// </summary>
		private static ImageConcatenateManager Scan(ImageConcatenateProperty prop)
		{
			var manager = new ImageConcatenateManager();
			manager.Clear();
			Assert.True(manager.GleanTargetImageFileNameInfo(prop, null));
			Assert.True(manager.GleanTargetImageFileSizeInfo(prop, null));
			return manager;
		}

		/// <summary>
		/// クラスコメントの順に全手順を実行する
		/// </summary>
		private static ImageConcatenateManager Concatenate(ImageConcatenateProperty prop)
		{
			var manager = Scan(prop);
			Assert.True(manager.AllocateConcatImage(prop));
			Assert.True(manager.ConcatenateImage(prop, null));
			return manager;
		}

		private static void AssertColor(Color expected, Bitmap bmp, int x, int y)
		{
			// Compares ARGB values because Color equality also compares names, so Color.Red
			// differs from an unnamed pixel of the same colour.
			Assert.Equal(expected.ToArgb(), bmp.GetPixel(x, y).ToArgb());
		}

		[Theory]
		[InlineData(OriginPosition.UpperLeft, 5, 5)]
		[InlineData(OriginPosition.BottomRight, 25, 15)]
		public void OriginPlacesFirstBlockInItsCorner(OriginPosition origin, int x, int y)
		{
			var prop = Property(Tiles.Make2x2());
			prop.originPosition = origin;
			var bmp = Concatenate(prop).ConcatenatedImage;
			Assert.Equal(new Size(40, 20), bmp.Size);
			AssertColor(Tiles.Colors[0], bmp, x, y);
			// Block 3 sits in the opposite corner: for UpperLeft (5,5) it is probed at (25,15),
			// and for BottomRight the reverse.
			AssertColor(Tiles.Colors[3], bmp, 30 - x, 20 - y);
		}

		[Theory]
		[InlineData(true, 30)]
		[InlineData(false, 31)]
		public void TruncationSetsSizeAndBottomRightOriginFillsIt(bool truncation, int size)
		{
			// Each 105px tile scales to 10.5 at 0.1 across three columns; truncation makes each
			// column 10 for 30, otherwise the test expects 31. NearestNeighbor keeps corner pixels
			// pure.
			var prop = Property(Tiles.Make(("0_0.png", 105, 105, Color.Red), ("1_1.png", 105, 105, Color.Lime), ("2_2.png", 105, 105, Color.Blue)), 0.1);
			prop.minorityTruncation = truncation;
			prop.originPosition = OriginPosition.BottomRight;
			prop.interpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			var bmp = Concatenate(prop).ConcatenatedImage;
			Assert.Equal(new Size(size, size), bmp.Size);
			// With the origin bottom right, block 2_2 (blue) lands top left and 0_0 (red) bottom
			// right.
			AssertColor(Color.Blue, bmp, 0, 0);
			AssertColor(Color.Red, bmp, size - 1, size - 1);
		}

		/// <summary>
		/// (0,0) だけ 20x20、他は 10x10。列0・行0の幅と高がモードで決まる。
		/// </summary>
		[Theory]
		[InlineData(ColumnWidthMode.MaxWidth, RowHeightMode.MaxHeight, false, 30, 0)]
		[InlineData(ColumnWidthMode.MaxWidth, RowHeightMode.MaxHeight, true, 30, 255)]
		[InlineData(ColumnWidthMode.MinWidth, RowHeightMode.MinHeight, false, 20, 255)]
		public void ModesSetBlockSizeAndFitStretchesTiles(ColumnWidthMode columnWidthMode, RowHeightMode rowHeightMode, bool fit, int size, int alphaBesideNarrowTile)
		{
			// Max modes make column 0 and row 0 20 wide and high, giving 30; min modes give 10
			// each, giving 20, where the probe falls inside a block that fills its cell.
			var prop = Property(Tiles.Make(("0_0.png", 20, 20, Color.Red), ("1_0.png", 10, 10, Color.Lime),
			                               ("0_1.png", 10, 10, Color.Blue), ("1_1.png", 10, 10, Color.Yellow)));
			prop.columnWidthMode = columnWidthMode;
			prop.rowHeightMode = rowHeightMode;
			prop.imageBlockSizeFit = fit;
			var bmp = Concatenate(prop).ConcatenatedImage;
			Assert.Equal(new Size(size, size), bmp.Size);
			// 列0の幅が20なら、幅10の (0,1) の右側はフィット時だけ塗られる
			Assert.Equal(alphaBesideNarrowTile, bmp.GetPixel(15, size - 5).A);
		}

		[Fact]
		public void NoMatchingFileIsError()
		{
			var manager = new ImageConcatenateManager();
			// A name without block numbers yields no target, so the scan fails with the zero-image
			// message.
			Assert.False(manager.GleanTargetImageFileNameInfo(Property(Tiles.Make(("image.png", 10, 10, Color.Red))), null));
			Assert.Equal(Status.Error, manager.GetProcessingStatus());
			Assert.Equal("結合対象の画像数が0です。", manager.ErrorMessage);
		}

		[Fact]
		public void FailedAllocationIsError()
		{
			// Scale 0 gives a zero-size image, so allocation fails after both scans succeed.
			var prop = Property(Tiles.Make2x2(), 0.0);
			var manager = Scan(prop);
			Assert.False(manager.AllocateConcatImage(prop));
			Assert.Equal(Status.Error, manager.GetProcessingStatus());
			Assert.StartsWith("結合する画像メモリの確保に失敗しました。", manager.ErrorMessage);
		}

		[Fact]
		public void CancelDuringConcatenationAborts()
		{
			var prop = Property(Tiles.Make2x2());
			var manager = Scan(prop);
			Assert.True(manager.AllocateConcatImage(prop));
			var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			// Cancelling before the call leaves CancellationPending true, so concatenation stops
			// at once with Abort and no image.
			worker.CancelAsync();
			Assert.False(manager.ConcatenateImage(prop, worker));
			Assert.Equal(Status.Abort, manager.GetProcessingStatus());
			Assert.Null(manager.ConcatenatedImage);
		}
	}
}
