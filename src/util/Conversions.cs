using System;
using com.priravik.rate.logging;

namespace com.priravik.rate.util
{
	public class Conversions
	{
		public const double _KGTOLB = 2.2046;

		/// <summary>
		/// Truncates the result, so 3 kg gives 6.6138 and returns 6.
		/// </summary>
		public static int kgToLbs(int kg)
		{
			double lbs = kg * _KGTOLB;
			return (int)lbs;
		}

		public static double kgToLbs(double kg)
		{
			return kg * _KGTOLB;
		}

		/// <summary>
		/// Converts the input weight (inputWeight argument) to the unit of measure of
		/// the "weight" argument. The rationale for this method is as follows:
		/// 
		/// A RateResponse object "weight result" unit-of-measure needs to be in the
		/// same UOM as the "weight tendered weight" from the RateRequest object.  The
		/// weight returned in the RateResponse object is calculated by the BRIRETO engine
		/// (PriraVik express rating engine that's rating LTL shipments as well) and
		/// always has KG as its UOM.  This method will convert that weight to the
		/// same UOM as the input weight.  Both the result weight and input weight
		/// numbers must also match.
		/// </summary>
		public static Weight convertWeightToInputUOMRound(Weight weight, Weight inputWeight)
		{
			// Returns null when either weight is null. When the units already match, or the input
			// unit is not LBS or KGS, the weight comes back unchanged.
			if (weight == null || inputWeight == null)
			{
				return null;
			}
			if (string.Equals(weight.getUnitOfMeasure(), inputWeight.getUnitOfMeasure(), StringComparison.OrdinalIgnoreCase))
			{
				return weight;
			}
			if (string.Equals(inputWeight.getUnitOfMeasure(), "LBS", StringComparison.OrdinalIgnoreCase))
			{
				return kgToLbsWeightRound(weight.getAmount(), inputWeight.getAmount());
			} else if (string.Equals(inputWeight.getUnitOfMeasure(), "KGS", StringComparison.OrdinalIgnoreCase))
			{
				return lbsToKgWeightRound(weight.getAmount(), inputWeight.getAmount());
			} else
			{
				return weight;
			}
		}

		public static Weight kgToLbsWeightRound(double kg, double inputWeight)
		{
			double lbs = kgToLbs(kg);
			// Rounds to one decimal using the hundredths digit. For
			// example, 10.66 lbs becomes 1066, then 107, then 10.7. A nonzero result within 1 lb of
			// the input weight is replaced by the input weight.
			long ln = (long)(lbs * 100);
			long wt_second_digit = ln % 10;
			ln /= 10;
			if (wt_second_digit > 4)
			{
				ln++;
			}
			lbs = ln / 10.0;
			if (lbs > 0 && Math.Abs(lbs - inputWeight) <= 1.0)
			{
				lbs = inputWeight;
			}
			return new Weight(lbs, "LBS");
		}
		
		public static Weight lbsToKgWeightRound(double lbs, double inputWeight)
		{
			double kg = lbsToKg(lbs);
			// Takes 0.1 off before rounding to one decimal. For example, 10 lbs is 4.536 kg, 4.436
			// after the shift, then 4.4 kg. A nonzero result within 0.5 kg of the input weight is
			// replaced by the input weight.
			kg -= 0.1;
			if (kg < 0)
			{
				kg = 0;
			}
			long ln = (long)(kg * 100);
			long wt_second_digit = ln % 10;
			ln /= 10;
			if (wt_second_digit > 4)
			{
				ln++;
			}

			kg = ln / 10.0;
			if (kg > 0 && Math.Abs(kg - inputWeight) <= 0.5)
			{
				kg = inputWeight;
			}
			return new Weight(kg, "KGS");
		}

		public static int lbsToKg(int lbs)
		{
			double kg = lbs / _KGTOLB;
			// Rounds up, so 10 lbs (4.54 kg) gives 5.
			return (int)Math.Ceiling(kg);
		}

		public static double lbsToKg(double lbs)
		{
			return lbs / _KGTOLB;
		}

		public static int cmToIn(int cm)
		{
			double inches = cm / 2.54;
			return (int)Math.Ceiling(inches);
		}

		public static float inToCm(float @in)
		{
			// Rounds up to a whole centimetre, for example 10 in gives 25.4 and returns 26.
			double cm = @in * 2.54;
			return (int)Math.Ceiling(cm);
		}

		public static Weight toLbs(Weight w)
		{
			if (string.Equals(w.getUnitOfMeasure(), "LBS", StringComparison.OrdinalIgnoreCase))
			{
				return new Weight(w);
			}
			Weight lbs = new Weight();
			lbs.setAmount(kgToLbs(w.getAmount()));
			lbs.setUnitOfMeasure("LBS");
			return lbs;
		}

		public static Weight toKgs(Weight w)
		{
			if (string.Equals(w.getUnitOfMeasure(), "KGS", StringComparison.OrdinalIgnoreCase))
			{
				return new Weight(w);
			}
			Weight kg = new Weight();
			kg.setAmount(lbsToKg(w.getAmount()));
			kg.setUnitOfMeasure("KGS");
			return kg;
		}

		/// <summary>
		/// Converts CmVolume to Inch Volume
		/// </summary>
		/// <param name="cmVolume">value to convert in cm</param>
		public static int toCubicInches(int cmVolume)
		{
			// 0.0610237441 is the number of cubic inches in one cubic centimetre. The result
			// rounds up.
			return (int)Math.Ceiling(cmVolume * 0.0610237441);
		}

		public static Dimension toIn(Dimension d)
		{
			// When the unit already matches, the same object is returned, not a copy.
			if (string.Equals(d.getUnitOfMeasure(), "IN", StringComparison.OrdinalIgnoreCase))
			{
				return d;
			}
			Dimension i = new Dimension();
			i.setUnitOfMeasure("IN");
			i.setHeight(cmToIn(d.getHeight()));
			i.setWidth(cmToIn(d.getWidth()));
			i.setLength(cmToIn(d.getLength()));
			return i;
		}

		public static Dimension toCm(Dimension d)
		{
			if (string.Equals(d.getUnitOfMeasure(), "CM", StringComparison.OrdinalIgnoreCase))
			{
				return d;
			}
			Dimension c = new Dimension();
			c.setUnitOfMeasure("CM");
			c.setHeight((int)inToCm(d.getHeight()));
			c.setWidth((int)inToCm(d.getWidth()));
			c.setLength((int)inToCm(d.getLength()));
			return c;
		}

		/// <summary>
		/// Converts the weight entities in the RateResponse to the same Unit of Measure as inputWeight.
		/// This method is part of the rationale for recording service call metrics with the same UOM
		/// as the incoming RateRequest.
		/// </summary>
		public static void convertRateResponseWeightsToInputUOM(RateResponse resp, Weight inputWeight)
		{
			if (resp == null)
			{
				return;
			}
			Rate[] rList = resp.getRateList();
			if (rList == null)
			{
				return;
			}
			for (int i = 0; i < rList.Length; i++)
			{
				PackageRate[] pkgRate = rList[i].getPackageRates();
				if (pkgRate == null)
				{
					continue;
				}
				for (int j = 0; j < pkgRate.Length; j++)
				{
					if (pkgRate[j] == null)
					{
						continue;
					}
					Weight billWt = pkgRate[j].getBillingWeight();
					if (billWt != null)
					{
						pkgRate[j].setBillingWeight(convertWeightToInputUOMRound(billWt, inputWeight));
					}
					Weight dimWt = pkgRate[j].getDimWeight();
					if (dimWt != null)
					{
						pkgRate[j].setDimWeight(convertWeightToInputUOMRound(dimWt, inputWeight));
					}
					Weight oversizeWt = pkgRate[j].getOverSizeWeight();
					if (oversizeWt != null)
					{
						pkgRate[j].setOverSizeWeight(convertWeightToInputUOMRound(oversizeWt, inputWeight));
					}
				}
				Weight totalBillWt = rList[i].getTotalBillingWeight();
				if (totalBillWt != null)
				{
					rList[i].setTotalBillingWeight(convertWeightToInputUOMRound(totalBillWt, inputWeight));
				}
				Weight totalDimWt = rList[i].getTotalDimWeight();
				if (totalDimWt != null)
				{
					rList[i].setTotalDimWeight(convertWeightToInputUOMRound(totalDimWt, inputWeight));
				}
			}
		}
	}
}
