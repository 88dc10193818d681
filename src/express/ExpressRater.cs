/*
 * Abstract base for express rating. Subclasses implement getRate and override getInternalSvcType
 * and getDimDivisorFactor, whose base versions return 0. getIsServiceDimmable chains those two
 * lookups, the static calcDimWeight helpers turn a volume and divisor into a Weight, and
 * getNonFixedPct, getWaiver and addWeight read fuel, surcharge and weight values. isListRate is
 * the only instance state and starts false.
 */
using System;

namespace com.priravik.rate.express
{
	using com.priravik.rate;
	using com.priravik.rate.util;
	[Obsolete]
	public abstract class ExpressRater
	{
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public bool isListRate;

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public abstract RateResponse getRate(RateRequest request);

		[com.ms.vjsharp.cor.JavaFlags(4), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual int getInternalSvcType(System.String serviceType, System.String meterNumber, bool isItPRShipment)
		{
			
			return 0;
		}

		/// <summary>
		/// The base version returns 0, which getIsServiceDimmable reads as not dimmable.
		/// </summary>
		public virtual int getDimDivisorFactor(long volume, bool isUSOutBound, bool isMPS, System.String userEnteredWeightType, int internalSvcType, bool isItPRShipment, char transType)
		{
			
			return 0;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual bool getIsServiceDimmable(RateRequest request)
		{
			// Dimmable when the rater has a dim divisor for the service and the first package.
			Dimension d = request.getUserPackages()[0].getDimension();
			int svc = getInternalSvcType(request.getService(), request.getMeterNumber(), false);
			// The divisor lookup gets fixed arguments: isUSOutBound false, isMPS false, "LBS",
			// isItPRShipment false and transType 'D'. Only the first package is read, so the
			// request must contain at least one package.
			return getDimDivisorFactor(d == null ? 0 : (long) d.getLength() * d.getWidth() * d.getHeight(), false, false, "LBS", svc, false, 'D') > 0;
		}

		/// <summary>
		/// A divisor of 0 returns a zero Weight in the entered unit instead of dividing. Otherwise
		/// the division is done in double, so volume 1000 with divisor 166 gives about 6.024. kg
		/// rounding then applies when the unit equals "KGS" ignoring case, and lb rounding for any
		/// other unit.
		/// </summary>
		public static Weight calcDimWeight(long volume, System.String userEnteredWeightType, int divisor)
		{
			if (divisor == 0)
				return new Weight(0, userEnteredWeightType);
			double vol = volume;
			double dim = (double) (vol / divisor);
			Weight rateDimWeightSend = null;
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(userEnteredWeightType, "KGS"))
				rateDimWeightSend = ExpressRounding.kgRounding(dim);
			else
				rateDimWeightSend = ExpressRounding.lbRounding(dim);
			return rateDimWeightSend;
		}

		/// <summary>
		/// Does the same division as calcDimWeight but keeps the raw quotient, so 1000 / 166 stays
		/// 6.024...
		/// </summary>
		public static Weight calcDimWeightNoRound(long volume, System.String userEnteredWeightType, int divisor)
		{
			if (divisor == 0)
				return new Weight(0, userEnteredWeightType);
			double vol = volume;
			double dim = (double) (vol / divisor);
			return new Weight(dim, userEnteredWeightType);
		}

		/// <summary>
		/// Returns the percent of the first fuel detail whose origin country matches ignoring case
		/// and whose fuel type equals transType; with no match it returns 0.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual long getNonFixedPct(System.String originCntry, System.String meterNbr, com.priravik.rate.express.Entities.Fuel fuel, char transType)
		{
			com.priravik.rate.express.Entities.Fuel_dtlCollection fuelCollection = fuel.getDetail();
			long fuelPercent = 0;

			java.util.Iterator iter = fuelCollection.iterator();
			while (iter.hasNext())
			{
				com.priravik.rate.express.Entities.Fuel_dtl fuel_dtl = (com.priravik.rate.express.Entities.Fuel_dtl) iter.next();
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fuel_dtl.getOriginCountry(), originCntry) && fuel_dtl.getFuelType() == transType)
				{
					fuelPercent = fuel_dtl.getFuelPercent();
					break;
				}
			}
			return fuelPercent;
		}

		/// <summary>
		/// A product waiver comes from surDVC's list when 0 &lt; internalSvcType &lt; list length,
		/// and a stored 1 yields 0. A null list, an out-of-range type or a stored 0 falls back to
		/// the discount waiver percent for codes 2 and 3, else to the max declared value amount,
		/// and a fallback of 0 becomes 10000. With list {0, 5, 1}: type 1 gives 5, type 2 gives 0,
		/// and type 3 uses the fallback.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual long getWaiver(int internalSvcType, int surChrgCode, com.priravik.rate.express.Entities.Surcharge_DecVal surDVC)
		{
			long[] waiverList = null;
			long waiver = 0;

			waiverList = surDVC.getProductWaiverPercent();

			if (waiverList == null)
				waiver = (long) 0;
			else if (internalSvcType > 0 && internalSvcType < waiverList.Length)
				waiver = waiverList[internalSvcType];

			if (waiver == 1)
				waiver = 0;
			else if (waiverList == null || internalSvcType < 0 || internalSvcType >= waiverList.Length || waiverList[internalSvcType] == 0)
			{
				if (surChrgCode == 2 || surChrgCode == 3)
					waiver = surDVC.getDiscountWaiverPercent();
				else
					waiver = surDVC.getMaxDecValAmount();
				if (waiver == 0)
					waiver = (long) 10000;
			}
			return waiver;
		}

		/// <summary>
		/// Adds in place: weightToAdd is converted to weightStart's unit (pounds when that unit
		/// equals "LBS" ignoring case, kilograms otherwise). The sum is written back into
		/// weightStart, so the caller's object changes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  addWeight(Weight weightStart, Weight weightToAdd)
		{
			double startWeight = weightStart.getAmount();
			double weightQ = 0;

			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(weightStart.getUnitOfMeasure(), "LBS"))
				weightQ = com.priravik.rate.util.Conversions.toLbs(weightToAdd).getAmount();
			else
				weightQ = com.priravik.rate.util.Conversions.toKgs(weightToAdd).getAmount();

			startWeight = startWeight + weightQ;
			weightStart.setAmount(startWeight);
		}

		public ExpressRater()
		{
			isListRate = false;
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
