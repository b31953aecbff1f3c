/*
 * Builds one mosaic bitmap from tile images whose file names carry X and Y block indices. Callers
 * run Clear, then GleanTargetImageFileNameInfo to map each block to a file, then
 * GleanTargetImageFileSizeInfo to fix per-column widths and per-row heights, then
 * AllocateConcatImage to create the canvas, and finally ConcatenateImage to draw each tile. Each
 * step reads what the previous one stored. The block dictionaries, the width and height tables,
 * the summed sizes and the canvas are shared instance state, so a new run needs Clear first. Each
 * step reports its outcome through the processing status and ErrorMessage, and the bool steps
 * return false on failure or cancellation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ImageConcatenator
{
	internal class ImageConcatenateManager
	{
		/// <summary>
		/// SustainableError covers duplicate or missing blocks, after which the step still returns
		/// true. Each step only moves from Processing to Complete when no other status was set in
		/// the meantime.
		/// </summary>
		public enum ProcessingStatus
		{
			None,
			Processing,			// 処理中
			Suspend,			// 一時停止
			Complete,			// 処理完了
			Abort,				// 処理中止
			Error,				// (処理)エラー
			SustainableError,	// 継続可能なエラー
		};
		public Bitmap							ConcatenatedImage = null;
		public string							ErrorMessage = string.Empty;
		private ProcessingStatus				processingStatus;

		/// <summary>
		/// The bounds start inverted so that the first parsed index sets both of them. Because the
		/// maximum starts at 0, it never drops below 0.
		/// </summary>
		public Point							blockIndexMin = new Point(int.MaxValue, int.MaxValue);
		public Point							blockIndexMax = new Point(       0,           0);
		/// <summary>
		/// Maps a column index to the chosen pixel width of that column.
		/// GleanTargetImageFileSizeInfo fills it, and it is summed for the canvas size and for tile
		/// offsets.
		/// </summary>
		private Dictionary<int, int>			m_wDict = new Dictionary<int, int>();
		/// <summary>
		/// Maps a row index to its height in pixels, filled and used the same way as the column
		/// table.
		/// </summary>
		private Dictionary<int, int>			m_hDict = new Dictionary<int, int>();
		/// <summary>
		/// Maps a block (X column, Y row) to the file drawn there. Only the first file seen for a
		/// block is kept.
		/// </summary>
		public Dictionary<Point, string>		BlockImageDict = new Dictionary<Point, string>();
		/// <summary>
		/// These are unscaled sums of all column widths and row heights. They accumulate with +=,
		/// so Clear must reset them before sizes are gathered again.
		/// </summary>
		public int								originalImageWidth = 0;
		public int								originalImageHeight = 0;
		/// <summary>
		/// 同一ブロック上に画像ファイルが存在する場合は[重複画像リスト]へ加え、初期化する。
		/// </summary>
		public Dictionary<Point, List<string>>	OverlapImageDict = new Dictionary<Point, List<string>>();

		/// <summary>
		/// 処理状態とダイアログ情報を初期化する
		/// </summary>
		public void Clear()
		{
			this.SetProcessingStatus(ProcessingStatus.None);

			// Disposing before dropping the reference releases the GDI+ bitmap memory at once
			// rather than at finalization.
			if(this.ConcatenatedImage != null)
			{
				this.ConcatenatedImage.Dispose();
				this.ConcatenatedImage = null;
			}
			this.blockIndexMin = new Point(int.MaxValue, int.MaxValue);
			this.blockIndexMax = new Point(0          , 0);
			this.originalImageWidth = 0;
			this.originalImageHeight = 0;
			this.m_wDict.Clear();
			this.m_hDict.Clear();
			this.BlockImageDict.Clear();
			this.OverlapImageDict.Clear();
			this.ErrorMessage = string.Empty;
			return;
		}

		/// <summary>
		/// 指定されたファイルパスから画像ファイルの情報を取得する。
		/// </summary>
		/// <param name="prop">処理プロパティ</param>
		/// <param name="worker">進捗報告を行う対象のワーカー</param>
		/// <returns>可否</returns>
		public bool GleanTargetImageFileNameInfo(ImageConcatenateProperty prop, BackgroundWorker worker)
		{
			this.SetProcessingStatus(ProcessingStatus.Processing);
			try
			{
				// ---指定フォルダ内の指定された書式のファイルを探して登録する
				var files = System.IO.Directory.GetFiles(prop.targetFolderPath);
				// The pattern must define named groups X and Y. IgnoreCase lets ".PNG" match a
				// lowercase pattern. Match is not anchored, so a file name only has to contain the
				// pattern.
				var rg = new Regex(prop.fileSearchPattern, RegexOptions.IgnoreCase|RegexOptions.Singleline);
				int i = 0;
				foreach(string filepath in files)
				{
					var filename = System.IO.Path.GetFileName(filepath);
					var match = rg.Match(filename);
					if(match.Success)
					{
						int X = 0;
						int Y = 0;
						// A file whose X or Y group is not an integer is skipped, and so is its
						// progress update below. A pattern without an X group makes every file
						// skip here.
						if(!int.TryParse(match.Groups["X"].Value, out X)) continue;
						this.blockIndexMin.X = Math.Min(this.blockIndexMin.X, X);
						this.blockIndexMax.X = Math.Max(this.blockIndexMax.X, X);
						if(!int.TryParse(match.Groups["Y"].Value, out Y)) continue;
						this.blockIndexMin.Y = Math.Min(this.blockIndexMin.Y, Y);
						this.blockIndexMax.Y = Math.Max(this.blockIndexMax.Y, Y);
						Point point = new Point(X, Y);
						// The first file found for a block is the one drawn. Later files for the
						// same block are only listed in OverlapImageDict.
						if(this.BlockImageDict.ContainsKey(point))
						{
							this.AddOverlapImageFileDict(point, filepath);
						}
						else
						{
							this.BlockImageDict.Add(point, filepath);
						}
					}
					i++;
					if(worker != null)
					{
						// The percentage counts every directory entry examined, non-matching ones
						// included. For example, 3 of 8 files gives 300/8 = 37.
						worker.ReportProgress(100 * i / files.Length);
						if(worker.CancellationPending)
						{
							// Cancelling leaves the block tables partly filled until Clear resets
							// them.
							this.SetProcessingStatus(ProcessingStatus.Abort);
							return false;
						}
					}
				}
				// ---処理状況のチェック
				if(this.BlockImageDict.Count <= 0)
				{
					// Finding no matching file is a hard error, unlike the duplicates or gaps
					// checked below.
					this.ErrorMessage = "結合対象の画像数が0です。";
					this.SetProcessingStatus(ProcessingStatus.Error);
					return false;
				}
				if(0 < this.OverlapImageDict.Count)
				{
					this.ErrorMessage = "同一ブロックに画像の重複があります。"
					                  + Environment.NewLine;
					// Duplicates only downgrade the status, and the method still returns true.
					this.SetProcessingStatus(ProcessingStatus.SustainableError);
				}
				// Every cell of the bounding rectangle from blockIndexMin to blockIndexMax must
				// have a file. For example, files 0_0, 1_0 and 0_1 leave 1_1 empty and add the
				// missing-block message.
				for(i = this.blockIndexMin.X; i <= this.blockIndexMax.X; i++)
				{// 画像欠損の有無
					for(int j = this.blockIndexMin.Y; j <= this.blockIndexMax.Y; j++)
					{
						Point point = new Point(i, j);
						if(!this.BlockImageDict.ContainsKey(point))
						{
							this.ErrorMessage = this.ErrorMessage
							                  + "ブロックに欠損があります。"
							                  + Environment.NewLine;
							this.SetProcessingStatus(ProcessingStatus.SustainableError);
							break;
						}
					}
				}
				// The step is promoted to Complete only if no warning was recorded, so a
				// SustainableError reaches the caller.
				if(this.GetProcessingStatus() == ProcessingStatus.Processing) this.SetProcessingStatus(ProcessingStatus.Complete);
			}
			catch
			{
				this.SetProcessingStatus(ProcessingStatus.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 画像ファイルブロック情報とサイズを取得
		/// </summary>
		public bool GleanTargetImageFileSizeInfo(ImageConcatenateProperty prop, BackgroundWorker worker)
		{
			this.SetProcessingStatus(ProcessingStatus.Processing);
			try
			{
				int i = 0;
				// Each tile is opened only to read its dimensions and is then disposed, so one
				// decoded image is held at a time.
				foreach(KeyValuePair<Point, string> pair in this.BlockImageDict)
				{
					int X = pair.Key.X;
					int Y = pair.Key.Y;
					string filepath = pair.Value;
					var img = Image.FromFile(filepath);
					// A column's width comes from all tiles in that column. MaxWidth keeps the
					// largest, MinWidth the smallest, and any other mode keeps the first tile
					// enumerated. For example, widths 100 and 120 give 120 under MaxWidth and 100
					// under MinWidth.
					if(m_wDict.ContainsKey(X))
					{
						switch (prop.columnWidthMode)
						{
						case ColumnWidthMode.MaxWidth:
							m_wDict[X] = Math.Max(m_wDict[X], img.Width );
							break;
						case ColumnWidthMode.MinWidth:
							m_wDict[X] = Math.Min(m_wDict[X], img.Width );
							break;
						}
                    }
					else
					{
						m_wDict.Add(X, img.Width);
					}
					// Row heights follow the same rule, through rowHeightMode.
					if(m_hDict.ContainsKey(Y))
					{
						switch (prop.rowHeightMode)
						{
						case RowHeightMode.MaxHeight:
							m_hDict[Y] = Math.Max(m_hDict[Y], img.Height);
							break;
						case RowHeightMode.MinHeight:
							m_hDict[Y] = Math.Min(m_hDict[Y], img.Height);
							break;
						}
					}
					else
					{
						m_hDict.Add(Y, img.Height);
					}
					img.Dispose();
					i++;
					if(worker != null)
					{
						worker.ReportProgress(100 * i / this.BlockImageDict.Count);
						if(worker.CancellationPending)
						{
							SetProcessingStatus(ProcessingStatus.Abort);
							return false;
						}
					}
				}
				// The totals are unscaled and include only columns and rows that hold at least one
				// tile.
				foreach(int w in m_wDict.Values) this.originalImageWidth += w;
				foreach(int h in m_hDict.Values) this.originalImageHeight += h;
				if(this.GetProcessingStatus() == ProcessingStatus.Processing) this.SetProcessingStatus(ProcessingStatus.Complete);
			}
			catch
			{
				this.SetProcessingStatus(ProcessingStatus.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 結合画像メモリの確保
		/// </summary>
		public bool AllocateConcatImage(ImageConcatenateProperty prop)
		{
			// This step needs the tables from GleanTargetImageFileSizeInfo. With them empty the
			// size is 0 by 0, the Bitmap constructor throws, and the error path below is taken.
			this.ErrorMessage = string.Empty;

			Size size;
			double scale = prop.scale;
			// With minorityTruncation, each column and row is scaled and truncated on its own
			// before summing, which matches the tile offsets in GetBlockImagePoint. For example,
			// two 101 px columns at scale 0.5 give 50 + 50 = 100, whereas scaling the total gives
			// (int)(202 * 0.5) = 101.
			if(prop.minorityTruncation)
			{
				int width  = 0;
				int height = 0;
				foreach(var w in m_wDict.Values) width  += (int)(w * scale);
				foreach(var h in m_hDict.Values) height += (int)(h * scale);
				size = new Size(width, height);
			}
			else
			{
				size = new Size((int)(this.originalImageWidth * scale), (int)(this.originalImageHeight * scale));
			}
			try
			{
				// A scale that makes the canvas too large for available memory or for GDI+ throws
				// here and is reported as an allocation failure.
				ConcatenatedImage = new Bitmap(size.Width, size.Height);
			}
			catch
			{
				this.ErrorMessage
				= "結合する画像メモリの確保に失敗しました。"
				+ Environment.NewLine
				+ "縮小率を小さい値へ変更してください。";
				this.SetProcessingStatus(ProcessingStatus.Error);
				return false;
			}
			// On success the status is left as the previous step set it.
			return true;
		}

		/// <summary>
		/// 画像を結合
		/// </summary>
		public bool ConcatenateImage(ImageConcatenateProperty prop, BackgroundWorker worker)
		{
			// This step needs ConcatenatedImage from AllocateConcatImage. If it is null,
			// Graphics.FromImage throws and the run ends with Error.
			this.SetProcessingStatus(ProcessingStatus.Processing);
			Graphics g = null;
			try
			{
				float scale = (float)prop.scale;
				g = Graphics.FromImage(ConcatenatedImage);
				g.InterpolationMode = prop.interpolationMode;

				int i = 0;
				foreach(KeyValuePair<Point, string> pair in this.BlockImageDict)
				{
					// The block's column width and row height give the tile's target size, and
					// GetBlockImagePoint gives its top-left corner on the canvas.
					var concblock = this.GetBlockImageSize(pair.Key);
					var concpoint = this.GetBlockImagePoint(pair.Key, prop.originPosition, prop.minorityTruncation, prop.scale);
					var img = Image.FromFile(pair.Value);
					RectangleF rect;
					// imageBlockSizeFit stretches every tile to its scaled block size. Otherwise a
					// tile keeps its own scaled size, so a smaller tile leaves a blank margin and
					// a larger one is drawn over its neighbour.
					if(prop.imageBlockSizeFit)
					{
						rect = new RectangleF(concpoint.X, concpoint.Y, concblock.Width * scale, concblock.Height * scale);
					}
					else
					{
						rect = new RectangleF(concpoint.X, concpoint.Y, img.Width * scale, img.Height * scale);
					}
					g.DrawImage(img, rect);
					img.Dispose();
					i++;
					if(worker != null)
					{
						worker.ReportProgress(100 * i / this.BlockImageDict.Count);
						if(worker.CancellationPending)
						{
							this.SetProcessingStatus(ProcessingStatus.Abort);
							g.Dispose();
							// On cancel the partial canvas is released and set to null, so the
							// caller gets no result image.
							ConcatenatedImage.Dispose();
							ConcatenatedImage = null;
							return false;
						}
					}
				}
				if(this.GetProcessingStatus() == ProcessingStatus.Processing) this.SetProcessingStatus(ProcessingStatus.Complete);
			}
			catch(Exception)
			{
				this.SetProcessingStatus(ProcessingStatus.Error);
				return false;
			}
			finally
			{
				// Disposing in finally covers both the normal path and the exception path.
				if(g != null) g.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Looks up a block's unscaled column width and row height. A missing column or row yields
		/// 0 for that dimension.
		/// </summary>
		private Size GetBlockImageSize(Point point)
		{
			Size blocksize = new Size(0, 0);
			if(m_wDict.ContainsKey(point.X)) blocksize.Width  = m_wDict[point.X];
			if(m_hDict.ContainsKey(point.Y)) blocksize.Height = m_hDict[point.Y];
			return blocksize;
		}
		/// <summary>
		/// Computes a block's top-left canvas position. For a left or top origin it sums the
		/// columns or rows before the block. For a right or bottom origin it subtracts the sum up
		/// to and including the block from the full size. For example, with columns 0:100 and 1:120
		/// at scale 0.5 and truncation on, UpperLeft puts column 1 at 50. UpperRight, with canvas
		/// width 110, puts column 0 at 60 and column 1 at 0.
		/// </summary>
		private Point GetBlockImagePoint(Point point, OriginPosition originPosition, bool minorityTruncation = false, double scale = 1.0)
		{
			Point pos = new Point(0,0);
			switch(originPosition)
			{
			case OriginPosition.UpperLeft:  // 原点左上開始時
			case OriginPosition.BottomLeft: // 原点左下開始時
				// Summing starts at index 0, not at blockIndexMin. Absent indices are skipped, so
				// unused lower indices add no space.
				for(int i = 0; i < point.X; i++)
				{
					if(m_wDict.ContainsKey(i))
                    {
						if(minorityTruncation)
						{
							pos.X += (int)(m_wDict[i] * scale);
						}
						else
						{
							pos.X += m_wDict[i];
						}
					}
				}
				// Without truncation, the unscaled offset is scaled once at the end, matching a
				// canvas sized from the unscaled totals.
				if(!minorityTruncation)
				{
					pos.X = (int)(pos.X * scale);
				}
				break;
			case OriginPosition.BottomRight: // 原点右下開始時
			case OriginPosition.UpperRight:  // 原点右上開始時
				int total_cwidth = 0;
				for(int i = 0; i <= point.X; i++)
				{
					if(m_wDict.ContainsKey(i))
					{
						if(minorityTruncation)
						{
							total_cwidth += (int)(m_wDict[i] * scale);
						}
						else
						{
							total_cwidth += m_wDict[i];
						}
					}
				}
				if(minorityTruncation)
				{
					// With truncation, the position is measured back from the actual canvas width,
					// so ConcatenatedImage must already exist for right-side origins.
					pos.X = this.ConcatenatedImage.Width - total_cwidth;
				}
				else
				{
					pos.X = (int)((this.originalImageWidth - total_cwidth) * scale);
				}
				break;
			}
			// Rows work the same way. Bottom origins measure back from the canvas bottom, so row 0
			// ends up lowest.
			switch(originPosition)
			{
			case OriginPosition.UpperLeft: // 原点左上開始時
			case OriginPosition.UpperRight: // 原点右上開始時
				for(int i = 0; i < point.Y; i++)
				{
					if(m_hDict.ContainsKey(i))
					{
						if(minorityTruncation)
						{
							pos.Y += (int)(m_hDict[i] * scale);
						}
						else
						{
							pos.Y += m_hDict[i];
						}
					}
				}
				if(!minorityTruncation)
				{
					pos.Y = (int)(pos.Y * scale);
				}
				break;
			case OriginPosition.BottomLeft: // 原点左下開始時
			case OriginPosition.BottomRight: // 原点右下開始時
				int total_rheight = 0;
				for(int i = 0; i <= point.Y; i++)
				{
					if(m_hDict.ContainsKey(i))
					{
						if(minorityTruncation)
						{
							total_rheight += (int)(m_hDict[i] * scale);
						}
						else
						{
							total_rheight += m_hDict[i];
						}
					}
				}
				if(minorityTruncation)
				{
					pos.Y = this.ConcatenatedImage.Height - total_rheight;
				}
				else
				{
					pos.Y = (int)((this.originalImageHeight - total_rheight) * scale);
				}
				break;
			}
			return pos;
		}
		/// <summary>
		/// 重複指定されたブロック上に画像を結合リストへ追加
		/// </summary>
		/// <param name="block">指定ブロック</param>
		/// <param name="filepath">ファイルパス</param>
		private void AddOverlapImageFileDict(Point block, string filepath)
		{
			// Collects every later file for a block, creating the list on the first duplicate.
			if(this.OverlapImageDict.ContainsKey(block))
			{
				this.OverlapImageDict[block].Add(filepath);
			}
			else
			{
				var newpaths = new List<string>();
				newpaths.Add(filepath);
				this.OverlapImageDict.Add(block, newpaths);
			}
		}

		/// <summary>
		/// 処理状態のセット
		/// </summary>
		/// <param name="status">処理状態</param>
		public void SetProcessingStatus(ProcessingStatus status)
		{
			this.processingStatus = status;
		}
		/// <summary>
		/// 処理状態の取得
		/// </summary>
		/// <returns>処理状態</returns>
		public ProcessingStatus GetProcessingStatus()
		{
			return this.processingStatus;
		}
	}
}
