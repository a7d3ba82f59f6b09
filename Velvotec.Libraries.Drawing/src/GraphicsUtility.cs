/*
 * Static helpers that paint onto a GDI+ Graphics: solid fills, one-pixel line grids, inset
 * rectangular and rounded frames, and a GDI StretchBlt copy from a window's device context.
 * Overloads that take colours create and dispose their own Pen or SolidBrush, then hand it to the
 * overload that takes the drawing object and checks the arguments. The composite FillGrid and
 * FillDottedGrid paint in a fixed order: background, then grid lines, then frame, so each layer
 * covers the one before it. Frame outlines come from GraphicsPathUtility paths, which are disposed
 * right after drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Windows.APIs.Gdi32;
namespace Velvotec.Libraries.Drawing
{
	
	/// <summary>
	/// Callback shape for painting into a target rectangle, with the same parameters as
	/// BorderLayer.Paint.
	/// </summary>
	public delegate void Paint(Graphics aGraphics, Rectangle aTargetBounds);
	
	public static class GraphicsUtility
	{
		
		public static SmoothingMode GetSmoothingMode(bool isEnabledAntiAlias)
		{
			if (isEnabledAntiAlias)
			{
				return SmoothingMode.AntiAlias;
			}
			return SmoothingMode.None;
		}

		
		public static TextRenderingHint GetTextRenderingHint(bool isEnabledAntiAlias)
		{
			if (isEnabledAntiAlias)
			{
				return TextRenderingHint.AntiAlias;
			}
			return TextRenderingHint.SingleBitPerPixel;
		}

		
		public static void DrawDesktopWindow(this Graphics aDestinationGraphics, Size aDestinationSize, Rectangle aTargetBound, float aRatio)
		{
			// A zero window handle makes Graphics.FromHwnd in DrawWindow read the whole desktop,
			// so aTargetBound is an area of the screen.
			GraphicsUtility.DrawWindow(aDestinationGraphics, aDestinationSize, IntPtr.Zero, aTargetBound, aRatio);
		}

		
		public static void DrawDottedGrid(Graphics aGraphics, Size aSize, Color aLineColor, int aLinePitch)
		{
			using (Pen pen = new Pen(aLineColor, 1f))
			{
				pen.DashStyle = DashStyle.Dot;
				GraphicsUtility.DrawGrid(aGraphics, aSize, pen, aLinePitch);
			}
		}

		
		public static void DrawGrid(Graphics aGraphics, Size aSize, Color aLineColor, int aLinePitch)
		{
			using (Pen pen = new Pen(aLineColor, 1f))
			{
				GraphicsUtility.DrawGrid(aGraphics, aSize, pen, aLinePitch);
			}
		}

		
		public static void DrawGrid(Graphics aGraphics, Size aSize, Pen aLinePen, int aLinePitch)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			if (aLinePitch.IsLessThanOrEqualTo(0))
			{
				throw new ArgumentOutOfRangeException("aLinePitch", string.Format("{0}は0以下です。", aLinePitch));
			}
			// Only sides of exactly zero return here, and the pitch is checked first, so a zero
			// size with a bad pitch still throws.
			if (aSize.Width == 0 || aSize.Height == 0)
			{
				return;
			}
			aGraphics.SmoothingMode = SmoothingMode.HighSpeed;
			// Lines start one pitch in and stop before the far edge. For a 100x50 size and pitch
			// 20, horizontal lines fall at y 20 and 40 and vertical ones at x 20, 40, 60 and 80,
			// leaving the edges to the frame.
			for (int i = aLinePitch; i < aSize.Height; i += aLinePitch)
			{
				aGraphics.DrawLine(aLinePen, 0, i, aSize.Width, i);
			}
			for (int j = aLinePitch; j < aSize.Width; j += aLinePitch)
			{
				aGraphics.DrawLine(aLinePen, j, 0, j, aSize.Height);
			}
		}

		
		public static void DrawFrame(this Graphics aGraphics, Size aSize, Color aColor)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			// Returns early when either side is zero or less, as DrawGrid and Fill do.
			if (aSize.Width.IsLessThanOrEqualTo(0) || aSize.Height.IsLessThanOrEqualTo(0))
			{
				return;
			}
			using (Pen pen = new Pen(aColor, 1f))
			{
				GraphicsUtility.DrawFrame(aGraphics, aSize, pen);
			}
		}

		
		public static void DrawFrame(Graphics aTargetGraphics, Size aSize, Pen aPen)
		{
			if (aTargetGraphics.IsNull())
			{
				throw new ArgumentNullException("aTargetGraphics");
			}
			if (aPen.IsNull())
			{
				throw new ArgumentNullException("aPen");
			}
			// Inset keeps the stroke inside the path's rectangle; the caller's pen keeps this
			// alignment after the call.
			aPen.Alignment = PenAlignment.Inset;
			using (GraphicsPath graphicsPath = GraphicsPathUtility.CreateRectanglePath(aSize))
			{
				aTargetGraphics.DrawPath(aPen, graphicsPath);
			}
		}

		
		public static void DrawRoundedFrame(Graphics aGraphics, Size aSize, Pen aPen, int aRoundedWidth)
		{
			GraphicsUtility.DrawRoundedFrame(aGraphics, aSize, aPen, aRoundedWidth, CornerLocationFlags.All);
		}

		
		public static void DrawRoundedFrame(Graphics aGraphics, Size aSize, Pen aPen, int aRoundedWidth, CornerLocationFlags anCornerLocationFlags)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			if (aPen.IsNull())
			{
				throw new ArgumentNullException("aPen");
			}
			if (aRoundedWidth.IsNegative())
			{
				throw new ArgumentOutOfRangeException("aRoundedWidth", string.Format("{0}はマイナスです。", aRoundedWidth));
			}
			using (GraphicsPath path = GraphicsPathUtility.CreateRoundedRectanglePath(aSize, aRoundedWidth, anCornerLocationFlags))
			{
				aGraphics.DrawPath(aPen, path);
			}
		}

		
		public static void DrawWindow(Graphics aDestinationGraphics, Size aDestinationSize, IntPtr aTargetWindowHandle, Rectangle aTargetBound, float aRatio)
		{
			if (aDestinationGraphics.IsNull())
			{
				throw new ArgumentNullException("aDestinationGraphics");
			}
			// While GetHdc holds a device context the Graphics cannot be drawn on, so both
			// contexts are released in finally even if StretchBlt throws.
			using (Graphics graphics = Graphics.FromHwnd(aTargetWindowHandle))
			{
				IntPtr sourceDC = graphics.GetHdc();
				IntPtr destinationDC = aDestinationGraphics.GetHdc();
				try
				{
					// Scales the source rectangle at aTargetBound into the destination area from
					// (0,0) of size aDestinationSize; a 200x100 source drawn into 100x50 comes out
					// at half size.
					Gdi32Api.StretchBlt(destinationDC, 0, 0, aDestinationSize.Width, aDestinationSize.Height, sourceDC, aTargetBound.X, aTargetBound.Y, aTargetBound.Width, aTargetBound.Height, RasterOperationKind.SourceCopy);
				}
				finally
				{
					aDestinationGraphics.ReleaseHdc(destinationDC);
					graphics.ReleaseHdc(sourceDC);
				}
			}
		}

		
		public static void Fill(this Graphics aGraphics, Size aSize, Brush aBrush)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			if (aBrush.IsNull())
			{
				throw new ArgumentNullException("aBrush");
			}
			// Zero-size areas skip the fill; any other size goes to FillRectangle as given.
			if (aSize.Width == 0 || aSize.Height == 0)
			{
				return;
			}
			aGraphics.FillRectangle(aBrush, 0, 0, aSize.Width, aSize.Height);
		}

		
		public static void Fill(Graphics aTargetGraphics, Size aSize, Color aColor)
		{
			using (SolidBrush brush = new SolidBrush(aColor))
			{
				GraphicsUtility.Fill(aTargetGraphics, aSize, brush);
			}
		}

		
		public static void FillDottedGrid(Graphics aGraphics, Size aSize, Color aLineColor, Color aFrameColor, Color aBackgroundColor, int aLinePitch)
		{
			// All three drawing objects are owned here and disposed after FillGrid returns.
			using (Pen aLinePen = new Pen(aLineColor, 1f)
			{
				DashStyle = DashStyle.Dot
			})
			using (Pen aFramePen = new Pen(aFrameColor, 1f))
			using (SolidBrush aBackgroundBrush = new SolidBrush(aBackgroundColor))
			{
				GraphicsUtility.FillGrid(aGraphics, aSize, aLinePen, aFramePen, aBackgroundBrush, aLinePitch);
			}
		}

		
		public static void FillDottedGrid(Graphics aGraphics, Size aSize, Color aMainLineColor, Color aSubLineColor, Color aFrameColor, Color aBackgroundColor, int aMainLinePitch, int aSubLinePitch)
		{
			// Sub lines go down before main lines, so main lines win where they meet. With main
			// pitch 50 and sub pitch 10, the lines at 50, 100 and so on are drawn twice, the last
			// time in the main colour, and the frame is drawn over everything.
			GraphicsUtility.Fill(aGraphics, aSize, aBackgroundColor);
			GraphicsUtility.DrawDottedGrid(aGraphics, aSize, aSubLineColor, aSubLinePitch);
			GraphicsUtility.DrawDottedGrid(aGraphics, aSize, aMainLineColor, aMainLinePitch);
			GraphicsUtility.DrawFrame(aGraphics, aSize, aFrameColor);
		}

		
		public static void FillGrid(Graphics aGraphics, Size aSize, Pen aLinePen, Pen aFramePen, Brush aBackgroundBrush, int aLinePitch)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			if (aLinePen.IsNull())
			{
				throw new ArgumentNullException("aLinePen");
			}
			if (aFramePen.IsNull())
			{
				throw new ArgumentNullException("aFramePen");
			}
			if (aBackgroundBrush.IsNull())
			{
				throw new ArgumentNullException("aBackgroundBrush");
			}
			if (aLinePitch.IsLessThanOrEqualTo(0))
			{
				throw new ArgumentOutOfRangeException("aLinePitch", string.Format("{0}は0以下です。", aLinePitch));
			}
			// Every argument is checked before anything is drawn, so a bad pitch leaves the
			// Graphics untouched.
			GraphicsUtility.Fill(aGraphics, aSize, aBackgroundBrush);
			GraphicsUtility.DrawGrid(aGraphics, aSize, aLinePen, aLinePitch);
			GraphicsUtility.DrawFrame(aGraphics, aSize, aFramePen);
		}
	}
}
