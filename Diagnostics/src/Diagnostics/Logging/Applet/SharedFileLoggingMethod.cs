namespace Diagnostics.Logging.Applet
{
    public class SharedFileLoggingMethod : FileLoggingMethod
    {

        /// <summary>
        /// Every caller receives the same instance, so all logs share one writer and one output.
        /// </summary>
        public static LoggingMethod GetInstance()
        {
           return _singleton; 
        }

        /// <summary> 
        /// Logging file is opened by every log registered with manager.
        /// </summary>
        protected override bool SharedLog
        {
            get
            {
                return true;
            }

        }
        
        /// <summary> The single shared instance returned by GetInstance.
        /// </summary>
        protected static SharedFileLoggingMethod _singleton;
        
        static SharedFileLoggingMethod()
        {
            // Created once in the static constructor, so GetInstance never returns null.
            _singleton = new SharedFileLoggingMethod();
        }
    }
}
