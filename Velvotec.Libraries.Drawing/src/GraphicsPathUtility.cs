/*
 * Builds closed rectangle paths whose corners are each either a quarter arc or a single point,
 * added clockwise from the top-left.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Velvotec.Libraries.Drawing
{
	/// <summary>
	/// GraphicsPathを作成します。Sizeから作るパスは原点から始まり、線が右端と下端の画素に収まるよう1画素小さくなります。
	/// </summary>
	public static class GraphicsPathUtility
	{
		public static GraphicsPath CreateRectanglePath(Size aSize)
		{
			return CreateRoundedRectanglePath(aSize, 0, CornerLocationFlags.None);
		}

		public static GraphicsPath CreateRoundedRectanglePath(Size aSize, int aRadius, CornerLocationFlags aCornerLocationFlags)
		{
			// Example: Size 100×50 gives Rectangle(0,0,99,49), so a stroked edge falls on pixel
			// column 99 and row 49.
			return CreateRoundedRectanglePath(new Rectangle(0, 0, aSize.Width - 1, aSize.Height - 1), aRadius, aCornerLocationFlags);
		}

		/// <summary>
		/// 指定した角を半径<paramref name="aRadius"/>で丸めた矩形のパスを作成します。
		/// </summary>
		public static GraphicsPath CreateRoundedRectanglePath(Rectangle aBounds, int aRadius, CornerLocationFlags aCornerLocationFlags)
		{
			var path = new GraphicsPath();
			// Example: radius 10 gives diameter 20, and the top-right arc's box starts at Right −
			// 20.
			var diameter = aRadius * 2;
			addCorner(path, aCornerLocationFlags, CornerLocationFlags.TopLeft, aBounds.Left, aBounds.Top, diameter, 180);
			addCorner(path, aCornerLocationFlags, CornerLocationFlags.TopRight, aBounds.Right - diameter, aBounds.Top, diameter, 270);
			addCorner(path, aCornerLocationFlags, CornerLocationFlags.BottomRight, aBounds.Right - diameter, aBounds.Bottom - diameter, diameter, 0);
			addCorner(path, aCornerLocationFlags, CornerLocationFlags.BottomLeft, aBounds.Left, aBounds.Bottom - diameter, diameter, 90);
			path.CloseFigure();
			return path;
		}

		public static Region CreateRegion(GraphicsPath aPath)
		{
			return new Region(aPath);
		}

		private static void addCorner(GraphicsPath aPath, CornerLocationFlags someFlags, CornerLocationFlags aCorner, int x, int y, int aDiameter, float aStartAngle)
		{
			// A radius of 0 or an unflagged corner falls through to a point.
			if (0 < aDiameter && (someFlags & aCorner) != 0)
			{
				aPath.AddArc(x, y, aDiameter, aDiameter, aStartAngle, 90);
				return;
			}
			// 丸めない角は角の点そのものを通る
			var cornerX = aStartAngle == 270 || aStartAngle == 0 ? x + aDiameter : x;
			var cornerY = aStartAngle == 0 || aStartAngle == 90 ? y + aDiameter : y;
			// A zero-length line adds the corner point, and the path then joins consecutive
			// corners with straight edges.
			aPath.AddLine(cornerX, cornerY, cornerX, cornerY);
		}
	}
}
