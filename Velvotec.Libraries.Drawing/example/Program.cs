using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Velvotec.Libraries.Drawing;
using Velvotec.Libraries.Drawing.Rendering;

/// <summary>
/// Example: a bitmap from colour-map text, a LayeredRenderer (gradient fill, rounded border, text)
/// painted over it, saved as a PNG; prints the colour-name map of the bitmap from the text.
/// Usage: DrawingExample [output.png]
/// </summary>
internal static class Program
{
	private static void Main(string[] someArguments)
	{
		var outputPath = someArguments.Length > 0 ? someArguments[0] : "example.png";

		var dots = BitmapUtility.CreateBitmap("r g b\n. r .\nb g r");
		Console.WriteLine(BitmapUtility.CreateColorNameMapText(dots));

		using (var image = BitmapUtility.Resize(dots, 80, InterpolationMode.NearestNeighbor))
		using (var renderer = new LayeredRenderer())
		{
			var fill = new FillLayer(new FillInfo(Color.FromArgb(128, Color.White), Color.FromArgb(128, Color.Navy)), "fill");
			var border = new BorderLayer(new BorderInfo(Color.Gold, DashStyle.Solid, CornerLocationFlags.All, 20) { Width = 6 }, "border");
			var text = new TextLayer(new TextStyleInfo("DejaVu Sans", 24) { IsBold = true, Color = Color.White }, "text") { Text = "Velvotec" };
			renderer.Layers.Add(fill);
			renderer.Layers.Add(border);
			renderer.Layers.Add(text);

			using (var graphics = Graphics.FromImage(image))
			{
				renderer.Render(graphics, new Rectangle(20, 20, image.Width - 40, image.Height - 40));
			}
			image.Save(outputPath, ImageFormat.Png);
		}
		Console.WriteLine("saved " + outputPath);
	}
}
