using System;
using com.priravik.rate.ground.Entities;
using RatingException = com.priravik.rate.RatingException;
namespace com.priravik.rate.ground.dao
{
	/// <summary>
	/// Delegates to the ZipToZoneDataAccessInterface the constructor takes from the helper.
	/// </summary>
	public class ZipToZoneDataComponent
	{
		/// <summary> variable name created for the purpose of refactoring for 4.0.R</summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public ZipToZoneDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the ZipToZoneDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public ZipToZoneDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (ZipToZoneDataAccessInterface) helper.getDataAccess("ZipToZoneDataAccess");
		}
		
		/// <summary> Determines which type of data access object to be used for
		/// the zip to zone object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual ZipToZoneCollection load()
		{
			// Loading is entirely up to the assigned data access object; this class adds no
			// caching.
			return data.load();
		}
		
		/// <summary> Provides the interface for using the zip to zone object in edit.jsp</summary>
		/// <postcondition> returns ZipToZone object
		///
		/// @param originZip
		/// @param destination_zip
		/// </postcondition>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual ZipToZoneCollection lookUpDomZone(int originZip, int dest_zip)
		{
			// Zips are passed as ints, so leading zeros in a zip are lost before the lookup.
			return data.lookUpDomZone(originZip, dest_zip);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
	}
}
