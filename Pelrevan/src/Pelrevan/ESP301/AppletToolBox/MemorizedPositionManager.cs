using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301.AppletToolBox
{
    /// <summary>
    /// A rolling buffer of saved positions: it keeps at most MaxMemorizePosition positions and
    /// drops the oldest first. Each position holds one value per axis key, and the buffer is kept
    /// in the configuration file as ConfigurationString: positions separated by ';', the values
    /// of one position by ',', in invariant culture.
    /// </summary>
    public class MemorizedPositionManager
    {
        public delegate void ChangedHandler();

        /// <summary>One saved position.</summary>
        public class MemorizePosition
        {
            public MemorizePosition(string name, Dictionary<int, double> point)
            {
                Name = name;
                PointStr = string.Join(", ", point.OrderBy(p => p.Key).Select(p => p.Value.ToString("F6", CultureInfo.CurrentCulture)));
            }

            public string Name { get; private set; }

            public string PointStr { get; private set; }
        }

        private readonly int m_nbAxes;
        private readonly List<Dictionary<int, double>> m_positions = new List<Dictionary<int, double>>();
        private readonly Dictionary<int, IMoveableDeviceInterface> m_devices = new Dictionary<int, IMoveableDeviceInterface>();
        private int m_maxMemorizePosition = 1;

        /// <summary>Raised when a position is added.</summary>
        public event ChangedHandler Changed;

        /// <param name="nbAxes">Number of axis values in each position.</param>
        public MemorizedPositionManager(int nbAxes)
        {
            m_nbAxes = nbAxes;
        }

        public int MaxMemorizePosition
        {
            get { return m_maxMemorizePosition; }
            set
            {
                m_maxMemorizePosition = Math.Max(0, value);
                Trim();
            }
        }

        /// <summary>Number of positions held.</summary>
        public int CurrentMemorizePositionsIndex
        {
            get { return m_positions.Count; }
        }

        /// <summary>Setting it replaces the positions held and raises no Changed.</summary>
        public string ConfigurationString
        {
            get
            {
                return string.Join(";", m_positions.Select(point =>
                    string.Join(",", point.OrderBy(p => p.Key).Select(p => p.Value.ToString("R", CultureInfo.InvariantCulture)))));
            }
            set
            {
                m_positions.Clear();
                foreach (string position in (value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] values = position.Split(',');
                    Dictionary<int, double> point = new Dictionary<int, double>();
                    for (int axis = 0; axis < values.Length && axis < m_nbAxes; axis++)
                    {
                        point[axis] = double.Parse(values[axis], NumberStyles.Float, CultureInfo.InvariantCulture);
                    }
                    m_positions.Add(point);
                }
                Trim();
            }
        }

        /// <summary>The device that moves the given axis key when a saved position is recalled.</summary>
        public void initializeInterface(int axis, IMoveableDeviceInterface device)
        {
            m_devices[axis] = device;
        }

        public MemorizePosition GetMemorizePosition(int index)
        {
            return new MemorizePosition(string.Format(CultureInfo.CurrentCulture, "Position {0}", index + 1), m_positions[index]);
        }

        /// <summary>Adds the position as the newest one, dropping the oldest past the depth, and raises Changed.</summary>
        public MemorizePosition AddPosition(Dictionary<int, double> point)
        {
            m_positions.Add(new Dictionary<int, double>(point));
            Trim();
            if (Changed != null)
            {
                Changed();
            }
            return GetMemorizePosition(m_positions.Count - 1);
        }

        /// <summary>Moves each axis that has a device to its value in the saved position.</summary>
        public void MoveToPosition(int index)
        {
            foreach (KeyValuePair<int, double> value in m_positions[index])
            {
                IMoveableDeviceInterface device;
                if (m_devices.TryGetValue(value.Key, out device) && device != null)
                {
                    device.MoveAbsolute(value.Value);
                }
            }
        }

        private void Trim()
        {
            while (m_positions.Count > m_maxMemorizePosition)
            {
                m_positions.RemoveAt(0);
            }
        }
    }
}
