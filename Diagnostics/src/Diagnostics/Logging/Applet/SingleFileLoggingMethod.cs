namespace Diagnostics.Logging.Applet
{
    public class SingleFileLoggingMethod : FileLoggingMethod
    {
        public static LoggingMethod GetInstance()
        {
            // Each call creates a new instance, so each log using this method gets its own writer
            // thread.
            return new SingleFileLoggingMethod();
        }

        /// <summary> 
        /// Logging file is opened by every log that uses it.
        /// </summary>
        protected override bool SharedLog
        {
            get
            {
                return true;
            }

        }
    }
}
