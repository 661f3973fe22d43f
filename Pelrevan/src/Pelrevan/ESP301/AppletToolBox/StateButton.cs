/*
 * A Windows Forms button whose caption and enabled flag are set together in one call.
 */
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    public class StateButton : System.Windows.Forms.Button
    {
        public void SetState(string text, bool enabled)
        {
            Text = text;
            Enabled = enabled;
        }
    }
}
