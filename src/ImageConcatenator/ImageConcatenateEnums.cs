namespace ImageConcatenator
{
	/// <summary>
	/// 原点位置(ブロック番号0の画像を置く角)
	/// </summary>
	public enum OriginPosition
	{
		UpperLeft,		// 原点左上
		UpperRight,		// 原点右上
		BottomLeft,		// 原点左下
		BottomRight,	// 原点右下
	}
	/// <summary>
	/// 結合する列幅の決定方法
	/// </summary>
	public enum ColumnWidthMode
	{
		MaxWidth,		// 列内の最大幅
		MinWidth,		// 列内の最小幅
	}
	/// <summary>
	/// 結合する行高の決定方法
	/// </summary>
	public enum RowHeightMode
	{
		MaxHeight,		// 行内の最大高
		MinHeight,		// 行内の最小高
	}
}
