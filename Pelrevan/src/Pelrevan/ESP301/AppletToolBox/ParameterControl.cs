using System.Drawing;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// One row of the Parameters tab: the parameter's name, its current value as read from the
    /// controller, and an entry for a new value. Command is the controller's code for it.
    /// </summary>
    public class ParameterControl : UserControl
    {
        private const string UNKNOWN_VALUE = "?";

        private System.Windows.Forms.Label labelName;
        private TextBox textBoxCurrentValue;
        private TextBox textBoxNewValue;

        public ParameterControl()
        {
            InitializeComponent();
        }

        public string Command { get; set; }

        /// <summary>The text that Reset puts back in the new value entry.</summary>
        public string DefaultValue { get; set; }

        public string Label
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        public string CurrentValue
        {
            get { return textBoxCurrentValue.Text; }
            set { textBoxCurrentValue.Text = value; }
        }

        public string NewValue
        {
            get { return textBoxNewValue.Text.Trim(); }
        }

        /// <summary>Shows that the current value could not be read.</summary>
        public void CurrentValueUnknown()
        {
            textBoxCurrentValue.Text = UNKNOWN_VALUE;
        }

        /// <summary>Ends the pending edit: the entry gets DefaultValue back and loses any warning.</summary>
        public void Reset()
        {
            textBoxNewValue.Text = DefaultValue;
            textBoxNewValue.BackColor = SystemColors.Window;
        }

        /// <summary>Marks the entered value as refused by the controller; the entry keeps it.</summary>
        public void Warning()
        {
            textBoxNewValue.BackColor = Color.Orange;
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxCurrentValue = new TextBox();
            this.textBoxNewValue = new TextBox();
            this.SuspendLayout();
            this.labelName.Location = new Point(0, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(78, 20);
            this.labelName.TextAlign = ContentAlignment.MiddleLeft;
            this.textBoxCurrentValue.Location = new Point(78, 0);
            this.textBoxCurrentValue.Name = "textBoxCurrentValue";
            this.textBoxCurrentValue.ReadOnly = true;
            this.textBoxCurrentValue.Size = new Size(46, 20);
            this.textBoxNewValue.Location = new Point(126, 0);
            this.textBoxNewValue.Name = "textBoxNewValue";
            this.textBoxNewValue.Size = new Size(46, 20);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxCurrentValue);
            this.Controls.Add(this.textBoxNewValue);
            this.Name = "ParameterControl";
            this.Size = new Size(172, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
