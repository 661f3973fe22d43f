using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// Exchanges commands with an instrument on a USB virtual serial port. The device key is the
    /// serial port's name. Every call returns 0 on success and one of the negative codes below on
    /// failure; GetErrorDescription turns a code into text. The polling thread and the window's
    /// thread share one instance, so each exchange holds the lock from its write to its reply.
    /// </summary>
    public class VCPWrap
    {
        public const int SUCCESS = 0;
        public const int ERROR_NOT_OPEN = -1;
        public const int ERROR_OPEN = -2;
        public const int ERROR_WRITE = -3;
        public const int ERROR_TIMEOUT = -4;
        public const int ERROR_READ = -5;

        /// <summary>
        /// Baud rate of the controller's USB port, used when discovering instruments.
        /// </summary>
        private const int USB_BAUDRATE = 921600;
        private const int TIMEOUT_MS = 1000;
        private const string CONTROLLER_TYPE = "ESP301";

        private readonly object m_lock = new object();
        private SerialPort m_port;
        private string m_terminatorWrite = "\r";
        private string m_terminatorRead = "\r\n";

        public VCPWrap()
        {
        }

        /// <summary>
        /// Sets "TerminatorWrite" (appended to every command) or "TerminatorRead" (ends every
        /// reply). Other names are ignored.
        /// </summary>
        public void SetAttribute(string deviceKey, string name, string value)
        {
            lock (m_lock)
            {
                if (name == "TerminatorWrite")
                {
                    m_terminatorWrite = value;
                }
                else if (name == "TerminatorRead")
                {
                    m_terminatorRead = value;
                }
            }
        }

        public int Open(string deviceKey, int baudrate)
        {
            lock (m_lock)
            {
                Close();
                try
                {
                    m_port = new SerialPort(deviceKey, baudrate, Parity.None, 8, StopBits.One);
                    m_port.Handshake = Handshake.None;
                    m_port.Encoding = Encoding.ASCII;
                    m_port.ReadTimeout = TIMEOUT_MS;
                    m_port.WriteTimeout = TIMEOUT_MS;
                    m_port.Open();
                    return SUCCESS;
                }
                catch (Exception)
                {
                    m_port = null;
                    return ERROR_OPEN;
                }
            }
        }

        public int Close()
        {
            lock (m_lock)
            {
                if (m_port != null)
                {
                    try
                    {
                        m_port.Close();
                    }
                    catch (Exception)
                    {
                    }
                    m_port = null;
                }
                return SUCCESS;
            }
        }

        /// <summary>
        /// Sends the command followed by the write terminator; no reply is read.
        /// </summary>
        public int Write(string command)
        {
            lock (m_lock)
            {
                return Send(command);
            }
        }

        /// <summary>
        /// Sends the command and appends the reply, read up to the read terminator (which is not
        /// kept), to response.
        /// </summary>
        public int Query(string command, ref StringBuilder response)
        {
            lock (m_lock)
            {
                if (m_port == null || !m_port.IsOpen)
                {
                    return ERROR_NOT_OPEN;
                }
                try
                {
                    // A late reply to an earlier, timed-out query must not be taken for this one.
                    m_port.DiscardInBuffer();
                }
                catch (Exception)
                {
                    return ERROR_READ;
                }
                int result = Send(command);
                if (result != SUCCESS)
                {
                    return result;
                }
                try
                {
                    response.Append(m_port.ReadTo(m_terminatorRead));
                    return SUCCESS;
                }
                catch (TimeoutException)
                {
                    return ERROR_TIMEOUT;
                }
                catch (Exception)
                {
                    return ERROR_READ;
                }
            }
        }

        public string GetErrorDescription(int code)
        {
            switch (code)
            {
                case SUCCESS: return "No error";
                case ERROR_NOT_OPEN: return "Port is not open";
                case ERROR_OPEN: return "Port could not be opened";
                case ERROR_WRITE: return "Write failed";
                case ERROR_TIMEOUT: return "No reply before the timeout";
                case ERROR_READ: return "Read failed";
                default: return "Unknown error " + code;
            }
        }

        /// <summary>
        /// Returns the serial ports whose instrument answers the version query with the
        /// controller type.
        /// </summary>
        public static string[] GetInstruments()
        {
            List<string> instruments = new List<string>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                VCPWrap port = new VCPWrap();
                if (port.Open(portName, USB_BAUDRATE) == SUCCESS)
                {
                    StringBuilder version = new StringBuilder();
                    if (port.Query(Pelrevan.ESP301.ResourceESP301.CMD_VE, ref version) == SUCCESS &&
                        version.ToString().Contains(CONTROLLER_TYPE))
                    {
                        instruments.Add(portName);
                    }
                    port.Close();
                }
            }
            return instruments.ToArray();
        }

        private int Send(string command)
        {
            if (m_port == null || !m_port.IsOpen)
            {
                return ERROR_NOT_OPEN;
            }
            try
            {
                m_port.Write(command + m_terminatorWrite);
                return SUCCESS;
            }
            catch (TimeoutException)
            {
                return ERROR_TIMEOUT;
            }
            catch (Exception)
            {
                return ERROR_WRITE;
            }
        }
    }
}
