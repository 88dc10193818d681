/*
 * Holds zone, rating scheme and rate scale values as public fields with no behavior of its own;
 * callers set and read them directly.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express
{
	public class Zone_RatingScheme_RateScale
	{
		public int zone;
		public char displayZone;
		public char ratingScheme;
		public int defaultZone;
		public System.String defaultZoneRateScale;
		public int discountZone;
		public Rsmatrix_Other_Entry rsOtherEntry;
		public System.String rateScaleType;
	}
}
