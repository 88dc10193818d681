using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.math;
using java.lang;
using com.priravik.rate;
using com.priravik.rate.service;
namespace com.priravik.rate.express
{
	/// <summary> Weight and amount rounding for Express rates.
	/// </summary>
	public class ExpressRounding
	{
		
		private static DataAccessHelper dah;
		public static char ROUND_NORMAL;
		public static char ROUND_UP;
		public static char ROUND_DOWN;
		
		private ExpressRounding()
		{
		}
		
		public static void  initialize(DataAccessHelper dah)
		{
			ExpressRounding.dah = dah;
		}
		
		/// <summary> kgRounding method: rounds to the next half kilogram
		/// </summary>
		public static Weight kgRounding(double dimweight)
		{
			
			// Hundredths of the weight, truncated: 2.37 gives 237, floor gives 2, so fractionHundredths is 37
			// and the result is 2.5.
			long totalHundredths = Utilities.doubleToLong(dimweight * 100);
			
			long wholeKilograms = Utilities.doubleToLong(java.lang.Math.floor(dimweight));
			
			long fractionHundredths = totalHundredths - wholeKilograms * 100;
			
			// if from .01 to .50, change to .50
			if (fractionHundredths >= 1 && fractionHundredths <= 50)
			{
				dimweight = Utilities.doubleToLong(java.lang.Math.floor(dimweight));
				dimweight = dimweight + .50;
			}
			// if from .51 to .99 , round up
			else if (fractionHundredths >= 51 && fractionHundredths <= 99)
				dimweight = Utilities.doubleToLong(java.lang.Math.ceil(dimweight));
			
			// create return Weight object
			return new Weight(dimweight, "KGS");
		}
		
		/// <summary> lbRounding method
		/// </summary>
		public static Weight lbRounding(double dimweight)
		{
			
			// see if digit after decimal is >= 1
			long totalTenths = Utilities.doubleToLong(dimweight * 10);
			
			// Any fraction of a tenth or more rounds up: 3.1 becomes 4, while 3.05 gives totalTenths 30
			// and stays 3.
			if ((totalTenths - Utilities.doubleToLong(java.lang.Math.floor(dimweight)) * 10) >= 1)
				dimweight = Utilities.doubleToLong(java.lang.Math.ceil(dimweight));
			else
				dimweight = Utilities.doubleToLong(java.lang.Math.floor(dimweight));
			
			return new Weight(dimweight, "LBS");
		}
		
		/// <summary> lbRounding method modified to become lbRoundingNonIncrementing method, to
		/// use the rounding to the nearest 0.1 method.
		/// </summary>
		public static Weight lbRoundingExpress(double weight)
		{
			BigDecimal rounded = new BigDecimal(weight);
			
			// First rounds to one decimal with halves going down, then to a whole pound upward:
			// 2.04 becomes 2.0 and stays 2, while 2.06 becomes 2.1 and then 3.
			rounded = rounded.setScale(1, BigDecimal.ROUND_HALF_DOWN);
			// Rebuilding from the double drops the scale before the ceiling step, so the second
			// rounding starts from the one-decimal value.
			rounded = new BigDecimal(rounded.doubleValue());
			rounded = rounded.setScale(0, BigDecimal.ROUND_CEILING);
			
			return new Weight(rounded.doubleValue(), "LBS");
		}
		
		public static Weight kgRoundingExpress(double weight)
		{
			BigDecimal rounded = new BigDecimal(weight);
			
			// Rounds to one decimal first so kgRounding only ever sees tenths; 1.04 becomes 1.0
			// and stays 1, 1.06 becomes 1.1 and then 1.5.
			rounded = rounded.setScale(1, BigDecimal.ROUND_HALF_DOWN);
			
			return kgRounding(rounded.doubleValue());
		}
		
		
		/// <summary> longExp10 method
		/// </summary>
		public static long longExp10(long rateValue, long negative_exponent, long positive_exponent)
		{
			
			// 8 bytes: 2^63 - 1 = 9,223,372,036,854,775,807; 19 decimals
			
			// shift left or right; OK in the long range
			
			// this is a long ranged routine because it deals with numbers that
			// get multiplied or divided by 10.  Returns a long while handling
			// exponents.
			
			long shifted = rateValue; // left shift
			// A positive exponent multiplies by ten that many times, a negative one divides with
			// truncation: 12345 with exponents 2 and 0 gives 123.
			long exponent = positive_exponent - negative_exponent; // right shift
			
			if (exponent <= 0)
			{
				for (long i = 0; i < -exponent; i++)
				{
					shifted = shifted / 10;
				}
			}
			else
			{
				for (long i = 0; i < exponent; i++)
				{
					// Repeated multiplication can overflow the long range with no check.
					shifted = shifted * 10;
				}
			}
			
			return shifted;
		}
		
		/// <summary> round method
		/// </summary>
		public static long round(long number, int numImpliedDecimals, int numReturnedImpliedDecimals, int numSignificantDecimals, char method)
		{
			
			// make sure values are available
			if (numImpliedDecimals < 0)
				numImpliedDecimals = 0;
			if (numReturnedImpliedDecimals < 0)
				numReturnedImpliedDecimals = 0;
			if (numSignificantDecimals < 0)
				numSignificantDecimals = 0;
			
			long rounded = number;
			
			// if we are returning a rate or dimWgt with four (4) implied decimals, first round/convert
			//   and return the rate or dimWgt with two (2) implied decimals
			if (numSignificantDecimals != 2)
			{
				rounded = ExpressRounding.round(rounded, numImpliedDecimals, 2, 2, 'N');
				numImpliedDecimals = 2; // at this time we know the number has been rounded
				numReturnedImpliedDecimals = 2;
			} // if (numSignificantDecimals != 2 )
			
			// now round to numSignificantDecimals
			// create new number so that when we round, we know which numbers are to
			//    be rounded to the next decimal and which are to remain the same.
			// this also allows us to not have to worry about an unknown exponent to round to
			
			// why +1?  so that rateValue
			// has another digit
			rounded = ExpressRounding.longExp10(rounded, numImpliedDecimals, numSignificantDecimals + 1);
			// and update number of implied decimals
			numImpliedDecimals = numSignificantDecimals + 1;
			
			// Any method other than N, U or D leaves the extra digit untouched and it is truncated
			// by the final shift.
			switch (method)
			{
				
				case 'N': 
					// right shift one (since +1)
					rounded = ExpressRounding.roundNumber(rounded, 1, 5);
					break;
				
				case 'U': 
					// right shift one (since +1)
					rounded = ExpressRounding.roundNumber(rounded, 1, 9);
					break;
				
				case 'D': 
					// right shift one (since +1)
					rounded = ExpressRounding.roundNumber(rounded, 1, 0);
					break;
				}
			
			// now convert back to what we ended up
			rounded = ExpressRounding.longExp10(rounded, numImpliedDecimals, numReturnedImpliedDecimals);
			
			return rounded;
		}
		
		/// <summary> round method: rounds an amount with numImpliedDecimals implied decimals by the
		/// rule of the round table (round.tbl in the data directory) for the currency type, and
		/// returns it with the rule's decimal places (the input's when the rule has none). With no
		/// rule for the currency type it rounds half up and returns two implied decimals.
		/// </summary>
		public static long round(long number, int numImpliedDecimals, System.String currencyType)
		{
			com.priravik.rate.express.Entities.Round_dtl rule = null;
			com.priravik.rate.express.Entities.Round rnd = getRoundTable();
			if (rnd != null && currencyType != null)
			{
				com.priravik.rate.express.Entities.Round_dtl[] dtlArr = rnd.getDetailRecords().toArray();
				for (int i = 0; dtlArr != null && i < dtlArr.Length; i++)
				{
					if (System.String.Compare(currencyType, dtlArr[i].getCurrencyType(), true) == 0)
					{
						rule = dtlArr[i];
						break;
					}
				}
			}
			
			long rounded = number;
			if (rule == null)
			{
				rounded = ExpressRounding.longExp10(rounded, numImpliedDecimals, 3);
				rounded = ExpressRounding.roundNumber(rounded, 1, 5);
				return ExpressRounding.longExp10(rounded, 3, 2);
			}
			
			int returnDecimals = rule.getReturnDecimalPlaces();
			if (returnDecimals == 0)
				returnDecimals = numImpliedDecimals;
			
			// one extra digit to round on
			rounded = ExpressRounding.longExp10(rounded, numImpliedDecimals, returnDecimals + 1);
			int position = rule.getDecimalPos() + returnDecimals + 1;
			char method = (position < 0) ? 'X' : rule.getRoundingMethod();
			switch (method)
			{
				case 'N': 
					rounded = ExpressRounding.roundNumber(rounded, position, 5);
					break;
				case 'U': 
					rounded = ExpressRounding.roundNumber(rounded, position, 9);
					break;
				case 'D': 
					rounded = ExpressRounding.roundNumber(rounded, position, 0);
					break;
				case 'H': 
					rounded = ExpressRounding.roundHalf(rounded, position);
					break;
			}
			return ExpressRounding.longExp10(rounded, returnDecimals + 1, returnDecimals);
		}
		
		/// <summary> The round table of the data directory, or null when there is none.
		/// </summary>
		private static com.priravik.rate.express.Entities.Round getRoundTable()
		{
			if (dah == null)
				return null;
			try
			{
				return new com.priravik.rate.express.DataComponents.RoundDataComponent(dah).load("", "", "round");
			}
			catch (RatingException)
			{
				return null;
			}
		}
		
		/// <summary> roundNumber method
		/// </summary>
		private static long roundNumber(long number, long position, int rounding_prefix)
		{
			long rounded = number;
			
			if (position > 0)
			{
				rounded = ExpressRounding.longExp10(number, position, 1);
				
				// The prefix is added away from zero so negative amounts round with the same
				// magnitude as positive ones; zero takes the negative branch.
				if (rounded > 0)
					rounded += rounding_prefix;
				else
					rounded -= rounding_prefix;
				
				rounded = rounded / 10;
				
				rounded = ExpressRounding.longExp10(rounded, 0, position);
			}
			
			return rounded;
		}
		
		/// <summary> roundHalf method
		/// </summary>
		private static long roundHalf(long number, long position)
		{
			long rounded = ExpressRounding.longExp10(number, position, 0);
			
			// Moves to the unit place and lifts the last digit to 5 or 10: 123 becomes 125, 127
			// becomes 130, and 120 is left as it is.
			int lastDigit = (int) (rounded % 10);
			
			//   if last digit is 0, then remains rounded
			//     if it is 1,2,3,4 or 5, round to 5
			//     if it is 6,7,8,9 round to 10
			if (lastDigit > 0)
			{
				rounded -= lastDigit;
				if (lastDigit <= 5)
					rounded += 5;
				else
					rounded += 10;
			}
			
			//   adjust to currency fraction
			rounded = ExpressRounding.longExp10(rounded, 0, position);
			
			return rounded;
		}

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary> Overrides the standard toString() function
        /// </summary>
        /// <returns> String
        /// </returns>
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
