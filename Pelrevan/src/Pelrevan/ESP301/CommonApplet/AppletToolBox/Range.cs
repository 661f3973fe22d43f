using System;
using System.Globalization;

namespace Pelrevan.ESP301.CommonApplet.AppletToolBox
{
    /// <summary>
    /// Holds a minimum and a maximum. Nothing checks their order, so Minimum may be greater than
    /// Maximum.
    /// </summary>
    public class Range
    {

        #region Member variables

        private Double m_minimum;
        private Double m_maximum;
        #endregion

        #region Properties

        /// <summary>
        /// Get or Set the Minimum value.
        /// </summary>
        public Double Minimum
        {
            get { return m_minimum; }
            set { m_minimum = value; }
        }

        /// <summary>
        /// Get or Set the Maximum value.
        /// </summary>
        public Double Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialization of the "Range" object's members.
        /// </summary>
        /// <param name="minimum">Minimum value of the range.</param>
        /// <param name="maximum">Maximum value of the range.</param>
        public Range(int minimum, int maximum)
        {
            m_minimum = minimum;
            m_maximum = maximum;
        }

        public Range(double minimum, double maximum)
        {
            m_minimum = minimum;
            m_maximum = maximum;
        }

        /// <summary>
        /// Both strings are parsed with the current culture, so "1,5" and "1.5" read differently by
        /// locale. Text that is not a number throws FormatException.
        /// </summary>
        public Range(string strMinimum, string strMaximum)
        {
            m_minimum = Convert.ToDouble(strMinimum, CultureInfo.CurrentCulture.NumberFormat);
            m_maximum = Convert.ToDouble(strMaximum, CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// This function converts a string to a Range.
        /// </summary>
        /// <param name="value">The string obj.</param>
        /// <returns>A new range object.</returns>
        public static Range Parse(string value)
        {
            // Expects "min;max". Any other number of parts returns 0..0 instead of throwing, e.g.
            // "1;2;3" gives 0..0. A null value throws on Split.
            Range range = new Range(0, 0);

            String[] valueArray = value.Split(';');
            if (valueArray.Length == 2)
            {
                range.Minimum = Convert.ToDouble(valueArray[0], CultureInfo.CurrentCulture.NumberFormat);
                range.Maximum = Convert.ToDouble(valueArray[1], CultureInfo.CurrentCulture.NumberFormat);
            }
            return range;
        }

        #endregion

    }
}
