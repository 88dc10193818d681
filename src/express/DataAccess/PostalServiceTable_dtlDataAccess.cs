using java.lang;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Wraps a DataAccessHelper for postal service table detail rows; it adds no reading or writing
	/// of its own.
	/// </summary>
	public class PostalServiceTable_dtlDataAccess
	{
		DataAccessHelper helper = null;

		/// <summary>
		/// Static and never assigned here, so it keeps its default of zero.
		/// </summary>
		static int MAX_NUMBER_OF_FIELDS;
		
		public PostalServiceTable_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
