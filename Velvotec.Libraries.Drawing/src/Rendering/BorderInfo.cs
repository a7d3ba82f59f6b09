/*
 * Holds a border's color, width and dash style for each side, plus the rounded-corner settings,
 * and raises PropertyChanged whenever a stored value actually changes. Each side has its own field
 * and property, and the write-only Width, Color and Style properties set all four sides at once
 * through those per-side setters. Widths and the corner radius must not be negative, and each
 * check runs before its field is written. Apply copies another instance through the same setters,
 * and Clone builds a default instance and applies this one to it. Handlers are kept in an
 * EventHandlerList under the key PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Velvotec.Libraries.Drawing.Rendering
{
	/// <summary>
	/// Borderの情報を管理するクラスです。
	/// </summary>
	public class BorderInfo
	{
		#region Field

		/// <summary>
		/// Stores the PropertyChanged handlers under the string key PropertyChanged; add and remove
		/// are synchronized on the instance.
		/// </summary>
		private readonly EventHandlerList _eventHandlers = new EventHandlerList();
		/// <summary>
		/// Every side starts black, zero wide and with the default DashStyle value, which is Solid;
		/// because the widths are 0, a default instance reports itself not visible.
		/// </summary>
		private Color _bottomColor = Color.Black;
		private Color _topColor = Color.Black;
		private Color _leftColor = Color.Black;
		private Color _rightColor = Color.Black;
		private int _cornerRoundRadius;
		private int _leftWidth;
		private int _bottomWidth;
		private int _rightWidth;
		private int _topWidth;
		private DashStyle _leftStyle;
		private DashStyle _bottomStyle;
		private DashStyle _rightStyle;
		private DashStyle _topStyle;
		/// <summary>
		/// All four corners are selected by default, but no corner counts as rounded until the
		/// radius is above 0.
		/// </summary>
		private CornerLocationFlags _cornerRoundLocationFlags = CornerLocationFlags.All;

		#endregion

		#region Constructor

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		public BorderInfo() { }


		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aColor">色</param>
		public BorderInfo(Color aColor) : this(aColor, DashStyle.Solid) { }

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aColor">色</param>
		/// <param name="aStyleKind">Bolderのスタイル</param>
		public BorderInfo(Color aColor, DashStyle aStyleKind) : this(aColor, aStyleKind, CornerLocationFlags.All, 0) { }

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aColor">色</param>
		/// <param name="aStyleKind">Bolderのスタイル</param>
		/// <param name="aRoundLocationFlags">切り取る角の位置</param>
		/// <param name="aCornerRoundRadius">角の丸み</param>
		public BorderInfo(Color aColor, DashStyle aStyleKind, CornerLocationFlags aRoundLocationFlags, int aCornerRoundRadius)
		{
			// The constructor goes through the property setters, so the same validation applies,
			// e.g. a negative radius throws; events raised here reach no handler, since none can
			// be attached yet.
			Color = aColor;
			Style = aStyleKind;
			CornerRoundLocationFlags = aRoundLocationFlags;
			CornerRoundRadius = aCornerRoundRadius;
		}

		#endregion
		#region Events handlers

		/// <summary>
		/// プロパティが変更されたときに発生するイベントに対してデリゲート（イベントハンドラ）を追加・削除します。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent add and remove calls do not
			// interleave on the handler list.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _eventHandlers.AddHandler("PropertyChanged", value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _eventHandlers.RemoveHandler("PropertyChanged", value); }
		}

		/// <summary>
		/// PropertyChangedイベントを送信します。
		/// </summary>
		/// <param name="anEventArgs">イベント情報</param>
		protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
		{
			// The list returns the combined delegate of all added handlers, or null when none are
			// attached, in which case nothing is raised.
			var handler = _eventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
			if (null != handler) handler(this, anEventArgs);
		}

		#endregion

		#region Properties

		/// <summary>
		/// 太さを変更します。
		/// </summary>
		public int Width
		{
			set
			{
				// The check runs before any side is written, so a negative value leaves all four
				// widths unchanged.
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");

				// 変更通知は4回呼ばれるが気にしない
				TopWidth = value;
				RightWidth = value;
				BottomWidth = value;
				LeftWidth = value;
			}
		}

		/// <summary>
		/// 上の太さを取得または設定します。
		/// </summary>
		public int TopWidth
		{
			get { return _topWidth; }
			set
			{
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");
				// Setting the current value returns early, so PropertyChanged fires only on a real
				// change; every setter in this class follows the same rule.
				if (value == _topWidth) return;
				_topWidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TopWidth"));
			}
		}

		/// <summary>
		/// 右の太さを取得または設定します。
		/// </summary>
		public int RightWidth
		{
			get { return _rightWidth; }
			set
			{
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");
				if (value == _rightWidth) return;
				_rightWidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RightWidth"));
			}
		}

		/// <summary>
		/// 下の太さを取得または設定します。
		/// </summary>
		public int BottomWidth
		{
			get { return _bottomWidth; }
			set
			{
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");
				if (value == _bottomWidth) return;
				_bottomWidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BottomWidth"));
			}
		}

		/// <summary>
		/// 左の太さを取得または設定します。
		/// </summary>
		public int LeftWidth
		{
			get { return _leftWidth; }
			set
			{
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");
				if (value == _leftWidth) return;
				_leftWidth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeftWidth"));
			}
		}

		/// <summary>
		/// 色を変更します。
		/// </summary>
		public Color Color
		{
			// Sides that already hold the value raise nothing, so one assignment raises between
			// zero and four events, one for each side that changed.
			set
			{
				// 変更通知は4回呼ばれるが気にしない
				TopColor = value;
				LeftColor = value;
				BottomColor = value;
				RightColor = value;
			}
		}

		/// <summary>
		/// 上の色を取得または設定します。
		/// </summary>
		public Color TopColor
		{
			get { return _topColor; }
			set
			{
				if (value == _topColor) return;
				_topColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TopColor"));
			}
		}

		/// <summary>
		/// 左の色を取得または設定します。
		/// </summary>
		public Color LeftColor
		{
			get { return _leftColor; }
			set
			{
				if (value == _leftColor) return;
				_leftColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeftColor"));
			}
		}

		/// <summary>
		/// 下の色を取得または設定します。
		/// </summary>
		public Color BottomColor
		{
			get { return _bottomColor; }
			set
			{
				if (value == _bottomColor) return;
				_bottomColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BottomColor"));
			}
		}

		/// <summary>
		/// 右の色を取得または設定します。
		/// </summary>
		public Color RightColor
		{
			get { return _rightColor; }
			set
			{
				if (value == _rightColor) return;
				_rightColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RightColor"));
			}
		}


		/// <summary>
		/// 全面のスタイルを変更します。
		/// </summary>
		public DashStyle Style
		{
			set
			{
				// 変更通知は4回呼ばれるが気にしない
				TopStyle = value;
				RightStyle = value;
				BottomStyle = value;
				LeftStyle = value;
			}
		}

		/// <summary>
		/// 上のスタイルを取得または設定します。
		/// </summary>
		public DashStyle TopStyle
		{
			get { return _topStyle; }
			set
			{
				if (value == _topStyle) return;
				_topStyle = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TopStyle"));
			}
		}

		/// <summary>
		/// 右のスタイルを取得または設定します。
		/// </summary>
		public DashStyle RightStyle
		{
			get { return _rightStyle; }
			set
			{
				if (value == _rightStyle) return;
				_rightStyle = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RightStyle"));
			}
		}

		/// <summary>
		/// 下のスタイルを取得または設定します。
		/// </summary>
		public DashStyle BottomStyle
		{
			get { return _bottomStyle; }
			set
			{
				if (value == _bottomStyle) return;
				_bottomStyle = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BottomStyle"));
			}
		}

		/// <summary>
		/// 左のスタイルを取得または設定します。
		/// </summary>
		public DashStyle LeftStyle
		{
			get { return _leftStyle; }
			set
			{
				if (value == _leftStyle) return;
				_leftStyle = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LeftStyle"));
			}
		}

		/// <summary>
		/// 角の丸みを取得または設定します。
		/// </summary>
		public int CornerRoundRadius
		{
			get { return _cornerRoundRadius; }
			set
			{
				if (value.IsNegative()) throw new ArgumentOutOfRangeException("value", value + "はマイナスです。");
				if (value == _cornerRoundRadius) return;
				_cornerRoundRadius = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CornerRoundRadius"));
			}
		}

		/// <summary>
		/// 切り取る四隅を、フラグを組み合わせて指定します。
		/// </summary>
		public CornerLocationFlags CornerRoundLocationFlags
		{
			get { return _cornerRoundLocationFlags; }
			set
			{
				if (value == _cornerRoundLocationFlags) return;
				_cornerRoundLocationFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CornerRoundLocationFlags"));
			}
		}

		/// <summary>
		/// 左上に角丸が設定されているかどうかを取得します。
		/// </summary>
		public bool IsEnabledRoundedCornerForTopLeft
		{
			// A corner is rounded only if its flag is set and the radius is above 0; e.g. flags
			// TopLeft and BottomRight with radius 4 make this true and the TopRight check false,
			// while radius 0 makes all four checks false.
			get { return ((CornerRoundLocationFlags & CornerLocationFlags.TopLeft) != 0) && (0 < CornerRoundRadius); }
		}

		/// <summary>
		/// 右上に角丸が設定されているかどうかを取得します。
		/// </summary>
		public bool IsEnabledRoundedCornerForTopRight
		{
			get { return ((CornerRoundLocationFlags & CornerLocationFlags.TopRight) != 0) && (0 < CornerRoundRadius); }
		}

		/// <summary>
		/// 右下に角丸が設定されているかどうかを取得します。
		/// </summary>
		public bool IsEnabledRoundedCornerForBottomRight
		{
			get { return ((CornerRoundLocationFlags & CornerLocationFlags.BottomRight) != 0) && (0 < CornerRoundRadius); }
		}

		/// <summary>
		/// 左下に角丸が設定されているかどうかを取得します。
		/// </summary>
		public bool IsEnabledRoundedCornerForBottomLeft
		{
			get { return ((CornerRoundLocationFlags & CornerLocationFlags.BottomLeft) != 0) && (0 < CornerRoundRadius); }
		}

		/// <summary>
		/// 表示状態を取得します。
		/// </summary>
		public bool IsVisible
		{
			get
			{
				// Invisible when every width is 0 or every color is Color.Transparent; otherwise
				// true, even if the only non-zero width and the only non-transparent color are on
				// different sides.
				if ((0 == TopWidth)
					&& (0 == RightWidth)
					&& (0 == BottomWidth)
					&& (0 == LeftWidth)) return false;

				// Color equality also compares how a color was created, so a color built from ARGB
				// values with zero alpha does not count as Color.Transparent here.
				if ((Color.Transparent == TopColor)
					&& (Color.Transparent == RightColor)
					&& (Color.Transparent == BottomColor)
					&& (Color.Transparent == LeftColor)) return false;

				return true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// 指定した枠情報と同様になるように情報を書き替えます。
		/// </summary>
		/// <param name="aBorderInfo">枠情報</param>
		public void Apply(BorderInfo aBorderInfo)
		{
			// A null argument fails on the first property read. Values are copied group by group
			// through the setters, so each changed value raises its own event and unchanged ones
			// raise none; the source's widths and radius already passed validation, so no setter
			// throws.
			TopColor = aBorderInfo.TopColor;
			RightColor = aBorderInfo.RightColor;
			BottomColor = aBorderInfo.BottomColor;
			LeftColor = aBorderInfo.LeftColor;

			TopWidth = aBorderInfo.TopWidth;
			RightWidth = aBorderInfo.RightWidth;
			BottomWidth = aBorderInfo.BottomWidth;
			LeftWidth = aBorderInfo.LeftWidth;

			TopStyle = aBorderInfo.TopStyle;
			RightStyle = aBorderInfo.RightStyle;
			BottomStyle = aBorderInfo.BottomStyle;
			LeftStyle = aBorderInfo.LeftStyle;

			CornerRoundLocationFlags = aBorderInfo.CornerRoundLocationFlags;
			CornerRoundRadius = aBorderInfo.CornerRoundRadius;
		}

		/// <summary>
		/// 複製物を作成します。
		/// </summary>
		/// <returns>複製物</returns>
		public BorderInfo Clone()
		{
			// The clone starts from the default constructor and takes every value through Apply;
			// handlers attached to this instance are not copied, because Apply copies values only.
			var cloned = new BorderInfo();
			cloned.Apply(this);
			return cloned;
		}

		#endregion
	}
}
