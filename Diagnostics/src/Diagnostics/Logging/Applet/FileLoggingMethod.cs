using System;
using System.IO;
using System.Threading;

namespace Diagnostics.Logging.Applet
{
	/// <summary>
	/// This is a base class for writing logging methods that log to files.
	/// </summary>
	public abstract class FileLoggingMethod : LoggingMethod
	{
		/* Constants */
		protected const long TICKS_PER_DAY = 864000000000L;

		/* Types */

		protected class FileLogDevice
		{
			/* Member Variables */

			protected FileStream m_FileStream = null;
			protected TextWriter m_PrintStream = null;
			protected long m_LogOpenedDay = 0;
			protected long m_LogFileLength = 0;
			protected bool m_IsLogFileShared;
			protected bool m_IsLogDisposed = false;

			protected String m_LogFileName = "";

			/* Methods */
			
			public FileLogDevice(bool isShared)
			{
				m_IsLogFileShared = isShared;
			} /* end of Constructor FileLogDevice() */
	
			~FileLogDevice()
			{
				m_IsLogDisposed = true; CloseLog();
			} /* end of Destructor FileLogDevice() */
	
			/// <summary>
			/// This method is used to determine if the current output file is open.
			/// </summary>
			/// <returns>True if the logging device is closed, false otherwise</returns>
			public bool DeviceClosed
			{
				get { return(m_PrintStream == null); }
			} /* end of method DeviceClosed() */
	
			/// <summary>
			/// This method is used to determine if the current output file is open.
			/// Does so in a synchornized manner.
			/// </summary>
			/// <returns>True if the logging device is closed, false otherwise</returns>
			public bool DeviceClosedSync
			{
				get { lock(this) {return(m_PrintStream == null);} }
			} /* end of method DeviceClosedSync() */
	
			/// <summary>
			/// This method is used to determine if the device has been disposed.
			/// </summary>
			/// <returns>True if the logging device has been disposed, false otherwise</returns>
			public bool Disposed
			{
				get { return(m_IsLogDisposed); }
			} /* end of method Disposed() */
	
			/// <summary>
			/// This method is used to query the length of the current log file.
			/// </summary>
			/// <returns>An approximation of the number of bytes currently in the log file</returns>
			public long FileLength
			{
				get { return(m_LogFileLength); }
			} /* end of method FileLength() */
	
			/// <summary>
			/// This method is used to query the day the current output file was opened.
			/// </summary>
			/// <returns>The day number on which the file was opened</returns>
			public long OpenDay
			{
				get { return(m_LogOpenedDay); }
			} /* end of method OpenDay() */
	
			/// <summary>
			/// Gets the current log file name.
			/// </summary>
			/// <value> the current log file name. </value>
			public String FileName
			{
				get { return (m_LogFileName); }
			} /* end of method FileName() */
	
			/// <summary>
			/// This method should be used to access the first part of the file name used
			/// for writing logs to.
			/// </summary>
			public String LogFileNamePrefix(Log log)
			{
				System.Text.StringBuilder logName = new System.Text.StringBuilder();
				LogManager logManager = LogManager.Instance;

				logName.Append(logManager.GetBaseProperty(log, FileLoggingMethod.LOG_FILE_PATH_PROPERTY));

				String applicationName = null;
				if (m_IsLogFileShared)
				{
					applicationName = logManager.GetBaseProperty("instanceName");
				}
				else
				{
					applicationName = logManager.GetBaseProperty(log, "instanceName", false);
				}
				// Falls back from the per-log instance name to the shared one, then to the
				// application name; only the fallback path adds the log name, so a per-log
				// instance name alone must keep file names unique.
				if (applicationName == null || applicationName == "")
				{
					if (!m_IsLogFileShared)
					{
						applicationName = logManager.GetBaseProperty("instanceName");
					}
					if (applicationName == null || applicationName == "")
					{
						applicationName = logManager.GetBaseProperty("applicationName");
					}
					logName.Append(applicationName);
					if (!m_IsLogFileShared)
					{
						logName.Append(log.Name);
					}
				}
				else
				{
					logName.Append(applicationName);
				}

				return (logName.ToString());
			} /* end of method LogFileNamePrefix() */
	
			/// <summary>
			/// This method should be used to access the end part of the file name used
			/// for writing logs to.
			/// </summary>
			public String LogFileNameSuffix(Log log)
			{
				return ("."+LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.LOG_FILE_EXTENSION_PROPERTY));
			} /* end of method LogFileNameSuffix() */

			/// <summary>
			/// This method should be used to access the full file name used
			/// for writing logs to.
			/// </summary>
			public String LogFileName(Log log)
			{
				return (LogFileNamePrefix(log) + LogFileNameSuffix(log));
			} /* end of method LogFileName() */

			/// <summary>
			/// This method is used to actually write the xmlLogEntry to the log file.
			/// It also performs file rollover if it determines that a rollover should be
			/// performed at this time.
			/// </summary>
			public void WriteLog(String xmlLogEntry)
			{
				lock (this)
				{
					m_PrintStream.WriteLine(xmlLogEntry);
					m_PrintStream.Flush();
					// Estimate: +2 is for new line
					m_LogFileLength += ((xmlLogEntry.Length)+2);
				}
			} /* end of method WriteLog() */

			public void RollLogOver(Log log)
			{
				lock(this)
				{
					// The file must be closed before the rename or the move fails on Windows, and
					// the new file reopens under the base name so writers never see the
					// timestamped name.
					CloseLog();

					RenameLog(log, m_LogFileName);

					OpenLog(log, LogFileName(log));
				}
			} /* end of method RollLogOver() */

			/// <summary>
			/// This method is used to actually open the log file.
			/// </summary>
			/// <param name="log">The Log object to which the log file being opened is associated</param>
			/// <param name="filename">The filename to open</param>
			protected internal void OpenLog(Log log, String filename)
			{
				lock(this)
				{
					try
					{
						m_LogFileName = filename;
						// Append mode keeps earlier entries when the same name is reopened, and
						// the length read just below starts the size estimate at what is already
						// on disk.
						m_FileStream = new FileStream(filename, FileMode.Append);
						m_PrintStream = new StreamWriter(m_FileStream);
						m_LogFileLength = m_FileStream.Length;
						m_LogOpenedDay = DateTime.Now.Ticks / TICKS_PER_DAY;
					}
					catch(IOException e)
					{
						DateTime dt = DateTime.Now;
						try
						{
							lock(Console.Error)
							{
								Console.Error.WriteLine(dt + ": Caught IOException: " + e.Message + " trying to open file named " + filename);
							}
						}
						catch(Exception)
						{}
						// On failure the writer falls back to standard error before rethrowing, so
						// DeviceClosed reads false and a later write goes to the console instead
						// of retrying the open.
						m_PrintStream = Console.Error;

						throw(e);
					}
				}
			} /* end of method OpenLog() */

			/// <summary>
			/// This method should be used anytime there is a need to close the open file.
			/// </summary>
			public void CloseLog()
			{
				lock(this)
				{
					try
					{
						if(m_FileStream != null)
						{
							m_FileStream.Close();
							m_FileStream = null;
						}
						// The writer is dropped without being closed or flushed; WriteLog flushes
						// after every entry, so nothing is left buffered by the time the stream is
						// closed.
						m_PrintStream = null;
					}
					catch(Exception e)
					{
						DateTime dt = DateTime.Now;
						lock(Console.Error)
						{
							try
							{
								Console.Error.WriteLine(dt + ": Caught Exception: " + e.Message + " trying to close log file");
							}
							catch(Exception)
							{}
						}
					}
				}
			} /* end of method CloseLog() */

			protected internal void RenameLog(Log log, String filename)
			{
				lock(this)
				{
					String newName = LogFileNamePrefix(log);
					// The timestamp goes between the prefix and the extension; PurgeOldLogs finds
					// rolled files by matching eight characters, a dash and six characters in that
					// spot, so the date format and this layout must stay in step.
					newName += DateTime.Now.ToString(LoggingMethod.m_DateTimeFormat);
					newName += LogFileNameSuffix(log);

					FileInfo fInfo = new FileInfo(filename);
					FileInfo rFname = new FileInfo(newName);
					try
					{
						// A failed rename is only reported; the caller still reopens the base name
						// in append mode, so entries keep going into the old file.
						fInfo.MoveTo(rFname.FullName);
					}
					catch(Exception e)
					{
						DateTime dt = DateTime.Now;
						try
						{
							lock(Console.Error)
							{
								Console.Error.WriteLine(dt + ": Failed to rename file " + filename + " to "+ newName+": " + e.Message);
							}
						}
						catch(Exception)
						{}
					}
				}
			} /* end of method RenameLog() */
		} /* end of class FileLogDevice */
	
		public const String LOG_FILE_PATH_PROPERTY = "logFilePath";
		public const String LOG_FILE_EXTENSION_PROPERTY = "logFileExtension";
		public const String DEFAULT_LOG_FILE_EXTENSION = "log";
		public const String ROLLOVERONSTARTUP_PROPERTY = "rolloverOnStartUp";
		public const String ROLLOVERONSIZE_PROPERTY = "rolloverOnSize";
		public const String ROLLOVERONMIDNIGHT_PROPERTY = "rolloverOnMidnight";
		public const String ROLLOVERAGELIMIT_PROPERTY = "rolloverAgeLimit";
		public const String ROLLOVERFILECOUNTLIMIT_PROPERTY = "rolloverFileCountLimit";
		/* Member Variables */

		protected bool _rolloverOnMidnight;
		public const String DEFAULT_LOG_FILE_PATH = "c:\\temp\\";
		public const String DEFAULT_ROLLOVERONSTARTUP = "true";
		public const long NOROLLOVERONSIZE = 0L;
		public const long DEFAULT_ROLLOVERONSIZE = 16000L;
		public const String DEFAULT_ROLLOVERONMIDNIGHT = "true";
		public const long DEFAULT_ROLLOVERAGELIMIT = 0L;
		public const long DEFAULT_ROLLOVERFILECOUNTLIMIT = 0L;
		protected long _rolloverSize;
		private long _rolloverAgeLimit;
		private long _rolloverFileLimit;
		protected FileLogDevice _logDevice;

		private System.Threading.Timer twentyFourHourTimer;

		/* Methods */

		public FileLoggingMethod()
		{
			LogManager logManager = LogManager.Instance;
			if(!logManager.HasBaseProperty(LOG_FILE_PATH_PROPERTY))
				logManager.SetBaseProperty(LOG_FILE_PATH_PROPERTY,DEFAULT_LOG_FILE_PATH);
			if(!logManager.HasBaseProperty(LOG_FILE_EXTENSION_PROPERTY))
				logManager.SetBaseProperty(LOG_FILE_EXTENSION_PROPERTY,DEFAULT_LOG_FILE_EXTENSION);
			if(!logManager.HasBaseProperty(ROLLOVERONSIZE_PROPERTY))
				logManager.SetBaseProperty(ROLLOVERONSIZE_PROPERTY,DEFAULT_ROLLOVERONSIZE.ToString());
			if(!logManager.HasBaseProperty(ROLLOVERONMIDNIGHT_PROPERTY))
				logManager.SetBaseProperty(ROLLOVERONMIDNIGHT_PROPERTY,DEFAULT_ROLLOVERONMIDNIGHT);
			if(!logManager.HasBaseProperty(ROLLOVERONSTARTUP_PROPERTY))
				logManager.SetBaseProperty(ROLLOVERONSTARTUP_PROPERTY,DEFAULT_ROLLOVERONSTARTUP);
			if(!logManager.HasBaseProperty(ROLLOVERAGELIMIT_PROPERTY))
				logManager.SetBaseProperty(ROLLOVERAGELIMIT_PROPERTY, DEFAULT_ROLLOVERAGELIMIT.ToString());
			if(!logManager.HasBaseProperty(ROLLOVERFILECOUNTLIMIT_PROPERTY))
				logManager.SetBaseProperty(ROLLOVERFILECOUNTLIMIT_PROPERTY, DEFAULT_ROLLOVERFILECOUNTLIMIT.ToString());

			// Create the file logging device
			_logDevice = new FileLogDevice(SharedLog);

			// Set up the attempt to rolloverOnMidnight
			DateTime now = DateTime.Now;
			// Rounds up to the next local midnight: adding one day of ticks then truncating to a
			// whole day gives the start of tomorrow, so the first purge fires then and again every
			// 24 hours after that.
			DateTime midnight = new DateTime(((now.Ticks+TICKS_PER_DAY)/TICKS_PER_DAY)*TICKS_PER_DAY);
			twentyFourHourTimer = new Timer(new TimerCallback(TwentyFourHourTimerCallback), null, midnight-now, new TimeSpan(1,0,0,0));
		} /* end of Constructor FileLoggingMethod() */

		~FileLoggingMethod()
		{
			if(_logDevice != null && !_logDevice.Disposed) _logDevice.CloseLog();
			twentyFourHourTimer.Dispose();
		} /* end of Destructor ~FileLoggingMethod() */

		/// <summary>
		/// Gets the current output file.
		/// </summary>
		/// <value> the current output file. </value>
		public String FileName
		{
			get { return (_logDevice.FileName); }
		} /* end of method FileName() */

		/// <summary>
		/// This method sends a single log entry to the output file.
		/// </summary>
		/// <param name="log">The Log object to which the xmlLogEntry is associated</param>
		/// <param name="xmlLogEntry">The xmlLogEntry should to log</param>
		protected override void WriteToDevice(Log log, String xmlLogEntry)
		{
			if(_logDevice.Disposed) return;

			// The device lock is held from the closed check through any rollover, so only one
			// thread starts logging or rolls the file over.
			lock(_logDevice)
			{
				if(_logDevice.DeviceClosed)
				{
					try
					{
						StartupLogging(log);
					}
					catch(Exception e)
					{
						try
						{
							lock(Console.Error)
							{
								Console.Error.WriteLine(xmlLogEntry);
							}
						}
						catch(Exception)
						{}

						// The entry is echoed to standard error before rethrowing so it is not lost
						// when the file cannot be opened.
						throw(e);
					}
				}
				// If properties have changed and the file name isn't the right one..roll it over
				if(GetPropertyChanged())
				{
					RetrievePropertyValues(log);
				}
				// Midnight takes priority; the else means a single write never causes two rollovers in
				// a row.
				if(ShouldRolloverOnMidnight())
				{
					RollLogOver(log);
				}
				else if(ShouldRolloverOnSize())
				{
					RollLogOver(log);
				}
			}
			try
			{
				_logDevice.WriteLog(xmlLogEntry);
			}
			catch(ObjectDisposedException)
			{
			}
		} /* end of method WriteToDevice() */

		/// <summary>
		/// This method is used to determine whether or not a log rollover should be performed for a time.
		/// </summary>
		/// <returns>True, if the current day is later than the day the log was opened; false otherwise</returns>
		protected virtual bool ShouldRolloverOnMidnight()
		{
			if(_rolloverOnMidnight)
			{
				// Day numbers are whole days of ticks since year one, so this turns true on the
				// first write after midnight, not at midnight itself; a log with no writes
				// overnight rolls on its next entry.
				return(DateTime.Now.Ticks / TICKS_PER_DAY > _logDevice.OpenDay);
			}
			else
			{
				return (false);
			}
		} /* end of method ShouldRolloverOnMidnight() */

		/// <summary>
		/// This method is used to determine if a log rollover should be performed
		/// on startup.
		/// </summary>
		/// <returns>True if the log should be rolled over on startup; false otherwise</returns>
		protected virtual bool ShouldRolloverOnStartup(Log log, String filename)
		{
			// Rolling only when the file already exists keeps a first run from renaming nothing;
			// bool.Parse throws if the property is not "true" or "false".
			if(!bool.Parse(LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.ROLLOVERONSTARTUP_PROPERTY)))
				return(false);
			else return(File.Exists(filename));
		} /* end of method ShouldRolloverOnStartup() */

		/// <summary>
		/// This method is used to determine if a log rollover should be performed for
		/// the size of a log.
		/// </summary>
		/// <returns>True if the log should be rolled over for size reasons; false otherwise</returns>
		protected virtual bool ShouldRolloverOnSize()
		{
			if (_rolloverSize == NOROLLOVERONSIZE)
			{
				return(false);
			}
			else
			{
				return(_logDevice.FileLength > _rolloverSize);
			}
		} /* end of method ShouldRolloverOnSize() */

		/// <summary>
		/// This method is used to roll logging over without dropping any log messages.
		/// </summary>
		/// <param name="log">The Log object to which the RollLogOver is associated</param>
		protected void RollLogOver(Log log)
		{
			_logDevice.RollLogOver(log);
			PurgeOldLogs();
		}

		/// <summary>
		/// This method should be used anytime the log needs to be closed.
		/// </summary>
		protected override void CloseLoggingStream()
		{
			_logDevice.CloseLog();
		}
		
		/// <summary>
		/// This method is used to retrieve the property values from the log manager.
		/// </summary>
		/// <param name="log">The Log object to which the property values are associated, which may have a different value from the global property value</param>
		protected void RetrievePropertyValues(Log log)
		{
			_rolloverOnMidnight = bool.Parse(LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.ROLLOVERONMIDNIGHT_PROPERTY));
			// The property is in kilobytes, so the default of 16000 gives a threshold of
			// 16,384,000 bytes; a value of 0 turns size rollover off in ShouldRolloverOnSize.
			_rolloverSize = Int64.Parse(LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.ROLLOVERONSIZE_PROPERTY)) * 1024;
			_rolloverAgeLimit = Int64.Parse(LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.ROLLOVERAGELIMIT_PROPERTY));
			_rolloverFileLimit = Int64.Parse(LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.ROLLOVERFILECOUNTLIMIT_PROPERTY));
		} // end of method RetrievePropertyValues()

		/// <summary>
		/// This method is used whenver logging should be begun, whether the
		/// logging method has just been created, or at the time the first
		/// log entry is being logged.
		/// </summary>
		/// <param name="log">The Log object to which the StartupLogging is associated</param>
		protected void StartupLogging(Log log)
		{
			// Make sure a log directory exists
			String logFilePath = LogManager.Instance.GetBaseProperty(log, FileLoggingMethod.LOG_FILE_PATH_PROPERTY);
			try
			{
				if(!Directory.Exists(logFilePath))
				{
					Directory.CreateDirectory(logFilePath);
				}
			}
			catch
			{
				try
				{
					lock(Console.Error)
					{
						Console.Error.WriteLine(DateTime.Now + ". Unable to create log directory: " + logFilePath);
					}
				}
				catch(Exception)
				{}
			}

			// Init rolloverOnMidnight
			RetrievePropertyValues(log);

			// Properties are read before the name is built so size and midnight settings are in
			// force for the first write.
			String fname = _logDevice.LogFileName(log);
			if (ShouldRolloverOnStartup(log, fname))
			{
				_logDevice.RenameLog(log, fname);
			}
			_logDevice.OpenLog(log, fname);
			NotifyDeviceOpened(log);

			// Perform initial log rollover according to age and file count limits
			PurgeOldLogs();
		} // end of method StartupLogging()

		/// <summary>
		/// Helper function to print the logging method and file name when calling ToString on Log object (when closing),
		/// Also gets the current log file name.
		/// </summary>
		/// <value> the current log file name. </value>
		public override String ToString()
		{
			return base.ToString() + " is logging to file " + _logDevice.FileName;
		}

		/// <summary>
		/// Callback to purge old log files once a day
		/// </summary>
		/// <param name="stateInfo">ignored</param>
		private void TwentyFourHourTimerCallback(System.Object stateInfo)
		{
			PurgeOldLogs();
		}

		/// <summary>
		/// Deletes older log files according to the property values of RolloverAgeLimit and RolloverFileCountLimit.
		/// </summary>
		private void PurgeOldLogs()
		{
			try
			{
				// Separate the log file stem, directory & the file extension
				String logFileName = _logDevice.FileName;
				// The path is split on the last backslash, or forward slash if there is none; with
				// neither, the substring calls throw and the outer catch skips the purge.
				int idx = logFileName.LastIndexOf('\\');
				if(idx < 0) idx = logFileName.LastIndexOf('/');
				String logFilePath = logFileName.Substring(0, idx);
				String fileNameStem = logFileName.Substring(idx+1);
				// The first dot ends the stem, so a prefix that contains a dot cuts the stem short
				// and the search patterns below match nothing.
				idx = fileNameStem.IndexOf('.');
				String fileNameExtension = fileNameStem.Substring(idx);
				fileNameStem = fileNameStem.Substring(0, idx);

				// Exit early if log file path doesn't exist
				if(!Directory.Exists(logFilePath)) return;

				String file;
				String[] fileList;

				// Delete old logs by age, if necessary
				if(_rolloverAgeLimit > 0)
				{
					try
					{
						fileList = Directory.GetFiles(logFilePath, fileNameStem+"????????-??????"+fileNameExtension);
						for(int i=0; i<fileList.Length; ++i)
						{
							try
							{
								// Takes the 15 characters just before the extension, e.g.
								// "20240131-235959" gives year 2024, month 01, day 31, then
								// 23:59:59 after the dash at index 8.
								file = fileList[i].Substring(fileList[i].Length-(fileNameExtension.Length+15), 15);
								DateTime fileDate = new DateTime(
									Convert.ToInt32(file.Substring(0, 4)),
									Convert.ToInt32(file.Substring(4, 2)),
									Convert.ToInt32(file.Substring(6, 2)),
									Convert.ToInt32(file.Substring(9, 2)),
									Convert.ToInt32(file.Substring(11, 2)),
									Convert.ToInt32(file.Substring(13)));
								TimeSpan span = DateTime.Now - fileDate;
								// Whole days are compared, so a limit of 1 deletes files 24 or
								// more hours old; a file whose name does not parse is kept.
								if(span.Days >= _rolloverAgeLimit)
								{
									File.Delete(fileList[i]);
								}
							}
							catch
							{}
						}
					}
					catch
					{}
				}

				// Delete only the oldest log files by count, if necessary
				if(_rolloverFileLimit > 0)
				{
					try
					{
						fileList = Directory.GetFiles(logFilePath, fileNameStem+"????????-??????"+fileNameExtension);
						if(fileList.Length > _rolloverFileLimit)
						{
							// The timestamp is fixed-width with year first, so sorting by name
							// puts the oldest files first and only those are deleted.
							Array.Sort(fileList);

							// e.g. 12 rolled files with a limit of 10 deletes the two oldest; the
							// active log has no timestamp in its name and is never counted.
							int numFilesToDelete = fileList.Length - Convert.ToInt32(_rolloverFileLimit);
							for(int i=0; i<numFilesToDelete; ++i)
							{
								try
								{
									File.Delete(fileList[i]);
								}
								catch
								{}
							}
						}
					}
					catch
					{}
				}
			}
			catch
			{}
		} /* end of method PurgeOldLogs() */
	} /* end of class FileLoggingMethod */
}
