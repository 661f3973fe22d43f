using System;
using System.Collections;
using System.Threading;

namespace Diagnostics.Logging.Applet
{
	/// <summary>
	/// This class is used to encapsulate the concept of a particular log.  
	///    Every log has a name, along with an associated logging level,
	///    a set of logging mechanisms, and a creation date.
	/// </summary>
	public class Log
	{
		/* Events */

		/* Types */
		public const int LOG_LEVEL_DEACTIVATE			= 7;
		/// <summary>
		/// A level is a threshold: an entry is written when its level is at or above the log's
		/// level, so 7 silences all entries but AlwaysLog ones.
		/// </summary>
		public const int LOG_LEVEL_CRITICAL_ERROR	= 6;
		public const int LOG_LEVEL_ERROR						= 5;
		public const int LOG_LEVEL_WARNING					= 4;
		public const int LOG_LEVEL_INFO							= 3;
		public const int LOG_LEVEL_EQUIPMENT_MESSAGE= 2;
		public const int LOG_LEVEL_DETAIL						= 1;
		public const int LOG_LEVEL_TRACE						= 0;

		/* Member Variables */

		protected String m_LogName;
		protected int m_CurrentLoggingLevel;
		protected DateTime m_DateOpened;
		protected ArrayList m_LoggingMethods;
		private bool m_IsLogClosed = false;

		/* Methods */

		/// <summary>
		/// Internal constructor for an instance of a log, which takes the name of the log,
		/// as a parameter.  The constructor will initialize the default properties
		/// of a log.
		/// </summary>
		/// <param name="name">The name of the log being created</param>
		internal Log(String name)
		{
			m_LoggingMethods = new ArrayList(1);
			m_DateOpened = DateTime.Now;
			m_LogName = name;
			ResetProperties(LogManager.Instance);
		} /* end of Constructor Log(String) */

		/// <summary>
		/// Internal constructor for an instance of a log, which takes the name of the log,
		/// and a log manager, as parameters. The constructor will initialize the default properties
		/// of a log.
		/// </summary>
		/// <param name="name">The name of the log being created</param>
		/// <param name="manager">A log manager</param>
		internal Log(String name, LogManager manager)
		{
			m_LoggingMethods = new ArrayList(1);
			m_DateOpened = DateTime.Now;
			m_LogName = name;
			ResetProperties(manager);
		} /* end of Constructor Log(String, LogManager) */
	
		/// <summary>
		/// Internal method for notifying the log that the base
		/// logger has been changed.
		/// </summary>
		internal void NotifyPropertyChanged()
		{
			// First, notify the logging level
			String loggingLevel = LogManager.Instance.GetBaseProperty(this, "loggingLevel");
			LoggingLevel = Int32.Parse(loggingLevel);

			// Now notify the logging methods (our children) if they have changed
			for (int i=0; i < m_LoggingMethods.Count; i++)
				((LoggingMethod)m_LoggingMethods[i]).ManagerPropertyChanged();
		} /* end of method NotifyPropertyChanged() */

		/// <summary>
		/// This method is used to get the date and time that a log was first created.
		/// </summary>
		/// <returns>The time that the current log was created</returns>
		public DateTime DateOpened
		{
			get { return(m_DateOpened); }
		} /* end of method DateOpened() */

		/// <summary>
		/// This method is used to access the Collection of LoggingMethod objects
		/// associated with this Log.
		/// </summary>
		/// <returns>The Collection of LoggingMethods associated with the current log</returns>
		public ArrayList LoggingMethods
		{
			get { return(m_LoggingMethods); }
		} /* end of method LoggingMethods() */

		/// <summary>
		/// This method is used to get the name of a log.
		/// </summary>
		/// <returns>The name of the current log</returns>
		public String Name
		{
			get { return(m_LogName); }
		} /* end of method Name() */

		/// <summary>
		/// This method is used to get the boolean result of if the log is open or not.
		/// </summary>
		/// <returns>False if the log is deactivated</returns>
		public bool Open
		{
			get { return(m_CurrentLoggingLevel != LOG_LEVEL_DEACTIVATE); }
		} /* end of method Open() */

		/// <summary>
		/// This method is used to query the logging level of a particular log.
		/// </summary>
		/// <returns>The logging level of the current log</returns>
		public int LoggingLevel
		{
			get { return(m_CurrentLoggingLevel); }
			set
			{
				lock (this)
				{
					if (value != m_CurrentLoggingLevel)
					{
						// The range is checked only when the level changes, so setting the current
						// value never throws.
						if (value > LOG_LEVEL_DEACTIVATE || value < LOG_LEVEL_TRACE)
						{
							throw new ArgumentException("Logging level must be from "+Log.LOG_LEVEL_TRACE+" to "+Log.LOG_LEVEL_DEACTIVATE);
						}
						// Entering level 7 closes every method, and leaving it reopens them and
						// resets the open date; only a change between two active levels is passed
						// on to the methods.
						if (value == LOG_LEVEL_DEACTIVATE)
						{
							if (m_CurrentLoggingLevel != LOG_LEVEL_DEACTIVATE)
							{
								foreach (LoggingMethod logger in m_LoggingMethods)
								{
									logger.CloseForLog(this);
								}
							}
						}
						else if (m_CurrentLoggingLevel == LOG_LEVEL_DEACTIVATE)
						{
							foreach (LoggingMethod logger in m_LoggingMethods)
							{
								logger.OpenForLog(this);
							}
							m_DateOpened = DateTime.Now;
						}
						if (value != LOG_LEVEL_DEACTIVATE && m_CurrentLoggingLevel != LOG_LEVEL_DEACTIVATE)
						{
							foreach (LoggingMethod logger in m_LoggingMethods)
							{
								logger.LogLoggingLevelChange(this, value);
							}
						}
						// The new level is stored last so the checks above still see the old
						// level.
						m_CurrentLoggingLevel = value;
					}
				}
			}
		} /* end of method LoggingLevel() */

		/// <summary>
		/// This method resets the proprties for a log based off of the Properties
		/// object of a log manager
		/// </summary>
		/// <param name="manager">The log manager whose properties are used to reset the current log</param>
		internal void ResetProperties(LogManager manager)
		{
			String loggingLevel = manager.GetBaseProperty(this, "loggingLevel");
			try
			{
				// A missing or non-numeric value falls back to the manager's default instead of
				// failing the constructor.
				m_CurrentLoggingLevel = Int32.Parse(loggingLevel);
			}
			catch(Exception)
			{
				try
				{
					lock(Console.Error)
					{
						Console.Error.WriteLine("loggingLevel is missing or has an invalid value: "+loggingLevel);
					}
				}
				catch(Exception)
				{}
				m_CurrentLoggingLevel = LogManager.DEFAULT_LOGGING_LEVEL;
			}
			Console.Out.WriteLine("Initializing log named "+m_LogName+" at logging level "+m_CurrentLoggingLevel);

			// Existing methods are closed before the list is rebuilt, so a reset never leaves two
			// copies of one method open.
			RemoveAllLoggingMethods();
			/* Logging Method is a ; delimited, so we need to tokenize it */
			loggingLevel = manager.GetBaseProperty(this, "loggingMechanism");
			// Names are split on semicolons and trimmed, so "A; B" adds A and B; an empty part is
			// still passed to AddLoggingMethod.
			String[] methods = loggingLevel.Split(';');
			for (int i=0; i<methods.Length;i++)
				AddLoggingMethod(methods[i].Trim());
		} /* end of method ResetProperties() */

		/// <summary>
		/// This method is used to add a particular logging mechanism to the end of the
		/// current logging methods associated with a log.
		/// </summary>
		/// <param name="loggingMechanismName">The logging mechanism that should be added to the current log.</param>
		public LoggingMethod AddLoggingMethod(String loggingMechanismName)
		{
			lock (this)
			{

				LoggingMethod loggingMechanism = null;
				Console.Out.WriteLine("  Adding log method "+loggingMechanismName+" to log "+Name);
				// If this log is already open with this logging method, then skip it
				if (GetLoggingMechanism(loggingMechanismName) != null)
				{
					try
					{
						lock(Console.Error)
						{
							Console.Error.WriteLine("Error: Tried to open an already open logging method: "+loggingMechanismName);
							Console.Error.WriteLine("Ignoring the call to re-open the logging method");
						}
					}
					catch(Exception)
					{}
					return(null);
				}
				try
				{
					loggingMechanism = LoggingMethod.GetLoggingMethodFromString(loggingMechanismName); 
				}
				catch(Exception e)
				{
					try
					{
						lock(Console.Error)
						{
							Console.Error.WriteLine("Exception caught: "+e.Message);
							Console.Error.WriteLine("Unable to open logging method "+loggingMechanismName+
								" for log "+Name);
						}
					}
					catch(Exception)
					{}
					return(null);
				}
				// The method is opened before it joins the list, so a failing open leaves the list
				// unchanged; a deactivated log opens it when its level is changed.
				if (Open)
				{
					loggingMechanism.OpenForLog(this);
				}
				m_LoggingMethods.Add(loggingMechanism);

				return (loggingMechanism);
			}
		} /* end of method AddLoggingMethod() */

		/// <summary>
		/// Destructor for log object - removes all logging methods
		/// </summary>
		~Log()
		{
			// Only a log that is not at level 7 removes its methods here; at level 7 they were
			// already closed when the level was set.
			if (Open) // Make damn sure to call the RemoveAllLoggingMethods when the logging is finished
			{
				RemoveAllLoggingMethods();
			}
		}

		/// <summary>
		/// This method is used to retrieve the logging mechanism of a given
		/// log for a particular given logging mechanism name, which is the name
		/// of the class that implements the logging method plus its properties.
		/// </summary>
		/// <param name="loggingMechanismName">The name of the logging mechanism</param>
		public LoggingMethod GetLoggingMechanism(String loggingMechanismName)
		{
			lock (this)
			{
				LoggingMethod loggingMechanism = null;

				IEnumerator enumeration = m_LoggingMethods.GetEnumerator();
				while (enumeration.MoveNext())
				{
					loggingMechanism = (LoggingMethod) enumeration.Current;

					if (loggingMechanism.Name.Equals(loggingMechanismName))
					{
						return (loggingMechanism);
					}
				}

				return (null);
			}
		} /* end of method GetLoggingMechanism() */

		/// <summary>
		/// This method triggers logging data to all the log methods that are currently on this log
		/// </summary>
		/// <param name="thread">The name of the thread logging this</param>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="loggingLevel">The severity level of this event.</param>
		/// <param name="logString">The actual message to log.</param>
		/// <param name="dateTime">The time the event is logged.</param>
		public void LogString(String thread, String source, int loggingLevel,
										 String logString, DateTime dateTime)
		{
			lock (this)
			{
				// A shut-down log drops every entry at any level, even AlwaysLog ones.
				if (!m_IsLogClosed && loggingLevel >= m_CurrentLoggingLevel)
				{
					LoggingMethod loggingMethod = null;

					IEnumerator enumerator = m_LoggingMethods.GetEnumerator();
					while (enumerator.MoveNext())
					{
						loggingMethod = (LoggingMethod) enumerator.Current;
						try
						{
							// Each method is tried on its own so one failing output does not stop
							// the rest.
							loggingMethod.LogString(this, dateTime, thread, source, loggingLevel, logString);
						}
						catch
						{
							try
							{
								lock(Console.Error)
								{
									Console.Error.WriteLine("Failed to write log entry to " +loggingMethod.Name);
								}
							}
							catch(Exception)
							{}
						}
					}
				}
			}
		} /* end of method LogString() */

		/// <summary>
		/// This method is used to actually log a string with a given logLevel,
		/// using the current thread name and time.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="logString">The actual message to log.</param>
		/// <param name="loggingLevel">The level at which the log message should be logged.</param>
		private void LogString(String source, String logString, int loggingLevel)
		{
			if(source==null)
			{
				// A null source is logged as an empty string so methods never get null; the thread
				// name can still be null when the thread is unnamed.
				LogString(Thread.CurrentThread.Name, "", loggingLevel, logString, System.DateTime.Now);
			}
			else
			{
				LogString(Thread.CurrentThread.Name, source, loggingLevel, logString, System.DateTime.Now);
			}
		} /* end of method LogString() */

		/// <summary>
		/// This method is used to remove all of the logging methods from the current
		/// log.
		/// </summary>
		public void RemoveAllLoggingMethods()
		{
			lock (this)
			{
				IEnumerator enumeration = m_LoggingMethods.GetEnumerator();
				while (enumeration.MoveNext())
				{
					((LoggingMethod) enumeration.Current).CloseForLog(this);
				}

				// Now stripdown the old collection
				ArrayList oldMembers = m_LoggingMethods;
				oldMembers.RemoveRange(0, oldMembers.Count);
			}
		} /* end of method RemoveAllLoggingMethods() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_CRITICAL_ERROR.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void CriticalError(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_CRITICAL_ERROR);
		} /* end of method CriticalError() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_DETAIL.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void Detail(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_DETAIL);
		} /* end of method Detail() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_ERROR.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void Error(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_ERROR);
		} /* end of method Error() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_INFO.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void Info(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_INFO);
		} /* end of method Info() */

		/// <summary>
		/// This method is used to log a string for an equipment log message
		/// with a logging level of LOG_LEVEL_EQUIPMENT_MESSAGE.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		/// <param name="messageID">The message-id of the log message</param>
		public void EquipmentMessage(String source, String message, String messageID)
		{
			// The messageID is not passed on, so equipment messages reach the methods with no ID.
			LogString(source, message, LOG_LEVEL_EQUIPMENT_MESSAGE);
		} /* end of method EquipmentMessage() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_TRACE.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void Trace(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_TRACE);
		} /* end of method Trace() */

		/// <summary>
		/// This method is used to log a string with a logging level
		/// of LOG_LEVEL_WARNING.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void Warning(String source, String message)
		{
			LogString(source, message, LOG_LEVEL_WARNING);
		} /* end of method Warning() */

		/// <summary>
		/// This method is used to log a string at the highest logging level,
		/// so that it is logged whatever the current logging level is.
		/// </summary>
		/// <param name="source">The name of class and optional method generating the log event.</param>
		/// <param name="message">The actual message to log.</param>
		public void AlwaysLog(String source, String message)
		{
			// Uses level 7, the highest value, so the entry passes the level check whatever the
			// log's level is.
			LogString(source, message, LOG_LEVEL_DEACTIVATE);
		} /* end of method AlwaysLog() */

		/// <summary>
		/// This method is used to shutdown a log upon process shutdown. The Log will no longer
		/// log.
		/// </summary>
		public void Shutdown()
		{
			if (!m_IsLogClosed)
			{
				// The flag is set before the methods are removed, so writes running at the same
				// time stop at the closed check.
				m_IsLogClosed = true;
				RemoveAllLoggingMethods();
			}
		}
	} /* end of class Log */
}
