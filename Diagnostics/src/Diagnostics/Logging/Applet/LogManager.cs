using System;
using System.Collections;
using System.Collections.Specialized;

namespace Diagnostics.Logging.Applet
{
	/// <summary> This class, the <code>Manager</code> class handles the
	/// global state of logging. For example, the manager can be used to 'turn off'
	/// all logging, to get a 'copy' of the log for a particular component, or to
	/// get a list of all of the logs currently being used
	/// </summary>
   public class LogManager
   {
		/// <summary> Constructs a new intance of Manager</summary>
		protected LogManager()
		{
			_baseProperties = new NameValueCollection();
			InitializeManager();
		}

		private void  InitializeManager()
		{
			m_Logs = new ArrayList(10);

			//initalize base properties
         _baseProperties[PROPERTY_APPLICATION_NAME] = DEFAULT_APPLICATION_NAME;
         _baseProperties[PROPERTY_APPLICATION_VERSION] = DEFAULT_APPLICATION_VERSION;
         _baseProperties[PROPERTY_INSTANCE_NAME] = DEFAULT_INSTANCE_NAME;
         _baseProperties[PROPERTY_INSTANCE_VERSION] = DEFAULT_INSTANCE_VERSION;
         _baseProperties[PROPERTY_LOGGING_LEVEL] = DEFAULT_LOGGING_LEVEL.ToString();
         _baseProperties[PROPERTY_LOGGING_METHOD] = DEFAULT_LOGGING_MECHANISM;
		}

		/// <summary> Gets the singleton instance, creating it if necessary</summary>
		public static LogManager Instance
		{
			get
			{
				// Creating the instance is locked, so two threads racing on first use share one
				// manager.
				lock (typeof(LogManager))
				{
					if (_singleton == null)
					{
						_singleton = new LogManager();
					}
				}
				return _singleton;
			}

		}

		/// <summary> Gets the singleton instance (if there is a singleton)</summary>
		public static LogManager Singleton
		{
			get
			{
				return _singleton;
			}

		}

		/// <summary> 
		/// Gets the log instance for the named log, creating and
		/// registering it if it does not exist yet.
		/// 
		/// </summary>
		/// <param name="logName">the name of the log to fetch
		///
		/// </param>
		/// <returns> 
		/// The log instance for the named instance 
      /// or null if there is an error.
      /// </returns>
		public Log GetLog(System.String logName)
		{
			Log returnLog = null;

			try
			{
				lock (this)
				{
               // The enumerator walks the live list. This is done under the lock because adding a
               // log during the walk would invalidate the enumerator.
               System.Collections.IEnumerator logEnum = Elements();
               while (logEnum.MoveNext())
               {
                  Log log = (Log)logEnum.Current;
						if (log.Name.Equals(logName))
						{
							returnLog = log;
							break;
						}
					}
					// Lookup is by exact, case-sensitive name, so each distinct name registers a
					// new Log that stays in m_Logs.
					if (returnLog == null)
					{
                  returnLog = new Log(logName, this);
                  m_Logs.Add(returnLog);
					}
				}
			}
			catch (System.Exception)
			{
			   /* ignore */ ;
			}

			return returnLog;
		}

		/// <summary> 
		/// Gets the collection of logs that have been registered with the
		/// Log Manager.
		/// 
      /// </summary>
      /// <returns>
      /// Enumeration (Log) of logs that have been registered with the 
      /// log manager
      /// </returns>
      public IEnumerator Elements()
      {
	      lock (this)
	      {
		      // The returned enumerator is unprotected once the lock is released, so callers must
		      // hold the manager lock while iterating.
		      return m_Logs.GetEnumerator();
	      }
      }
		/// <summary> 
		/// Removes all logging methods from all logs and resets their properties.
		/// The logs, however, remain registered.
		/// 
		/// </summary>
		public void  ResetAllLogs()
		{
			lock (this)
			{
            System.Collections.IEnumerator logEnum;

				// All methods are removed from every log before any properties are reset, so no
				// log reopens a method using the old settings.
				logEnum = Elements();
				while (logEnum.MoveNext())
				{
					((Log) logEnum.Current).RemoveAllLoggingMethods();
				}
				logEnum = Elements();
				while (logEnum.MoveNext())
				{
					((Log) logEnum.Current).ResetProperties(this);
				}
			}
		}

		/// <summary> 
		/// Shuts down the log manager.  This method sends a termination to all
		/// logs.  The singleton instance is retained, however.
		///
		/// </summary>
		public void Shutdown()
		{
			lock (this)
			{
            System.Collections.IEnumerator logEnum = Elements();
				while (logEnum.MoveNext())
				{
               ((Log) logEnum.Current).Shutdown();
				}
			}
		}

		/// <summary> 
		/// Resets the singleton instance and all of the
		/// registered logs.  Loggers that had been registered do not register again.
		/// Loggers must be fetched by the clients for the client component
		/// 
		/// </summary>
		public static void Reset()
		{
			if (_singleton != null)
			{
				lock (_singleton)
				{
					_singleton.Shutdown();
					// InitializeManager replaces m_Logs, so references to the old Log objects are
					// dropped and callers must fetch their logs again.
					_singleton.InitializeManager();
				}
			}
		}

		/// <summary> 
		/// Gets the BaseProperty property
		///
		/// </summary>
		/// <param name="name">The name of the BaseProperty
		///
		/// </param>
		/// <returns>System.String the value of the BaseProperty
		///
		/// </returns>
		public virtual System.String GetBaseProperty(System.String name)
		{
			return _baseProperties[name];
		}

		public virtual System.String GetBaseProperty(Log log, System.String name)
		{
			return GetBaseProperty(log, name, true);
		}

		public virtual System.String GetBaseProperty(Log log, System.String name, bool allowNonSpecific)
		{
			// Per-log properties are stored under the key "logName.name", for example
			// "MonitorLog.loggingLevel". The global value is returned only when allowNonSpecific
			// is true.
			System.String value = _baseProperties[log.Name + "." + name];
			if (value == null)
			{
				if (!allowNonSpecific)
					return null;
				value = _baseProperties[name];
			}
			return value;
		}

		/// <summary> 
		/// Sets the BaseProperty property
		///
		/// </summary>
		/// <param name="name">The name of the BaseProperty
		/// </param>
		/// <param name="propertyValue">The value of the base property to set
		///
		/// </param>
		public virtual void  SetBaseProperty(System.String name, System.String propertyValue)
		{
			_baseProperties[name] = propertyValue;
			// Every registered log is told of the change, because any log without its own override
			// inherits the global value.
			for (int index = 0; index < m_Logs.Count; index++)
			{
				((Log) m_Logs[index]).NotifyPropertyChanged();
			}
		}

		public virtual void  SetBaseProperty(Log log, System.String name, System.String propertyValue)
		{
			_baseProperties[log.Name + "." + name] = propertyValue;
			log.NotifyPropertyChanged();
		}

		public virtual void  SetBaseProperty(System.String logName, System.String name, System.String propertyValue)
		{
			_baseProperties[logName + "." + name] = propertyValue;
			for (int index = 0; index < m_Logs.Count; index++)
			{
				if (((Log) m_Logs[index]).Name.Equals(logName))
				{
					((Log) m_Logs[index]).NotifyPropertyChanged();
				}
			}
		}


		/// <summary> 
		/// Gets the names of all base properties.
		///
		/// </summary>
		/// <returns>Enumeration (Strings) of names of all base properties
		///
		/// </returns>
		public virtual IEnumerator BasePropertyNames()
		{
			return _baseProperties.Keys.GetEnumerator();
		}

		/// <summary> 
		/// Returns whether or not the named property exists in the properties
		/// table.
		///
		/// </summary>
		/// <param name="name">the name of the property to be viewed
		///
		/// </param>
		/// <returns>true if the property exists and false otherwise
		///
		/// </returns>
		public virtual bool HasBaseProperty(System.String name)
		{
			// A property explicitly set to null reads the same as one that is absent.
			return _baseProperties[name] != null;
		}

		/// <summary>The logs registered with the manager
		///
		/// </summary>
		protected System.Collections.ArrayList m_Logs;

		protected System.Collections.Specialized.NameValueCollection _baseProperties;

	   /// <summary>
		/// Singleton instance of the manager, which can be obtained if necessary
		/// </summary>
		protected static LogManager _singleton = null;

      public static readonly int DEFAULT_LOGGING_LEVEL;

      public static readonly string DEFAULT_LOGGING_MECHANISM;

      // standard property names
      public const string PROPERTY_APPLICATION_NAME = "applicationName";
      public const string PROPERTY_APPLICATION_VERSION = "applicationVersion";
      public const string PROPERTY_INSTANCE_NAME = "instanceName";
      public const string PROPERTY_INSTANCE_VERSION = "instanceVersion";
      public const string PROPERTY_LOGGING_LEVEL = "loggingLevel";
      public const string PROPERTY_LOGGING_METHOD = "loggingMechanism";

      // default property values
      public const string DEFAULT_APPLICATION_NAME = "app";
      public const string DEFAULT_APPLICATION_VERSION = "";
      public const string DEFAULT_INSTANCE_NAME = "";
      public const string DEFAULT_INSTANCE_VERSION = "";

      /// <summary> 
      /// Monitor log standard logging mechanism name. Used internally.
      /// </summary>
      public const string MONITOR_LOG_NAME = "MonitorLog";

	   static LogManager()
	   {
	      // Level 4 is "Warning" in LoggingMethod's level names.
	      DEFAULT_LOGGING_LEVEL = 4;
         _singleton = null;
         // The default is stored as a name without an assembly, which Type.GetType resolves only
         // within the calling assembly.
         DEFAULT_LOGGING_MECHANISM = typeof(SharedFileLoggingMethod).FullName;
	   }
   }
}
