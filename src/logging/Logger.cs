/*
 * Gives the rating code a logger with warn, debug, info, error and fatal methods, each of which
 * formats its arguments into one line and passes it to a private XLogger. Every level goes through
 * the same log call with no level filtering, and int error-code arguments are accepted but never
 * written. initLogger and configure load nothing, and configure only sets the flag that
 * isConfigured reports. getLogger and getInstance build a new Logger on each call, so loggers are
 * not shared by name.
 */
namespace com.priravik.rate.logging
{
	using RatingException = com.priravik.rate.RatingException;
	
	public partial class Logger
	{
		private partial class XLogger
		{
			private System.String logFilename;
			private bool doLogging;
			private System.String name;
			
			/// <summary>
			/// No log file is named by any configuration (initLogger and configure read none), so
			/// logFilename stays null and the lines go to the standard error stream.
			/// </summary>
			public XLogger(Logger parent) : this(parent, "")
			{
			}
			
			public XLogger(Logger parent, System.String name)
			{
				this.name = name;
				this.logFilename = null;
				this.doLogging = true;
			}
			
			/// <summary>
			/// One line per call: time, logger name and text; appended to logFilename when it is
			/// set, otherwise written to standard error.
			/// </summary>
			public virtual void  log(System.String s)
			{
				if (!doLogging)
					return;
				// Line format: local time to the millisecond in the invariant culture, a space,
				// the name, " - ", then the text. With the empty name from the one-argument
				// constructor, the line shows two spaces before the dash.
				write(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff", System.Globalization.CultureInfo.InvariantCulture) + " " + name + " - " + s);
			}
			
			/// <summary>
			/// The text line is followed by the exception with its stack trace.
			/// </summary>
			public virtual void  log(System.String s, java.lang.Exception e)
			{
				log(s);
				if (doLogging && e != null)
					write(e.ToString());
			}
			
			private void  write(System.String text)
			{
				// Locking on the XLogger type serialises writes from every Logger instance in the
				// process, so lines from different threads are not interleaved in the file or on
				// standard error.
				lock (typeof(XLogger))
				{
					if (logFilename != null)
						System.IO.File.AppendAllText(logFilename, text + System.Environment.NewLine);
					else
						System.Console.Error.WriteLine(text);
				}
			}
			
			public virtual void  log(java.lang.Exception e)
			{
				// Only the exception's message is logged, with no stack trace; a null message
				// leaves the text empty.
				log(e.getMessage());
			}
		}
		
		/// <summary>
		/// Static, so one configure call marks every logger as configured.
		/// </summary>
		private static bool ranConfig;
		
		private XLogger logger = null;
		
		
		private Logger()
		{
			logger = new XLogger(this);
		}
		
		private Logger(System.String name)
		{
			logger = new XLogger(this, name);
		}
		
		public static void  initLogger(System.String propertyFile)
		{ 
		}
        
		public static void  initLogger(System.String propertyFile, System.String statsLoggerFile)
		{
		}
		
		public static Logger getInstance(System.String name)
		{
			return getLogger(name);
		}
		
		public static Logger getLogger(System.String name)
		{
			return new Logger(name);
		}
		
		public static void  configure(System.String propertyFileName)
		{
			ranConfig = true;
		}
		
		public static bool isConfigured()
		{
			return ranConfig;
		}
		
		public  virtual void  warn(System.String s)
		{
			logger.log(s);
		}
		
		public virtual void  warn(System.String s1, System.String s2)
		{
			logger.log(s1 + "," + s2);
		}
		
		public virtual void  warn(System.String s, java.lang.Exception e)
		{
			logger.log(s, e);
		}
		
		public virtual void  warn(System.String s, RatingException e)
		{
			// The RatingException overloads prefix the text with the codes and messages from
			// ratingExceptionToText, and still pass the exception on so it is written after the
			// line.
			logger.log(s + " - " + ratingExceptionToText(e), e);
		}
		
		
		public virtual void  warn(RatingException e)
		{
			logger.log(ratingExceptionToText(e), e);
		}
		
		public virtual void  warn(java.lang.Exception e)
		{
			logger.log(e);
		}
		
		
		public virtual void  warn(System.String s, int errCode)
		{
			logger.log(s);
		}
		
		/// <summary>
		/// Joins trace and text with ':' and no space, unlike debug(trace, s), which adds ": ".
		/// </summary>
		public virtual void  warn(System.String trace, System.String s, int errCode)
		{
			logger.log(trace + ":" + s);
		}
		
		public virtual void  debug(System.String s)
		{
			logger.log(s);
		}
		
		public virtual void  debug(System.Object o)
		{
			logger.log(o == null ? "null" : o.ToString());
		}
		
		public virtual void  debug(System.String trace, System.String s)
		{
			logger.log(trace + ": " + s);
		}
		
		public virtual void  debug(System.String s, java.lang.Exception e)
		{
			logger.log(s, e);
		}
		
		public virtual void  debug(java.lang.Exception e)
		{
			logger.log(e);
		}
		
		public virtual void  debug(System.String s, RatingException e)
		{
			logger.log(s + " - " + ratingExceptionToText(e), e);
		}
		
		public virtual void  debug(RatingException e)
		{
			logger.log(ratingExceptionToText(e), e);
		}
		
		public virtual void  debug(java.lang.Exception e, bool printStackTrace)
		{
			logger.log(e);
		}
		
		public virtual void  info(System.String s)
		{
			logger.log(s);
		}
		
		public virtual void  info(System.String s1, System.String s2)
		{
			logger.log(s1 + "," + s2);
		}
		
		public virtual void  info(System.String s, java.lang.Exception e)
		{
			logger.log(s, e);
		}
		
		public virtual void  info(java.lang.Exception e)
		{
			logger.log(e);
		}
		
		public virtual void  info(System.String s, RatingException e)
		{
			logger.log(s + " - " + ratingExceptionToText(e), e);
		}
		
		public virtual void  info(RatingException e)
		{
			logger.log(ratingExceptionToText(e), e);
		}
		
		public virtual void  error(System.String s)
		{
			logger.log(s);
		}
		
		public virtual void  error(System.String trace, System.String s, int error)
		{
			logger.log(trace + ":" + s);
		}
		
		public virtual void  error(System.String s, java.lang.Exception e)
		{
			logger.log(s, e);
		}
		
		public virtual void  error(System.String s, java.lang.Exception e, bool b, int error_write_cst_exception)
		{
			logger.log("", e);
		}
		
		public virtual void  error(System.String s, RatingException e)
		{
			logger.log(s + " - " + ratingExceptionToText(e), e);
		}
		
		public virtual void  error(System.String trace, System.String s, RatingException e)
		{
			logger.log(trace + ":" + s + " - " + ratingExceptionToText(e), e);
		}
		
		public virtual void  error(RatingException e)
		{
			logger.log(ratingExceptionToText(e), e);
		}
		
		public virtual void  error(RatingException e, bool printStackTrace)
		{
			logger.log("", e);
		}
		
		public virtual void  error(System.String s, int errorCode)
		{
			logger.log(s);
		}
		
		public virtual void  fatal(System.String s)
		{
			logger.log(s);
		}
		
		public virtual void  fatal(System.String s, java.lang.Exception e)
		{
			logger.log(s, e);
		}
		
		public virtual void  fatal(java.lang.Exception e)
		{
			logger.log("", e);
		}
		
		public virtual void  fatal(System.String s, RatingException e)
		{
			logger.log(s + " - " + ratingExceptionToText(e), e);
		}
		
		public virtual void  fatal(RatingException e)
		{
			logger.log(ratingExceptionToText(e), e);
		}
		
		private System.String ratingExceptionToText(RatingException re)
		{
			System.String str = "";
			
			// A single code gives "code - message" from getErrorCode and getMessage; otherwise
			// each code is paired with its message by index, one pair per line. Example: codes 208
			// and 300 with messages "a" and null give "208 - a", a newline, then "300 - (No
			// message text)". An empty code array gives an empty string, and getAllMessages must
			// have at least as many entries as getAllErrorCodes.
			if (re.getAllErrorCodes().Length == 1)
				str = "" + re.getErrorCode() + " - " + re.getMessage();
			else
			{
				for (int i = 0; i < re.getAllErrorCodes().Length; i++)
				{
					if (re.getAllMessages()[i] != null)
						str = str + "" + re.getAllErrorCodes()[i] + " - " + re.getAllMessages()[i];
					else
						str = str + "" + re.getAllErrorCodes()[i] + " - (No message text)";
					
					if (i < re.getAllErrorCodes().Length - 1)
						str = str + "\n";
				}
			}
			return str;
		}
	}
}
