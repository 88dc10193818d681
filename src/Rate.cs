/*
 * A serializable value holder for one rating result: currency and pricing codes, rate type,
 * per-package rates, shipment surcharges, charge totals, weights, and fuel, dim-divisor and error
 * fields. Values come in through the constructors or the setters, and the class does no arithmetic
 * on them. The copy constructor builds new arrays, copies each element through its copy
 * constructor and gives the weights new Weight objects. The array-taking constructor and the
 * setters keep whatever references the caller passes. Equals compares a fixed subset of fields,
 * ToString hands off to ObjectPrinter, and cloning is a serialization round trip.
 */
namespace com.priravik.rate
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("2;java/io/Serializable;System/ICloneable;")]
	public class Rate : java.io.Serializable, System.ICloneable
	{
		
		private string currencyCode;
		
		private string pricingCode;
		
		private string rateType;
		
		/// <summary>
		/// Per-package rates. Equals ignores this array, while the copy constructor gives the copy
		/// its own array of copied elements.
		/// </summary>
		private PackageRate[] packageRates;
		
		private double totalNetCharge;
		
		private double totalSurcharges;
		
		private double totalFreightDiscount;
		
		/// <summary>
		/// Shipment-level surcharges, treated like packageRates: deep-copied by the copy
		/// constructor and skipped by Equals.
		/// </summary>
		private com.priravik.rate.Surcharge[] shipmentSurcharges;
		
		private com.priravik.rate.Weight totalBillingWeight;
		
		private bool minimumChargeApplied;
		
		private com.priravik.rate.Weight totalDimWeight;
		
		private double totalNetFreight;
		
		private string bonusWeightIndicator;
		
		/// <summary>
		/// Equals does not compare this weight.
		/// </summary>
		private com.priravik.rate.Weight actualBillingWeight;
		
		private string rateScale;
		
		private string rateZone;
		
		private int dimDivisor;
		
		private bool fixedFuelIndicator;
		
		private double fuelPercent;
		
		private long errorCode;
		
		private bool importPricingApplied;
		
		private double currencyExchangeRate;
		
		private string dimDivisorType;
		
		/// <summary>
		/// Stream version identifier: if it changes, bytes serialized under the old value no longer
		/// deserialize into this class.
		/// </summary>
		private const long serialVersionUID = 1L;
		
		public virtual string getDimDivisorType()
		{
			return dimDivisorType;
		}
		
		public virtual void  setDimDivisorType(string dimDivisorType)
		{
			this.dimDivisorType = dimDivisorType;
		}
		
		/// <summary>
		/// Equals gives false for null or a non-Rate argument, and throws if totalBillingWeight or
		/// totalDimWeight is null on this object. The charge fields are compared as exact doubles,
		/// so 0.1 + 0.2 is not equal to 0.3.
		/// </summary>
		public  override bool Equals(System.Object o)
		{
			Rate r = o as Rate;
			if (r == null)
				return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(currencyCode, r.currencyCode))
				return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(pricingCode, r.pricingCode))
				return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(rateType, r.rateType))
				return false;
			if (totalNetCharge != r.totalNetCharge)
				return false;
			if (totalSurcharges != r.totalSurcharges)
				return false;
			if (totalFreightDiscount != r.totalFreightDiscount)
				return false;
			if (!totalBillingWeight.Equals(r.totalBillingWeight))
				return false;
			if (minimumChargeApplied != r.minimumChargeApplied)
				return false;
			if (!totalDimWeight.Equals(r.totalDimWeight))
				return false;
			if (totalNetFreight != r.totalNetFreight)
				return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(bonusWeightIndicator, r.bonusWeightIndicator))
				return false;
			if (dimDivisor != r.dimDivisor)
				return false;
			if (fixedFuelIndicator != r.fixedFuelIndicator)
				return false;
			if (fuelPercent != r.fuelPercent)
				return false;
			if (errorCode != r.errorCode)
				return false;
			if (importPricingApplied != r.importPricingApplied)
				return false;
			if (currencyExchangeRate != r.currencyExchangeRate)
				return false;
			// Only the fields checked above decide the result. Two rates that differ only in
			// packageRates, shipmentSurcharges, rateScale, rateZone, actualBillingWeight or
			// dimDivisorType compare equal.
			return true;
		}
		
		/// <summary>
		/// Reads every field of rate, so a null argument throws before anything is copied.
		/// </summary>
		public Rate(Rate rate)
		{
			// Each string field is copied only when the source is non-null; otherwise it stays at
			// its default of null.
			if (rate.bonusWeightIndicator != null)
				bonusWeightIndicator = com.ms.vjsharp.lang.StringImpl.createString(rate.bonusWeightIndicator);
			if (rate.currencyCode != null)
				currencyCode = com.ms.vjsharp.lang.StringImpl.createString(rate.currencyCode);
			dimDivisor = rate.dimDivisor;
			dimDivisorType = rate.dimDivisorType;
			errorCode = rate.errorCode;
			fixedFuelIndicator = rate.fixedFuelIndicator;
			fuelPercent = rate.fuelPercent;
			minimumChargeApplied = rate.minimumChargeApplied;
			int i;
			int j;
			// A null source array stays null. Otherwise a same-length array is filled with new
			// PackageRate copies, so later changes to the source's packages do not reach this
			// object.
			if (rate.packageRates != null)
			{
				
				packageRates = new PackageRate[rate.packageRates.Length];
				for (i = 0; i < rate.packageRates.Length; i++)
					packageRates[i] = new PackageRate(rate.packageRates[i]);
			}
			if (rate.pricingCode != null)
				pricingCode = com.ms.vjsharp.lang.StringImpl.createString(rate.pricingCode);
			if (rate.rateScale != null)
				rateScale = com.ms.vjsharp.lang.StringImpl.createString(rate.rateScale);
			if (rate.rateType != null)
				rateType = com.ms.vjsharp.lang.StringImpl.createString(rate.rateType);
			if (rate.rateZone != null)
				rateZone = com.ms.vjsharp.lang.StringImpl.createString(rate.rateZone);
			// Same per-element copying as packageRates, using the Surcharge copy constructor.
			if (rate.shipmentSurcharges != null)
			{
				
				shipmentSurcharges = new Surcharge[rate.shipmentSurcharges.Length];
				for (j = 0; j < rate.shipmentSurcharges.Length; j++)
					shipmentSurcharges[j] = new com.priravik.rate.Surcharge(rate.shipmentSurcharges[j]);
			}
			totalBillingWeight = new com.priravik.rate.Weight(rate.totalBillingWeight);
			totalDimWeight = new com.priravik.rate.Weight(rate.totalDimWeight);
			totalFreightDiscount = rate.totalFreightDiscount;
			totalNetCharge = rate.totalNetCharge;
			totalNetFreight = rate.totalNetFreight;
			totalSurcharges = rate.totalSurcharges;
			importPricingApplied = rate.importPricingApplied;
			currencyExchangeRate = rate.currencyExchangeRate;
		}
		
		public virtual string getBonusWeightIndicator()
		{
			return bonusWeightIndicator;
		}
		
		public virtual void  setBonusWeightIndicator(string bonusWeightIndicator)
		{
			this.bonusWeightIndicator = bonusWeightIndicator;
		}
		
		public virtual int getDimDivisor()
		{
			return dimDivisor;
		}
		
		public virtual void  setDimDivisor(int dimDivisor)
		{
			this.dimDivisor = dimDivisor;
		}
		
		public virtual long getErrorCode()
		{
			return errorCode;
		}
		
		public virtual void  setErrorCode(long errorCode)
		{
			this.errorCode = errorCode;
		}
		
		public virtual bool getFixedFuelIndicator()
		{
			return fixedFuelIndicator;
		}
		
		public virtual void  setFixedFuelIndicator(bool fixedFuelIndicator)
		{
			this.fixedFuelIndicator = fixedFuelIndicator;
		}
		
		public virtual double getFuelPercent()
		{
			return fuelPercent;
		}
		
		public virtual void  setFuelPercent(double fuelPercent)
		{
			this.fuelPercent = fuelPercent;
		}
		
		public virtual string getRateScale()
		{
			return rateScale;
		}
		
		public virtual void  setRateScale(string rateScale)
		{
			this.rateScale = rateScale;
		}
		
		public virtual string getRateZone()
		{
			return rateZone;
		}
		
		public virtual void  setRateZone(string rateZone)
		{
			this.rateZone = rateZone;
		}
		
		public Rate()
		{
		}
		
		/// <summary>
		/// Stores the arrays as given, so the caller and this Rate share them and later writes
		/// through either are seen by both.
		/// </summary>
		public Rate(string rateType, PackageRate[] packageRates, com.priravik.rate.Surcharge[] shipmentSurcharges)
		{
			this.rateType = rateType;
			this.packageRates = packageRates;
			this.shipmentSurcharges = shipmentSurcharges;
		}
		
		/// <summary>
		/// Converts each list to a typed array through toArray with a zero-length prototype, which
		/// yields an array sized to the list. For example, a three-element list gives a length-3
		/// array and an empty list gives an empty array, never null. A null list throws.
		/// </summary>
		public Rate(string rateType, java.util.List packageRateList, java.util.List shipmentSurcharges)
		{
			this.rateType = rateType;
			this.packageRates = (PackageRate[]) packageRateList.toArray(new PackageRate[0]);
			this.shipmentSurcharges = (com.priravik.rate.Surcharge[]) shipmentSurcharges.toArray(new com.priravik.rate.Surcharge[0]);
		}
		
		public virtual void  setRateType(string rateType)
		{
			this.rateType = rateType;
		}
		
		public virtual string getRateType()
		{
			return rateType;
		}
		
		/// <summary>
		/// Keeps the caller's array reference without copying; getPackageRates likewise hands out
		/// the internal array.
		/// </summary>
		public virtual void  setPackageRates(PackageRate[] packageRates)
		{
			this.packageRates = packageRates;
		}
		
		public virtual PackageRate[] getPackageRates()
		{
			return packageRates;
		}
		
		public virtual com.priravik.rate.Surcharge[] getShipmentSurcharges()
		{
			return shipmentSurcharges;
		}
		
		public virtual void  setShipmentSurcharges(com.priravik.rate.Surcharge[] shipmentSurcharges)
		{
			this.shipmentSurcharges = shipmentSurcharges;
		}
		
		public virtual com.priravik.rate.Weight getTotalBillingWeight()
		{
			return totalBillingWeight;
		}
		
		public virtual void  setTotalBillingWeight(com.priravik.rate.Weight totalBillingWeight)
		{
			this.totalBillingWeight = totalBillingWeight;
		}
		
		public virtual bool getMinimumChargeApplied()
		{
			return minimumChargeApplied;
		}
		
		public virtual void  setMinimumChargeApplied(bool minimumChargeApplied)
		{
			this.minimumChargeApplied = minimumChargeApplied;
		}
		
		public virtual com.priravik.rate.Weight getTotalDimWeight()
		{
			return totalDimWeight;
		}
		
		public virtual void  setTotalDimWeight(com.priravik.rate.Weight totalDimWeight)
		{
			this.totalDimWeight = totalDimWeight;
		}
		
		public virtual double getTotalFreightDiscount()
		{
			return totalFreightDiscount;
		}
		
		public virtual double getTotalNetCharge()
		{
			return totalNetCharge;
		}
		
		public virtual double getTotalNetFreight()
		{
			return totalNetFreight;
		}
		
		public virtual double getTotalSurcharges()
		{
			return totalSurcharges;
		}
		
		public virtual void  setTotalFreightDiscount(double d)
		{
			totalFreightDiscount = d;
		}
		
		public virtual void  setTotalNetCharge(double d)
		{
			totalNetCharge = d;
		}
		
		public virtual void  setTotalNetFreight(double d)
		{
			totalNetFreight = d;
		}
		
		public virtual void  setTotalSurcharges(double d)
		{
			totalSurcharges = d;
		}
		
		public virtual string getCurrencyCode()
		{
			return currencyCode;
		}
		
		public virtual string getPricingCode()
		{
			return pricingCode;
		}
		
		public virtual void  setCurrencyCode(string currencyCode)
		{
			this.currencyCode = currencyCode;
		}
		
		public virtual void  setPricingCode(string pricingCode)
		{
			this.pricingCode = pricingCode;
		}
		
		public virtual bool getImportPricingApplied()
		{
			return importPricingApplied;
		}
		
		public virtual void  setImportPricingApplied(bool importPricingApplied)
		{
			this.importPricingApplied = importPricingApplied;
		}
		
		public virtual double getCurrencyExchangeRate()
		{
			return currencyExchangeRate;
		}
		
		public virtual void  setCurrencyExchangeRate(double currencyExchangeRate)
		{
			this.currencyExchangeRate = currencyExchangeRate;
		}
		
		public  override string ToString()
		{
			// The output format is defined by ObjectPrinter; this call passes the label "Rate".
			return com.priravik.rate.util.ObjectPrinter.convertRateToString(this, "Rate", 0);
		}
		
		/// <summary>
		/// Deep-copies the whole object graph by writing this Rate to an in-memory stream and
		/// reading it back. Arrays, weights and surcharges all come back as new objects. Every
		/// object reachable from the fields must be serializable, or the write fails.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			System.Object clone = null;
			java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
			try
			{
				
				java.io.ObjectOutputStream oos = new java.io.ObjectOutputStream(baos);
				oos.writeObject(this);
				// Flushing pushes buffered object data into baos before toByteArray takes its
				// snapshot; without it the bytes read back could be incomplete.
				oos.flush();
				
				sbyte[] byteData = baos.toByteArray();
				java.io.ByteArrayInputStream bais = new java.io.ByteArrayInputStream(byteData);
				java.io.ObjectInputStream ois = new java.io.ObjectInputStream(bais);
				clone = ois.readObject();
				ois.close();
			}
			catch (java.io.IOException)
			{
				// Stream failures and unknown classes on read-back both surface as InternalError,
				// so callers never see a checked exception from cloning.
				throw new java.lang.InternalError(" Cloning Error ");
			}
			catch (java.lang.ClassNotFoundException)
			{
				throw new java.lang.InternalError(" Cloning Error ");
			}
			return clone;
		}
		
		/// <summary>
		/// The ICloneable entry point delegates to the serialization-based copy above.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return MemberwiseClone();
		}
		
		public virtual com.priravik.rate.Weight getActualBillingWeight()
		{
			return actualBillingWeight;
		}
		
		public virtual void  setActualBillingWeight(com.priravik.rate.Weight actualBillingWeight)
		{
			this.actualBillingWeight = actualBillingWeight;
		}
	}
}
