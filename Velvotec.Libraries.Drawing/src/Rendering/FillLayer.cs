/*
 * Fills a rectangle with a two-color linear gradient described by a FillInfo. The layer listens
 * both to its own PropertyChanged and to its FillInfo's PropertyChanged, and either one rebuilds
 * the cached ColorBlend that Paint hands to the brush. Every constructor ends in the one that
 * takes a FillInfo and a name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Velvotec.Libraries.Drawing.Rendering
{
    /// <summary>
    /// <see cref="Rectangle"/>を<see cref="Graphics"/>のサーフェス上にグラデーションで塗りつぶします。
    /// </summary>
    public class FillLayer : Layer
    {
        public FillLayer() : this(new FillInfo(Color.Transparent, Color.Transparent))
        {
        }

        public FillLayer(Color aColor) : this(new FillInfo(aColor))
        {
        }

        public FillLayer(FillInfo anInfo) : this(anInfo, string.Empty)
        {
        }

        /// <exception cref="ArgumentNullException">
        /// <paramref name="anInfo"/>が<see langword="null"/>の場合。
        /// </exception>
        public FillLayer(FillInfo anInfo, string aName)
        {
            if (anInfo.IsNull())
                throw new ArgumentNullException("anInfo");
            if (aName.IsNull())
                throw new ArgumentNullException("aName");

            // Subscribing before FillInfo is assigned is what builds the first ColorBlend, because
            // that assignment raises PropertyChanged; in the other order _colorBlend would stay
            // null until some later change. Any other layer property change rebuilds the blend as
            // well.
            this.PropertyChanged += (sender, e) => refreshColorBlend();

            this.FillInfo = anInfo;
            this.Name = aName;
        }

        /// <summary>
        /// 代入された時、<see cref="Layer.PropertyChanged"/>イベントが発生します。
        /// </summary>
        /// <exception cref="ArgumentNullException">代入する値が<see langword="null" />の場合。</exception>
        public FillInfo FillInfo
        {
            get { return _fillInfo; }
            set
            {
                if (value.IsNull())
                    throw new ArgumentNullException("value");

                // 再代入しようとされたらイベントを起こさない
                if (value == _fillInfo)
                    return;

                // The handler is removed from the old FillInfo so that later changes to it no
                // longer rebuild this layer's blend.
                if (_fillInfo != null)
                    _fillInfo.PropertyChanged -= onFillInfoPropertyChanged;

                _fillInfo = value;
                _fillInfo.PropertyChanged += onFillInfoPropertyChanged;
                OnPropertyChanged(new PropertyChangedEventArgs("FillInfo"));
            }
        }
        private ColorBlend ColorBlend { get { return _colorBlend; } }

        /// <exception cref="ArgumentNullException">代入する値が<see langword="null" />の場合。</exception>
        public void Apply(FillLayer aBaseLayer)
        {
            if (aBaseLayer.IsNull())
                throw new ArgumentNullException("aBaseLayer");

            base.Apply(aBaseLayer);
            // Values are copied into this layer's own FillInfo instead of sharing the base layer's
            // instance, so the two layers stay independent afterwards.
            FillInfo.Apply(aBaseLayer.FillInfo);
        }

        public override Layer Clone()
        {
            // The new layer gets its own FillInfo, and Apply then copies the base-layer fields and
            // FillInfo values into it.
            var layer = new FillLayer();
            layer.Apply(this);
            return layer;
        }

        public override void Close()
        {
            // A FillInfo shared with other layers lives on, so it must not keep this layer alive.
            FillInfo.PropertyChanged -= onFillInfoPropertyChanged;
        }

        public override void Paint(Graphics aGraphics, Rectangle aTargetBounds)
        {
            if (aGraphics.IsNull())
                throw new ArgumentNullException("aGraphics");

            // LinearGradientBrush throws for an empty rectangle, so a side of zero or less skips
            // drawing.
            if (aTargetBounds.Size.WidthOrHeightIsLessThanOrEqualToZero())
                return;

            // The smoothing mode is set on the Graphics even when the layer is disabled and draws
            // nothing.
            aGraphics.SmoothingMode = GraphicsUtility.GetSmoothingMode(IsEnabledAntiAlias);
            if (!IsEnabled)
                return;

            // The Color.Empty start and end colors are placeholders; InterpolationColors replaces
            // them with the cached blend, which runs from StartColor at position 0 to EndColor at
            // position 1 in the FillInfo's gradient mode.
            using (var brush = new LinearGradientBrush(aTargetBounds, Color.Empty, Color.Empty, FillInfo.GradientMode))
            {
                brush.InterpolationColors = this.ColorBlend;
                aGraphics.FillRectangle(brush, aTargetBounds);
            }
        }

        private void onFillInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            refreshColorBlend();
        }

        private void refreshColorBlend()
        {
            _colorBlend = new ColorBlend(2)
            {
                Colors = new[] { FillInfo.StartColor, FillInfo.EndColor },
                Positions = new[] { 0.0f, 1.0f }
            };
        }

        ColorBlend _colorBlend;
        FillInfo _fillInfo;
    }
}
