/*
 * A combo box that lists axes 1 to 3 of a device and reports the chosen one as a 1-based axis
 * number. initializeInterface stores the device and then either fills the list by querying each
 * axis or just clears it, so the device must be set before Fill runs. Each change of selection
 * copies the index into currentIndex and then raises SelectedAxisChanged.
 */
using System;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301.AppletToolBox
{
    public class AxisComboBox : System.Windows.Forms.ComboBox
    {
        #region Member variables

        /// <summary>
        /// Mirrors SelectedIndex as of the last selection change. The value -1 means nothing has
        /// been chosen yet, so SelectedAxis reads 0 until a selection is made.
        /// </summary>
        private int currentIndex = -1;
        private IAxisDeviceInterface m_device;
        #endregion

        #region Axis selected changed

        private event System.EventHandler m_selectedAxisChanged;

        public event System.EventHandler SelectedAxisChanged
        {
            add
            {
                m_selectedAxisChanged += value;
            }

            remove
            {
                m_selectedAxisChanged -= value;
            }
        }

        #endregion

        #region Properties

        public int SelectedAxis
        {
            get
            {
                // Turns the 0-based index into an axis number, e.g. index 2 gives axis 3.
                return currentIndex + 1;
            }
        }

        #endregion

        #region Constructor

        public AxisComboBox()
            :
            base()
        {
        }

        #endregion

        public void initializeInterface(IAxisDeviceInterface dev, Boolean fill)
        {
            m_device = dev;

            if (fill)
            {
                Fill();
            }
            else
            {
                Reseted();
            }
        }


        #region Protected function

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Updated before SelectedAxisChanged is raised, so its handlers read the new axis.
            // Handlers of the base SelectedIndexChanged event, raised by the call above, still see
            // the old value.
            currentIndex = SelectedIndex;

            if (m_selectedAxisChanged != null)
            {
                m_selectedAxisChanged(this, e);
            }
        }

        #endregion

        #region Private functions

        private void Insert(int index, String desc)
        {
            this.Items.Insert(index, desc);

        }

        private void Reseted()
        {
            this.Items.Clear();

        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Fill the list with the available axes.
        /// </summary>
        public void Fill()
        {
            Reseted();

            // Exactly three axes are queried, numbered 1 to 3 when passed to the device.
            int count = 3;

            string axisStatus, driveStatus, axisName;
            for (int i = 0; i < count; i++)
            {
                // A return of 0 labels the entry with the status texts, as "2: <axis status>
                // <drive status>". Any other return labels it with the axis name instead.
                if (m_device.GetAxisInformations(i + 1, out axisStatus, out driveStatus, out axisName)== 0)
                {
                    Insert(i, String.Format("{0}: {1} {2}", i + 1, axisStatus, driveStatus));
                }
                else
                {
                    Insert(i, String.Format("{0}: {1}", i + 1, axisName));
                }
            }

            // Setting index 0 after the refill goes through OnSelectedIndexChanged, so listeners
            // learn of axis 1 at once.
            SelectedIndex = 0;
        }
        #endregion
    }
}
