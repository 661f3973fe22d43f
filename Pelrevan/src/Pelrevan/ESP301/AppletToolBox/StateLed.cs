/*
 * A Led control that shows a controller's status: one call sets its on and off colours, blink
 * mode, interval, enabled flag and tooltip text. The tooltip setter is also exposed as a
 * ToolTipHandler delegate, so other code can change only the text. The tooltip belongs to the
 * components container and is built in InitializeComponent, which the constructor runs before the
 * control can be used.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Pelrevan.ESP301.AppletFormHandler;

namespace Pelrevan.ESP301.AppletToolBox
{
    public class StateLed : Led
    {
        public StateLed()
        {
            // Binding the delegate only captures the method, so it can come before the tooltip
            // exists.
            m_ToolTipDelegate = new ToolTipHandler(SetToolTip);
            InitializeComponent();
        }

        public ToolTipHandler ToolTipDelegate
        {
            get { return m_ToolTipDelegate; }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (disposing && (toolTipControllerStatus != null))
                {
                    toolTipControllerStatus.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        public void SetLedState(Color onColor, Color offColor, LedBlinkMode blinkMode, TimeSpan interval, bool enabled, string controllerStatus)
        {
            OnColor = onColor;
            OffColor = offColor;
            BlinkMode = blinkMode;
            BlinkInterval = interval;
            Enabled = enabled;
            // The tooltip text is applied even when enabled is false.
            SetToolTip(controllerStatus);
        }

        public void SetToolTip(string text)
        {
            toolTipControllerStatus.SetToolTip(this, text);
        }

        private System.Windows.Forms.ToolTip toolTipControllerStatus;
        private System.ComponentModel.IContainer components;
        private ToolTipHandler m_ToolTipDelegate;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControllerStatus = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // StateLed
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Name = "StateLed";
            this.ResumeLayout(false);
        }
    }
}
