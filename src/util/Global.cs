using System;
namespace com.priravik.rate.util
{
	/// <summary> This class is a Utility class and routines in the class
	/// are invoked from any ruleset or data model.
	/// </summary>
	
	public class Global
	{
		
		/// <summary>
		/// The bundle is loaded lazily on first request and then reused for the life of the
		/// process.
		/// </summary>
		public static java.util.ResourceBundle resBundle;
		
		/// <summary> 
		/// * 
		/// * getResourceBundle(): Targeted at providing a resource Bundle for messages exclusively.
		/// * @param None.
		/// * @return ResourceBundle.
		/// *
		/// </summary>
		public static java.util.ResourceBundle getResourceBundle()
		{
			// The null check and assignment are not locked, so two first callers may each load the
			// bundle; the later assignment wins and either result is usable.
			if (resBundle == null)
				resBundle = java.util.ResourceBundle.getBundle("com.priravik.rate.RatingErrorRes");
			return resBundle;
		}
	}
}
