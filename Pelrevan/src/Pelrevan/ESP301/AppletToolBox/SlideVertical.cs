/*
 * Stands Slide's scale upright and lets the left mouse button set Value, by pressing or dragging,
 * while CursorEnabled is true. Pick turns the mouse height into a value within Range and caps it
 * at MaxLimit. Setting Value then repaints through Slide's Redraw. OnPaint replaces Slide's
 * drawing completely, reuses Fraction and Or, and can print Value beside the pointer.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// A vertical scale whose cursor the user drags to pick Value, from Range.Minimum up to
    /// Range.Maximum and never above MaxLimit.
    /// </summary>
    public class SlideVertical : Slide
    {
        private const int CursorMargin = 8;

        public SlideVertical()
        {
            MaxLimit = double.MaxValue;
        }

        public bool CursorEnabled { get; set; }

        public double MaxLimit { get; set; }

        public bool ValueVisible { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Pick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Pick(e);
        }

        private void Pick(MouseEventArgs e)
        {
            if (!CursorEnabled || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The scale runs from the bottom margin, where the fraction is 0, to the top margin,
            // where it is 1. For example, a height of 116 gives a 100-pixel span, so e.Y = 58
            // gives (116 - 8 - 58) / 100 = 0.5. Math.Max(1, ...) keeps a very short control from
            // dividing by zero or by a negative span.
            double fraction = Math.Max(0, Math.Min(1, (double)(Height - CursorMargin - e.Y) / Math.Max(1, Height - 2 * CursorMargin)));
            double value = Range.Minimum + fraction * (Range.Maximum - Range.Minimum);
            // Only values picked with the mouse are capped at MaxLimit; a Value set in code is
            // stored unchecked.
            Value = Math.Min(value, MaxLimit);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Slide's OnPaint is not called, so nothing horizontal is drawn underneath; Clear
            // paints the whole background instead.
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int top = CursorMargin, bottom = Height - CursorMargin, x = 6, bar = 8;
            // This reverses Pick's mapping: a fraction of 0.5 on a height of 116 gives y = 108 -
            // 50 = 58.
            int y = bottom - (int)((bottom - top) * Fraction(Value));
            using (SolidBrush back = new SolidBrush(Or(FillBackColor, SystemColors.ControlLight)))
            using (SolidBrush fill = new SolidBrush(Or(FillColor, SystemColors.Highlight)))
            using (SolidBrush pointer = new SolidBrush(Or(PointerColor, SystemColors.ControlText)))
            {
                g.FillRectangle(back, x, top, bar, bottom - top);
                g.FillRectangle(fill, x, y, bar, bottom - y);
                g.FillPolygon(pointer, new[] { new Point(x + bar, y), new Point(x + bar + 8, y - 5), new Point(x + bar + 8, y + 5) });
                if (ValueVisible)
                {
                    g.DrawString(Value.ToString("F2", CultureInfo.CurrentCulture), Font, pointer, x + bar + 10, y - Font.Height / 2);
                }
            }
        }
    }
}
