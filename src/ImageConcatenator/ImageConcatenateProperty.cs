/*
 * Holds the settings for one concatenation run as public fields, with defaults set by the
 * constructor. Settings come from an XML file read through XmlSerializer or from command-line
 * options, and can be written back to XML. Because the serializer constructs the object before
 * reading, fields missing from a loaded file keep the constructor's defaults.
 */
using System.IO;
using System.Text;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace ImageConcatenator
{
	public class ImageConcatenateProperty
	{
		public string		targetFolderPath;		// 画像ファイル検索パス
		public string		fileSearchPattern;		// 画像ファイル検索パターン
		public OriginPosition	originPosition;		// ORGIN位置(原点位置)
		public double		scale;					// 結合画像縮小器
		public InterpolationMode interpolationMode;	// 補完方法
		public ColumnWidthMode	columnWidthMode;	// 結合する列幅の決定方法
		public RowHeightMode	rowHeightMode;		// 結合する行高の決定方法
		public bool			imageBlockSizeFit;	// 画像ファイルコマサイズにフィットさせる
		public bool			minorityTruncation;	// 結合画像幅・高計算の切り捨て方法

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ImageConcatenateProperty()
		{
			this.targetFolderPath    = string.Empty;
			// The manager reads the named groups X and Y from this pattern. For example,
			// "3_12.png" gives X=3 and Y=12.
			this.fileSearchPattern   = @"(?<X>\d+?)_(?<Y>\d+?).png";
			this.originPosition      = OriginPosition.UpperLeft;
			// By default the output is a tenth of the tiles' size.
			this.scale               = 0.1;
			this.interpolationMode   = InterpolationMode.Default;
			this.columnWidthMode     = ColumnWidthMode.MaxWidth;
			this.rowHeightMode       = RowHeightMode.MaxHeight;
			this.imageBlockSizeFit   = false;
			this.minorityTruncation  = true;
		}
		/// <summary>
		/// 指定したパスからプロパティファイルを読み込んで復元する。
		/// </summary>
		/// <param name="filepath">読込み対象のプロパティファイルパス</param>
		/// <returns>プロパティ</returns>
		public static ImageConcatenateProperty Load(string filepath)
		{
			try
			{
				// Reads UTF-8 without a byte order mark, matching what Save writes.
				using(StreamReader sr = new StreamReader(filepath, new UTF8Encoding(false)))
				{
					var serializer = new XmlSerializer(typeof(ImageConcatenateProperty));
					return (ImageConcatenateProperty)serializer.Deserialize(sr);
				}
			}
			catch{}
			// Any read or parse failure yields null instead of an exception, so callers must check
			// for null.
			return null;
		}
		/// <summary>
		/// 設定オブジェクトを指定ファイルに保存
		/// </summary>
		/// <param name="obj">設定対象オブジェクト</param>
		/// <param name="filepath">出力先ファイルパス</param>
		public bool Save(ImageConcatenateProperty obj, string filepath)
		{
			try
			{
				string dirpath = Path.GetDirectoryName(filepath);
				// A bare file name has an empty directory part, so no folder is created for it.
				if(dirpath != string.Empty && !Directory.Exists(dirpath)) Directory.CreateDirectory(dirpath);
				using(StreamWriter sw = new StreamWriter(filepath, false, new UTF8Encoding(false)))
				{
					var serializer = new XmlSerializer(typeof(ImageConcatenateProperty));
					// Serializes the obj argument rather than this instance.
					serializer.Serialize(sw, obj);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// コマンドライン引数を解析して初期設定値を変更する
		///  -f : 処理対象フォルダパス
		///  -p : 処理対象ファイル検索正規表現
		///  -s : 出力画像縮小率
		/// </summary>
		/// <param name="args">設定引数</param>
		/// <param name="errMessage">エラーメッセージ</param>
		/// <returns>成否</returns>
		public bool ParseCommandLineArgs(string[] args, ref string errMessage)
		{
			// No arguments counts as failure, and errMessage is left unchanged.
			if(args.Length <= 0) return false;
			for(int i = 0; i < args.Length; i++)
			{
				// Arguments not starting with '-' (empty ones too) are skipped. Each option
				// consumes the next argument as its value.
				if(args[i].Length <= 0 || args[i][0] != '-') continue;
				// An option in last position has no value and fails here, before its name is
				// checked.
				if(args.Length <= i + 1)
				{
					errMessage = "引数が不正です(不足しています)。";
					return false;
				}
				switch(args[i])
				{
				case "-f":
					this.targetFolderPath = args[i+1];
					i++;
					continue;
				case "-p":
					this.fileSearchPattern = args[i+1];
					i++;
					continue;
				case "-s":
					double scale = 0.0;
					// The value is parsed with the current culture's number format, and any number
					// is accepted, including 0 and negatives.
					if(!double.TryParse(args[i+1], out scale))
					{
						errMessage = "縮小比率が数値ではありません。[" + args[i+1] + "]";
						return false;
					}
					this.scale = scale;
					i++;
					continue;
				}
				// This is reached only by an option not matched above, since each case ends in
				// continue.
				errMessage = "不明なオプションが指定されました。[" + args[i] + "]";
				return false;
			}
			return true;
		}
	}
}
