using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Resources;
using Pelrevan.Communication.VCP;

namespace CommandInterfaceESP301
{
	/// <summary>
	/// Wraps the controller's two-letter command set. Each command method builds an ASCII command,
	/// sends it through m_COM, and returns SUCCESS or FAILURE, with the error text in errstring.
	/// Query methods preset their out values to MinValue or empty before sending.
	/// </summary>
	public class ESP301
	{
		#region Private members

		/// <summary>
		/// Instrument key
		/// </summary>
		private string m_strDeviceKey = string.Empty;

		/// <summary>
		/// Carriage return
		/// </summary>
		const string STR_CR = "\r";
		/// <summary>
		/// Line feed
		/// </summary>
		const string STR_LF = "\n";
		/// <summary>
		/// Carriage return - line feed
		/// </summary>
		const string STR_CRLF = "\r\n";
		/// <summary>
		/// Line feed - carriage return
		/// </summary>
		const string STR_LFCR = "\n\r";

		private string m_logSource = "CommandInterface";

		/// <summary>
		/// Communication object used to exchange commands and responses with the instrument.
		/// </summary>
		VCPWrap m_COM;

		///////////////
		// Resources //
		///////////////
		private System.Resources.ResourceManager m_resManager;

		/// <summary>
		/// Command used to query the version of the resource file.
		/// </summary>
		private string m_getResourceCmdStr = string.Empty;

		/// <summary>
		/// Response to the GetResourceString query must match this string in order to extract the version number.
		/// </summary>
		private string m_getResourceResponseStr = string.Empty;

		/// <summary>
		/// Number of digit after the decimal point
		/// </summary>
		private string m_strPrecision = "F6";

		#endregion

		#region Constants
		/// <summary>
		/// This mark is appended to a setting code to query its current value.
		/// </summary>
		public const string QMark = "?";
		/////////////////////////////////////
		// Standard command interface code //
		/////////////////////////////////////
		public const int SUCCESS = 0;
		public const int FAILURE = -1;

		/// <summary>
		/// Commands put the axis, group or program number in front of this code and any value after
		/// it, as in "1PA10.5".
		/// </summary>
		public const string CMD_AB = "AB";
		public const string CMD_AC = "AC";
		public const string CMD_AE = "AE";
		public const string CMD_AF = "AF";
		public const string CMD_AG = "AG";
		public const string CMD_AP = "AP";
		public const string CMD_AU = "AU";
		public const string CMD_BA = "BA";
		public const string CMD_BG = "BG";
		public const string CMD_BK = "BK";
		public const string CMD_BL = "BL";
		public const string CMD_BM = "BM";
		public const string CMD_BN = "BN";
		public const string CMD_BO = "BO";
		public const string CMD_BP = "BP";
		public const string CMD_BQ = "BQ";
		public const string CMD_CL = "CL";
		public const string CMD_CO = "CO";
		public const string CMD_DB = "DB";
		public const string CMD_DC = "DC";
		public const string CMD_DD = "DD";
		public const string CMD_DE = "DE";
		public const string CMD_DF = "DF";
		public const string CMD_DG = "DG";
		public const string CMD_DH = "DH";
		public const string CMD_DL = "DL";
		public const string CMD_DO = "DO";
		public const string CMD_DP = "DP";
		public const string CMD_DV = "DV";
		public const string CMD_EO = "EO";
		public const string CMD_EP = "EP";
		public const string CMD_EX = "EX";
		public const string CMD_FE = "FE";
		public const string CMD_FP = "FP";
		public const string CMD_FR = "FR";
		public const string CMD_GR = "GR";
		public const string CMD_HA = "HA";
		public const string CMD_HB = "HB";
		public const string CMD_HC = "HC";
		public const string CMD_HD = "HD";
		public const string CMD_HE = "HE";
		public const string CMD_HF = "HF";
		public const string CMD_HJ = "HJ";
		public const string CMD_HL = "HL";
		public const string CMD_HN = "HN";
		public const string CMD_HO = "HO";
		public const string CMD_HP = "HP";
		public const string CMD_HQ = "HQ";
		public const string CMD_HS = "HS";
		public const string CMD_HV = "HV";
		public const string CMD_HW = "HW";
		public const string CMD_HX = "HX";
		public const string CMD_HZ = "HZ";
		public const string CMD_ID = "ID";
		public const string CMD_JH = "JH";
		public const string CMD_JK = "JK";
		public const string CMD_JL = "JL";
		public const string CMD_JW = "JW";
		public const string CMD_KD = "KD";
		public const string CMD_KI = "KI";
		public const string CMD_KP = "KP";
		public const string CMD_KS = "KS";
		public const string CMD_LC = "LC";
		public const string CMD_LP = "LP";
		public const string CMD_MD = "MD";
		public const string CMD_MF = "MF";
		public const string CMD_MO = "MO";
		public const string CMD_MT = "MT";
		public const string CMD_MV = "MV";
		public const string CMD_MZ = "MZ";
		public const string CMD_OH = "OH";
		public const string CMD_OL = "OL";
		public const string CMD_OM = "OM";
		public const string CMD_OR = "OR";
		public const string CMD_PA = "PA";
		public const string CMD_PH = "PH";
		public const string CMD_PR = "PR";
		public const string CMD_QD = "QD";
		public const string CMD_QG = "QG";
		public const string CMD_QI = "QI";
		public const string CMD_QM = "QM";
		public const string CMD_QP = "QP";
		public const string CMD_QR = "QR";
		public const string CMD_QS = "QS";
		public const string CMD_QT = "QT";
		public const string CMD_QV = "QV";
		public const string CMD_RQ = "RQ";
		public const string CMD_RS = "RS";
		public const string CMD_SA = "SA";
		public const string CMD_SB = "SB";
		public const string CMD_SH = "SH";
		public const string CMD_SI = "SI";
		public const string CMD_SK = "SK";
		public const string CMD_SL = "SL";
		public const string CMD_SM = "SM";
		public const string CMD_SN = "SN";
		public const string CMD_SR = "SR";
		public const string CMD_SS = "SS";
		public const string CMD_ST = "ST";
		public const string CMD_SU = "SU";
		public const string CMD_TB = "TB";
		public const string CMD_TE = "TE";
		public const string CMD_TJ = "TJ";
		public const string CMD_TP = "TP";
		public const string CMD_TS = "TS";
		public const string CMD_TV = "TV";
		public const string CMD_TX = "TX";
		public const string CMD_UF = "UF";
		public const string CMD_UH = "UH";
		public const string CMD_UL = "UL";
		public const string CMD_VA = "VA";
		public const string CMD_VB = "VB";
		public const string CMD_VE = "VE";
		public const string CMD_VF = "VF";
		public const string CMD_VU = "VU";
		public const string CMD_WP = "WP";
		public const string CMD_WS = "WS";
		public const string CMD_WT = "WT";
		public const string CMD_XM = "XM";
		public const string CMD_XX = "XX";
		public const string CMD_ZA = "ZA";
		public const string CMD_ZB = "ZB";
		public const string CMD_ZE = "ZE";
		public const string CMD_ZF = "ZF";
		public const string CMD_ZH = "ZH";
		public const string CMD_ZS = "ZS";
		public const string CMD_ZU = "ZU";
		public const string CMD_ZZ = "ZZ";

		///////////////////////////////
		// Additional definitions	 //
		///////////////////////////////
		private const int Error_Negative_End_Of_Runs			= 1;
		/// <summary>
		/// Each flag is a distinct power of two, so several can be combined in one status value.
		/// For example, 1 | 32 = 33.
		/// </summary>
		private const int Error_Positive_End_Of_Runs			= 2;
		private const int Error_Peak_Current_Limit				= 4;
		private const int Error_RMS_Current_Limit				= 8;
		private const int Error_Short_Circuit_Detection			= 16;
		private const int Error_Following_Error					= 32;
		private const int Error_Homing_Timeout					= 64;
		private const int Error_Wrong_ESP_Stage					= 128;
		private const int Error_DC_Voltage_Too_Low				= 256;
		private const int Error_80W_Output_Power_Exceeded		= 512;

		#endregion

		#region Instantiation/Initialization

		/// <summary>
		/// Default constructor. This constructor assumes the log
		/// files not being used.
		/// </summary>
		public ESP301()
		{
			// The same resource lookup runs in both constructors. GetString returns null for a key
			// that is missing.
			m_resManager =
			   new System.Resources.ResourceManager("Pelrevan.ESP301.ResourceESP301",
			   typeof(Pelrevan.ESP301.ResourceESP301).Assembly);

			// Get resource manager info
			m_getResourceCmdStr = m_resManager.GetString("Info_start_CMD");
			m_getResourceResponseStr = m_resManager.GetString("Info_end_CMD");

			// Instantiate VCP interface
			m_COM = new VCPWrap();

		}

		/// <summary>
		/// The log argument is not stored. Construction is identical to the default constructor.
		/// </summary>
		public ESP301(Diagnostics.Logging.Applet.Log logData)
		{
			m_resManager =
			   new System.Resources.ResourceManager("Pelrevan.ESP301.ResourceESP301",
			   typeof(Pelrevan.ESP301.ResourceESP301).Assembly);

			// Get resource manager info
			m_getResourceCmdStr = m_resManager.GetString("Info_start_CMD");
			m_getResourceResponseStr = m_resManager.GetString("Info_end_CMD");

			// Instantiate VCP interface
			m_COM = new VCPWrap();

		}

		public int OpenInstrument(string strDeviceKey, int iBaudrate)
		{
			try
			{
				// save device key
				m_strDeviceKey = strDeviceKey;

				// Initialize open return
				int errCode = -100;

				// Open communication
				// Open the USB port
				if (m_COM != null)
				{
					// The terminators must be set before Open. Writes end with CR, and reads
					// complete on CRLF.
					m_COM.SetAttribute(strDeviceKey, "TerminatorWrite", STR_CR);
					// The read terminator is the two characters CR then LF, in that order.
					m_COM.SetAttribute(strDeviceKey, "TerminatorRead", STR_CRLF);
					errCode = m_COM.Open(strDeviceKey, iBaudrate);
				}

				// If m_COM is null, the return value is -100, which is neither SUCCESS nor
				// FAILURE.
				return errCode;

			}
			catch (Exception)
			{
			}

			// Reached only when an exception was thrown during attribute setup or Open.
			return FAILURE;
		}

		public int CloseInstrument()
		{
			try
			{
				// Initialize close return
				int errCode = -100;

				// Close communication
				if (m_COM != null)
				{
					errCode = m_COM.Close();
				}

				// If m_COM is null, this is -100, as in OpenInstrument.
				return errCode;

			}
			catch (Exception)
			{
			}

			return FAILURE;
		}

		public void SetTerminators(string strTerminatorWrite, string strTerminatorRead)
		{
			// Nothing is done until a device key has been saved by OpenInstrument.
			if (m_COM != null && !string.IsNullOrEmpty(m_strDeviceKey))
			{
				m_COM.SetAttribute(m_strDeviceKey, "TerminatorWrite", strTerminatorWrite);
				m_COM.SetAttribute(m_strDeviceKey, "TerminatorRead", strTerminatorRead);
			}

		}

		/// <summary>
		/// Get all ESP301 motion controllers connected to the host machine.
		/// </summary>
		/// <returns>All ESP301 controllers connected to the host machine.</returns>
		public string[] GetDevices()
		{
			// The static wrapper call returns the keys to pass to OpenInstrument.
			return VCPWrap.GetInstruments();
		}

		/// <summary>
		/// The command is upper-cased before classification, so "1ac?" is handled as "1AC?". The
		/// stage argument is not used in this body.
		/// </summary>
		public int WriteToInstrument(string command, ref string response, int stage)
		{
			// make command uppercase
			command = command.ToUpper();

			// It is an ESP301 command
			if (IsESP301Command(command))
			{
				// building string command
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// if command is write only without question mark
				if (IsOnlyWriteCommand(command))
				{
					// A write sends no reply, so response is left unchanged.
					if (m_COM.Write(command) != SUCCESS)
					{
						return 1;
					}
					return SUCCESS;
				}
				
				// command is query command
				else
				{
					// The reply is copied into response only when the query succeeds. On failure
					// the caller's string keeps its value.
					if (m_COM.Query(command, ref sb) != SUCCESS)
					{
						return 1;
					}

					// copy query result to response string
					response = sb.ToString();

					return SUCCESS;
				}
			}

			// It is not an ESP301 Command
			else
			{
				string strErrString = string.Empty;
				// For a command containing no known code, nothing is sent, and the "Error_004"
				// text is looked up but not returned.
				LogResponseError("Error_004", out strErrString, command, response);
				return 1;
			}

		}

		/// <summary>
		/// Sends the bare code with no axis or argument. Only a transport failure can make this
		/// return FAILURE.
		/// </summary>
		public int AB(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();

			commandsb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}", CMD_AB);
			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Reads an axis setting. On failure the value is Double.MinValue, and errstring holds the
		/// reason.
		/// </summary>
		public int AC_Get(int axisNumber, out double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			acceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_AC);

			// The question mark turns the setting command into its query. For example, axis 1
			// gives "1AC?". strCmd, without the mark, is what the decoder receives.
			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// This runs only when the transfer succeeded and the reply was non-empty.
				// Otherwise acceleration keeps Double.MinValue.
				decodeDoubleFromResponse(strCmd, response, out acceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Writes an axis setting. Only the transport result is checked, because the write produces
		/// no reply to inspect.
		/// </summary>
		public int AC_Set(int axisNumber, double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// The invariant number format keeps '.' as the decimal point, so 0.5 on axis 1 sends
			// "1AC0.5" on any machine culture.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_AC,
				acceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AE_Get(int axisNumber, out double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			deceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_AE);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out deceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AE_Set(int axisNumber, double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_AE,
				deceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AF_Get(int axisNumber, out double accelerationFeedForwardGainFactor, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			accelerationFeedForwardGainFactor = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_AF);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out accelerationFeedForwardGainFactor);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AF_Set(int axisNumber, double accelerationFeedForwardGainFactor, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_AF,
				accelerationFeedForwardGainFactor);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AG_Get(int axisNumber, out double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			acceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_AG);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out acceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AG_Set(int axisNumber, double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_AG,
				acceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AP(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();

			commandsb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}", CMD_AP);
			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AU_Get(int axisNumber, out double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			acceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_AU);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out acceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int AU_Set(int axisNumber, double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_AU,
				acceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BA_Get(int axisNumber, out double backlashCompensation, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			backlashCompensation = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out backlashCompensation);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BA_Set(int axisNumber, double backlashCompensation, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_BA,
				backlashCompensation);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BG_Get(int bitNumber, out string program, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			program = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}{1}", bitNumber.ToString(), CMD_BG);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(strCmd, response, out program);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BG_Set(int bitNumber, string program, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				bitNumber.ToString(),
				CMD_BG,
				program);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BK_Get(int axisNumber, out int bitNumber, out int bitLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			bitNumber = int.MinValue;
			bitLevel = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BK);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				// Exactly two comma-separated fields are expected. Any other count returns the
				// whole reply as the error text.
				if (responses.Length == 2)
				{
					// NumberStyles.Any with the invariant culture parses " 3" and "+3" alike. Text
					// that is not a number throws out of this method.
					bitNumber = int.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					bitLevel = int.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BK_Set(int axisNumber, int bitNumber, int bitLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// Axis 1, bit 2, level 1 sends "1BK2,1".
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2},{3}",
				axisNumber.ToString(),
				CMD_BK,
				bitNumber,
				bitLevel);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BL_Get(int axisNumber, out int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			value = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BL);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out value);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BL_Set(int axisNumber, int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_BL,
				value);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BM_Get(int axisNumber, out int bitNumber, out int bitLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			bitNumber = int.MinValue;
			bitLevel = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BM);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					bitNumber = int.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					bitLevel = int.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BM_Set(int axisNumber, int bitNumber, int bitLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// The values are separated as in BK_Set. Axis 2, bit 3, level 0 sends "2BM3,0".
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2},{3}",
				axisNumber.ToString(),
				CMD_BM,
				bitNumber,
				bitLevel);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BN_Get(int axisNumber, out int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			value = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BN);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out value);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BN_Set(int axisNumber, int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_BN,
				value);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// System-wide setting with no axis prefix, so the query is "BO?".
		/// </summary>
		public int BO_Get(out int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			hardwareLimitConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_BO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out hardwareLimitConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The value follows the code directly, for example "BO3".
		/// </summary>
		public int BO_Set(int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_BO,
				hardwareLimitConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BP_Get(int axisNumber, out int bitNumberNeg, out int bitNumberPos, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			bitNumberNeg = int.MinValue;
			bitNumberPos = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BP);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					bitNumberNeg = int.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					bitNumberPos = int.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BP_Set(int axisNumber, int bitNumberNeg, int bitNumberPos, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// Both bit numbers follow the code, separated by a comma.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2},{3}",				
				axisNumber.ToString(),
				CMD_BP,
				bitNumberNeg,
				bitNumberPos
				);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BQ_Get(int axisNumber, out int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			value = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_BQ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out value);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int BQ_Set(int axisNumber, int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_BQ,
				value);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int CL_Get(int axisNumber, out int interval, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			interval = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_CL);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out interval);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int CL_Set(int axisNumber, int interval, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_CL,
				interval);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int CO_Get(int axisNumber, out double linearCompensation, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			linearCompensation = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_CO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out linearCompensation);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int CO_Set(int axisNumber, double linearCompensation, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_CO,
				linearCompensation);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DB_Get(int axisNumber, out int deadBand, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			deadBand = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_DB);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out deadBand);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DB_Set(int axisNumber, int deadBand, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_DB,
				deadBand);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DC(int dataAcquisitionMode, int axis, int data3, int data4, int dataRate, int dataNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// All six numbers follow "DC" in argument order, separated by commas.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1},{2},{3},{4},{5},{6}",
				CMD_DC,
				dataAcquisitionMode,
				axis,
				data3,
				data4,
				dataRate,
				dataNumber);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Query built as "DD?", with no axis prefix. The status is decoded as a single integer.
		/// </summary>
		public int DD(out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_DD);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DE(int value, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_DE,
				value);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DF(out int sampleNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			sampleNumber = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_DF);

			// Query-only commands are sent without a question mark. They reply to the bare code.
			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out sampleNumber);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DG(out string data, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			data = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_DG);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// decode response
			if (returnCode == SUCCESS)
			{
				// This method checks only for an empty reply. Any non-empty text is returned as
				// data without further checks.
				if (response.Length > 0)
				{
					data = response;
				}
				else
				{
					// An empty reply after a successful transfer gives the "Error_005" text.
					LogResponseError("Error_005", out errstring, commandString, response);
				}
			}
			else
			{
				errstring = checkReturnCodeAndResponse(commandString, returnCode, response);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DH_Get(int axisNumber, out double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			position = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_DH);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out position);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DH_Set(int axisNumber, double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_DH,
				position);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only. Only the label number is sent, in front of the code.
		/// </summary>
		public int DL(int label, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				label.ToString(),
				CMD_DL);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DO_Get(int channelNumber, out double offset, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			offset = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", channelNumber.ToString(), CMD_DO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out offset);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DO_Set(int channelNumber, double offset, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				channelNumber.ToString(),
				CMD_DO,
				offset);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DP(int axisNumber, out double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			position = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_DP);

			// No question mark is added. This is still a query, and the reply is read back.
			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out position);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int DV(int axisNumber, out double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_DV);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out velocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int EO_Get(int program, out int programNumber, out int number, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			programNumber = int.MinValue;
			number = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", program.ToString(), CMD_EO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					programNumber = int.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					number = int.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int EO_Set(int program, int number, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				program.ToString(),
				CMD_EO,
				number);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only. It sends "nEP", where n is the program number.
		/// </summary>
		public int EP(int program, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				program.ToString(),
				CMD_EP);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The program number precedes the code and the count follows it. Program 3 with count 2
		/// sends "3EX2".
		/// </summary>
		public int EX(int program, int number, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				program.ToString(),
				CMD_EX,
				number);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FE_Get(int axisNumber, out double maxAllowedFollowingError, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			maxAllowedFollowingError = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_FE);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out maxAllowedFollowingError);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FE_Set(int axisNumber, double maxAllowedFollowingError, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_FE,
				maxAllowedFollowingError);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FP_Get(int axisNumber, out int displayResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			displayResolution = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_FP);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out displayResolution);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FP_Set(int axisNumber, int displayResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_FP,
				displayResolution);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FR_Get(int axisNumber, out double encoderFullStepResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			encoderFullStepResolution = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_FR);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out encoderFullStepResolution);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int FR_Set(int axisNumber, double encoderFullStepResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_FR,
				encoderFullStepResolution);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int GR_Get(int axisNumber, out double reductionRatio, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			reductionRatio = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_GR);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out reductionRatio);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int GR_Set(int axisNumber, double reductionRatio, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_GR,
				reductionRatio);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HA_Get(int groupNumber, out double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			acceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out acceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HA_Set(int groupNumber, double acceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HA,
				acceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HB(out List<string> groups, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			groups = new List<string>();

			// Building query command string
			string strCmd = string.Format("{0}", CMD_HB);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// Group definitions in the reply are separated by spaces. Each piece becomes one
				// list entry.
				groups.AddRange(
					(response.Split(' ')).Select(p => p.Trim()));
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HC_Get(int groupNumber, out double firstCoordinate, out double secondCoordinate, out double arcSweepAngle, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			firstCoordinate = Double.MinValue;
			secondCoordinate = Double.MinValue;
			arcSweepAngle = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HC);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				// Exactly three fields are expected: first coordinate, second coordinate, and
				// sweep angle.
				if (responses.Length == 3)
				{
					firstCoordinate = double.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					secondCoordinate = double.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					arcSweepAngle = double.Parse(responses[2].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HC_Set(int groupNumber, double firstCoordinate, double secondCoordinate, double arcSweepAngle, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// The three coordinates follow the code in argument order, separated by commas.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2},{3},{4}",
				groupNumber.ToString(),
				CMD_HC,
				firstCoordinate,
				secondCoordinate,
				arcSweepAngle);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HD_Get(int groupNumber, out double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			deceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HD);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out deceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HD_Set(int groupNumber, double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HD,
				deceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HE_Get(int groupNumber, out double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			deceleration = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HE);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out deceleration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HE_Set(int groupNumber, double deceleration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HE,
				deceleration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HF_Get(int groupNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HF);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sends "nHF" with no argument. HF_Get queries the same code with a question mark.
		/// </summary>
		public int HF_Set(int groupNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HF);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HJ_Get(int groupNumber, out double vectorJerk, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			vectorJerk = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HJ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out vectorJerk);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HJ_Set(int groupNumber, double vectorJerk, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HJ,
				vectorJerk);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HL_Get(int groupNumber, out List<double> targets, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			targets = new List<double>();

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HL);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// Each comma-separated field must parse with the invariant culture. A non-numeric
				// field throws out of this method.
				targets.AddRange(
					(response.Split(',')).Select<string, double>(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture.NumberFormat)));
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HL_Set(int groupNumber, List<double> targets, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HL);

			// Each target is written with six decimals and joined by commas. For group 1 with 1.5
			// and -2, this sends "1HL1.500000,-2.000000".
			var commastrings = string.Join(",",
				(targets.Select(p => p.ToString(m_strPrecision, CultureInfo.InvariantCulture.NumberFormat))).ToArray());

			string commandString = commandsb.ToString() + commastrings;

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HN_Get(int groupNumber, out List<int> axes, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			axes = new List<int>();

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HN);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// int.Parse here uses the current culture and the default integer style.
				axes.AddRange(
					(response.Split(',')).Select<string, int>(p => int.Parse(p.Trim())));
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HN_Set(int groupNumber, List<int> axes, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HN);

			var commastrings = string.Join(",",
				(axes.Select(p => p.ToString(CultureInfo.InvariantCulture.NumberFormat))).ToArray());

			string commandString = commandsb.ToString() + commastrings;

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HO_Get(int groupNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sends "nHO" with no argument.
		/// </summary>
		public int HO_Set(int groupNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HO);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HP(int groupNumber, out List<double> positions, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			positions = new List<double>();

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HP);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// The reply is a comma list with one position per axis of the group.
				positions.AddRange(
					(response.Split(',')).Select<string, double>(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture.NumberFormat)));
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HQ_Get(int groupNumber, out double bufferLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			bufferLevel = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HQ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out bufferLevel);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HQ_Set(int groupNumber, double bufferLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HQ,
				bufferLevel);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HS_Get(int groupNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HS);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sends "nHS" with no argument.
		/// </summary>
		public int HS_Set(int groupNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HS);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HV_Get(int groupNumber, out double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HV);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out velocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HV_Set(int groupNumber, double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HV,
				velocity);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HW(int groupNumber, double delay, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				groupNumber.ToString(),
				CMD_HW,
				delay);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int HX(int groupNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				groupNumber.ToString(),
				CMD_HX);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sent without a question mark, as a query. The reply is one integer.
		/// </summary>
		public int HZ(int groupNumber, out int nbAxis, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			nbAxis = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", groupNumber.ToString(), CMD_HZ);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out nbAxis);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ID(int axisNumber, out string modelNumber, out string serialNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			modelNumber = string.Empty;
			serialNumber = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ID);

			// The identification query is sent as "nID" with no question mark.
			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				// Two fields give the model and the serial number.
				if (responses.Length == 2)
				{
					modelNumber = (responses[0]).Trim();
					serialNumber = (responses[1]).Trim();

				}
				else if (response.CompareTo("Unknown") == 0)
				{
					modelNumber = response;
					serialNumber = string.Empty;

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JH_Get(int axisNumber, out double highSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			highSpeed = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_JH);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out highSpeed);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JH_Set(int axisNumber, double highSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_JH,
				highSpeed);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JK_Get(int axisNumber, out double jerk, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			jerk = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_JK);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out jerk);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JK_Set(int axisNumber, double jerk, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_JK,
				jerk);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JL(int label, int loopCount, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				label.ToString(),
				CMD_JL,
				loopCount);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JW_Get(int axisNumber, out double lowSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			lowSpeed = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_JW);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out lowSpeed);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int JW_Set(int axisNumber, double lowSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_JW,
				lowSpeed);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KD_Get(int axisNumber, out double derivativeGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			derivativeGain = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_KD);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out derivativeGain);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KD_Set(int axisNumber, double derivativeGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_KD,
				derivativeGain);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KI_Get(int axisNumber, out double integralGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			integralGain = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_KI);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out integralGain);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KI_Set(int axisNumber, double integralGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_KI,
				integralGain);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KP_Get(int axisNumber, out double proportionalGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			proportionalGain = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_KP);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out proportionalGain);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KP_Set(int axisNumber, double proportionalGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_KP,
				proportionalGain);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KS_Get(int axisNumber, out double saturationLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			saturationLevel = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_KS);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out saturationLevel);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int KS_Set(int axisNumber, double saturationLevel, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_KS,
				saturationLevel);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int LC_Get(out int lockOption, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			lockOption = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_LC);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out lockOption);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int LC_Set(int lockOption, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_LC,
				lockOption);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int LP(int program, out List<string> programs, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			programs = new List<string>();

			// Building query command string
			string strCmd = string.Format("{0}{1}", program.ToString(), CMD_LP);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// The program listing is split into lines on LF. Trim removes any CR left at each
				// line end.
				programs.AddRange(
					(response.Split('\n')).Select(p => p.Trim()));
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MD(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MD);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MF_Get(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MF);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sends "nMF" with no argument.
		/// </summary>
		public int MF_Set(int axisNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_MF);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MO_Get(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MO);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Sends "nMO" with no argument.
		/// </summary>
		public int MO_Set(int axisNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_MO);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MT_Get(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MT);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The direction text is appended as given. For example, axis 1 with "+" sends "1MT+".
		/// </summary>
		public int MT_Set(int axisNumber, string direction, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_MT,
				direction);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MV_Get(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MV);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MV_Set(int axisNumber, string direction, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_MV,
				direction);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MZ_Get(int axisNumber, out int status, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_MZ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out status);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int MZ_Set(int axisNumber, string direction, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_MZ,
				direction);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OH_Get(int axisNumber, out double highSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			highSpeed = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_OH);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out highSpeed);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OH_Set(int axisNumber, double highSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_OH,
				highSpeed);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OL_Get(int axisNumber, out double lowSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			lowSpeed = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_OL);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out lowSpeed);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OL_Set(int axisNumber, double lowSpeed, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_OL,
				lowSpeed);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OM_Get(int axisNumber, out int mode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			mode = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_OM);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out mode);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OM_Set(int axisNumber, int mode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_OM,
				mode);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int OR(int axisNumber, int mode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// Mode 0 sends the bare "nOR" with no argument. Any other mode is appended, for
			// example "1OR2".
			if (mode == 0)
			{
				commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_OR);

			}
			else
			{
				commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_OR,
				mode);

			}

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int PA_Get(int axisNumber, out double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			position = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_PA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out position);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int PA_Set(int axisNumber, double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_PA,
				position);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Query-only PH with no axis. The reply has two hex fields, each ending in 'H'.
		/// </summary>
		public int PH(out int status1, out int status2, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			status1 = int.MinValue;
			status2 = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_PH);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					// remove trailing H and convert to value
					int.TryParse(
						(responses[0]).Trim().TrimEnd('H'),
						NumberStyles.HexNumber,
						CultureInfo.InvariantCulture,
						out status1);
					int.TryParse(
						(responses[1]).Trim().TrimEnd('H'),
						NumberStyles.HexNumber,
						CultureInfo.InvariantCulture,
						out status2);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int PR(int axisNumber, double increment, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_PR,
				increment);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QD(int axisNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_QD);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QG_Get(int axisNumber, out double gearConstant, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			gearConstant = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QG);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out gearConstant);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QG_Set(int axisNumber, double gearConstant, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QG,
				gearConstant);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QI_Get(int axisNumber, out double motorCurrent, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			motorCurrent = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QI);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out motorCurrent);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QI_Set(int axisNumber, double motorCurrent, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QI,
				motorCurrent);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QM_Get(int axisNumber, out int motorType, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			motorType = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QM);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out motorType);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QM_Set(int axisNumber, int motorType, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QM,
				motorType);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only with no argument.
		/// </summary>
		public int QP(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}",
				CMD_QP);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QR_Get(int axisNumber, out int delay, out int reductionPercentage, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			delay = int.MinValue;
			reductionPercentage = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QR);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					delay = int.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					reductionPercentage = int.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QR_Set(int axisNumber, int delay, int reductionPercentage, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// The delay and the percentage follow the code, separated by a comma.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2},{3}",
				axisNumber.ToString(),
				CMD_QR,
				delay,
				reductionPercentage);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QS_Get(int axisNumber, out int microStep, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			microStep = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QS);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out microStep);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QS_Set(int axisNumber, int microStep, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QS,
				microStep);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QT_Get(int axisNumber, out double tachometerGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			tachometerGain = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QT);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out tachometerGain);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QT_Set(int axisNumber, double tachometerGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QT,
				tachometerGain);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QV_Get(int axisNumber, out double motorVoltage, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			motorVoltage = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_QV);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out motorVoltage);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int QV_Set(int axisNumber, double motorVoltage, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_QV,
				motorVoltage);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int RQ(int interruptNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_RQ,
				interruptNumber);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only "RS" with no argument.
		/// </summary>
		public int RS(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}",
				CMD_RS);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SA_Get(out int address, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			address = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_SA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out address);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SA_Set(int address, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_SA,
				address);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SB_Get(out int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			hardwareLimitConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_SB);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out hardwareLimitConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SB_Set(int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_SB,
				hardwareLimitConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SH_Get(int axisNumber, out double homePresetPosition, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			homePresetPosition = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SH);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out homePresetPosition);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SH_Set(int axisNumber, double homePresetPosition, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SH,
				homePresetPosition);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SI_Get(out int velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocity = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_SI);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out velocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SI_Set(int velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_SI,
				velocity);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SK_Get(out double coefficient1, out double coefficient2, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			coefficient1 = Double.MinValue;
			coefficient2 = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_SK);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				if (responses.Length == 2)
				{
					coefficient1 = double.Parse(responses[0].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
					coefficient2 = double.Parse(responses[1].Trim(), System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SK_Set(double coefficient1, double coefficient2, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			// Both coefficients follow "SK", separated by a comma.
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1},{2}",
				CMD_SK,
				coefficient1,
				coefficient2);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SL_Get(int axisNumber, out double limit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			limit = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SL);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out limit);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SL_Set(int axisNumber, double limit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SL,
				limit);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only "SM" with no argument.
		/// </summary>
		public int SM(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}",
				CMD_SM);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SN_Get(int axisNumber, out int unit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			unit = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SN);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out unit);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SN_Set(int axisNumber, int unit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SN,
				unit);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SR_Get(int axisNumber, out double limit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			limit = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SR);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out limit);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SR_Set(int axisNumber, double limit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SR,
				limit);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SS_Get(int axisNumber, out int masterAxis, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			masterAxis = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SS);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out masterAxis);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SS_Set(int axisNumber, int masterAxis, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SS,
				masterAxis);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Write-only. It sends "nST" for one axis.
		/// </summary>
		public int ST(int axisNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_ST);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SU_Get(int axisNumber, out double encoderResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			encoderResolution = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_SU);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out encoderResolution);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int SU_Set(int axisNumber, double encoderResolution, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_SU,
				encoderResolution);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TB(out string errorCode, out string timestamp, out string errorMessage, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			errorCode = string.Empty;
			timestamp = string.Empty;
			errorMessage = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_TB);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				string[] responses = response.Split(',');
				// Exactly three comma-separated fields are expected. Any other count returns the
				// reply as error text.
				if (responses.Length == 3)
				{
					errorCode = (responses[0]).Trim();
					timestamp = (responses[1]).Trim();
					errorMessage = (responses[2]).Trim();

				}
				else
				{
					errstring = response;
				}
			}
			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TE(out string errorCode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			errorCode = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_TE);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(strCmd, response, out errorCode);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TJ_Get(int axisNumber, out int homeMode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			homeMode = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_TJ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out homeMode);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TJ_Set(int axisNumber, int homeMode, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_TJ,
				homeMode);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TP(int axisNumber, out double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			position = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_TP);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out position);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TS(out string code, out int[,] arrayBit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;
			// arrayBit stays null unless the query succeeds and the reply is non-empty.
			arrayBit = null;

			// Query Empty Value
			code = string.Empty;

			// Building query command string
			string strCmd = CMD_TS;

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				// The raw reply is kept alongside its bit breakdown.
				code = response;
				// One 8-bit row is produced for each character of the status reply.
				arrayBit = ConvertStringToBitArray(response);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TV(int axisNumber, out double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_TV);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out velocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int TX(out string code, out int[,] arrayBit, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;
			arrayBit = null;

			// Query Empty Value
			code = string.Empty;

			// Building query command string
			string strCmd = CMD_TX;

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				code = response;
				// The bit layout is the same as TS: one row of 8 bits per character, least
				// significant bit first.
				arrayBit = ConvertStringToBitArray(response);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The no-axis overload sends the bare "UF".
		/// </summary>
		public int UF(out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}",
				CMD_UF);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// This overload puts the axis number in front of the code, as in "1UF".
		/// </summary>
		public int UF(int axisNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				axisNumber.ToString(),
				CMD_UF);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int UH(int bitNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				bitNumber.ToString(),
				CMD_UH);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int UL(int bitNumber, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				bitNumber.ToString(),
				CMD_UL);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VA_Get(int axisNumber, out double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_VA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out velocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VA_Set(int axisNumber, double velocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_VA,
				velocity);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VB_Get(int axisNumber, out double baseVelocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			baseVelocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_VB);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out baseVelocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VB_Set(int axisNumber, double baseVelocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_VB,
				baseVelocity);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VE(out string controllerVersion, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			controllerVersion = string.Empty;

			// An exception from the query is returned as the error text.
			try
			{
				// Building query command string
				string strCmd = string.Format("{0}", CMD_VE);

				string commandString = strCmd;

				String response = String.Empty;
				System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
				int returnCode = m_COM.Query(commandString, ref queryResultsb);

				// copy string builder to string object
				response = queryResultsb.ToString();
				response = response.Trim();

				// Check return code and response
				errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

				// decode response
				if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
				{
					decodeStringFromResponse(strCmd, response, out controllerVersion);
				}
			}
			catch (Exception ex)
			{
				errstring = ex.Message;
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VF_Get(int axisNumber, out double velocityFeedForwardGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			velocityFeedForwardGain = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_VF);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out velocityFeedForwardGain);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VF_Set(int axisNumber, double velocityFeedForwardGain, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_VF,
				velocityFeedForwardGain);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VU_Get(int axisNumber, out double maxVelocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			maxVelocity = Double.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_VU);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(strCmd, response, out maxVelocity);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int VU_Set(int axisNumber, double maxVelocity, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_VU,
				maxVelocity);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int WP(int axisNumber, double position, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_WP,
				position);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int WS(int axisNumber, int delay, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_WS,
				delay);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The delay follows "WT" directly, for example "WT500".
		/// </summary>
		public int WT(int delay, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_WT,
				delay);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int XM(out string availableStorageSpace, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			availableStorageSpace = string.Empty;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_XM);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(strCmd, response, out availableStorageSpace);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int XX(int program, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				program.ToString(),
				CMD_XX);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZA_Get(int axisNumber, out int amplifierIOConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			amplifierIOConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZA);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out amplifierIOConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZA_Set(int axisNumber, int amplifierIOConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZA,
				amplifierIOConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZB_Get(int axisNumber, out int feedbackConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			feedbackConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZB);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out feedbackConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZB_Set(int axisNumber, int feedbackConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZB,
				feedbackConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZE_Get(int axisNumber, out int estopConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			estopConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZE);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out estopConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZE_Set(int axisNumber, int estopConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZE,
				estopConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZF_Get(int axisNumber, out int followingErrorConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			followingErrorConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZF);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out followingErrorConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZF_Set(int axisNumber, int followingErrorConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZF,
				followingErrorConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZH_Get(int axisNumber, out int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			hardwareLimitConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZH);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out hardwareLimitConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZH_Set(int axisNumber, int hardwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZH,
				hardwareLimitConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZS_Get(int axisNumber, out int softwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			softwareLimitConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}{1}", axisNumber.ToString(), CMD_ZS);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out softwareLimitConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZS_Set(int axisNumber, int softwareLimitConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}{2}",
				axisNumber.ToString(),
				CMD_ZS,
				softwareLimitConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// Query-only. It is sent as "ZU" without a question mark.
		/// </summary>
		public int ZU(out int espSystemConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			espSystemConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_ZU);

			string commandString = strCmd;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out espSystemConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		public int ZZ_Get(out int systemConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// Query Empty Value
			systemConfiguration = int.MinValue;

			// Building query command string
			string strCmd = string.Format("{0}", CMD_ZZ);

			string commandString = strCmd + QMark;

			String response = String.Empty;
			System.Text.StringBuilder queryResultsb = new System.Text.StringBuilder();
			int returnCode = m_COM.Query(commandString, ref queryResultsb);

			// copy string builder to string object
			response = queryResultsb.ToString();
			response = response.Trim();

			// Check return code and response
			errstring = checkReturnCodeAndResponse(commandString, returnCode, response);

			// decode response
			if (returnCode == SUCCESS && String.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(strCmd, response, out systemConfiguration);
			}

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		/// <summary>
		/// The value follows "ZZ" directly, with no axis prefix.
		/// </summary>
		public int ZZ_Set(int systemConfiguration, out string errstring)
		{
			// Needed for error query
			errstring = string.Empty;

			// building string command
			System.Text.StringBuilder commandsb = new System.Text.StringBuilder();
			commandsb.AppendFormat(
				CultureInfo.InvariantCulture.NumberFormat,
				"{0}{1}",
				CMD_ZZ,
				systemConfiguration);

			string commandString = commandsb.ToString();

			// write to instrument
			int returnCode = m_COM.Write(commandString);

			// Check return code and response
			errstring = checkReturnCode(commandString, returnCode);

			// if error exit and return -1
			if (!String.IsNullOrEmpty(errstring))
				return FAILURE;

			// else return SUCCESS
			return SUCCESS;
		}

		#endregion

		#region Private Helpers

		/// <summary>
		/// Checks whether the command is sent without waiting for a response.
		/// </summary>
		/// <param name="command">command passed</param>
		/// <returns>true if the command is write only</returns>
		private bool IsOnlyWriteCommand(string command)
		{
			// Upper-casing and trimming make the substring tests below independent of case and
			// surrounding spaces.
			command = command.ToUpper().Trim();

			string[] writeOnlyCommands =
			{
				CMD_AB, CMD_AP, CMD_DC, CMD_DE, CMD_DL, CMD_EP, CMD_EX, CMD_HW, CMD_HX,
				CMD_JL, CMD_OR, CMD_PR, CMD_QD, CMD_QP, CMD_RQ, CMD_RS, CMD_SM, CMD_ST,
				CMD_UF, CMD_UH, CMD_UL, CMD_WP, CMD_WS, CMD_WT, CMD_XX
			};

			foreach (string writeOnlyCommand in writeOnlyCommands)
			{
				// Matching is by substring anywhere in the command, not by exact code. Any command
				// text that contains one of these codes is treated as write-only, even if it also
				// ends with a question mark. This check runs before the question-mark test below,
				// so the order of the two steps decides the result.
				if (command.Contains(writeOnlyCommand))
					return true;
			}

			// a command without question mark is a write command unless it is a query only command
			if (!command.Contains(QMark))
				return !IsOnlyQueryCommand(command);

			// A command with a question mark that contains no write-only code is a query.
			return false;
		}

		/// <summary>
		/// Checks whether the command always returns a response without question mark.
		/// </summary>
		/// <param name="command">command passed</param>
		/// <returns>true if the command is query only</returns>
		private bool IsOnlyQueryCommand(string command)
		{
			command = command.ToUpper().Trim();

			string[] queryOnlyCommands =
			{
				CMD_DD, CMD_DF, CMD_DG, CMD_DP, CMD_DV, CMD_HB, CMD_HP, CMD_HZ, CMD_ID,
				CMD_LP, CMD_MD, CMD_PH, CMD_TB, CMD_TE, CMD_TP, CMD_TS, CMD_TV, CMD_TX,
				CMD_VE, CMD_XM, CMD_ZU
			};

			foreach (string queryOnlyCommand in queryOnlyCommands)
			{
				// Like the write-only test, this is a substring match, so the code may appear
				// anywhere in the command text.
				if (command.Contains(queryOnlyCommand))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Checks whether the command is a known ESP301 command.
		/// </summary>
		/// <param name="command">command passed</param>
		/// <returns>true if the command contains an ESP301 command</returns>
		private bool IsESP301Command(string command)
		{
			command = command.ToUpper().Trim();

			string[] esp301Commands =
			{
				CMD_AB, CMD_AC, CMD_AE, CMD_AF, CMD_AG, CMD_AP, CMD_AU, CMD_BA, CMD_BG,
				CMD_BK, CMD_BL, CMD_BM, CMD_BN, CMD_BO, CMD_BP, CMD_BQ, CMD_CL, CMD_CO,
				CMD_DB, CMD_DC, CMD_DD, CMD_DE, CMD_DF, CMD_DG, CMD_DH, CMD_DL, CMD_DO,
				CMD_DP, CMD_DV, CMD_EO, CMD_EP, CMD_EX, CMD_FE, CMD_FP, CMD_FR, CMD_GR,
				CMD_HA, CMD_HB, CMD_HC, CMD_HD, CMD_HE, CMD_HF, CMD_HJ, CMD_HL, CMD_HN,
				CMD_HO, CMD_HP, CMD_HQ, CMD_HS, CMD_HV, CMD_HW, CMD_HX, CMD_HZ, CMD_ID,
				CMD_JH, CMD_JK, CMD_JL, CMD_JW, CMD_KD, CMD_KI, CMD_KP, CMD_KS, CMD_LC,
				CMD_LP, CMD_MD, CMD_MF, CMD_MO, CMD_MT, CMD_MV, CMD_MZ, CMD_OH, CMD_OL,
				CMD_OM, CMD_OR, CMD_PA, CMD_PH, CMD_PR, CMD_QD, CMD_QG, CMD_QI, CMD_QM,
				CMD_QP, CMD_QR, CMD_QS, CMD_QT, CMD_QV, CMD_RQ, CMD_RS, CMD_SA, CMD_SB,
				CMD_SH, CMD_SI, CMD_SK, CMD_SL, CMD_SM, CMD_SN, CMD_SR, CMD_SS, CMD_ST,
				CMD_SU, CMD_TB, CMD_TE, CMD_TJ, CMD_TP, CMD_TS, CMD_TV, CMD_TX, CMD_UF,
				CMD_UH, CMD_UL, CMD_VA, CMD_VB, CMD_VE, CMD_VF, CMD_VU, CMD_WP, CMD_WS,
				CMD_WT, CMD_XM, CMD_XX, CMD_ZA, CMD_ZB, CMD_ZE, CMD_ZF, CMD_ZH, CMD_ZS,
				CMD_ZU, CMD_ZZ
			};

			foreach (string esp301Command in esp301Commands)
			{
				// Any text containing one of these two-letter codes passes, wherever it appears.
				// Both "1AC?" and "XAC" are accepted.
				if (command.Contains(esp301Command))
					return true;
			}

			return false;
		}

		/// <summary>
		/// checkReturnCode checks to the instrument communication succeeded
		/// If not, format the error and decription.
		/// </summary>
		/// <param name="command">command passed</param>
		/// <param name="returnCode">returned code from query/read</param>
		/// <returns>if success,=string.empty. Else, format the error.</returns>
		private string checkReturnCode(string command, int returnCode)
		{
			// Needed for error query
			string errorDesc = string.Empty;

			// check instrument write command communication
			if (returnCode != SUCCESS)
			{
				// format the returnCode
				errorDesc = String.Format("{0} command: Communication error {1}", command, returnCode);

			}

			// return the error
			return errorDesc;
		}

		/// <summary>
		/// checkReturnCodeAndResponse checks both the instrument communication and response of instrument.
		/// If not, format the error and decription.
		/// </summary>
		/// <param name="commandString">command passed</param>
		/// <param name="returnCode">returned code from query/read</param>
		/// <param name="responseString">response string</param>
		/// <returns>>if success,=string.empty. Else, format the error.</returns>
		private string checkReturnCodeAndResponse(string commandString, int returnCode, string responseString)
		{
			// Needed for error query
			string errorDesc = string.Empty;

			// check instrument communication
			if (returnCode != SUCCESS)
			{
				// GetErrorDescription turns the numeric transport code into text. The result reads
				// like "1AC? command: -5 => text".
				string strErrorMsg = m_COM.GetErrorDescription(returnCode);
				errorDesc = String.Format("{0} command: {1} => {2}", commandString, returnCode, strErrorMsg);

				// check if some data (even bad data) is sent back, then display that data
				if (responseString.Length > 0)
				{
					// When the device sent any text, that text replaces the formatted
					// communication error. The caller then sees the device's own words.
					errorDesc = responseString;
				}
			}
			else
			{
				// check if instrument don't return anything
				if (string.IsNullOrEmpty(responseString))
				{
					// A successful transfer with an empty reply is still an error. Its text comes
					// from the "Error_005" resource.
					LogResponseError("Error_005", out errorDesc, commandString, responseString);
				}
			}

			// return error
			return errorDesc;
		}

		private void decodeStringFromResponse(string command, string response, out string strValue)
		{
			strValue = string.Empty;
			try
			{
				if (!String.IsNullOrEmpty(response))
				{
					// A null char array makes TrimStart remove leading white space. The reply has
					// already been trimmed by every caller.
					strValue = response.TrimStart((char[])null);
				}
			}
			catch (Exception)
			{
			}
		}

		private void decodeDoubleFromResponse(string command, string response, out double dblValue)
		{
			// Double.MinValue matches the callers' preset, so an empty or unparsable reply leaves
			// the same "no value" marker.
			dblValue = Double.MinValue;
			try
			{
				if (response.Length > 0)
				{
					// NumberStyles.Any with the invariant culture accepts a leading sign, an
					// exponent, and '.' as the decimal point. For example, "-1.5E+02" gives -150.
					dblValue = double.Parse(response, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			catch (Exception)
			{
			}
		}

		private void decodeIntegerFromResponse(string command, string response, out int iValue)
		{
			// Int32.MinValue matches the callers' preset, so a failed parse leaves the same "no
			// value" marker.
			iValue = Int32.MinValue;
			try
			{
				if (response.Length > 0)
				{
					// NumberStyles.Any also lets a reply such as "12.0" parse as 12. A reply with
					// a non-zero fraction throws and is swallowed below.
					iValue = Int32.Parse(response, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Convert String to bits.
		/// </summary>
		/// <param name="s">source srting</param>
		/// <returns>returns bit array</returns>
		private int[,] ConvertStringToBitArray(string s)
		{
			// There is one row per character of the reply and 8 columns, one per bit. An empty
			// reply gives a 0 x 8 array.
			int[,] retbits = new int[s.Length, 8];
			for (int ich = 0; ich < s.Length; ich++)
			{
				// The character's numeric code is split into 8 bits, least significant first. For
				// example, 'A' (65) gives 1,0,0,0,0,0,1,0. Bits above the eighth are dropped.
				int j = s[ich];
				for (int i = 0; i < 8; i++)
				{
					retbits[ich, i] = j % 2;
					j = j / 2;
				}
			}

			return retbits;
		}

		/// <summary>
		/// This only looks up the resource text into errorDesc. GetString returns null if the key
		/// is missing.
		/// </summary>
		private void LogResponseError(string resourceErrorString, out string errorDesc,
			string command, string response)
		{
			// Get the error description from the resource
			errorDesc = m_resManager.GetString(resourceErrorString);
		}

		#endregion
	}
}
