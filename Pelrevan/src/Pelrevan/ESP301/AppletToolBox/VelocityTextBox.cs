using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>A text box showing the device's velocity; the device event may come from any thread.</summary>
    public class VelocityTextBox : TextBox
    {
        public void Device_VelocityChanged(int axis, double newVelocity)
        {
            PositionTextBox.SetText(this, newVelocity.ToString(CultureInfo.CurrentCulture));
        }
    }
}
