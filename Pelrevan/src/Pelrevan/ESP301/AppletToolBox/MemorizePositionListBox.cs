/*
 * Follows a MemorizedPositionManager: on each Changed it clears and rebuilds every row as
 * "Position n (values)", in the manager's order, so a row's index is the position index that
 * MoveToPosition expects. Selecting a row therefore recalls that position on the devices.
 */
using System;
using System.Windows.Forms;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// Lists the saved positions of a MemorizedPositionManager, refilled whenever a position is
    /// added; picking one moves the device back to it.
    /// </summary>
    public class MemorizePositionListBox : ListBox
    {
        private MemorizedPositionManager m_manager;

        public MemorizedPositionManager MemorizedPositionManager
        {
            get { return m_manager; }
            set
            {
                // Unhooking the old manager stops it from refilling this list once another one is
                // assigned.
                if (m_manager != null)
                {
                    m_manager.Changed -= Manager_Changed;
                }
                m_manager = value;
                if (m_manager != null)
                {
                    m_manager.Changed += Manager_Changed;
                }
            }
        }

        public void Reseted()
        {
            Items.Clear();
        }

        public void Insert(int index, MemorizedPositionManager.MemorizePosition position)
        {
            Items.Insert(index, string.Format("{0} ({1})", position.Name, position.PointStr));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // After Reseted clears the rows the index is -1 and nothing moves; the upper bound
            // skips rows that have no matching position.
            if (m_manager != null && SelectedIndex >= 0 && SelectedIndex < m_manager.CurrentMemorizePositionsIndex)
            {
                m_manager.MoveToPosition(SelectedIndex);
            }
        }

        private void Manager_Changed()
        {
            Reseted();
            // Rows are rebuilt from index 0, oldest position first.
            for (int index = 0; index < m_manager.CurrentMemorizePositionsIndex; index++)
            {
                Insert(index, m_manager.GetMemorizePosition(index));
            }
        }
    }
}
