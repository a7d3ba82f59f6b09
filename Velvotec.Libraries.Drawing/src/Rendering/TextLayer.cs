/*
 * Draws a string into a rectangle with the font, color and format described by a TextStyleInfo.
 * The style object is created on first access, and any change to it is raised again as a
 * "StyleInfo" PropertyChanged on the layer. The font shortcut properties read and write through
 * it. Assigning or applying a style copies values into the existing instance, so that single
 * subscription stays in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Velvotec.Libraries.Drawing.Rendering
{
    public class TextLayer : Layer
    {
        private TextStyleInfo _styleInfo;
        private string _text = string.Empty;

        /// <summary>
        /// ゲッタはステートフル。
        /// </summary>
        public TextStyleInfo StyleInfo
        {
            get
            {
                if (_styleInfo == null)
                {
                    _styleInfo = new TextStyleInfo();
                    // The layer subscribes only here, once per instance, which is why the setter
                    // copies values instead of replacing _styleInfo.
                    _styleInfo.PropertyChanged += (sender, e) => OnPropertyChanged(new PropertyChangedEventArgs("StyleInfo"));
                }
                return _styleInfo;
            }
            set
            {
                if (value.IsNull())
                    throw new ArgumentNullException("value");

                StyleInfo.Apply(value);
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                if (value.IsNull())
                    throw new ArgumentNullException("value");

                // 再代入しようとされたらイベントを起こさない
                if (value == _text)
                    return;

                _text = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Text"));
            }
        }

        /// <summary>
        /// Reading or writing any of these creates the style object through the StyleInfo getter.
        /// </summary>
        public string FontName { get { return StyleInfo.FontName; } set { StyleInfo.FontName = value; } }
        public float FontSize { get { return StyleInfo.Size; } set { StyleInfo.Size = value; } }
        public GraphicsUnit GraphicsUnit { get { return StyleInfo.Unit; } set { StyleInfo.Unit = value; } }
        public Color Color { get { return StyleInfo.Color; } set { StyleInfo.Color = value; } }
        
        public TextLayer()
        {
        }

        public TextLayer(TextStyleInfo aStyleInfo) : this(aStyleInfo, string.Empty)
        {
        }

        public TextLayer(TextStyleInfo aStyleInfo, string aName)
        {
            if (aStyleInfo.IsNull())
                throw new ArgumentNullException("aStyleInfo");
            if (aName.IsNull())
                throw new ArgumentNullException("aName");

            StyleInfo = aStyleInfo;
            Name = aName;
        }

        /// <exception cref="ArgumentNullException">代入する値が<see langword="null" />の場合。</exception>
        public void Apply(TextLayer aLayer)
        {
            if (aLayer.IsNull())
                throw new ArgumentNullException("aLayer");

            base.Apply(aLayer);
            // The base layer's style is cloned and copied into this layer's own style object,
            // which stays hooked to this layer.
            StyleInfo.Apply(aLayer.StyleInfo.Clone());
            this.Text = aLayer.Text;
        }

        public override Layer Clone()
        {
            var layer = new TextLayer();
            layer.Apply(this);
            return layer;
        }

        public override void Close()
        {
        }

        public override void Paint(Graphics aGraphics, Rectangle aTargetBounds)
        {
            // Draws the current Text; the overload below can draw any other string in the same
            // style without changing Text.
            Paint(aGraphics, aTargetBounds, Text);
        }

        public void Paint(Graphics aGraphics, Rectangle aTargetBounds, string aText)
        {
            if (aGraphics.IsNull())
                throw new ArgumentNullException("aGraphics");
            if (aText.IsNull())
                throw new ArgumentNullException("aText");

            // The smoothing and text-rendering hints are set before the IsEnabled check, so they
            // change on the Graphics even when nothing is drawn.
            aGraphics.SmoothingMode = GraphicsUtility.GetSmoothingMode(IsEnabledAntiAlias);
            aGraphics.TextRenderingHint = GraphicsUtility.GetTextRenderingHint(IsEnabledAntiAlias);

            if (!IsEnabled)
                return;

            // The font, brush and format are created on every draw and disposed after it.
            using (var font = StyleInfo.CreateFont())
            using (var brush = new SolidBrush(StyleInfo.Color))
            using (var format = StyleInfo.CreateFormat())
            {
                aGraphics.DrawString(aText, font, brush, aTargetBounds, format);
            }
        }
    }
}
