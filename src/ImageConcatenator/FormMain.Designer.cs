namespace ImageConcatenator
{
	partial class FormMain
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxSetting = new System.Windows.Forms.GroupBox();
			this.labelFolder = new System.Windows.Forms.Label();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.labelPattern = new System.Windows.Forms.Label();
			this.textBoxPattern = new System.Windows.Forms.TextBox();
			this.labelScale = new System.Windows.Forms.Label();
			this.numericUpDownScale = new System.Windows.Forms.NumericUpDown();
			this.labelOrigin = new System.Windows.Forms.Label();
			this.radioButtonUpperLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonUpperRight = new System.Windows.Forms.RadioButton();
			this.radioButtonBottomLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonBottomRight = new System.Windows.Forms.RadioButton();
			this.labelInterpolation = new System.Windows.Forms.Label();
			this.comboBoxInterpolation = new System.Windows.Forms.ComboBox();
			this.labelColumnWidth = new System.Windows.Forms.Label();
			this.comboBoxColumnWidth = new System.Windows.Forms.ComboBox();
			this.labelRowHeight = new System.Windows.Forms.Label();
			this.comboBoxRowHeight = new System.Windows.Forms.ComboBox();
			this.checkBoxBlockSizeFit = new System.Windows.Forms.CheckBox();
			this.checkBoxTruncation = new System.Windows.Forms.CheckBox();
			this.buttonConcatenate = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBoxSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxSetting
			// 
			this.groupBoxSetting.Controls.Add(this.labelFolder);
			this.groupBoxSetting.Controls.Add(this.textBoxFolder);
			this.groupBoxSetting.Controls.Add(this.buttonSearch);
			this.groupBoxSetting.Controls.Add(this.labelPattern);
			this.groupBoxSetting.Controls.Add(this.textBoxPattern);
			this.groupBoxSetting.Controls.Add(this.labelScale);
			this.groupBoxSetting.Controls.Add(this.numericUpDownScale);
			this.groupBoxSetting.Controls.Add(this.labelOrigin);
			this.groupBoxSetting.Controls.Add(this.radioButtonUpperLeft);
			this.groupBoxSetting.Controls.Add(this.radioButtonUpperRight);
			this.groupBoxSetting.Controls.Add(this.radioButtonBottomLeft);
			this.groupBoxSetting.Controls.Add(this.radioButtonBottomRight);
			this.groupBoxSetting.Controls.Add(this.labelInterpolation);
			this.groupBoxSetting.Controls.Add(this.comboBoxInterpolation);
			this.groupBoxSetting.Controls.Add(this.labelColumnWidth);
			this.groupBoxSetting.Controls.Add(this.comboBoxColumnWidth);
			this.groupBoxSetting.Controls.Add(this.labelRowHeight);
			this.groupBoxSetting.Controls.Add(this.comboBoxRowHeight);
			this.groupBoxSetting.Controls.Add(this.checkBoxBlockSizeFit);
			this.groupBoxSetting.Controls.Add(this.checkBoxTruncation);
			this.groupBoxSetting.Location = new System.Drawing.Point(12, 12);
			this.groupBoxSetting.Size = new System.Drawing.Size(300, 380);
			this.groupBoxSetting.TabIndex = 0;
			this.groupBoxSetting.TabStop = false;
			this.groupBoxSetting.Text = "結合設定";
			this.groupBoxSetting.Name = "groupBoxSetting";
			// 
			// labelFolder
			// 
			this.labelFolder.AutoSize = true;
			this.labelFolder.Location = new System.Drawing.Point(10, 22);
			this.labelFolder.TabIndex = 0;
			this.labelFolder.Text = "対象フォルダ";
			this.labelFolder.Name = "labelFolder";
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.Location = new System.Drawing.Point(10, 40);
			this.textBoxFolder.Size = new System.Drawing.Size(240, 19);
			this.textBoxFolder.TabIndex = 1;
			this.textBoxFolder.Name = "textBoxFolder";
			// 
			// buttonSearch
			// 
			this.buttonSearch.Image = global::ImageConcatenator.Properties.Resources.Search;
			this.buttonSearch.Location = new System.Drawing.Point(254, 37);
			this.buttonSearch.Size = new System.Drawing.Size(36, 25);
			this.buttonSearch.TabIndex = 2;
			this.buttonSearch.Text = "...";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			this.buttonSearch.Name = "buttonSearch";
			// 
			// labelPattern
			// 
			this.labelPattern.AutoSize = true;
			this.labelPattern.Location = new System.Drawing.Point(10, 70);
			this.labelPattern.TabIndex = 3;
			this.labelPattern.Text = "ファイル検索パターン";
			this.labelPattern.Name = "labelPattern";
			// 
			// textBoxPattern
			// 
			this.textBoxPattern.Location = new System.Drawing.Point(10, 88);
			this.textBoxPattern.Size = new System.Drawing.Size(280, 19);
			this.textBoxPattern.TabIndex = 4;
			this.textBoxPattern.Name = "textBoxPattern";
			// 
			// labelScale
			// 
			this.labelScale.AutoSize = true;
			this.labelScale.Location = new System.Drawing.Point(10, 120);
			this.labelScale.TabIndex = 5;
			this.labelScale.Text = "縮小率";
			this.labelScale.Name = "labelScale";
			// 
			// numericUpDownScale
			// 
			this.numericUpDownScale.DecimalPlaces = 3;
			this.numericUpDownScale.Increment = new decimal(new int[] {5, 0, 0, 131072});
			this.numericUpDownScale.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownScale.Minimum = new decimal(new int[] {1, 0, 0, 196608});
			this.numericUpDownScale.Location = new System.Drawing.Point(120, 118);
			this.numericUpDownScale.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownScale.TabIndex = 6;
			this.numericUpDownScale.Name = "numericUpDownScale";
			// 
			// labelOrigin
			// 
			this.labelOrigin.AutoSize = true;
			this.labelOrigin.Location = new System.Drawing.Point(10, 150);
			this.labelOrigin.TabIndex = 7;
			this.labelOrigin.Text = "原点位置";
			this.labelOrigin.Name = "labelOrigin";
			// 
			// radioButtonUpperLeft
			// 
			this.radioButtonUpperLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonUpperLeft.Image = global::ImageConcatenator.Properties.Resources.原点左上;
			this.radioButtonUpperLeft.Location = new System.Drawing.Point(120, 146);
			this.radioButtonUpperLeft.Size = new System.Drawing.Size(38, 38);
			this.radioButtonUpperLeft.TabIndex = 8;
			this.radioButtonUpperLeft.Text = "左上";
			this.radioButtonUpperLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonUpperLeft.UseVisualStyleBackColor = true;
			this.radioButtonUpperLeft.Name = "radioButtonUpperLeft";
			// 
			// radioButtonUpperRight
			// 
			this.radioButtonUpperRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonUpperRight.Image = global::ImageConcatenator.Properties.Resources.原点右上;
			this.radioButtonUpperRight.Location = new System.Drawing.Point(160, 146);
			this.radioButtonUpperRight.Size = new System.Drawing.Size(38, 38);
			this.radioButtonUpperRight.TabIndex = 9;
			this.radioButtonUpperRight.Text = "右上";
			this.radioButtonUpperRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonUpperRight.UseVisualStyleBackColor = true;
			this.radioButtonUpperRight.Name = "radioButtonUpperRight";
			// 
			// radioButtonBottomLeft
			// 
			this.radioButtonBottomLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonBottomLeft.Image = global::ImageConcatenator.Properties.Resources.原点左下;
			this.radioButtonBottomLeft.Location = new System.Drawing.Point(120, 186);
			this.radioButtonBottomLeft.Size = new System.Drawing.Size(38, 38);
			this.radioButtonBottomLeft.TabIndex = 10;
			this.radioButtonBottomLeft.Text = "左下";
			this.radioButtonBottomLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonBottomLeft.UseVisualStyleBackColor = true;
			this.radioButtonBottomLeft.Name = "radioButtonBottomLeft";
			// 
			// radioButtonBottomRight
			// 
			this.radioButtonBottomRight.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonBottomRight.Image = global::ImageConcatenator.Properties.Resources.原点右下;
			this.radioButtonBottomRight.Location = new System.Drawing.Point(160, 186);
			this.radioButtonBottomRight.Size = new System.Drawing.Size(38, 38);
			this.radioButtonBottomRight.TabIndex = 11;
			this.radioButtonBottomRight.Text = "右下";
			this.radioButtonBottomRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.radioButtonBottomRight.UseVisualStyleBackColor = true;
			this.radioButtonBottomRight.Name = "radioButtonBottomRight";
			// 
			// labelInterpolation
			// 
			this.labelInterpolation.AutoSize = true;
			this.labelInterpolation.Location = new System.Drawing.Point(10, 236);
			this.labelInterpolation.TabIndex = 12;
			this.labelInterpolation.Text = "補完方法";
			this.labelInterpolation.Name = "labelInterpolation";
			// 
			// comboBoxInterpolation
			// 
			this.comboBoxInterpolation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInterpolation.Items.AddRange(new object[] {
			"Default",
			"Low",
			"High",
			"Bilinear",
			"Bicubic",
			"NearestNeighbor",
			"HighQualityBilinear",
			"HighQualityBicubic"});
			this.comboBoxInterpolation.Location = new System.Drawing.Point(120, 232);
			this.comboBoxInterpolation.Size = new System.Drawing.Size(170, 20);
			this.comboBoxInterpolation.TabIndex = 13;
			this.comboBoxInterpolation.Name = "comboBoxInterpolation";
			// 
			// labelColumnWidth
			// 
			this.labelColumnWidth.AutoSize = true;
			this.labelColumnWidth.Location = new System.Drawing.Point(10, 266);
			this.labelColumnWidth.TabIndex = 14;
			this.labelColumnWidth.Text = "列幅の決定方法";
			this.labelColumnWidth.Name = "labelColumnWidth";
			// 
			// comboBoxColumnWidth
			// 
			this.comboBoxColumnWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxColumnWidth.Items.AddRange(new object[] {
			"列内の最大幅",
			"列内の最小幅"});
			this.comboBoxColumnWidth.Location = new System.Drawing.Point(120, 262);
			this.comboBoxColumnWidth.Size = new System.Drawing.Size(170, 20);
			this.comboBoxColumnWidth.TabIndex = 15;
			this.comboBoxColumnWidth.Name = "comboBoxColumnWidth";
			// 
			// labelRowHeight
			// 
			this.labelRowHeight.AutoSize = true;
			this.labelRowHeight.Location = new System.Drawing.Point(10, 296);
			this.labelRowHeight.TabIndex = 16;
			this.labelRowHeight.Text = "行高の決定方法";
			this.labelRowHeight.Name = "labelRowHeight";
			// 
			// comboBoxRowHeight
			// 
			this.comboBoxRowHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRowHeight.Items.AddRange(new object[] {
			"行内の最大高",
			"行内の最小高"});
			this.comboBoxRowHeight.Location = new System.Drawing.Point(120, 292);
			this.comboBoxRowHeight.Size = new System.Drawing.Size(170, 20);
			this.comboBoxRowHeight.TabIndex = 17;
			this.comboBoxRowHeight.Name = "comboBoxRowHeight";
			// 
			// checkBoxBlockSizeFit
			// 
			this.checkBoxBlockSizeFit.AutoSize = true;
			this.checkBoxBlockSizeFit.Location = new System.Drawing.Point(10, 326);
			this.checkBoxBlockSizeFit.TabIndex = 18;
			this.checkBoxBlockSizeFit.Text = "画像をコマサイズにフィットさせる";
			this.checkBoxBlockSizeFit.UseVisualStyleBackColor = true;
			this.checkBoxBlockSizeFit.Name = "checkBoxBlockSizeFit";
			// 
			// checkBoxTruncation
			// 
			this.checkBoxTruncation.AutoSize = true;
			this.checkBoxTruncation.Location = new System.Drawing.Point(10, 352);
			this.checkBoxTruncation.TabIndex = 19;
			this.checkBoxTruncation.Text = "縮小後の幅・高を列・行ごとに切り捨てる";
			this.checkBoxTruncation.UseVisualStyleBackColor = true;
			this.checkBoxTruncation.Name = "checkBoxTruncation";
			// 
			// buttonConcatenate
			// 
			this.buttonConcatenate.Image = global::ImageConcatenator.Properties.Resources.Concatenate;
			this.buttonConcatenate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonConcatenate.Location = new System.Drawing.Point(12, 400);
			this.buttonConcatenate.Size = new System.Drawing.Size(96, 48);
			this.buttonConcatenate.TabIndex = 1;
			this.buttonConcatenate.Text = "結合";
			this.buttonConcatenate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonConcatenate.UseVisualStyleBackColor = true;
			this.buttonConcatenate.Click += new System.EventHandler(this.buttonConcatenate_Click);
			this.buttonConcatenate.Name = "buttonConcatenate";
			// 
			// buttonSave
			// 
			this.buttonSave.Image = global::ImageConcatenator.Properties.Resources.FileSave;
			this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSave.Location = new System.Drawing.Point(114, 400);
			this.buttonSave.Size = new System.Drawing.Size(96, 48);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "保存";
			this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Enabled = false;
			// 
			// buttonExit
			// 
			this.buttonExit.Image = global::ImageConcatenator.Properties.Resources.Exit40;
			this.buttonExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonExit.Location = new System.Drawing.Point(216, 400);
			this.buttonExit.Size = new System.Drawing.Size(96, 48);
			this.buttonExit.TabIndex = 3;
			this.buttonExit.Text = "終了";
			this.buttonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			this.buttonExit.Name = "buttonExit";
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Location = new System.Drawing.Point(324, 12);
			this.pictureBox.Size = new System.Drawing.Size(448, 410);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabStop = false;
			this.pictureBox.Name = "pictureBox";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(324, 428);
			this.progressBar.Size = new System.Drawing.Size(448, 20);
			this.progressBar.TabIndex = 4;
			this.progressBar.Name = "progressBar";
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "PNG画像|*.png";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 461);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonConcatenate);
			this.Controls.Add(this.groupBoxSetting);
			this.MinimumSize = new System.Drawing.Size(640, 500);
			this.Name = "FormMain";
			this.Text = "ImageConcatenator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.groupBoxSetting.ResumeLayout(false);
			this.groupBoxSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxSetting;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.TextBox textBoxFolder;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Label labelPattern;
		private System.Windows.Forms.TextBox textBoxPattern;
		private System.Windows.Forms.Label labelScale;
		private System.Windows.Forms.NumericUpDown numericUpDownScale;
		private System.Windows.Forms.Label labelOrigin;
		private System.Windows.Forms.RadioButton radioButtonUpperLeft;
		private System.Windows.Forms.RadioButton radioButtonUpperRight;
		private System.Windows.Forms.RadioButton radioButtonBottomLeft;
		private System.Windows.Forms.RadioButton radioButtonBottomRight;
		private System.Windows.Forms.Label labelInterpolation;
		private System.Windows.Forms.ComboBox comboBoxInterpolation;
		private System.Windows.Forms.Label labelColumnWidth;
		private System.Windows.Forms.ComboBox comboBoxColumnWidth;
		private System.Windows.Forms.Label labelRowHeight;
		private System.Windows.Forms.ComboBox comboBoxRowHeight;
		private System.Windows.Forms.CheckBox checkBoxBlockSizeFit;
		private System.Windows.Forms.CheckBox checkBoxTruncation;
		private System.Windows.Forms.Button buttonConcatenate;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
	}
}
