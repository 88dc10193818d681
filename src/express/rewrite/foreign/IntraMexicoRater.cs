/*
 * Intra-country rater for Mexico: reuses the generic intra-country discounter, supplies a Mexico
 * surcharger, logs an error for PAK max-weight queries and sets letter weight limits by unit.
 */
using System;
using com.priravik.rate;

namespace com.priravik.rate.express.rewrite.foreign{
	using com.priravik.rate.service.@internal;

	
	public class IntraMexicoRater:IntraCountryRater
	{
		public IntraMexicoRater(Util util, RateRequest request):base(util, request)
		{
		}
		
		/// <summary>
		/// Logs that the shipment is unsupported, yet still returns 99999 instead of throwing, so
		/// callers continue.
		/// </summary>
		public override long getCPKMaxWeight()
		{
			util.logger.error("IntraMX PAK shipment is not supported.");
			return 99999;
		}

		public override ForeignDiscounter getDiscounter(InternalPackageRate pr)
		{
			return new IntraCountryDiscounter(intraCountryRate, pr);
		}
		
		public override ForeignSurcharger getSurcharger(InternalPackageRate pr) //throws RatingException
		{
			return new IntraMexicoSurcharger(intraCountryRate, pr);
		}
		
		public override long getLetterMaxWeight(System.String weightUnitOfMeasure)
		{
			// The unit match ignores case; any unit other than LBS gets 50.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(weightUnitOfMeasure, "LBS"))
				return 120;
			else
				return 50;
		}
		
	}
}
