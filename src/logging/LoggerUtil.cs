namespace com.priravik.rate.logging
{
	/// <summary>
	/// Gives the calling class its logger, named after that class (as Logger.getLogger(typeof(X).FullName)).
	/// </summary>
	public class LoggerUtil
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Logger GetLogger()
		{
			System.Type caller = new System.Diagnostics.StackFrame(1).GetMethod().DeclaringType;
			return Logger.getLogger(caller == null ? "" : caller.FullName);
		}
	}
}
