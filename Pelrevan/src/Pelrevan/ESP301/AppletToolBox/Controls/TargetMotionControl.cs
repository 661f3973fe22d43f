/*
 * A numbered target box with a Go button below it, sending one absolute move to Device.
 * TargetChanged relays every edit of the box, while CommandSent fires only after MoveAbsolute has
 * been called, so a listener never hears of a move that was not sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301.AppletToolBox.Controls
{
    /// <summary>
    /// Moves the device to the entered target (PA) and then raises CommandSent. An empty or
    /// unreadable target sends nothing.
    /// </summary>
    public class TargetMotionControl : UserControl
    {
        private Label labelNumber;
        private TextBox textBoxTarget;
        private Button buttonGo;

        public event EventHandler TargetChanged;

        public event EventHandler CommandSent;

        public TargetMotionControl()
        {
            InitializeComponent();
        }

        public IMoveableDeviceInterface Device { get; set; }

        public string Number
        {
            get { return labelNumber.Text; }
            set { labelNumber.Text = value; }
        }

        public string Target
        {
            get { return textBoxTarget.Text; }
        }

        public void SetDefaultValues()
        {
            textBoxTarget.Text = string.Empty;
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            double target;
            // NumberStyles.Float accepts a sign, a decimal point and an exponent such as 1e-3, in
            // the current culture's format, but not thousands separators; a comma-decimal culture
            // reads "1,5" as 1.5.
            if (Device != null && double.TryParse(Target.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out target))
            {
                Device.MoveAbsolute(target);
                if (CommandSent != null)
                {
                    CommandSent(this, EventArgs.Empty);
                }
            }
        }

        private void textBoxTarget_TextChanged(object sender, EventArgs e)
        {
            // Passes on the text box's own event arguments, with this control as the sender.
            if (TargetChanged != null)
            {
                TargetChanged(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.labelNumber = new Label();
            this.textBoxTarget = new TextBox();
            this.buttonGo = new Button();
            this.SuspendLayout();
            this.labelNumber.Location = new System.Drawing.Point(0, 5);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(14, 13);
            this.labelNumber.Text = "1";
            this.textBoxTarget.Location = new System.Drawing.Point(14, 2);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Size = new System.Drawing.Size(55, 20);
            this.textBoxTarget.TextChanged += new EventHandler(this.textBoxTarget_TextChanged);
            this.buttonGo.Location = new System.Drawing.Point(14, 26);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(55, 23);
            this.buttonGo.Text = "Go";
            this.buttonGo.Click += new EventHandler(this.buttonGo_Click);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.textBoxTarget);
            this.Controls.Add(this.buttonGo);
            this.Name = "TargetMotionControl";
            this.Size = new System.Drawing.Size(69, 52);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
