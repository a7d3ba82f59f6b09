/*
 * Holds the settings for drawing text and raises PropertyChanged when one of them changes. These
 * are font name, size, unit, character set, the bold, italic, underline and strikeout flags,
 * color, alignment, trimming and format flags. CreateFont and CreateFormat turn the current values
 * into a new Font and a new StringFormat, which the caller owns and should dispose. Apply copies
 * another instance through the setters, and Clone applies this instance to a fresh default one.
 * Handlers are kept in an EventHandlerList under the key PropertyChanged, which derived classes
 * reach through EventHandlers.
 */
using Velvotec.Libraries.Drawing.Gdi;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;

namespace Velvotec.Libraries.Drawing.Rendering
{
	/// <summary>
	/// 文字列のスタイルを管理するクラスです。
	/// </summary>
	public class TextStyleInfo
	{
		#region Field

		private bool _isBold;
		private bool _isItalic;
		private bool _isUnderLine;
		private bool _isStrikeOut;
		/// <summary>
		/// The character set defaults to that of FontUtilily.DefaultFont; size 1 and a fixed font
		/// name are the defaults until changed.
		/// </summary>
		private byte _gdiCharSet = FontUtilily.DefaultFont.GdiCharSet;
		private float _size = 1;
		private string _fontName = "MS UI Gothic";

		/// <summary>
		/// Defaults: ellipsis trimming, the format flags of StringFormat.GenericDefault, black,
		/// points as the unit and top-left alignment.
		/// </summary>
		private StringTrimming _trimming = StringTrimming.EllipsisCharacter;
		private StringFormatFlags _formatFlags = StringFormat.GenericDefault.FormatFlags;
		private Color _color = Color.Black;
		private GraphicsUnit _unit = GraphicsUnit.Point;
		private ContentAlignment _alignment = ContentAlignment.TopLeft;
		private readonly EventHandlerList _eventHandlers = new EventHandlerList();

		#endregion

		#region Constructor

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		public TextStyleInfo() { }

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aFontName">フォント名</param>
		/// <param name="aFontSize">フォントサイズ</param>
		public TextStyleInfo(string aFontName, float aFontSize)
		{
			if (aFontName.IsNullOrEmpty()) throw new ArgumentException(aFontName.String() + "です。", "aFontName");
			// A negative size is rejected here before any property is set.
			if (aFontSize < 0) throw new ArgumentOutOfRangeException("aFontSize", aFontSize + "はマイナスです。");
			FontName = aFontName;
			Size = aFontSize;
		}

		#endregion

		#region Event

		/// <summary>
		/// プロパティが変更されたときに発生するイベントに対してデリゲート（イベントハンドラ）を追加・削除します。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent add and remove calls do not
			// interleave on the handler list.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { EventHandlers.AddHandler("PropertyChanged", value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { EventHandlers.RemoveHandler("PropertyChanged", value); }
		}

		#endregion

		#region Properties

		/// <summary>
		/// 太文字かどうかを取得または設定します。
		/// </summary>
		public bool IsBold
		{
			get { return _isBold; }
			set
			{
				if (value == _isBold) return;
				_isBold = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsBold"));
			}
		}

		/// <summary>
		/// 斜体かどうかを取得または設定します。
		/// </summary>
		public bool IsItalic
		{
			get { return _isItalic; }
			set
			{
				if (value == _isItalic) return;
				_isItalic = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsItalic"));
			}
		}

		/// <summary>
		/// 取り消し線かどうかを取得または設定します。
		/// </summary>
		public bool IsStrikeOut
		{
			get { return _isStrikeOut; }
			set
			{
				if (value == _isStrikeOut) return;
				_isStrikeOut = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsStrikeOut"));
			}
		}

		/// <summary>
		/// 下線かどうかを取得または設定します。
		/// </summary>
		public bool IsUnderLine
		{
			get { return _isUnderLine; }
			set
			{
				if (value == _isUnderLine) return;
				_isUnderLine = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsUnderLine"));
			}
		}

		/// <summary>
		/// フォント名を取得または設定します。
		/// </summary>
		public string FontName
		{
			get { return _fontName; }
			set
			{
				// Null or empty names throw, so FontName never becomes empty and Apply can copy it
				// without failing.
				if (value.IsNullOrEmpty()) throw new ArgumentException(value.String() + "です。", "value");
				if (value == _fontName) return;
				_fontName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FontName"));
			}
		}

		/// <summary>
		/// フォントサイズを取得または設定します。
		/// </summary>
		public float Size
		{
			get { return _size; }
			set
			{
				// Unlike the constructor, this setter accepts any float, including negative
				// values.
				if (value == _size) return;
				_size = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Size"));
			}
		}

		/// <summary>
		/// 配置を取得または設定します。
		/// </summary>
		public ContentAlignment Alignment
		{
			get { return _alignment; }
			set
			{
				if (value == _alignment) return;
				_alignment = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Alignment"));
			}
		}

		/// <summary>
		/// フォントサイズの単位を取得または設定します。
		/// </summary>
		public GraphicsUnit Unit
		{
			get { return _unit; }
			set
			{
				if (value == _unit) return;
				_unit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Unit"));
			}
		}

		/// <summary>
		/// 色を取得または設定します。
		/// </summary>
		public Color Color
		{
			get { return _color; }
			set
			{
				if (value == _color) return;
				_color = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Color"));
			}
		}

		/// <summary>
		/// 表示属性を取得または設定します。
		/// </summary>
		public StringFormatFlags FormatFlags
		{
			get { return _formatFlags; }
			set
			{
				if (value == _formatFlags) return;
				_formatFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FormatFlags"));
			}
		}

		/// <summary>
		/// トリムの方法を表すTrimmingを取得または設定します。
		/// </summary>
		public StringTrimming Trimming
		{
			get { return _trimming; }
			set
			{
				if (value == Trimming) return;
				_trimming = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Trimming"));
			}
		}

		/// <summary>
		/// 文字の GDI 文字セットを取得または設定します。
		/// </summary>
		public byte GdiCharSet
		{
			get { return _gdiCharSet; }
			set
			{
				if (value == _gdiCharSet) return;
				_gdiCharSet = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GdiCharSet"));
			}
		}

		/// <summary>
		/// イベントハンドラ
		/// </summary>
		protected EventHandlerList EventHandlers { get { return _eventHandlers; } }

		#endregion

		#region Methods

		/// <summary>
		/// 指定したフォント情報と同様になるようにフォント情報を書き替えます。
		/// </summary>
		/// <param name="aStyleInfo">フォント情報</param>
		public void Apply(TextStyleInfo aStyleInfo)
		{
			if (aStyleInfo.IsNull()) throw new ArgumentNullException("aStyleInfo");

			// Equals is not overridden in this class, so this is reference equality: applying an
			// instance to itself returns at once.
			if (Equals(aStyleInfo)) return;

			// Each value goes through its setter, so only values that differ raise events.
			IsBold = aStyleInfo.IsBold;
			IsItalic = aStyleInfo.IsItalic;
			IsStrikeOut = aStyleInfo.IsStrikeOut;
			IsUnderLine = aStyleInfo.IsUnderLine;
			FontName = aStyleInfo.FontName;
			Size = aStyleInfo.Size;
			Alignment = aStyleInfo.Alignment;
			Unit = aStyleInfo.Unit;
			Color = aStyleInfo.Color;
			FormatFlags = aStyleInfo.FormatFlags;
			Trimming = aStyleInfo.Trimming;
			GdiCharSet = aStyleInfo.GdiCharSet;
		}

		/// <summary>
		/// 複製物を作成します。
		/// </summary>
		/// <returns>複製物</returns>
		public TextStyleInfo Clone()
		{
			// The new instance starts with the defaults and Apply overwrites every value; handlers
			// are not copied.
			var cloned = new TextStyleInfo();
			cloned.Apply(this);
			return cloned;
		}

		/// <summary>
		/// フォントを作成します。
		/// </summary>
		/// <returns>フォント</returns>
		public Font CreateFont()
		{
			// FontStyle.Regular is 0, so each unset flag adds nothing; e.g. bold and underline
			// give Bold | Underline.
			var style = (IsBold ? FontStyle.Bold : FontStyle.Regular) | (IsItalic ? FontStyle.Italic : FontStyle.Regular)
				| (IsUnderLine ? FontStyle.Underline : FontStyle.Regular) | (IsStrikeOut ? FontStyle.Strikeout : FontStyle.Regular);
			// The Font is built from name, size, style, unit and GdiCharSet and is a new object
			// the caller must dispose.
			return new Font(FontName, Size, style, Unit, GdiCharSet);
		}

		/// <summary>
		/// 文字列の書式とレイアウトを作成します。
		/// </summary>
		/// <returns>文字列の書式とレイアウト</returns>
		public StringFormat CreateFormat()
		{
			// The column of the alignment gives the horizontal position and its row the vertical one.
			return new StringFormat
			{
				FormatFlags = FormatFlags,
				Trimming = Trimming,
				Alignment = toStringAlignment(ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter,
					ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight),
				LineAlignment = toStringAlignment(ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight,
					ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)
			};
		}

		/// <summary>
		/// 配置が中央または奥の組にあればその位置を、どちらでもなければ手前を返します。
		/// </summary>
		private StringAlignment toStringAlignment(ContentAlignment someCenters, ContentAlignment someFars)
		{
			// The alignment is tested against a mask of a whole group of three positions; e.g.
			// BottomRight gives Far both horizontally and vertically, MiddleLeft gives Near
			// horizontally and Center vertically, and TopLeft falls through to Near for both.
			if ((Alignment & someCenters) != 0) return StringAlignment.Center;
			if ((Alignment & someFars) != 0) return StringAlignment.Far;
			return StringAlignment.Near;
		}

		/// <summary>
		/// PropertyChangedイベントを送信します。
		/// </summary>
		/// <param name="anEventArgs">イベント情報</param>
		protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
		{
			// Handlers come from the shared list by key; with none attached the lookup is null and
			// nothing is raised.
			var eventHandler = EventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
			if (null != eventHandler) eventHandler(this, anEventArgs);
		}

		#endregion
	}
}
