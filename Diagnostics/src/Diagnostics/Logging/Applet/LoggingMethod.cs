using System;
using System.Collections;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Security;

namespace Diagnostics.Logging.Applet
{
	/// <summary> Class logging methods can subclass to get 
	/// standard helper methods.
	/// </summary>
	public abstract class LoggingMethod
	{
		/// <summary>INTERNAL USAGE ONLY
		///
		/// </summary>
		protected static System.String m_TimeFormat = "HH:mm:ss.fff";
		/// <summary>INTERNAL USAGE ONLY
		///
		/// </summary>
		protected static System.String m_StandardDateFormat = "yyyy-MM-dd";
		/// <summary>INTERNAL USAGE ONLY
		///
		/// </summary>
		protected static System.String m_DateTimeFormat = "yyyyMMdd-HHmmss";
		/// <summary>INTERNAL USAGE ONLY
		///
		/// </summary>
		protected static System.String[] m_LogLevel = {"Trace", "Detail", "Instrument Message", "Info", "Warning", "Error", "Critical Error", "Always"};

		/// <summary>
		/// The list starts with room for ten logs and grows as logs open this method.
		/// </summary>
		public LoggingMethod()
		{
			m_Logs = new System.Collections.ArrayList(10);
		}

		/// <summary> The name of the logging method, which is the name of the class.
		/// </summary>
		/// <returns> The fully qualified name
		/// </returns>
		public System.String Name
		{
			get
			{
				return GetType().FullName;
			}

		}

      protected LogWriter m_LogWriter;

      /// <summary> The logs this logging method is open for.
      /// </summary>
      protected System.Collections.ArrayList m_Logs;

      /// <summary>INTERNAL USAGE ONLY
      ///
      /// </summary>
      /// <returns> true if the manager properties have changed since the log was last checked.
      /// </returns>
      protected int IsManagerPropertyChanged = 0;

      /// <summary> Whether the logging device is shared by all logs.
      /// </summary>
      protected abstract bool SharedLog
      {
         get;
      }

      /// <summary> 
      /// This method is called by Log objects when the manager properties
      /// are modified after a log object has been obtained
      /// </summary>
      internal void  ManagerPropertyChanged()
      {
         IsManagerPropertyChanged = 1;
      }

      /// <summary> Retrieves the value of IsPropertyChanged and resets it to false.
      /// </summary>
      protected bool GetPropertyChanged()
      {
         // Reading and clearing the flag is one step, so a change signalled meanwhile is kept.
         return Interlocked.Exchange(ref IsManagerPropertyChanged, 0) == 1;
      }

		/// <summary> Takes a string class name, retrieves the class, and calls its static
		/// method GetInstance, which takes no arguments, to obtain an instance of the object.
		/// 
		/// </summary>
		/// <param name="methodName">Logging Method name
		///
		/// </param>
		/// <returns> LoggingMethod</returns>
		internal static LoggingMethod GetLoggingMethodFromString(System.String methodName)
		{
			// Type.GetType resolves an unqualified name only in the calling assembly or mscorlib,
			// so a method in another assembly needs an assembly-qualified name.
			System.Type type = System.Type.GetType(methodName);

		   if (type == null)
         {
            throw new System.ArgumentException("Could not locate a class named " + methodName);
         }

         if (!(typeof(LoggingMethod)).IsAssignableFrom(type))
         {
            throw new System.ArgumentException("Logging method Class " + methodName + " is not a legal subclass of LoggingMethod!");
         }

		   // The empty type array selects the overload with no parameters, and GetMethod finds
		   // only public methods.
		   MethodInfo getInstanceMethod = type.GetMethod("GetInstance", new System.Type[] {});
         if (getInstanceMethod == null)
         {
            throw new System.ArgumentException("Logging mechanism must have a public class called GetInstance that takes 0 arguments");
         }
         // For a static method the target argument is ignored, and an exception thrown inside
         // GetInstance arrives wrapped in a TargetInvocationException.
         return (LoggingMethod) getInstanceMethod.Invoke(type, new object[0]);
	   }

		/// <summary> Logs the string to the LogWriter queue, if this logging method is open for log.
		/// 
		/// 
		/// </summary>
		/// <param name="log">the log containing the log string
		/// </param>
		/// <param name="thread">the name of the thread logging the message
		/// </param>
		/// <param name="source">the object (if any) logging the message
		/// </param>
		/// <param name="loggingLevel">the level for which to export the log
		/// </param>
		/// <param name="logString">the string to log
		///
		/// </param>
		internal virtual void  LogString(Log log, System.String thread, System.String source, int loggingLevel, System.String logString)
		{
			lock (this)
			{
            // The timestamp is taken here on the calling thread, so entries carry the time they
            // were logged, not the time the background writer gets to them.
            m_LogWriter.LogString(log, System.DateTime.Now, thread, source, loggingLevel, logString);
			}
		}

		/// <summary> Logs the string to the LogWriter queue, if this logging method is open for log.
		/// 
		/// 
		/// </summary>
		/// <param name="log">the log containing the log string
		/// </param>
		/// <param name="dateTime">the date to log
		/// </param>
		/// <param name="thread">the name of the thread logging the message
		/// </param>
		/// <param name="source">the object (if any) logging the message
		/// </param>
		/// <param name="loggingLevel">the level for which to export the log
		/// </param>
		/// <param name="logString">the string to log
		///
		/// </param>
		internal virtual void  LogString(Log log, System.DateTime dateTime, System.String thread, System.String source, int loggingLevel, System.String logString)
		{
			lock (this)
			{
            m_LogWriter.LogString(log, dateTime, thread, source, loggingLevel, logString);
			}
		}

	   internal virtual void LogLoggingLevelChange(Log log, int loggingLevel)
      {
         // Level 3 indexes "Info" in m_LogLevel.
         LogString(log, System.Threading.Thread.CurrentThread.Name, GetType().ToString(), 3, "Log " + log.Name + " is logging at level " + loggingLevel);
      }

		/// <summary> Provides a callback method for derived classes to provide support to
		/// notify devices when a log is being closed.
		/// 
		/// </summary>
		/// <param name="log">Log
		///
		/// </param>
		protected virtual void  NotifyLogClosed(Log log)
		{
         // This writes straight to the device on the calling thread, bypassing the queue, so it
         // can land ahead of entries still queued.
         WriteLogEntry(new LogEntry(log, System.Threading.Thread.CurrentThread.Name, GetType().ToString(), 3, System.DateTime.Now, "Log " + log.Name + " closed"));
		}

		/// <summary> Provides a callback method for derived classes to provide support to
		/// start logging.
		/// 
		/// </summary>
		/// <param name="log">Log
		///
		/// </param>
		protected virtual void  NotifyLogOpened(Log log)
		{
	        // get the manager and create some logging
	        LogManager manager = LogManager.Instance;
           // Each lookup prefers the log-specific "logName.property" value and falls back to the
           // global one.
           System.String appName = manager.GetBaseProperty(log, LogManager.PROPERTY_APPLICATION_NAME);
           System.String appVersion = manager.GetBaseProperty(log, LogManager.PROPERTY_APPLICATION_VERSION);
           System.String instanceName = manager.GetBaseProperty(log, LogManager.PROPERTY_INSTANCE_NAME);
           System.String instanceVersion = manager.GetBaseProperty(log, LogManager.PROPERTY_INSTANCE_VERSION);

           // Opening messages are written directly rather than queued because the writer thread
           // may not have started draining yet; they keep the calling thread's order.
           WriteLogEntry(new LogEntry(log, System.Threading.Thread.CurrentThread.Name, GetType().ToString(), 3, System.DateTime.Now, "Log " + log.Name + " opened for " + appName + " version " + appVersion + ".  Instance name = " + instanceName + ", Instance version = " + instanceVersion));
           WriteLogEntry(new LogEntry(log, System.Threading.Thread.CurrentThread.Name, GetType().ToString(), 3, System.DateTime.Now, "Log " + log.Name + " is logging at level " + log.LoggingLevel));

		}

		/// <summary> Provides a callback method for derived classes to provide support to
		/// start logging on a device.
		/// 
		/// </summary>
		/// <param name="log">Log
		///
		/// </param>
		protected virtual void  NotifyDeviceOpened(Log log)
		{
	        LogManager manager = LogManager.Instance;
           System.String appName = manager.GetBaseProperty(log, LogManager.PROPERTY_APPLICATION_NAME);
           System.String appVersion = manager.GetBaseProperty(log, LogManager.PROPERTY_APPLICATION_VERSION);
           System.String instanceName = manager.GetBaseProperty(log, LogManager.PROPERTY_INSTANCE_NAME);
           System.String instanceVersion = manager.GetBaseProperty(log, LogManager.PROPERTY_INSTANCE_VERSION);

           WriteLogEntry(new LogEntry(log, System.Threading.Thread.CurrentThread.Name, GetType().ToString(), 3, System.DateTime.Now, "Logging device for " + log.Name + " opened for " + appName + " version " + appVersion + ".  Instance name = " + instanceName + ", Instance version = " + instanceVersion));

 		}

		/// <summary> Used internally by log to decide whether to start logging
		/// 
		/// </summary>
		/// <param name="log">Log
		///
		/// </param>
		internal virtual void  OpenForLog(Log log)
		{
			lock (this)
			{
            // One writer thread is shared by every log this method is open for, and it is created
            // lazily on the first log.
            if (m_LogWriter == null)
            {
               m_LogWriter = new LogWriter(this);
               // Priority must be set before Start is called.
               m_LogWriter.Priority = System.Threading.ThreadPriority.Lowest;
               m_LogWriter.Start();
            }

            // Opening the same log twice adds it once and announces it once.
            if (!m_Logs.Contains(log))
            {
               m_Logs.Add(log);
               NotifyLogOpened(log);
            }

			}
		}

		/// <summary> Used internally to decide whether to stop logging
		/// 
		/// </summary>
		/// <param name="log">Log
		///
		/// </param>
		internal virtual void  CloseForLog(Log log)
		{
			lock (this)
			{
				if (m_Logs.Contains(log))
				{
					m_Logs.Remove(log);
					// The last log to close stops the writer.
					if (m_Logs.Count <= 0)
					{
						StopLogWriter();
						// The closing notice is written after the purge, so it follows all queued
						// entries and comes before the stream is closed.
						NotifyLogClosed(log);
						CloseLoggingStream();
					}
					else
					{
						NotifyLogClosed(log);
					}
				}
			}
		}

		/// <summary> Closes all streams associated with the logging method</summary>
		protected abstract void  CloseLoggingStream();

		/// <summary> Writes a formatted XML log entry to the logging device</summary>
		protected abstract void  WriteToDevice(Log log, System.String xmlLogEntry);

		/// <summary> Method internally used to do cleanups and close log file
		///
		/// </summary>
		internal virtual void  Shutdown()
		{
			// After Shutdown m_Logs is null, so a later OpenForLog or CloseForLog on this instance
			// throws NullReferenceException. As in CloseForLog, queued entries are written before
			// the stream closes; there is no writer when no log is open.
			m_Logs.Clear();
			m_Logs = null;
			if (m_LogWriter != null)
			{
				StopLogWriter();
			}
			CloseLoggingStream();
		}

		/// <summary> Stops the writer thread and writes what is still queued. The order matters:
		/// Cancel ends the loop, Join waits for any write in progress, and Purge then flushes what
		/// is left before the stream closes.
		/// </summary>
		private void  StopLogWriter()
		{
			m_LogWriter.Cancel();
			m_LogWriter.Join();
			m_LogWriter.Purge();
			m_LogWriter = null;
		}

		/// <summary>
		///
		/// </summary>
		/// <returns> The fully qualified name
		/// </returns>
		public  override System.String ToString()
		{
			return this.Name;
		}

		/// <summary> Formats the entry as an XML log message and writes it to the device.
		/// </summary>
		/// <param name="entry">the entry to write
		/// </param>
		protected virtual void  WriteLogEntry(LogEntry entry)
		{
			System.String source = entry.Source;
			System.DateTime logDate = entry.LogDate;
			// The level must lie from 0 to 7, or the lookup throws IndexOutOfRangeException. A
			// "]]>" in the message is split across two CDATA sections, and attribute values are
			// escaped. Example output: time="2024-01-31 13:05:07.042".
			System.String xmlLogEntry = "<LogMessage time=\"" + logDate.ToString(m_StandardDateFormat) + " " + logDate.ToString(m_TimeFormat) + "\" source=\"" + SecurityElement.Escape(source) + "\" logname=\"" + SecurityElement.Escape(entry.Log.Name) + "\" thread=\"" + SecurityElement.Escape(entry.ThreadName) + "\" severity=\"" + m_LogLevel[entry.LogLevel] + "\"><![CDATA[" + entry.LogString.Replace("]]>", "]]]]><![CDATA[>") + "]]></LogMessage>";
			WriteToDevice(entry.Log, xmlLogEntry);
		}

		protected class LogEntry
		{
			public System.String Source
			{
				get
				{
					return m_Source;
				}

			}
			public Log Log
			{
				get
				{
					return m_Log;
				}

			}
			public System.String ThreadName
			{
				get
				{
					return m_Thread;
				}

			}
			public int LogLevel
			{
				get
				{
					return m_LogLevel;
				}

			}
			public System.String LogString
			{
				get
				{
					return m_LogString;
				}

			}
			public System.DateTime LogDate
			{
				get
				{
					return m_LogDate;
				}

			}
			protected System.String m_Source;
			protected Log m_Log;
			protected System.String m_Thread;
			protected int m_LogLevel;
			protected System.String m_LogString;
			protected System.String m_LogMessageIdentifier;
       protected System.DateTime m_LogDate;

			public LogEntry(Log log, System.String thread, System.String source, int logLevel, System.DateTime logDate, System.String logString)
			{
				m_Source = source;
				m_Log = log;
				m_Thread = thread;
				m_LogLevel = logLevel;
				m_LogDate = logDate;
				m_LogString = logString;
			}
		}
		/// <summary>
		/// This writer runs a single background thread that drains a queue of entries into the
		/// owning method's WriteLogEntry. Being a background thread, it does not keep the process
		/// alive.
		/// </summary>
		protected class LogWriter
		{
		   public int Count
		   {
		      get
		      {
                return m_Queue.Count;
		      }
		   }

		   public System.Threading.ThreadPriority Priority
		   {
		      get
		      {
                return m_Thread.Priority;
		      }
            set
            {
               m_Thread.Priority = value;
            }
		   }

         public LogWriter(LoggingMethod enclosingInstance)
         {
            m_LoggingMethodInstance = enclosingInstance;
            m_Queue = new System.Collections.Queue(); 
            m_Thread = new Thread(new ThreadStart(Run));
            m_Thread.IsBackground = true;
         }

         ~LogWriter()
         {
            m_Cancelled = true;
            m_IsLogDisposed = true;
         }

         public void LogString(Log log, System.DateTime dateTime, System.String thread, System.String source, int loggingLevel, System.String logString)
         {
            AddEntry(new LogEntry(log, thread, source, loggingLevel, dateTime, logString));
         }

         private void AddEntry(LogEntry entry)
         {
            // Pulse is sent while holding the lock, so a waiting Run loop wakes only after the
            // entry is visible in the queue.
            lock (m_Queue.SyncRoot)
            {
               m_Queue.Enqueue(entry);
               System.Threading.Monitor.Pulse(m_Queue.SyncRoot);
            }
         }

         public void Run()
         {
            try
            {
               while (!m_Cancelled) // active loop
               {
                  // if the queue is empty and the thread wasn't cancelled
                  if (m_Queue.Count == 0)
                  {
                     // wait for thread to be cancelled or a log string to be available
                     try
                     {
                        lock (m_Queue.SyncRoot)
                        {
                           // Checking m_Cancelled and the count under the lock keeps the thread
                           // from waiting after Cancel or AddEntry has already pulsed.
                           if (!m_Cancelled && m_Queue.Count == 0)
                              System.Threading.Monitor.Wait(m_Queue.SyncRoot);
                        }
                     }
                     catch (System.Exception)
                     {
                        // do nothing
                     }
                  }

                  // if the thread wasn't cancelled
                  if (!m_Cancelled)
                  {
                     // drain the queue
                     while (m_Queue.Count > 0) // loop until no pending logs
                     {
                        LogEntry toRemove = null;
                        try
                        {
                           lock (m_Queue.SyncRoot)
                           {
                              // Only the dequeue is locked. The write happens outside the lock so
                              // that producers are not blocked by slow device I/O.
                              toRemove = (LogEntry)m_Queue.Dequeue();
                           }
                           m_LoggingMethodInstance.WriteLogEntry(toRemove);
                        }
                        catch (System.Exception te)
                        {
                           // If one entry fails, its error goes to stderr and draining continues,
                           // so a single bad entry does not stop the writer.
                           try
                           {
                              lock (System.Console.Error)
                              {
                                 if (toRemove != null)
                                    System.Console.Error.WriteLine("Exception while processing log queue entry: " + toRemove.LogString + ". Exception: " + te.ToString());
                                 else
                                    System.Console.Error.WriteLine("Exception while processing log queue in " + this.GetType().FullName + ": " + te.ToString());
                              }
                           }
                           catch (System.Exception)
                           {
                              // do nothing
                           }
                        }
                     }
                  }
               }
            }
            catch (System.Threading.ThreadAbortException)
            {}
            catch (System.Exception e)
            {
               try
               {
                  lock (System.Console.Error)
                  {
                     System.Console.Error.WriteLine("Exception occurred in LogWriter.  Thread aborting.  Exception: " + e);
                  }
               }
               catch (System.Exception)
               {
                  // do nothing
               }
            }
         }

         public void Cancel()
         {
            m_Cancelled = true;
            // m_IsLogDisposed is set only by the finalizer; after that the queue may already be
            // collected, so it is not touched.
            if (!m_IsLogDisposed)
            {
               lock (m_Queue.SyncRoot)
               {
                  System.Threading.Monitor.Pulse(m_Queue.SyncRoot);
               }
            }
         }

         public virtual void Start()
         {
            m_Thread.Start();
         }

         public void Join()
         {
            if ((!m_IsLogDisposed) && (m_Thread.IsAlive))
            {
               m_Thread.Join();
            }
         }

         public void Purge()
         {
            if (!m_IsLogDisposed)
            {
               lock (m_Queue.SyncRoot)
               {
                  // The lock is held for the whole flush, so any producer logging at the same time
                  // waits until the flush completes.
                  while (m_Queue.Count > 0)
                  {
                     m_LoggingMethodInstance.WriteLogEntry((LogEntry)m_Queue.Dequeue());
                  }
               }
            }
         }

         private LoggingMethod m_LoggingMethodInstance;
		   protected System.Collections.Queue m_Queue;
		   protected bool m_Cancelled;
		   private System.Threading.Thread m_Thread;
		   private bool m_IsLogDisposed = false;
		}
	}
}
