/*
 * Base class for render layers: it holds a name, an enabled flag and an anti-alias flag, and
 * raises PropertyChanged only when a value really changes. Subclasses supply Paint, Clone and
 * Close, and Dispose runs Close. Event handlers live in an EventHandlerList that is created on
 * first use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Velvotec.Libraries.Drawing.Rendering
{
	/// <summary>
	/// <see cref="LayeredRenderer"/>が順に描画する層の基底クラスです。
	/// </summary>
	public abstract class Layer : IDisposable
	{
		private EventHandlerList _eventHandlers;
		private string _name = string.Empty;
		private bool _isEnabled = true;
		private bool _isEnabledAntiAlias = true;

		public string Name { get { return _name; } set { if (value == _name) return; _name = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); } }

		public bool IsEnabled { get { return _isEnabled; } set { if (value == _isEnabled) return; _isEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled")); } }

		public bool IsEnabledAntiAlias { get { return _isEnabledAntiAlias; } set { if (value == _isEnabledAntiAlias) return; _isEnabledAntiAlias = value; OnPropertyChanged(new PropertyChangedEventArgs("IsEnabledAntiAlias")); } }

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Add and remove lock this instance, so concurrent subscriptions don't corrupt the
			// list.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { EventHandlers.AddHandler("PropertyChanged", value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { EventHandlers.RemoveHandler("PropertyChanged", value); }
		}

		/// <summary>
		/// Created on first use so that layers without subscribers hold no list; protected so
		/// subclasses can store their own events in it.
		/// </summary>
		protected EventHandlerList EventHandlers { get { if (_eventHandlers == null) _eventHandlers = new EventHandlerList(); return _eventHandlers; } }

		/// <summary>
		/// 名前と有効状態を写します。
		/// </summary>
		/// <exception cref="ArgumentNullException">引数が<see langword="null"/>の場合。</exception>
		public void Apply(Layer aLayer)
		{
			// IsNull is an extension method, so calling it on a null reference works and returns
			// true.
			if (aLayer.IsNull()) throw new ArgumentNullException("aLayer");
			// Each setter raises PropertyChanged only for values that differ from the current
			// ones.
			Name = aLayer.Name;
			IsEnabled = aLayer.IsEnabled;
			IsEnabledAntiAlias = aLayer.IsEnabledAntiAlias;
		}

		public abstract Layer Clone();

		/// <summary>
		/// 描画用の資源を解放します。
		/// </summary>
		public abstract void Close();

		public abstract void Paint(Graphics aGraphics, Rectangle aTargetBounds);

		public void Dispose()
		{
			Close();
			GC.SuppressFinalize(this);
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
		{
			// The list compares keys by reference; the same interned literal is used in add,
			// remove and here. A missing key yields null, so nothing is called.
			var handler = EventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
			if (handler != null)
				handler(this, anEventArgs);
		}
	}
}
