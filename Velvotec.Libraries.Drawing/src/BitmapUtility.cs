/*
 * Static helpers that build new Bitmaps from color maps (text, name arrays, Color arrays, integer
 * dot masks) and turn a bitmap back into color-name text. They also copy a screen rectangle, fill
 * or frame an image, rescale a bitmap and save it to a temporary BMP file. The text and name-array
 * overloads of CreateBitmap convert their input through ColorUtility and end in the Color[,]
 * overload, which writes each pixel with SetPixel; single-line text goes to CreateLineBitmap
 * instead. Two-dimensional maps are indexed [row, column], so dimension 0 is the height and
 * dimension 1 the width. Every method that returns a Bitmap creates a new one that the caller owns
 * and should dispose, while DrawDots, DrawFrame and Fill change the image passed in.
 */
using Velvotec.Libraries.Drawing.Gdi;
using Velvotec.Libraries.IO;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace Velvotec.Libraries.Drawing
{
	/// <summary>
	/// Bitmapに関するユーティリティです。
	/// </summary>
	public static class BitmapUtility
	{
		/// <summary>
		/// bitmapを作成します。
		/// </summary>
		/// <param name="aColorMapText">色マップテキスト</param>
		/// <returns>bitmap</returns>
		public static Bitmap CreateBitmap(string aColorMapText)
		{
			// Null or empty text is rejected before it reaches ColorUtility.
			if (aColorMapText.IsNullOrEmpty()) throw new ArgumentException(aColorMapText.String() + "です。", "aColorMapText");

			// Text on a single line becomes a bitmap one pixel tall through CreateLineBitmap; text
			// with more lines is parsed into a two-dimensional color map.
			if (aColorMapText.IsSingleLine())
			{
				return CreateLineBitmap(ColorUtility.CreateColorLineMapFromText(aColorMapText));
			}

			return CreateBitmap(ColorUtility.CreateColorMapFromText(aColorMapText));
		}

		/// <summary>
		/// bitmapを作成します。
		/// </summary>
		/// <param name="aColorNameMap">色名マップ</param>
		/// <returns>bitmap</returns>
		public static Bitmap CreateBitmap(string[,] aColorNameMap)
		{
			// 2次元ではない場合
			if (aColorNameMap.Rank.IsNot(2)) throw new ArgumentOutOfRangeException("aColorNameMap", aColorNameMap.Rank + "は2ではありません。");

			// The Color map keeps the [row, column] shape of the name map, e.g. a name array of 2
			// rows and 3 columns gives a bitmap 3 pixels wide and 2 tall.
			var colorMap = new Color[aColorNameMap.GetLength(0), aColorNameMap.GetLength(1)];

			var width = colorMap.GetLength(1);
			var height = colorMap.GetLength(0);

			// Each cell's name is converted to a Color on its own by
			// ColorUtility.GetColorFromOmmitedName.
			for (var h = 0; h < height; h++)
			{
				for (var w = 0; w < width; w++)
				{
					// 色を作る
					colorMap[h, w] = ColorUtility.GetColorFromOmmitedName(aColorNameMap[h, w]);
				}
			}
			// Pixel writing is left to the Color[,] overload, so both the name and the color paths
			// produce the same layout.
			return CreateBitmap(colorMap);
		}

		/// <summary>
		/// bitmapを作成します。
		/// </summary>
		/// <param name="aColorMap">色マップ</param>
		/// <returns>bitmap</returns>
		public static Bitmap CreateBitmap(Color[,] aColorMap)
		{
			if (aColorMap.Rank.IsNot(2)) throw new ArgumentOutOfRangeException("aColorMap", aColorMap.Rank + "は2ではありません。");

			// Width comes from dimension 1 and height from dimension 0 because the map is indexed
			// [row, column].
			var width = aColorMap.GetLength(1);
			var height = aColorMap.GetLength(0);

			var bitmap = new Bitmap(width, height);

			for (var y = 0; y < height; y++)
			{
				for (var x = 0; x < width; x++)
				{
					// SetPixel takes (x, y) while the map is read as [y, x], which maps each
					// column to x and each row to y.
					bitmap.SetPixel(x, y, aColorMap[y, x]);
				}
			}
			return bitmap;
		}

		/// <summary>
		/// 線のbitmapを作成します。
		/// </summary>
		/// <param name="aLineColors">線の色</param>
		/// <returns>bitmap</returns>
		public static Bitmap CreateLineBitmap(Color[] aLineColors)
		{
			// 1次元ではない場合
			if (aLineColors.Rank.IsNot(1)) throw new ArgumentOutOfRangeException("aLineColors", aLineColors.Rank + "は1ではありません。");

			// The bitmap is as wide as the array and exactly one pixel tall; pixel i takes element
			// i.
			var aBitmap = new Bitmap(aLineColors.GetLength(0), 1);

			for (var i = 0; i < aLineColors.GetLength(0); i++)
			{
				aBitmap.SetPixel(i, 0, aLineColors[i]);
			}

			return aBitmap;
		}

		/// <summary>
		/// 色名マップテキストを作成します。
		/// 色名は省略可能です。
		/// </summary>
		/// <param name="aBitmap">bitmap</param>
		/// <returns>色名マップテキスト</returns>
		public static string CreateColorNameMapText(Bitmap aBitmap)
		{
			if (aBitmap.IsNull()) throw new ArgumentNullException("aBitmap");
			// A bitmap with no pixels yields an empty string without entering the loops.
			if (aBitmap.Width <= 0 || aBitmap.Height <= 0) return string.Empty;

			var buffer = new StringBuilder();

			// Pixels are written row by row, each name followed by a space, and each row ends with
			// a line break; e.g. a 2 by 2 bitmap gives "a b", a line break, then "c d", where a to
			// d stand for the pixels' shortened names.
			for (var y = 0; y < aBitmap.Height; y++)
			{
				for (var x = 0; x < aBitmap.Width; x++)
				{
					var pixelColor = aBitmap.GetPixel(x, y);
					// After the row the trailing space is cut off by rebuilding the buffer one
					// character shorter, which needs at least one pixel per row, as ensured above.
					buffer.Append(pixelColor.GetOmmitedColorName() + " ");
				}

				// 行末の空白を消す
				buffer = new StringBuilder(buffer.ToString(0, buffer.Length - 1));

				// 改行を追加
				buffer.AppendLine();
			}

			// The final line break is removed below by the length of Environment.NewLine, so the
			// text ends with the last pixel name.
			if (0 == buffer.Length)
			{
				// ToStringだと「0文字で〜」エラーが出たので
				return buffer.ToString();
			}

			// 最後の改行を削除
			return buffer.ToString(0, buffer.Length - Environment.NewLine.Length);
		}

		/// <summary>
		/// プライマリスクリーンのbitmapを作成します。
		/// (画面のコピー)
		/// </summary>
		/// <param name="aRectangle">範囲</param>
		/// <returns>bitmap</returns>
		public static Bitmap CreatePrimaryScreenBitmap(Rectangle aRectangle)
		{
			// The bitmap has the rectangle's size; DrawDesktopWindow receives that size, the
			// rectangle to copy from and a ratio of 1.0f.
			var image = new Bitmap(aRectangle.Width, aRectangle.Height);
			using (var g = Graphics.FromImage(image))
			{
				g.DrawDesktopWindow(image.Size, aRectangle, 1.0f);
			}
			return image;
		}

		/// <summary>
		/// 単色bitmapを作成します。
		/// </summary>
		/// <param name="aSize">サイズ</param>
		/// <param name="aColor">色</param>
		/// <returns>bitmap</returns>
		public static System.Drawing.Bitmap CreateMonochromeBitmap(Size aSize, System.Drawing.Color aColor)
		{
			// The whole bitmap is filled with one SolidBrush; the brush and the Graphics are both
			// disposed before the bitmap is returned.
			var image = new Bitmap(aSize.Width, aSize.Height);
			using (var gr = Graphics.FromImage(image))
			{
				// 背景の作成
				using (var brush = new SolidBrush(aColor)) gr.FillRectangle(brush, 0, 0, image.Width, image.Height);
			}
			return image;
		}

		/// <summary>
		/// Dot用のbitmapを作成します。
		/// </summary>
		/// <param name="aDotMap">dot map</param>
		/// <param name="aDotColor">DOTの色</param>
		/// <returns>Dot用のbitmap</returns>
		public static Bitmap CreateDotBitmap(int[,] aDotMap, Color aDotColor)
		{
			if (aDotMap.Rank.IsNot(2)) throw new ArgumentOutOfRangeException("aDotMap", "Rankは" + aDotMap.Rank + "で2ではありません。");
			if (aDotColor.IsNull()) throw new ArgumentNullException("aDotColor");

			int width = aDotMap.GetLength(1);
			int height = aDotMap.GetLength(0);
			// The bitmap always has the map's size; with Color.Empty it is returned right away, so
			// all its pixels stay as created.
			var dotBitmap = new Bitmap(width, height);

			// 空色(Color.Empty)の場合
			if (aDotColor == Color.Empty) return dotBitmap;

			// DOT用の点を描画
			for (var h = 0; h < height; ++h)
			{
				for (var w = 0; w < width; ++w)
				{
					// Only cells equal to exactly 1 are drawn; 0 or any other value leaves that
					// pixel as it was when the bitmap was created.
					if (aDotMap[h, w] == 1)
					{
						dotBitmap.SetPixel(w, h, aDotColor);
					}
				}
			}
			return dotBitmap;
		}

		/// <summary>
		/// Dotを描画します。
		/// </summary>
		/// <param name="aBitmap">bitmap</param>
		/// <param name="aColorMap">色マップ</param>
		public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap)
		{
			// This overload also writes cells holding Color.Empty, because isDrawEmptyColor is
			// true.
			DrawDots(aBitmap, aColorMap, true);
		}

		/// <summary>
		/// Dotを描画します。
		/// </summary>
		/// <param name="aBitmap">bitmap</param>
		/// <param name="aColorMap">色マップ</param>
		/// <param name="isDrawEmptyColor">空色(Color.Empty)を描画するかどうか</param>
		public static void DrawDots(Bitmap aBitmap, Color[,] aColorMap, bool isDrawEmptyColor)
		{
			if (aBitmap.IsNull()) throw new ArgumentNullException("aBitmap");
			if (aColorMap.Rank.IsNot(2)) throw new ArgumentOutOfRangeException("aColorMap", "Rankは" + aColorMap.Rank + "で2ではありません。");

			// Map cells go to the same (x, y) in the bitmap, so the bitmap must be at least as
			// wide and tall as the map; SetPixel rejects coordinates outside the image.
			var width = aColorMap.GetLength(1);
			var height = aColorMap.GetLength(0);

			for (var y = 0; y < height; y++)
			{
				for (var x = 0; x < width; x++)
				{
					var color = aColorMap[y, x];
					if (isDrawEmptyColor)
					{
						aBitmap.SetPixel(x, y, aColorMap[y, x]);
					}
					else
					{
						// When empty colors are not drawn, cells equal to Color.Empty per
						// ColorUtility.IsEqual are skipped and the pixel already in the bitmap is
						// kept.
						if (ColorUtility.IsEqual(color, Color.Empty)) continue;
						aBitmap.SetPixel(x, y, aColorMap[y, x]);
					}
				}
			}
		}

		/// <summary>
		/// 枠を描画します。
		/// </summary>
		/// <param name="aTargetImage">ターゲット</param>
		/// <param name="aColor">色</param>
		public static void DrawFrame(Image aTargetImage, Color aColor)
		{
			if (aTargetImage.IsNull()) throw new ArgumentNullException("aTargetImage");

			// バッファリングのためのコンテキスト
			var context = BufferedGraphicsManager.Current;

			// グラフィックバッファを確保
			using (var targetGraphics = Graphics.FromImage(aTargetImage))
			using (var graphics = context.Allocate(targetGraphics, new Rectangle(0, 0, aTargetImage.Width, aTargetImage.Height)))
			{
				// The frame is drawn into the buffer first; Render then copies it onto the image's
				// Graphics, and it must run before the using block disposes the buffer or the
				// drawing never reaches the image.
				graphics.Graphics.DrawFrame(aTargetImage.Size, aColor);
				graphics.Render();
			}
		}

		/// <summary>
		/// 塗りつぶし表示をします。
		/// </summary>
		/// <param name="aTargetImage">ターゲット</param>
		/// <param name="aColor">色</param>
		public static void Fill(Image aTargetImage, Color aColor)
		{
			if (aTargetImage.IsNull()) throw new ArgumentNullException("aTargetImage");

			// バッファリングのためのコンテキスト
			var context = BufferedGraphicsManager.Current;

			// グラフィックバッファを確保
			using (var targetGraphics = Graphics.FromImage(aTargetImage))
			using (var graphics = context.Allocate(targetGraphics, new Rectangle(0, 0, aTargetImage.Width, aTargetImage.Height)))
			{
				// The brush is disposed right after Fill, before Render copies the buffer onto the
				// image.
				using (var brush = new SolidBrush(aColor)) graphics.Graphics.Fill(aTargetImage.Size, brush);
				graphics.Render();
			}
		}

		/// <summary>
		/// 指定倍率に変換したBitmapを返します。
		/// </summary>
		/// <param name="aSourceBitmap">変換元のBitmap</param>
		/// <param name="aRatio">画像の倍率</param>
		/// <param name="anInterpolationMode">補間方法</param>
		/// <returns>変換したBitmap</returns>
		public static Bitmap Resize(Bitmap aSourceBitmap, int aRatio, InterpolationMode anInterpolationMode) { return Resize(aSourceBitmap, (float)aRatio, anInterpolationMode); }

		/// <summary>
		/// 指定した倍率に変換したBitmapを返します。
		/// </summary>
		/// <param name="aSourceBitmap">変換元のBitmap</param>
		/// <param name="aRatio">画像の倍率</param>
		/// <param name="anInterpolationMode">補間方法</param>
		/// <returns>変換したBitmap</returns>
		public static Bitmap Resize(Bitmap aSourceBitmap, float aRatio, InterpolationMode anInterpolationMode)
		{
			if (aSourceBitmap == null)
				throw new ArgumentNullException("aSourceBitmap");

			// The new size is the source size times the ratio, e.g. 10 by 7 at 1.5 gives 15 by
			// 10.5; the bitmap is truncated to 15 by 10 while the image is drawn into a 15 by 10.5
			// rectangle.
			var resizedWidth = (aSourceBitmap.Width * aRatio);
			var resizedHeight = (aSourceBitmap.Height * aRatio);

			// The result keeps the source's pixel format.
			var resizedBitmap = new Bitmap((int)resizedWidth, (int)resizedHeight, aSourceBitmap.PixelFormat);

			using (var g = Graphics.FromImage(resizedBitmap))
			{
				// Smoothing is off, so the caller's interpolation mode alone decides how pixels
				// are blended when scaling.
				g.SmoothingMode = SmoothingMode.None;
				g.InterpolationMode = anInterpolationMode;
				g.DrawImage(aSourceBitmap, new RectangleF(0, 0, resizedWidth, resizedHeight));
			}

			return resizedBitmap;
		}

		/// <summary>
		/// Bitmapを一時ファイルに保存します。
		/// </summary>
		/// <param name="aBitmap">bitmap</param>
		/// <returns>保存されたファイル</returns>
		public static File SaveBitmapToTemporaryFile(Bitmap aBitmap)
		{
			if (aBitmap.IsNull()) throw new ArgumentNullException("aBitmap");

			var tempFile = File.CreateTemporaryFile();
			// The extension is set before saving, so the saved path ends in bmp, and the data is BMP too.
			tempFile.Extension = "bmp";
			// The cast to string gives the path that Save writes to; the returned File refers to
			// the saved image.
			aBitmap.Save((string)tempFile, ImageFormat.Bmp);
			return tempFile;
		}
	}
}
