using System;
using com.priravik.rate.logging;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using com.priravik.rate.util;

namespace com.priravik.rate.express.rewrite.foreign
{
	/// <summary>
	/// Holds the origin, destination and option flags of a foreign express request, and builds the
	/// rate-scale code from them.
	/// </summary>
	public abstract class ForeignRate:ExpressRate
	{
		public String origCountry; // Rate Request Origin Country
		public String origZip; // Rate Request Origin Postal Code
		public String origLoc; // Rate Request Origin Location
		public String destCountry; // Rate Request Destination Country
		public String destZip; // Rate Request Destination Postal Code
		public String destLoc; // Rate Request Destination Location
		public bool dropOff; // Dropoff Flag
		public bool holdAtLocation; // Hold At Location Flag
		public bool bso; // Broker Select Option Flag
		public bool natb; // Non-Account to Broker Flag
        public char ratingLevel; // 'Rate Receiving Station/Country Lookup result
        public long cpkWeightLimit; // "CPK Weight Limit"
        public char cpkWeightType; // "CPK Weight Type"
        public bool frozen; // True if any package is Dry Ice or Frozen
        public bool docDiscount; // True is requested service is for documents only
        
        private const long serialVersionUID = 1L;
		public Logger logger = null;
		public Util util = null;

		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public ForeignRate(ForeignRater rater) : base(rater.request, rater.util, rater.transType, rater.customer)
		{
			this.util = rater.util;
			logger = this.util.logger;
			
			// request is set by the base constructor from rater.request.
			origCountry = request.origin.countryCode;
			origZip = request.origin.postalCode;
			origLoc = request.origin.locationId;
			destCountry = request.destination.countryCode;
			destZip = request.destination.postalCode;
			destLoc = request.destination.locationId;
			
			dropOff = rater.dropOff;
			holdAtLocation = rater.holdAtLocation;
			bso = rater.bso;
			natb = rater.natb;
		}
		
		/// <summary>
		/// The first letter is for drop-off and the second for hold at location, with 'A' when the
		/// flag is set and 'D' when it is not. For example, drop-off alone appends "AD".
		/// </summary>
		private  void  appendFlavors()
		{
			if (dropOff && holdAtLocation)
			{
				rateScale = String.Concat(rateScale, "AA");
			}
			else if (!dropOff && holdAtLocation)
			{
				rateScale = String.Concat(rateScale, "DA");
			}
			else if (dropOff && !holdAtLocation)
			{
				rateScale = String.Concat(rateScale, "AD");
			}
			else if (!dropOff && !holdAtLocation)
			{
				rateScale = String.Concat(rateScale, "DD");
			}
		}
		
		
		///
		/// <summary> ratescale
		/// </summary>
		public virtual void  setRateScale(String rateScaleBase)
		{
			// For codes 1, 2 and 6 the suffix is "0", then the code, then "0", then the code
			// again. For example, code 2 gives base + "0202".
			switch (internalServiceCode)
			{
				
				case 1: 
				case 2: 
				case 6: 
				{ 
					rateScale = String.Concat(rateScaleBase + "0", (System.Decimal) internalServiceCode + "0" + (System.Decimal) internalServiceCode).ToString();
					break;
				}
				
				case 7: 
				case 70: 
				{ 
					rateScale = String.Concat(rateScaleBase, "70").ToString();
					// Frozen shipments get "7070" and no flavor letters. Otherwise a result is,
					// for example, base + "70DD".
					if (frozen)
					{
						rateScale = String.Concat(rateScale, "70").ToString();
					}
					else
					{
						appendFlavors();
					}
					break;
				}
				
				case 5: 
				{ 
					// Service 5 always uses the fixed suffix "3737".
					rateScale = String.Concat(rateScaleBase, "3737").ToString();
					break;
				}
				
				case 86: 
				{ 
					rateScale = rateScaleBase + "86";
					appendFlavors();
					break;
				}
				
				default: 
				{ 
					// Any other code is appended twice. For example, code 12 gives base + "1212".
					rateScale = String.Concat(rateScaleBase + (System.Decimal) internalServiceCode, (System.Decimal) internalServiceCode).ToString();
					break;
				}
				
			}
		}
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public abstract void  loadRateScale(System.String shipDate);
	}
}
