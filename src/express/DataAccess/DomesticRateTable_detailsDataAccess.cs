/*
 * Turns one tilde-delimited domestic rate table detail line into a DomesticRateTable_details
 * entity, converting each of its sixteen positional fields with the Text helpers into short, long,
 * int, single-character or string values.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class DomesticRateTable_detailsDataAccess
	{
		/// <summary>
		/// dllImport pads each record to this many fields.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 16;
		
		private DataAccessHelper helper = null;
		
		public DomesticRateTable_detailsDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: serviceType~serviceType2~primaryRatescale~hvywtRatescale~beginDate~endDate~accountNumber~bestDiscIndicator~minimumCharge~minimumWeight~unusedFlag~unusedFlag1~ratingEnableFlag~overSizeMinWeight~averagePackageWeightMinimum~shipmentWeightMinimum
		public static Entities.DomesticRateTable_details dllImport(System.String line)
		{
			// Indexes 0 through 15 are read below, so the split result must hold sixteen entries
			// or indexing throws.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable_details entity = new Entities.DomesticRateTable_details();
			// The two service type fields are the only ones parsed as short.
			entity.setServiceType(com.priravik.rate.util.Text.parseShort(fields[0]));
			entity.setServiceType2(com.priravik.rate.util.Text.parseShort(fields[1]));
			entity.setPrimaryRatescale(fields[2]);
			entity.setHvywtRatescale(fields[3]);
			entity.setBeginDate(com.priravik.rate.util.Text.parseLong(fields[4]));
			entity.setEndDate(com.priravik.rate.util.Text.parseLong(fields[5]));
			entity.setAccountNumber(fields[6]);
			// Only the first character of the indicator is kept; fields 10 and 11 are reduced the
			// same way.
			entity.setBestDiscIndicator(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			entity.setMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[8]));
			entity.setMinimumWeight(com.priravik.rate.util.Text.parseLong(fields[9]));
			entity.setUnusedFlag(com.priravik.rate.util.Text.getFirstChar(fields[10]));
			entity.setUnusedFlag1(com.priravik.rate.util.Text.getFirstChar(fields[11]));
			// Unlike the other flags, the rating enable flag is stored as the full string.
			entity.setRatingEnableFlag(fields[12]);
			entity.setOverSizeMinWeight(com.priravik.rate.util.Text.parseLong(fields[13]));
			// The last two minimums are parsed as int rather than long.
			entity.setAveragePackageWeightMinimum(com.priravik.rate.util.Text.parseInt(fields[14]));
			entity.setShipmentWeightMinimum(com.priravik.rate.util.Text.parseInt(fields[15]));
			return entity;
		}
	}
}
