/*
 * A row of a number label, a minus button, a step box and a plus button. Both buttons call MoveBy
 * with a sign, which reads the step in the current culture and hands the signed value to Device as
 * one relative move.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301.AppletToolBox.Controls
{
    /// <summary>
    /// Moves the device by the entered step (PR): backwards with the left button, forwards with
    /// the right one. An empty or unreadable step sends nothing.
    /// </summary>
    public class IncrementalMotionControl : UserControl
    {
        private Label labelNumber;
        private Button buttonBackward;
        private TextBox textBoxStep;
        private Button buttonForward;

        public IncrementalMotionControl()
        {
            InitializeComponent();
        }

        public IMoveableDeviceInterface Device { get; set; }

        public string Number
        {
            get { return labelNumber.Text; }
            set { labelNumber.Text = value; }
        }

        public void SetDefaultValues()
        {
            textBoxStep.Text = string.Empty;
        }

        private void MoveBy(int direction)
        {
            double step;
            // With a step of 2.5, minus calls MoveRelative(-2.5) and plus MoveRelative(2.5); a
            // null Device also sends nothing.
            if (Device != null && double.TryParse(textBoxStep.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out step))
            {
                Device.MoveRelative(direction * step);
            }
        }

        private void InitializeComponent()
        {
            this.labelNumber = new Label();
            this.buttonBackward = new Button();
            this.textBoxStep = new TextBox();
            this.buttonForward = new Button();
            this.SuspendLayout();
            this.labelNumber.Location = new System.Drawing.Point(0, 5);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(14, 13);
            this.labelNumber.Text = "1";
            this.buttonBackward.Location = new System.Drawing.Point(16, 0);
            this.buttonBackward.Name = "buttonBackward";
            this.buttonBackward.Size = new System.Drawing.Size(30, 23);
            this.buttonBackward.Text = "-";
            this.buttonBackward.Click += (sender, e) => MoveBy(-1);
            this.textBoxStep.Location = new System.Drawing.Point(49, 2);
            this.textBoxStep.Name = "textBoxStep";
            this.textBoxStep.Size = new System.Drawing.Size(66, 20);
            this.buttonForward.Location = new System.Drawing.Point(118, 0);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(30, 23);
            this.buttonForward.Text = "+";
            this.buttonForward.Click += (sender, e) => MoveBy(1);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.buttonBackward);
            this.Controls.Add(this.textBoxStep);
            this.Controls.Add(this.buttonForward);
            this.Name = "IncrementalMotionControl";
            this.Size = new System.Drawing.Size(151, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
