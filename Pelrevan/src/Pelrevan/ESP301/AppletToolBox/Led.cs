using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// A round lamp. Without blinking it shows OffColor; blinking, it switches between OnColor
    /// and OffColor every BlinkInterval. The properties may be set from any thread.
    /// </summary>
    public class Led : UserControl
    {
        public enum LedBlinkMode
        {
            None,
            Blink
        }

        private readonly Timer m_timer = new Timer();
        private Color m_shown = SystemColors.Control;

        public Led()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BlinkInterval = TimeSpan.FromMilliseconds(500);
            // The timer runs on the window's thread and redraws only when the colour changes, so
            // a state change from the polling thread needs no marshalling.
            m_timer.Interval = 50;
            m_timer.Tick += (sender, e) => UpdateColor();
            m_timer.Start();
        }

        public Color OnColor { get; set; }

        public Color OffColor { get; set; }

        public LedBlinkMode BlinkMode { get; set; }

        public TimeSpan BlinkInterval { get; set; }

        /// <summary>The colour the lamp shows now.</summary>
        private Color CurrentColor
        {
            get
            {
                long interval = Math.Max(1, BlinkInterval.Ticks);
                bool lit = BlinkMode == LedBlinkMode.Blink && (DateTime.Now.Ticks / interval) % 2 == 0;
                Color color = lit ? OnColor : OffColor;
                return !Enabled || color.IsEmpty ? SystemColors.Control : color;
            }
        }

        private void UpdateColor()
        {
            Color color = CurrentColor;
            if (color != m_shown)
            {
                m_shown = color;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(Width, Height) - 2;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(m_shown))
            {
                e.Graphics.FillEllipse(brush, 1, 1, size, size);
            }
            e.Graphics.DrawEllipse(SystemPens.ControlDark, 1, 1, size, size);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
