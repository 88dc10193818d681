/*
 * Turns one '~'-separated text record into an OutOfDeliveryPickupAreaTable_dtl entity through the
 * static dllImport. The first field is the start postal code and the second is the end postal
 * code, and both are kept as strings.
 */
using com.priravik.rate;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.service;
using java.lang;
using java.sql;
using java.util;

namespace com.priravik.rate.express.DataAccess
{
	public class OutOfDeliveryPickupAreaTable_dtlDataAccess
	{
		private DataAccessHelper helper;
		
		private static System.Int32 MAX_NUMBER_OF_FIELDS;
		static OutOfDeliveryPickupAreaTable_dtlDataAccess()
		{
				MAX_NUMBER_OF_FIELDS = 7;
		}
		
		
		public OutOfDeliveryPickupAreaTable_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: startPostal~endPostal
		public static Entities.OutOfDeliveryPickupAreaTable_dtl dllImport(System.String line)
		{
			// Only the first two split fields are read and anything after them is ignored. For
			// example, "A1A~B2B" gives startPostal "A1A" and endPostal "B2B".
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.OutOfDeliveryPickupAreaTable_dtl entity = new Entities.OutOfDeliveryPickupAreaTable_dtl();
			entity.setStartPostal(fields[0]);
			entity.setEndPostal(fields[1]);
			return entity;
		}
	}
}
