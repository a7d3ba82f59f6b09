/*
 * A layer that strokes the four sides of a rectangle, each with its own colour, dash style and
 * width from a BorderInfo, with optionally rounded corners. After stroking, it clips the Graphics
 * to the rounded area just inside the border. The pens are created lazily from BorderInfo and
 * cached. Any property change the layer reports, including changes forwarded from BorderInfo,
 * disposes them so that the next Paint rebuilds them. Each side's path begins and ends at the
 * 45-degree midpoint of its corner arcs, so neighbouring sides share each corner curve half and
 * half.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Velvotec.Libraries.Collections;
namespace Velvotec.Libraries.Drawing.Rendering
{
	
	/// <summary>
	/// Single-side values select a width in createPen; combined values such as All are rejected
	/// there.
	/// </summary>
	[Flags]
	public enum BorderLocationFlags
	{
		
		None = 0,
		
		Top = 1,
		
		Right = 2,
		
		Bottom = 4,
		
		Left = 8,
		
		All = 15
	}

	
	public enum BorderStyleKind
	{
		
		None,
		
		Solid,
		
		Dashed,
		
		Dotted
	}

	
	public class BorderLayer : Layer
	{
		
		public BorderLayer() : this(new BorderInfo())
		{
		}

		
		public BorderLayer(BorderInfo anInfo) : this(anInfo, string.Empty)
		{
		}

		
		public BorderLayer(BorderInfo anInfo, string aName)
		{
			if (anInfo.IsNull())
			{
				throw new ArgumentNullException("anInfo");
			}
			if (aName.IsNull())
			{
				throw new ArgumentNullException("aName");
			}
			this._borderInfo = anInfo;
			// Re-reports any change inside BorderInfo as a change of this layer's BorderInfo
			// property.
			this._borderInfo.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
			{
				this.OnPropertyChanged(new PropertyChangedEventArgs("BorderInfo"));
			};
			// Drops the cached pens on every reported change, so the next Paint uses the current
			// colours and widths.
			base.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
			{
				this.destroyResources();
			};
			base.Name = aName;
		}

		
		public BorderInfo BorderInfo
		{
			get
			{
				return this._borderInfo;
			}
		}

		
		/// <summary>
		/// Created on first use from the top colour, style and width, then cached until
		/// destroyResources.
		/// </summary>
		private Pen TopBorderPen
		{
			get
			{
				if (this._topBorderPen == null)
				{
					this._topBorderPen = this.createPen(this.BorderInfo.TopColor, this.BorderInfo.TopStyle, BorderLocationFlags.Top);
				}
				return this._topBorderPen;
			}
		}

		
		private Pen RightBorderPen
		{
			get
			{
				if (this._rightBorderPen == null)
				{
					this._rightBorderPen = this.createPen(this.BorderInfo.RightColor, this.BorderInfo.RightStyle, BorderLocationFlags.Right);
				}
				return this._rightBorderPen;
			}
		}

		
		private Pen BottomBorderPen
		{
			get
			{
				if (this._bottomBorderPen == null)
				{
					this._bottomBorderPen = this.createPen(this.BorderInfo.BottomColor, this.BorderInfo.BottomStyle, BorderLocationFlags.Bottom);
				}
				return this._bottomBorderPen;
			}
		}

		
		private Pen LeftBorderPen
		{
			get
			{
				if (this._leftBorderPen == null)
				{
					this._leftBorderPen = this.createPen(this.BorderInfo.LeftColor, this.BorderInfo.LeftStyle, BorderLocationFlags.Left);
				}
				return this._leftBorderPen;
			}
		}

		
		/// <summary>
		/// Diameter of the corner ellipse's bounding box: a radius of 5 gives a 10x10 box for
		/// AddArc.
		/// </summary>
		private int RoundedCircleWidth
		{
			get
			{
				return this.BorderInfo.CornerRoundRadius * 2;
			}
		}

		
		private int CornerRoundRadius
		{
			get
			{
				return this.BorderInfo.CornerRoundRadius;
			}
		}

		
		public void Apply(BorderLayer aLayer)
		{
			if (aLayer.IsNull())
			{
				throw new ArgumentNullException("aLayer");
			}
			base.Apply(aLayer);
			// Takes a clone of the other layer's BorderInfo rather than the object itself.
			this.BorderInfo.Apply(aLayer.BorderInfo.Clone());
		}

		
		public override void Close()
		{
			this.destroyResources();
		}

		
		/// <summary>
		/// Built with a BorderInfo of its own, then takes this layer's state through Apply.
		/// </summary>
		public override Layer Clone()
		{
			BorderLayer clone = new BorderLayer();
			clone.Apply(this);
			return clone;
		}

		
		public override void Paint(Graphics aGraphics, Rectangle aTargetBounds)
		{
			if (aGraphics.IsNull())
			{
				throw new ArgumentNullException("aGraphics");
			}
			if (aTargetBounds.Size.WidthOrHeightIsNegative())
			{
				return;
			}
			if (!base.IsEnabled)
			{
				return;
			}
			if (!this.BorderInfo.IsVisible)
			{
				return;
			}
			if (base.IsEnabledAntiAlias)
			{
				aGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			}
			else
			{
				aGraphics.SmoothingMode = SmoothingMode.Default;
			}
			// Shrinks width and height by one so that Right and Bottom land on the last pixel
			// inside the bounds: (0,0,100,50) gives Right 99 and Bottom 49.
			Rectangle rectangle = new Rectangle(aTargetBounds.X, aTargetBounds.Y, aTargetBounds.Width - 1, aTargetBounds.Height - 1);
			GraphicsPath topPath = this.createTopBorderPath(rectangle);
			GraphicsPath rightPath = this.createRightBorderPath(rectangle);
			GraphicsPath bottomPath = this.createBottomBorderPath(rectangle);
			GraphicsPath leftPath = this.createLeftBorderPath(rectangle);
			// Each side is stroked with its own pen, so sides can differ in colour, style and
			// width.
			aGraphics.DrawPath(this.TopBorderPen, topPath);
			aGraphics.DrawPath(this.RightBorderPen, rightPath);
			aGraphics.DrawPath(this.BottomBorderPen, bottomPath);
			aGraphics.DrawPath(this.LeftBorderPen, leftPath);
			topPath.AddPath(rightPath, true);
			topPath.AddPath(bottomPath, true);
			topPath.AddPath(leftPath, true);
			topPath.CloseAllFigures();
			new List<IDisposable>(new GraphicsPath[]
			{
				topPath,
				rightPath,
				bottomPath,
				leftPath
			}).ForEach(delegate(IDisposable obj)
			{
				obj.Dispose();
			});
			// Narrows the existing clip to the rounded rectangle one pixel inside the bounds, so
			// drawing done on this Graphics after Paint stays inside the border; the clip remains
			// set after return.
			using (GraphicsPath path = GraphicsPathUtility.CreateRoundedRectanglePath(BorderLayer.createInlineBounds(aTargetBounds), this.BorderInfo.CornerRoundRadius, this.BorderInfo.CornerRoundLocationFlags))
			using (Region region = GraphicsPathUtility.CreateRegion(path))
			{
				aGraphics.SetClip(region, CombineMode.Intersect);
			}
		}

		
		private static Rectangle createInlineBounds(Rectangle aBounds)
		{
			// Example: (0,0,100,50) becomes (1,1,98,48).
			return new Rectangle(aBounds.X + 1, aBounds.Y + 1, aBounds.Width - 2, aBounds.Height - 2);
		}

		
		private GraphicsPath createTopBorderPath(Rectangle aBounds)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (this.BorderInfo.IsEnabledRoundedCornerForTopLeft)
			{
				graphicsPath.AddArc(aBounds.Left, aBounds.Top, this.RoundedCircleWidth, this.RoundedCircleWidth, 225f, 45f);
			}
			else
			{
				// A zero-length line gives the path a first point for GetLastPoint when the corner
				// is square.
				graphicsPath.AddLine(aBounds.Location, aBounds.Location);
			}
			if (this.BorderInfo.IsEnabledRoundedCornerForTopRight)
			{
				// Runs to where the top-right arc starts, then draws its first 45 degrees. The
				// box's X is that point minus the radius, so with Right 99 and radius 5 the line
				// ends at 94 and the box spans 89 to 99.
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Right - this.CornerRoundRadius, aBounds.Top));
				graphicsPath.AddArc(graphicsPath.GetLastPoint().X - this.CornerRoundRadius, aBounds.Top, this.RoundedCircleWidth, this.RoundedCircleWidth, 270f, 45f);
			}
			else
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Right, aBounds.Top));
			}
			return graphicsPath;
		}

		
		private GraphicsPath createRightBorderPath(Rectangle aBounds)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (this.BorderInfo.IsEnabledRoundedCornerForTopRight)
			{
				graphicsPath.AddArc(aBounds.Right - this.RoundedCircleWidth, aBounds.Top, this.RoundedCircleWidth, this.RoundedCircleWidth, 315f, 45f);
			}
			else
			{
				graphicsPath.AddLine(aBounds.Right, aBounds.Top, aBounds.Right, aBounds.Top);
			}
			if (this.BorderInfo.IsEnabledRoundedCornerForBottomRight)
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Right, aBounds.Bottom - this.CornerRoundRadius));
				// The box's X is Right minus the diameter, because the line ended exactly at
				// Right.
				graphicsPath.AddArc(graphicsPath.GetLastPoint().X - this.RoundedCircleWidth, aBounds.Bottom - this.RoundedCircleWidth, this.RoundedCircleWidth, this.RoundedCircleWidth, 0f, 45f);
			}
			else
			{
				// With a square bottom-right corner the line ends one pixel below Bottom, for
				// example at 50 when Bottom is 49.
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Right, aBounds.Bottom + 1));
			}
			return graphicsPath;
		}

		
		private GraphicsPath createBottomBorderPath(Rectangle aBounds)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (this.BorderInfo.IsEnabledRoundedCornerForBottomRight)
			{
				// Second half of the bottom-right corner, from 45 to 90 degrees; the edge then
				// runs to where the bottom-left corner starts.
				graphicsPath.AddArc(aBounds.Right - this.RoundedCircleWidth, aBounds.Bottom - this.RoundedCircleWidth, this.RoundedCircleWidth, this.RoundedCircleWidth, 45f, 45f);
			}
			else
			{
				graphicsPath.AddLine(aBounds.Right, aBounds.Bottom, aBounds.Right, aBounds.Bottom);
			}
			if (this.BorderInfo.IsEnabledRoundedCornerForBottomLeft)
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Left + this.CornerRoundRadius, aBounds.Bottom));
				graphicsPath.AddArc(aBounds.Left, aBounds.Bottom - this.RoundedCircleWidth, this.RoundedCircleWidth, this.RoundedCircleWidth, 90f, 45f);
			}
			else
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Left, aBounds.Bottom));
			}
			return graphicsPath;
		}

		
		private GraphicsPath createLeftBorderPath(Rectangle aBounds)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (this.BorderInfo.IsEnabledRoundedCornerForBottomLeft)
			{
				// Second half of the bottom-left arc, 135 to 180 degrees. The path ends on the
				// first half of the top-left arc, 180 to 225, where the top side begins.
				graphicsPath.AddArc(aBounds.Left, aBounds.Bottom - this.RoundedCircleWidth, this.RoundedCircleWidth, this.RoundedCircleWidth, 135f, 45f);
			}
			else
			{
				graphicsPath.AddLine(aBounds.Left, aBounds.Bottom, aBounds.Left, aBounds.Bottom);
			}
			if (this.BorderInfo.IsEnabledRoundedCornerForTopLeft)
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Left, aBounds.Top + this.CornerRoundRadius));
				graphicsPath.AddArc(aBounds.Left, aBounds.Top, this.RoundedCircleWidth, this.RoundedCircleWidth, 180f, 45f);
			}
			else
			{
				graphicsPath.AddLine(graphicsPath.GetLastPoint(), new PointF(aBounds.Left, aBounds.Top));
			}
			return graphicsPath;
		}

		
		private Pen createPen(Color aColor, DashStyle aStyleKind, BorderLocationFlags aLocation)
		{
			Pen pen = new Pen(aColor);
			pen.DashStyle = aStyleKind;
			pen.Alignment = PenAlignment.Inset;
			// Only the four single sides and None are accepted; any combined flag throws.
			switch (aLocation)
			{
			case BorderLocationFlags.None:
				pen.Width = 0f;
				break;
			case BorderLocationFlags.Top:
				pen.Width = this.BorderInfo.TopWidth;
				break;
			case BorderLocationFlags.Right:
				pen.Width = this.BorderInfo.RightWidth;
				break;
			case BorderLocationFlags.Bottom:
				pen.Width = this.BorderInfo.BottomWidth;
				break;
			case BorderLocationFlags.Left:
				pen.Width = this.BorderInfo.LeftWidth;
				break;
			default:
				throw new ArgumentOutOfRangeException("aLocation");
			}
			// A zero-width GDI+ pen still draws one pixel wide, so a transparent colour hides that
			// side.
			if (pen.Width == 0f)
			{
				pen.Color = Color.Transparent;
			}
			return pen;
		}

		
		private void destroyResources()
		{
			// Each pen is disposed and its field cleared, so the matching property creates a fresh
			// pen on next use.
			if (this.TopBorderPen != null)
			{
				this.TopBorderPen.Dispose();
				this._topBorderPen = null;
			}
			if (this.RightBorderPen != null)
			{
				this.RightBorderPen.Dispose();
				this._rightBorderPen = null;
			}
			if (this.BottomBorderPen != null)
			{
				this.BottomBorderPen.Dispose();
				this._bottomBorderPen = null;
			}
			if (this.LeftBorderPen != null)
			{
				this.LeftBorderPen.Dispose();
				this._leftBorderPen = null;
			}
		}

		
		/// <summary>
		/// The four pens are owned by this layer and disposed in destroyResources.
		/// </summary>
		private Pen _leftBorderPen;

		
		private Pen _bottomBorderPen;

		
		private Pen _rightBorderPen;

		
		private Pen _topBorderPen;

		
		/// <summary>
		/// Every constructor path replaces the initializer's object with the BorderInfo passed in.
		/// </summary>
		private readonly BorderInfo _borderInfo = new BorderInfo();
	}
}
