/*
 * Collects the concatenation settings and runs the manager's steps in order: synchronously for the
 * command line, or on the BackgroundWorker for the window, which then shows the result and can
 * save it as PNG. One settings object is loaded from an XML file under the application-data folder
 * at construction, refreshed from the controls before each run, and written back on closing. The
 * manager instance and the message field are shared between the run and its callers, which read
 * ConcatenatedImage and message only after Concatenate returns.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ImageConcatenator
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// 設定ファイルパス(ウィンドウとコマンドラインで共通)
		/// </summary>
		private static readonly string PropertyFilePath = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ImageConcatenator", "ImageConcatenator.xml");
		/// <summary>
		/// Single settings instance for the form's lifetime, passed as the worker argument and
		/// reused for the output file name, so it must be refreshed from the controls before each
		/// run.
		/// </summary>
		private ImageConcatenateProperty property;
		/// <summary>
		/// Index equals the OriginPosition value, so both settings methods cast between them
		/// directly; reordering this array changes the mapping.
		/// </summary>
		private RadioButton[] originButtons;	// OriginPosition の値の順
		/// <summary>
		/// Reused across runs; Concatenate clears it first, and its ConcatenatedImage is what the
		/// picture box shows and both save paths write.
		/// </summary>
		private ImageConcatenateManager manager = new ImageConcatenateManager();
		/// <summary>
		/// Written by Concatenate on the worker thread, then read on the UI thread in
		/// RunWorkerCompleted or directly by the command-line path.
		/// </summary>
		private string message = string.Empty;	// 直近の結合処理の警告・エラーメッセージ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMain()
		{
			// Must run first, since the radio button fields are null until the designer code
			// creates them.
			InitializeComponent();
			this.originButtons = new RadioButton[] { this.radioButtonUpperLeft, this.radioButtonUpperRight, this.radioButtonBottomLeft, this.radioButtonBottomRight };
			// A null result from Load falls back to a default-constructed settings object.
			this.property = ImageConcatenateProperty.Load(PropertyFilePath) ?? new ImageConcatenateProperty();
			this.SetPropertyToControls(this.property);
		}

		/// <summary>
		/// コマンドラインモードで結合処理を行い、出力画像を対象フォルダの横に保存する。
		/// </summary>
		/// <param name="args">コマンドライン引数</param>
		/// <returns>終了コード(0:成功 1:失敗)</returns>
		public int RunAsCommandLineProgram(string[] args)
		{
			string errMessage = string.Empty;
			// Parses into the settings loaded in the constructor; on failure errMessage holds the
			// text printed to stderr, e.g. a non-numeric "-s abc".
			if(!this.property.ParseCommandLineArgs(args, ref errMessage))
			{
				Console.Error.WriteLine(errMessage);
				return 1;
			}
			// No worker is passed, so the run happens on this thread with no progress bar.
			var status = this.Concatenate(this.property, null);
			// Warnings are printed even when the run succeeds; TrimEnd drops trailing whitespace
			// from the accumulated text.
			if(this.message != string.Empty) Console.Error.WriteLine(this.message.TrimEnd());
			// SustainableError (duplicate or missing blocks) still produces an image, so only the
			// other failure states return 1 without saving.
			if(status != ImageConcatenateManager.ProcessingStatus.Complete
			&& status != ImageConcatenateManager.ProcessingStatus.SustainableError) return 1;
			this.manager.ConcatenatedImage.Save(GetOutputFilePath(this.property), ImageFormat.Png);
			return 0;
		}

		/// <summary>
		/// マネージャの手順を順に実行して画像を結合する。
		/// 継続可能なエラー(重複・欠損)のメッセージは結合後も message に残す。
		/// </summary>
		/// <returns>Complete, SustainableError, Error, Abort のいずれか</returns>
		private ImageConcatenateManager.ProcessingStatus Concatenate(ImageConcatenateProperty prop, BackgroundWorker worker)
		{
			// Clearing first keeps results and status of a previous run from leaking into this
			// one.
			this.manager.Clear();
			this.message = string.Empty;
			if(this.manager.GleanTargetImageFileNameInfo(prop, worker))
			{
				// Status is taken right after the file-name scan and is what gets returned on
				// success, so a SustainableError found here survives the later steps; its warnings
				// are copied into message now.
				var status = this.manager.GetProcessingStatus();
				this.message = this.manager.ErrorMessage;
				// Short-circuits: the first step returning false skips the rest and falls through
				// to the error handling below.
				if(this.manager.GleanTargetImageFileSizeInfo(prop, worker)
				&& this.manager.AllocateConcatImage(prop)
				&& this.manager.ConcatenateImage(prop, worker))
				{
					return status;
				}
			}
			if(this.manager.GetProcessingStatus() == ImageConcatenateManager.ProcessingStatus.Error)
			{
				// Appends rather than assigns, so warnings gathered earlier stay ahead of the
				// error text; the generic text is used when the manager gave none. Abort adds
				// nothing.
				this.message += (this.manager.ErrorMessage != string.Empty) ? this.manager.ErrorMessage : "画像の結合に失敗しました。";
			}
			return this.manager.GetProcessingStatus();
		}

		/// <summary>
		/// 出力画像ファイルパス(対象フォルダの横に、フォルダ名.png)
		/// </summary>
		private static string GetOutputFilePath(ImageConcatenateProperty prop)
		{
			// Trimming separators puts the file beside the folder, e.g. "C:\work\tiles\" becomes
			// "C:\work\tiles.png" rather than "C:\work\tiles\.png".
			return prop.targetFolderPath.TrimEnd('\\', '/') + ".png";
		}

		/// <summary>
		/// 設定をコントロールへ反映する
		/// </summary>
		private void SetPropertyToControls(ImageConcatenateProperty prop)
		{
			this.textBoxFolder.Text = prop.targetFolderPath;
			this.textBoxPattern.Text = prop.fileSearchPattern;
			// Clamped because assigning a Value outside Minimum..Maximum throws; a saved scale of
			// 20 shows as 10.
			this.numericUpDownScale.Value = Math.Max(this.numericUpDownScale.Minimum, Math.Min(this.numericUpDownScale.Maximum, (decimal)prop.scale));
			this.originButtons[(int)prop.originPosition].Checked = true;
			// The combo items are listed in the same order as InterpolationMode values Default (0)
			// through HighQualityBicubic (7), so the enum value is the index.
			this.comboBoxInterpolation.SelectedIndex = (int)prop.interpolationMode;
			this.comboBoxColumnWidth.SelectedIndex = (int)prop.columnWidthMode;
			this.comboBoxRowHeight.SelectedIndex = (int)prop.rowHeightMode;
			this.checkBoxBlockSizeFit.Checked = prop.imageBlockSizeFit;
			this.checkBoxTruncation.Checked = prop.minorityTruncation;
		}

		/// <summary>
		/// コントロールの内容を設定へ取り込む
		/// </summary>
		private void GetPropertyFromControls(ImageConcatenateProperty prop)
		{
			prop.targetFolderPath = this.textBoxFolder.Text;
			prop.fileSearchPattern = this.textBoxPattern.Text;
			prop.scale = (double)this.numericUpDownScale.Value;
			// After construction one button is always checked and the buttons exclude each other,
			// so FindIndex yields 0..3.
			prop.originPosition = (OriginPosition)Array.FindIndex(this.originButtons, b => b.Checked);
			prop.interpolationMode = (InterpolationMode)this.comboBoxInterpolation.SelectedIndex;
			prop.columnWidthMode = (ColumnWidthMode)this.comboBoxColumnWidth.SelectedIndex;
			prop.rowHeightMode = (RowHeightMode)this.comboBoxRowHeight.SelectedIndex;
			prop.imageBlockSizeFit = this.checkBoxBlockSizeFit.Checked;
			prop.minorityTruncation = this.checkBoxTruncation.Checked;
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			this.folderBrowserDialog.SelectedPath = this.textBoxFolder.Text;
			if(this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) this.textBoxFolder.Text = this.folderBrowserDialog.SelectedPath;
		}

		private void buttonConcatenate_Click(object sender, EventArgs e)
		{
			// 処理中に押された場合は中止する
			if(this.backgroundWorker.IsBusy)
			{
				// The same button doubles as cancel; this only requests cancellation, and the run
				// still ends through RunWorkerCompleted, which re-enables the settings.
				this.backgroundWorker.CancelAsync();
				return;
			}
			this.GetPropertyFromControls(this.property);
			// The old image is detached before the run, since the worker clears and replaces the
			// manager's image while the form could otherwise still be painting it.
			this.pictureBox.Image = null;
			this.buttonSave.Enabled = false;
			// Disabling the settings keeps the controls unchanged while the worker reads the same
			// settings object.
			this.groupBoxSetting.Enabled = false;
			this.progressBar.Value = 0;
			this.backgroundWorker.RunWorkerAsync(this.property);
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; the status travels to RunWorkerCompleted through
			// e.Result.
			e.Result = this.Concatenate((ImageConcatenateProperty)e.Argument, (BackgroundWorker)sender);
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Raised on the UI thread, so the bar can be updated directly.
			this.progressBar.Value = e.ProgressPercentage;
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error shows the message box and Abort returns silently; both leave the picture empty
			// and Save disabled, as set when the run started.
			this.groupBoxSetting.Enabled = true;
			switch((ImageConcatenateManager.ProcessingStatus)e.Result)
			{
			case ImageConcatenateManager.ProcessingStatus.Error:
				MsgBox.Show(this, this.message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			case ImageConcatenateManager.ProcessingStatus.Abort:
				return;
			}
			// Reached for Complete and SustainableError; warnings are shown after the image is
			// displayed.
			this.pictureBox.Image = this.manager.ConcatenatedImage;
			this.buttonSave.Enabled = true;
			if(this.message != string.Empty) MsgBox.Show(this, this.message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string filepath = GetOutputFilePath(this.property);
			// GetFullPath resolves a relative folder so the dialog opens in the folder's parent.
			this.saveFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(filepath));
			this.saveFileDialog.FileName = Path.GetFileName(filepath);
			if(this.saveFileDialog.ShowDialog(this) == DialogResult.OK) this.manager.ConcatenatedImage.Save(this.saveFileDialog.FileName, ImageFormat.Png);
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosing, which saves the settings, as does closing from the title
			// bar.
			this.Close();
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Current control values are captured so the next launch, window or command line,
			// starts from them.
			this.GetPropertyFromControls(this.property);
			this.property.Save(this.property, PropertyFilePath);
		}
	}
}
