using System.Drawing;

namespace Velvotec.Libraries.Drawing.Gdi
{
	/// <summary>
	/// フォントのユーティリティです。
	/// </summary>
	public static class FontUtilily
	{
		/// <summary>
		/// 既定のフォントを取得します。
		/// </summary>
		public static Font DefaultFont { get { return SystemFonts.DefaultFont; } }
	}
}
