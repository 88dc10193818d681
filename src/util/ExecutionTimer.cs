namespace com.priravik.rate.util
{
	/// <summary> 
	/// A class that measures actual execution time.
	/// NOTE: there is no way to measure the actual instruction time elapsed by the Java VM
	/// 
	/// </summary>
	public class ExecutionTimer
	{
		// The begin time
		private long beginTime;
		
		// The end time
		private long endTime;
		
		
		/// <summary> 
		/// Empty constructor
		/// </summary>
		public ExecutionTimer()
		{
			// Reset both numbers
			reset();
		}
		
		/// <summary> 
		/// Call this method before the block to be timed
		/// </summary>
		public virtual void  start()
		{
			// Get the current time
			beginTime = java.lang.System.currentTimeMillis();
		}
		
		/// <summary> 
		/// Call this method at the final execution of the block to be timed
		/// </summary>
		public virtual void  end()
		{
			// Get the current time
			endTime = java.lang.System.currentTimeMillis();
		}
		
		/// <summary> 
		/// Gets the ellapsed time in milliseconds
		/// </summary>
		public virtual long duration()
		{
			// Calculate the duration
			return endTime - beginTime;
		}
		
		/// <summary> 
		/// Resets the begin and end times
		/// </summary>
		public virtual void  reset()
		{
			// Clear out the numbers
			beginTime = 0;
			// After reset, duration is zero until start and end are both called again.
			endTime = 0;
		}
	}
}
