/*
 * Paints a list of layers onto one Graphics in list order, so later layers draw over earlier ones,
 * and disposes every layer when the renderer is disposed.
 */
using Velvotec.Libraries.Collections;
using System;
using System.Drawing;

namespace Velvotec.Libraries.Drawing.Rendering
{
    public class LayeredRenderer : Renderer, IDisposable
    {
        private Velvotec.Libraries.Collections.List<Layer> _layers;

        public Velvotec.Libraries.Collections.List<Layer> Layers
        {
            get
            {
                // Created on first access, so Render or Dispose on a fresh renderer walks an empty
                // list.
                if (_layers == null)
                {
                    _layers = new Velvotec.Libraries.Collections.List<Layer>();
                    _layers.AllowNullItemAccept = false;
                }
                return _layers;
            }
        }

        public override void Dispose()
        {
            foreach (var layer in Layers)
            {
                layer.Dispose();
            }

            GC.SuppressFinalize(this);
        }

        public override void Render(System.Drawing.Graphics aGraphics, System.Drawing.Rectangle aTargetClipBounds)
        {
            // A disabled renderer skips every layer, whatever each layer's own IsEnabled is.
            if (!IsEnabled)
                return;

            foreach (Layer layer in Layers)
            {
                layer.Paint(aGraphics, aTargetClipBounds);
            }
        }
    }
}
