/*
 * Draws a horizontal gauge with four parts: a background bar inset 6 pixels from each side, a fill
 * up to the pointer, a triangular pointer under the bar, and optional ticks, with the range ends
 * as captions. Setting Range or Value stores the field and calls Redraw, which queues Invalidate
 * on the control's thread when the caller is on another thread. OnPaint maps Value to a pixel
 * through Fraction. SlideVertical reuses Fraction and Or for its own drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelrevan.ESP301.CommonApplet.AppletToolBox;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// A horizontal scale from Range.Minimum to Range.Maximum with a pointer at Value. Value may
    /// be set from any thread.
    /// </summary>
    public class Slide : Control
    {
        private Range m_range = new Range(0, 10);
        private double m_value;

        public Slide()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            TickStyle = TickStyle.BottomRight;
        }

        public Range Range
        {
            get { return m_range; }
            set
            {
                m_range = value;
                Redraw();
            }
        }

        public double Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                Redraw();
            }
        }

        public Color CaptionBackColor { get; set; }

        public Color FillBackColor { get; set; }

        public Color FillColor { get; set; }

        public Color PointerColor { get; set; }

        public TickStyle TickStyle { get; set; }

        /// <summary>Where along the scale, from 0 to 1, a value lies, kept within the scale.</summary>
        protected double Fraction(double value)
        {
            double span = m_range.Maximum - m_range.Minimum;
            // When Maximum is at or below Minimum, the result is 0 and no division happens, so the
            // pointer sits at the left end.
            if (span <= 0)
            {
                return 0;
            }
            // For example, with a range of 0 to 10, a value of 2.5 gives 0.25, a value of 12 gives
            // 1.2 and is clamped to 1, and a value of -3 is clamped to 0.
            return Math.Max(0, Math.Min(1, (value - m_range.Minimum) / span));
        }

        protected static Color Or(Color color, Color otherwise)
        {
            // An unset color property holds Color.Empty, so the given system color is drawn in its
            // place.
            return color.IsEmpty ? otherwise : color;
        }

        private void Redraw()
        {
            // BeginInvoke needs a window handle, so before the handle exists a call from any
            // thread goes straight to Invalidate.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int left = 6, right = Width - 6, bar = Height / 3;
            // For example, a width of 112 gives left 6 and right 106, so a fraction of 0.25 puts
            // the pointer at 6 + 25 = 31.
            int x = left + (int)((right - left) * Fraction(m_value));
            using (SolidBrush back = new SolidBrush(Or(FillBackColor, SystemColors.ControlLight)))
            using (SolidBrush fill = new SolidBrush(Or(FillColor, SystemColors.Highlight)))
            using (SolidBrush pointer = new SolidBrush(Or(PointerColor, SystemColors.ControlText)))
            {
                g.FillRectangle(back, left, 2, right - left, bar);
                g.FillRectangle(fill, left, 2, x - left, bar);
                // The triangle's tip touches the bar's lower edge at x, and its base is 10 pixels
                // wide and 7 pixels lower.
                g.FillPolygon(pointer, new[] { new Point(x, bar + 2), new Point(x - 5, bar + 9), new Point(x + 5, bar + 9) });
                if (TickStyle == TickStyle.BottomRight || TickStyle == TickStyle.Both)
                {
                    // Eleven ticks split the scale into tenths. The constructor sets TickStyle to
                    // BottomRight; any style other than BottomRight or Both draws no ticks.
                    for (int i = 0; i <= 10; i++)
                    {
                        int tick = left + (right - left) * i / 10;
                        g.DrawLine(SystemPens.ControlDark, tick, bar + 10, tick, bar + 13);
                    }
                }
                string caption = string.Format("{0}", m_range.Minimum);
                g.DrawString(caption, Font, pointer, left - 4, Height - Font.Height);
                caption = string.Format("{0}", m_range.Maximum);
                // The maximum caption is right-aligned by its measured width, so it ends 4 pixels
                // past the right end of the bar.
                g.DrawString(caption, Font, pointer, right - g.MeasureString(caption, Font).Width + 4, Height - Font.Height);
            }
        }
    }
}
