using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Velvotec.Libraries.Drawing;
using Xunit;

namespace Velvotec.Tests
{
	public class DrawingTests
	{
		private static readonly string NL = Environment.NewLine;

		internal static bool Same(Color anExpected, Color anActual) { return ColorUtility.IsEqual(anExpected, anActual); }

		[Fact]
		public void ColorMapTextMakesBitmapsAndComesBack()
		{
			var bitmap = BitmapUtility.CreateBitmap("r g b\nb . Yellow");
			// A colour read back from a pixel has no name: it is written as its ARGB value.
			Assert.Equal(new Size(3, 2), bitmap.Size);
			Assert.True(Same(Color.Yellow, bitmap.GetPixel(2, 1)));
			Assert.Equal("r g b" + NL + "b . ffffff00", BitmapUtility.CreateColorNameMapText(bitmap));

			// One line, with an empty cell between two spaces.
			var line = BitmapUtility.CreateBitmap("r  g");
			Assert.Equal(new Size(3, 1), line.Size);
			Assert.Equal("r . g", BitmapUtility.CreateColorNameMapText(line));

			Assert.Equal("r g" + NL + "b .", BitmapUtility.CreateColorNameMapText(BitmapUtility.CreateBitmap(new[,] { { "r", "g" }, { "b", "." } })));
			var fromColors = BitmapUtility.CreateBitmap(new[,] { { Color.Red }, { Color.Blue } });
			Assert.Equal("r" + NL + "b", BitmapUtility.CreateColorNameMapText(fromColors));
		}

		[Fact]
		public void ColorMapTextIsRefusedWhenNullEmptyOrRagged()
		{
			Assert.Contains("nullです。", Assert.Throws<ArgumentException>(() => BitmapUtility.CreateBitmap((string)null)).Message);
			Assert.Contains("空文字列です。", Assert.Throws<ArgumentException>(() => BitmapUtility.CreateBitmap("")).Message);
			Assert.Throws<ArgumentException>(() => BitmapUtility.CreateBitmap("r g\nr g b"));
		}

		[Fact]
		public void DotsAndMonochromeBitmaps()
		{
			var dots = BitmapUtility.CreateDotBitmap(new[,] { { 1, 0 }, { 2, 1 } }, Color.Red);
			Assert.True(Same(Color.Red, dots.GetPixel(0, 0)));
			Assert.True(Same(Color.Empty, dots.GetPixel(1, 0)));
			Assert.True(Same(Color.Empty, dots.GetPixel(0, 1)));

			var map = new[,] { { Color.Empty, Color.Green } };
			var kept = BitmapUtility.CreateMonochromeBitmap(new Size(2, 1), Color.Blue);
			Assert.True(Same(Color.Blue, kept.GetPixel(1, 0)));
			BitmapUtility.DrawDots(kept, map, false);
			Assert.True(Same(Color.Blue, kept.GetPixel(0, 0)));
			Assert.True(Same(Color.Green, kept.GetPixel(1, 0)));
			BitmapUtility.DrawDots(kept, map);
			Assert.True(Same(Color.Empty, kept.GetPixel(0, 0)));
		}

		[Fact]
		public void ResizeByRatio()
		{
			var source = new Bitmap(10, 4);
			Assert.Equal(new Size(15, 6), BitmapUtility.Resize(source, 1.5f, InterpolationMode.NearestNeighbor).Size);
			Assert.Equal(new Size(20, 8), BitmapUtility.Resize(source, 2, InterpolationMode.NearestNeighbor).Size);
		}

		[Fact]
		public void FillAndFrameOfAnImageReachTheLastRowAndColumn()
		{
			var image = new Bitmap(10, 6);
			BitmapUtility.Fill(image, Color.Red);
			Assert.True(Same(Color.Red, image.GetPixel(9, 5)));
			BitmapUtility.DrawFrame(image, Color.Blue);
			Assert.True(Same(Color.Blue, image.GetPixel(0, 0)));
			Assert.True(Same(Color.Blue, image.GetPixel(9, 5)));
			Assert.True(Same(Color.Red, image.GetPixel(5, 3)));
		}

		[Fact]
		public void GridsFramesAndFills()
		{
			var image = new Bitmap(35, 35);
			using (var g = Graphics.FromImage(image))
			{
				GraphicsUtility.FillGrid(g, image.Size, new Pen(Color.Red), new Pen(Color.Blue), Brushes.White, 10);
				Assert.True(Same(Color.Red, image.GetPixel(5, 10)));
				Assert.True(Same(Color.White, image.GetPixel(5, 5)));
				Assert.True(Same(Color.Blue, image.GetPixel(34, 20)));

				GraphicsUtility.FillDottedGrid(g, image.Size, Color.Red, Color.Green, Color.Blue, Color.White, 20, 10);
				var reds = 0;
				for (var x = 1; x < 34; x++) if (Same(Color.Red, image.GetPixel(x, 20))) reds++;
				Assert.InRange(reds, 1, 32);
				Assert.True(Same(Color.White, image.GetPixel(5, 5)));

				g.Clear(Color.White);
				GraphicsUtility.DrawRoundedFrame(g, image.Size, new Pen(Color.Red), 10, CornerLocationFlags.TopLeft);
				Assert.True(Same(Color.White, image.GetPixel(0, 0)));
				Assert.True(Same(Color.Red, image.GetPixel(34, 34)));
				Assert.True(Same(Color.Red, image.GetPixel(20, 0)));

				// A frame with one side of zero draws nothing, as a grid or fill of that size.
				g.Clear(Color.White);
				GraphicsUtility.DrawFrame(g, new Size(0, 10), Color.Red);
				Assert.True(Same(Color.White, image.GetPixel(0, 5)));
				Assert.Throws<ArgumentOutOfRangeException>(() => GraphicsUtility.DrawGrid(g, image.Size, Color.Red, 0));
				Assert.Throws<ArgumentOutOfRangeException>(() => GraphicsUtility.DrawRoundedFrame(g, image.Size, Pens.Red, -1));
			}
		}

		[Fact]
		public void CopyOfThePrimaryScreen()
		{
			using (var form = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.Red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 200, 200) })
			{
				form.Show();
				for (var i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
				var copy = BitmapUtility.CreatePrimaryScreenBitmap(new Rectangle(50, 50, 20, 10));
				Assert.Equal(new Size(20, 10), copy.Size);
				Assert.True(Same(Color.Red, copy.GetPixel(19, 9)));
			}
		}

		[Fact]
		public void SaveBitmapToTemporaryFile()
		{
			var file = (string)BitmapUtility.SaveBitmapToTemporaryFile(BitmapUtility.CreateBitmap("r g b"));
			try
			{
				Assert.EndsWith(".bmp", file);
				using (var loaded = new Bitmap(file))
				{
					Assert.Equal("r g b", BitmapUtility.CreateColorNameMapText(loaded));
				}
			}
			finally { System.IO.File.Delete(file); }
		}

		[Fact]
		public void ColorHelpers()
		{
			Assert.Equal(Color.Green, ColorUtility.CreateColor(" G "));
			Assert.Equal(Color.Empty, ColorUtility.CreateColor("-"));
			Assert.Equal(Color.Yellow, ColorUtility.CreateColor("Yellow"));
			Assert.Equal(new[,] { { Color.Red, Color.Empty }, { Color.Blue, Color.Green } }, ColorUtility.CreateColorMap(new[,] { { "r", "." }, { "b", "g" } }));
			Assert.Equal(new[,] { { Color.Red.ToArgb() } }, toArgb(ColorUtility.CreateColorMap(BitmapUtility.CreateBitmap("r"))));
			Assert.Equal(Color.FromArgb(76, 76, 76), ColorUtility.ToGrayScale(Color.Red));
			Assert.Equal(Color.Cyan.ToArgb(), ColorUtility.ToReverse(Color.Red).ToArgb());
			Assert.True(ColorUtility.IsEqual(Color.FromArgb(255, 0, 0), Color.Red));
			Assert.False(ColorUtility.IsEqual(Color.FromArgb(254, 0, 0), Color.Red));
		}

		private static int[,] toArgb(Color[,] aMap)
		{
			var result = new int[aMap.GetLength(0), aMap.GetLength(1)];
			for (var y = 0; y < aMap.GetLength(0); y++) for (var x = 0; x < aMap.GetLength(1); x++) result[y, x] = aMap[y, x].ToArgb();
			return result;
		}
	}
}
