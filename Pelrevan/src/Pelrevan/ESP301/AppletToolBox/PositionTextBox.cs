using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>A text box showing the device's position; the device event may come from any thread.</summary>
    public class PositionTextBox : TextBox
    {
        public void Device_PositionChanged(int axis, double newPosition, string strFormat)
        {
            SetText(this, newPosition.ToString(strFormat, CultureInfo.CurrentCulture));
        }

        internal static void SetText(TextBox textBox, string text)
        {
            if (textBox.InvokeRequired)
            {
                textBox.BeginInvoke(new MethodInvoker(() => textBox.Text = text));
            }
            else
            {
                textBox.Text = text;
            }
        }
    }
}
