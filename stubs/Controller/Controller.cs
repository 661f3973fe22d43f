// STAND-IN: a plain stand-in for the three-axis motion controller, which is a device we do not
// have. It reads commands ending in CR from standard input and answers queries with CRLF on
// standard output; start-controller.sh runs it with socat behind a pseudo-terminal linked at a
// serial port name, so the program and the tests talk to it as to the real controller.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace Stubs.Controller
{
    public class Axis
    {
        public const double DefaultVelocity = 2.0;

        public readonly Dictionary<string, double> Settings = new Dictionary<string, double>
        {
            { "AC", 10 }, { "AE", 20 }, { "AF", 0 }, { "AG", 10 }, { "AU", 50 }, { "CL", 1 },
            { "DB", 0 }, { "FE", 0.5 }, { "JK", 100 }, { "KD", 0.1 }, { "KI", 0.05 }, { "KP", 1 },
            { "KS", 0.2 }, { "OH", 1 }, { "SL", -25 }, { "SR", 25 }, { "VA", DefaultVelocity },
            { "VB", 0.5 }, { "VF", 0 }, { "VU", 5 },
        };

        public string Id;
        public bool MotorOn = true;
        public double Position;
        public double Target;
        public bool Moving;

        /// <summary>Advances the axis toward its target by the velocity over the elapsed time.</summary>
        public void Advance(double seconds)
        {
            if (!Moving)
            {
                return;
            }
            // This speed is VA from start to stop with no ramp. The AC and AG values are stored
            // and answered but never shape the motion, whereas the real controller accelerates and
            // decelerates by them.
            double step = Settings["VA"] * seconds;
            if (Math.Abs(Target - Position) <= step)
            {
                Position = Target;
                Moving = false;
            }
            else
            {
                Position += Math.Sign(Target - Position) * step;
            }
        }
    }

    public class Controller
    {
        public const int ErrorUnknownCommand = 6;
        public const int ErrorOutOfRange = 7;
        public const int ErrorMotorOff = 13;
        public const int ErrorLimit = 23;

        private static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            { ErrorUnknownCommand, "COMMAND DOES NOT EXIST" }, { ErrorOutOfRange, "PARAMETER OUT OF RANGE" },
            { ErrorMotorOff, "MOTOR NOT ENABLED" }, { ErrorLimit, "TARGET EXCEEDS END OF RUN" },
        };

        private readonly Axis[] m_axes = { new Axis { Id = "STAGE-100, 10001" }, new Axis { Id = "STAGE-50, 10002" }, new Axis { Id = "Unknown" } };
        private readonly Stopwatch m_clock = Stopwatch.StartNew();
        private double m_lastUpdate;
        private int m_frontPanel = 1;
        private int m_error;
        private long m_errorTime;

        /// <summary>Carries out one command and returns its reply, or null when it has none.</summary>
        public string Execute(string line)
        {
            Update();
            string command = line.Trim().ToUpperInvariant();
            int i = 0;
            while (i < command.Length && char.IsDigit(command[i]))
            {
                i++;
            }
            int axisNumber = i > 0 ? int.Parse(command.Substring(0, i), CultureInfo.InvariantCulture) : 0;
            if (command.Length < i + 2)
            {
                return Fail(ErrorUnknownCommand, axisNumber);
            }
            string code = command.Substring(i, 2);
            string argument = command.Substring(i + 2);
            Axis axis = axisNumber >= 1 && axisNumber <= m_axes.Length ? m_axes[axisNumber - 1] : null;

            switch (code)
            {
                case "VE": return "ESP301 Version 1.0.0 stand-in";
                case "TS":
                    int bits = 0;
                    for (int a = 0; a < m_axes.Length; a++)
                    {
                        bits |= m_axes[a].Moving ? 1 << a : 0;
                    }
                    return ((char)('@' + bits)).ToString();
                case "TE":
                    string error = m_error.ToString(CultureInfo.InvariantCulture);
                    m_error = 0;
                    return error;
                case "TB":
                    string buffer = string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", m_error, m_errorTime,
                        m_error == 0 ? "NO ERROR DETECTED" : Messages[m_error % 100]);
                    m_error = 0;
                    return buffer;
                case "LC":
                    if (argument == "?")
                    {
                        return m_frontPanel.ToString(CultureInfo.InvariantCulture);
                    }
                    if (argument == "0" || argument == "1")
                    {
                        m_frontPanel = argument[0] - '0';
                        return null;
                    }
                    return Fail(ErrorOutOfRange, 0);
                case "UF":
                    // Saving to the controller's memory: nothing here reads a saved copy back.
                    return null;
            }

            if (axis == null)
            {
                return Fail(ErrorUnknownCommand, axisNumber);
            }
            switch (code)
            {
                case "ID": return axis.Id;
                case "TP": return Format(axis.Position);
                case "MO":
                case "MF":
                    if (argument == "?")
                    {
                        return (axis.MotorOn == (code == "MO")) ? "1" : "0";
                    }
                    axis.MotorOn = code == "MO";
                    axis.Moving = false;
                    return null;
                case "ST":
                    axis.Moving = false;
                    return null;
                // Homing here is only a move to position 0 at VA; the real controller searches for
                // its home reference instead.
                case "OR": return Move(axis, axisNumber, 0, false);
                case "PA":
                case "PR":
                    double value;
                    if (argument == "?")
                    {
                        return Format(axis.Target);
                    }
                    if (!TryParse(argument, out value))
                    {
                        return Fail(ErrorOutOfRange, axisNumber);
                    }
                    return Move(axis, axisNumber, code == "PA" ? value : axis.Position + value, true);
                case "MV":
                    if (argument == "+" || argument == "-")
                    {
                        return Move(axis, axisNumber, argument == "+" ? axis.Settings["SR"] : axis.Settings["SL"], false);
                    }
                    return Fail(ErrorOutOfRange, axisNumber);
            }
            return Setting(axis, axisNumber, code, argument);
        }

        private string Setting(Axis axis, int axisNumber, string code, string argument)
        {
            if (!axis.Settings.ContainsKey(code))
            {
                return Fail(ErrorUnknownCommand, axisNumber);
            }
            if (argument == "?")
            {
                return Format(axis.Settings[code]);
            }
            double value;
            if (!TryParse(argument, out value) || value < 0 && code != "SL" && code != "SR" ||
                code == "VA" && value > axis.Settings["VU"] || code == "AC" && value > axis.Settings["AU"] ||
                code == "SL" && value > axis.Settings["SR"] || code == "SR" && value < axis.Settings["SL"])
            {
                return Fail(ErrorOutOfRange, axisNumber);
            }
            axis.Settings[code] = value;
            return null;
        }

        private string Move(Axis axis, int axisNumber, double target, bool checkLimits)
        {
            if (!axis.MotorOn)
            {
                return Fail(ErrorMotorOff, axisNumber);
            }
            if (checkLimits && (target < axis.Settings["SL"] || target > axis.Settings["SR"]))
            {
                return Fail(ErrorLimit, axisNumber);
            }
            axis.Target = target;
            axis.Moving = axis.Position != target;
            return null;
        }

        private string Fail(int code, int axisNumber)
        {
            m_error = axisNumber * 100 + code;
            m_errorTime = m_clock.ElapsedMilliseconds;
            return null;
        }

        private void Update()
        {
            double now = m_clock.Elapsed.TotalSeconds;
            foreach (Axis axis in m_axes)
            {
                axis.Advance(now - m_lastUpdate);
            }
            m_lastUpdate = now;
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static string Format(double value)
        {
            return value.ToString("0.000000", CultureInfo.InvariantCulture);
        }

        public static void Main(string[] args)
        {
            Controller controller = new Controller();
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\r')
                {
                    if (b != '\n')
                    {
                        line.Append((char)b);
                    }
                    continue;
                }
                string reply = controller.Execute(line.ToString());
                line.Length = 0;
                if (reply != null)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            }
        }
    }
}
