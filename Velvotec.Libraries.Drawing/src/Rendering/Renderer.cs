/*
 * Base for renderers: holds an IsEnabled switch that raises PropertyChanged only when its value
 * actually changes, and keeps that event in a lazily created EventHandlerList. Subclasses supply
 * Render and Dispose.
 */
using Velvotec.Libraries.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velvotec.Libraries.Drawing.Rendering
{
	public abstract class Renderer
    {
        /// <value>
        /// <c>true</c> 有効にする場合、<c>false</c> 無効にする場合。
        /// </value>
        public bool IsEnabled { get { return _isEnabled; } set { if (value == _isEnabled) return; _isEnabled = value; OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled")); } } private bool _isEnabled = true;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Add and remove are marked Synchronized, so each one locks on this instance; handlers
            // are stored under the "PropertyChanged" key of EventHandlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { EventHandlers.AddHandler("PropertyChanged", value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { EventHandlers.RemoveHandler("PropertyChanged", value); }
        }
        protected EventHandlerList EventHandlers { get { if (_eventHandlers == null) _eventHandlers = new EventHandlerList(); return _eventHandlers; } }

        private EventHandlerList _eventHandlers;

        public abstract void Dispose();
        public abstract void Render(System.Drawing.Graphics aGraphics, Rectangle aTargetClipBounds);

        protected void OnPropertyChanged(PropertyChangedEventArgs anEventArgs)
        {
            // The list returns null when no handler is registered, so raising the event with no
            // subscribers does nothing.
            var handler = EventHandlers["PropertyChanged"] as PropertyChangedEventHandler;
            if (handler != null)
                handler(this, anEventArgs);
        }
    }
}
