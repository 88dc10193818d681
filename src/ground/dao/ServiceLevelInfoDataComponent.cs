namespace com.priravik.rate.ground.dao
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary>Much of this code is a wrapping around the data access methods.</summary>
	public class ServiceLevelInfoDataComponent
	{
		[JavaFlags(0)]
		public ServiceLevelInfoDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the ServiceLevelInfoDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public ServiceLevelInfoDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (ServiceLevelInfoDataAccessInterface) helper.getDataAccess("ServiceLevelInfoDataAccess");
		}
		
		/// <summary> Load the data into memory<returns> the loaded service level information
		/// </returns>
		/// </summary>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ServiceLevelInfoCollection load()
		{
			// Forwards to data with no caching here.
			return data.load();
		}
		
		/// <summary> lookUpServiceLevelInfo by originCountry and operatingCompany.
		/// </summary>
		/// <param name="originCountry">the origin country
		/// </param>
		/// <param name="operatingCompany">the operating company
		/// </param>
		/// <returns> the matching service level information
		/// </returns>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ServiceLevelInfoCollection lookUpServiceLevelInfo(System.String originCountry, System.String operatingCompany)
		{
			// Passes both keys through unchanged. Any filtering or null handling is left to data.
			return data.lookUpServiceLevelInfo(originCountry, operatingCompany);
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
