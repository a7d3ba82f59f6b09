/*
 * Holds the start color, end color and linear gradient direction of a fill, and raises
 * PropertyChanged through INotifyPropertyChanged when one of them changes. The one-color
 * constructor passes the same color as start and end, and all constructors end in the
 * three-argument one, which writes the fields directly, so construction raises no event. The
 * handler list is created lazily by the EventHandlers property. Apply copies another instance's
 * three values through the setters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Velvotec.Libraries.Drawing.Rendering
{
	/// <summary>
	/// Fillの情報を管理するクラスです。
	/// </summary>
	public class FillInfo : INotifyPropertyChanged
	{
		#region Field

		/// <summary>
		/// These field defaults are overwritten by every constructor, since all of them chain to
		/// the three-argument one.
		/// </summary>
		private Color _startColor = Color.Empty;
		private Color _endColor = Color.Empty;
		private LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

		/// <summary>
		/// イベントハンドラ
		/// </summary>
		private EventHandlerList _eventHandlers;

		#endregion

		#region Constructor

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aColor">色</param>
		public FillInfo(Color aColor) : this(aColor, aColor) { }

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aStartColor">始点の色</param>
		/// <param name="anEndColor">終点の色</param>
		public FillInfo(Color aStartColor, Color anEndColor) : this(aStartColor, anEndColor, LinearGradientMode.Vertical) { }

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		/// <param name="aStartColor">始点の色</param>
		/// <param name="anEndColor">終点の色</param>
		/// <param name="aGradientMode">線形グラデーション モードを作成します。</param>
		public FillInfo(Color aStartColor, Color anEndColor, LinearGradientMode aGradientMode)
		{
			_startColor = aStartColor;
			_endColor = anEndColor;
			_gradientMode = aGradientMode;
		}

		#endregion

		#region Event

		/// <summary>
		/// プロパティが変更されたときに発生するイベントに対してデリゲート（イベントハンドラ）を追加・削除します。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Adding or removing goes through EventHandlers, which creates the list if needed;
			// Synchronized locks on the instance.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { EventHandlers.AddHandler("PropertyChanged", value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { EventHandlers.RemoveHandler("PropertyChanged", value); }
		}

		#endregion

		#region Properties

		/// <summary>
		/// 始点の色を取得または設定します。
		/// </summary>
		public Color StartColor
		{
			get
			{
				return _startColor;
			}
			set
			{
				// An equal color returns early, so no event is raised for it.
				if (value == _startColor) return;
				_startColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StartColor"));
			}
		}

		/// <summary>
		/// 終点の色を取得または設定します。
		/// </summary>
		public Color EndColor
		{
			get
			{
				return _endColor;
			}
			set
			{
				if (value == _endColor) return;
				_endColor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EndColor"));
			}
		}

		/// <summary>
		/// グラデーションの種類を取得または設定します。
		/// </summary>
		public LinearGradientMode GradientMode
		{
			get
			{
				return _gradientMode;
			}
			set
			{
				if (value == _gradientMode) return;
				_gradientMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GradientMode"));
			}
		}

		/// <summary>
		/// イベントハンドラを取得します。
		/// </summary>
		private EventHandlerList EventHandlers
		{
			get
			{
				// Created on first access, so an instance that is never subscribed to or changed
				// never allocates a list; OnPropertyChanged also creates it if it is called first.
				if (_eventHandlers.IsNull()) _eventHandlers = new EventHandlerList();
				return _eventHandlers;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// 指定した設定を適用します。
		/// </summary>
		/// <param name="aBaseInfo">適用する情報</param>
		public void Apply(FillInfo aBaseInfo)
		{
			if (aBaseInfo.IsNull()) throw new ArgumentNullException("aBaseInfo");
			// Start color, end color and mode are copied in that order, each raising an event only
			// if it differs.
			StartColor = aBaseInfo.StartColor;
			EndColor = aBaseInfo.EndColor;
			GradientMode = aBaseInfo.GradientMode;
		}

		/// <summary>
		/// PropertyChangedイベントを送信します。
		/// </summary>
		/// <param name="anEventArgs">イベント情報</param>
		protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
		{
			var eventHandler = EventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
			if (null != eventHandler) eventHandler(this, anEventArgs);
		}

		#endregion
	}
}
