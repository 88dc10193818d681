/*
 * Pass-through to the InternationalZipToZoneDataAccessInterface that the DataAccessHelper returns
 * by name. load and lookUpIntlZone forward their arguments unchanged. Unlike the SmartPost data
 * components there is no caching here, so each call reaches the data access.
 */
using System;

namespace com.priravik.rate.ground.dao
{
	using com.priravik.rate.ground.Entities;
	public class InternationalZipToZoneDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public InternationalZipToZoneDataAccessInterface data = null;
		private DataAccessHelper helper = null;

		/// <summary> Uses the InternationalZipToZoneDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public InternationalZipToZoneDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// A null result is stored as is and makes load and lookUpIntlZone throw later; an
			// object of another type fails this cast.
			data = (InternationalZipToZoneDataAccessInterface) helper.getDataAccess("InternationalZipToZoneDataAccess");
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual InternationalZipToZoneCollection load(System.String originCountryCode, System.String destinationCountryCode)
		{
			return data.load(originCountryCode, destinationCountryCode);
		}

		/// <summary>
		/// The zips travel as ints, so leading zeros of a zip code carry no meaning in this lookup.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual InternationalZipToZoneCollection lookUpIntlZone(System.String originCountryCode, System.String destinationCountryCode, int orig_zip, int dest_zip)
		{
			return data.lookUpIntlZone(originCountryCode, destinationCountryCode, orig_zip, dest_zip);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
