using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Velvotec.Libraries.Drawing;
using Velvotec.Libraries.Drawing.Rendering;
using Xunit;

namespace Velvotec.Tests
{
	public class RenderingTests
	{
		private static Bitmap paint(Renderer aRenderer)
		{
			var image = BitmapUtility.CreateMonochromeBitmap(new Size(40, 40), Color.White);
			using (var g = Graphics.FromImage(image))
			{
				aRenderer.Render(g, new Rectangle(0, 0, 40, 40));
			}
			return image;
		}

		private static bool isWhite(Bitmap anImage)
		{
			for (var y = 0; y < anImage.Height; y++)
				for (var x = 0; x < anImage.Width; x++)
					if (!DrawingTests.Same(Color.White, anImage.GetPixel(x, y))) return false;
			return true;
		}

		[Fact]
		public void LayeredRendererPaintsFillBorderAndText()
		{
			var border = new BorderInfo(Color.Green, DashStyle.Solid, CornerLocationFlags.BottomRight, 8) { TopWidth = 3 };
			var renderer = new LayeredRenderer();
			renderer.Layers.Add(new FillLayer(new FillInfo(Color.Red, Color.Blue)));
			renderer.Layers.Add(new BorderLayer(border));
			renderer.Layers.Add(new TextLayer(new TextStyleInfo("DejaVu Sans", 20) { Color = Color.Black }) { Text = "W" });
			var image = paint(renderer);

			var top = image.GetPixel(20, 10);
			var bottom = image.GetPixel(20, 38);
			Assert.True(top.R > top.B && bottom.B > bottom.R, "vertical gradient from red to blue");
			Assert.True(DrawingTests.Same(Color.Green, image.GetPixel(20, 0)));
			Assert.False(DrawingTests.Same(Color.Green, image.GetPixel(20, 39)));
			var blacks = 0;
			for (var x = 0; x < 40; x++) for (var y = 0; y < 40; y++) if (image.GetPixel(x, y).GetBrightness() < 0.1f) blacks++;
			Assert.True(blacks > 5, "text is painted");
			Assert.Throws<ArgumentNullException>(() => renderer.Layers.Add(null));
		}

		[Fact]
		public void BorderLayerRoundsCornersAndClipsWhatFollows()
		{
			var layer = new BorderLayer(new BorderInfo(Color.Green, DashStyle.Solid, CornerLocationFlags.All, 10) { Width = 1 });
			var image = BitmapUtility.CreateMonochromeBitmap(new Size(40, 40), Color.White);
			using (var g = Graphics.FromImage(image))
			{
				layer.Paint(g, new Rectangle(0, 0, 40, 40));
				g.FillRectangle(Brushes.Red, 0, 0, 40, 40);
			}
			Assert.True(DrawingTests.Same(Color.White, image.GetPixel(0, 0)));
			Assert.True(DrawingTests.Same(Color.Red, image.GetPixel(20, 20)));
			Assert.True(DrawingTests.Same(Color.Green, image.GetPixel(20, 0)));
		}

		[Fact]
		public void ClonesAndAppliesAreIndependentAndRepaint()
		{
			var fill = new FillLayer(new FillInfo(Color.Red)) { Name = "fill", IsEnabledAntiAlias = false };
			var fillClone = (FillLayer)fill.Clone();
			Assert.Equal("fill", fillClone.Name);
			Assert.False(fillClone.IsEnabledAntiAlias);
			fillClone.FillInfo.StartColor = Color.Blue;
			Assert.Equal(Color.Red, fill.FillInfo.StartColor);

			var border = new BorderLayer(new BorderInfo(Color.Green) { Width = 1 });
			var borderClone = (BorderLayer)border.Clone();
			var renderer = new LayeredRenderer();
			renderer.Layers.Add(borderClone);
			paint(renderer);
			borderClone.BorderInfo.TopColor = Color.Blue;
			Assert.True(DrawingTests.Same(Color.Blue, paint(renderer).GetPixel(20, 0)));
			Assert.Equal(Color.Green, border.BorderInfo.TopColor);

			var text = new TextLayer { Text = "abc", Color = Color.Red };
			var textClone = (TextLayer)text.Clone();
			textClone.Color = Color.Blue;
			Assert.Equal("abc", textClone.Text);
			Assert.Equal(Color.Red, text.Color);

			var applied = new FillLayer();
			applied.Apply(fill);
			Assert.Equal(Color.Red, applied.FillInfo.StartColor);
		}

		[Fact]
		public void DisabledEmptyAndNullRenderingDrawsNothing()
		{
			var renderer = new LayeredRenderer();
			var layer = new FillLayer(Color.Red);
			renderer.Layers.Add(layer);
			layer.IsEnabled = false;
			Assert.True(isWhite(paint(renderer)));
			layer.IsEnabled = true;
			renderer.IsEnabled = false;
			Assert.True(isWhite(paint(renderer)));
			Assert.True(isWhite(paint(NullRenderer.Instance)));

			using (var g = Graphics.FromImage(new Bitmap(5, 5)))
			{
				layer.Paint(g, new Rectangle(0, 0, 0, 5));
			}
		}

		[Fact]
		public void TextStyleMakesTheFontItDescribes()
		{
			var style = new TextStyleInfo("DejaVu Sans", 12) { IsBold = true, IsItalic = true, IsUnderLine = true, IsStrikeOut = true };
			var font = style.CreateFont();
			Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout, font.Style);
			Assert.Equal(style.GdiCharSet, font.GdiCharSet);

			// The alignment reaches the drawing: bottom right puts every dark pixel in that quarter.
			var aligned = new TextLayer(new TextStyleInfo("DejaVu Sans", 10) { Alignment = ContentAlignment.BottomRight }) { Text = "W" };
			var image = BitmapUtility.CreateMonochromeBitmap(new Size(40, 40), Color.White);
			using (var g = Graphics.FromImage(image)) aligned.Paint(g, new Rectangle(0, 0, 40, 40));
			var dark = Enumerable.Range(0, 1600).Where(i => image.GetPixel(i % 40, i / 40).GetBrightness() < 0.5f).ToList();
			Assert.NotEmpty(dark);
			Assert.All(dark, i => Assert.True(i % 40 >= 20 && i / 40 >= 20));
			Assert.Throws<ArgumentException>(() => new TextStyleInfo("", 1));
		}
	}
}
