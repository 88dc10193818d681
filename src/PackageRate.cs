/*
 * Holds the rate result for one package: charge and freight amounts, billing, dimensional and
 * oversize weights, two codes, and arrays of surcharges, discounts and rebates, each read and
 * written through plain getters and setters. init gives every field a zero, empty-string,
 * zero-pound or empty-array value, and both constructors run it first, so a fresh or copied object
 * starts with no null fields. The copy constructor rebuilds each surcharge, discount and rebate
 * with that type's copy constructor, but it sets weights and strings from the source as they are.
 * Equals compares only part of the state, and sumDiscounts totals the discount amounts.
 */
using System;


namespace com.priravik.rate
{
    public class PackageRate:java.io.Serializable
	{
		private double baseCharge;
		private double netCharge;
		private double rebate;
		private double minimumCharge;
		private System.String id;
		private Weight billingWeight;
		private Surcharge[] surcharges;
		private Discount[] discounts;
		private double totalFreightDiscount;
		private double netFreight;
		private Weight dimWeight;
		private Weight overSizeWeight;
		private System.String weightMethod;
		private System.String minChargeCode;
		/// <summary>
		/// Kept apart from discounts. sumDiscounts adds only the discounts array, so rebate entries
		/// never enter that total.
		/// </summary>
		private Discount[] rebates;
		//This is required, apparently, by Eclipse and Java standards
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Any argument that is not a PackageRate gives false. The net charge, id,
		/// surcharges, discounts, rebates and weight method are not compared, so two rates
		/// differing only in these are equal. Null weights or a null min charge code on this object
		/// throw.
		/// </summary>
		public  override bool Equals(System.Object o)
		{
			// The as cast gives null both for a null argument and for an object of any other type,
			// so this one check covers both cases.
			PackageRate other = o as PackageRate;
			if (other == null)
				return false;
			if (baseCharge != other.baseCharge)
				return false;
			if (rebate != other.rebate)
				return false;
			if (minimumCharge != other.minimumCharge)
				return false;
			if (!billingWeight.Equals(other.billingWeight))
				return false;
			if (totalFreightDiscount != other.totalFreightDiscount)
				return false;
			if (netFreight != other.netFreight)
				return false;
			if (!dimWeight.Equals(other.dimWeight))
				return false;
			if (!overSizeWeight.Equals(other.overSizeWeight))
				return false;
			if (!minChargeCode.Equals(other.minChargeCode))
				return false;
			return true;
		}
		
		/// <summary>
		/// Sets the defaults that both constructors rely on. Weights start at 0.0 in "LBS", and the
		/// arrays are zero-length rather than null, so sumDiscounts and the copy constructor find
		/// arrays, not nulls, on a new object.
		/// </summary>
		private void  init()
		{
			baseCharge = 0.0;
			netCharge = 0.0;
			rebate = 0.0;
			minimumCharge = 0.0;
			id = "";
			billingWeight = new Weight(0.0, "LBS");
			surcharges = new Surcharge[0];
			discounts = new Discount[0];
			totalFreightDiscount = 0.0;
			netFreight = 0.0;
			dimWeight = new Weight(0.0, "LBS");
			overSizeWeight = new Weight(0.0, "LBS");
			weightMethod = "";
			minChargeCode = "";
			rebates = new Discount[0];
		}
		
		public PackageRate()
		{
			init();
		}
		
		/// <summary>
		/// Runs init first, so any array that p returns as null stays as the empty array from init.
		/// For example, if p.getRebates() is null, the copy's getRebates() has length 0.
		/// </summary>
		public PackageRate(PackageRate p)
		{
			init();
			setBaseCharge(p.getBaseCharge());
			setNetCharge(p.getNetCharge());
			setRebate(p.getRebate());
			setMinimumCharge(p.getMinimumCharge());
			setId(p.getId());
			setBillingWeight(p.getBillingWeight());
			setMinChargeCode(p.getMinChargeCode());
			setWeightMethod(p.getWeightMethod());
			setDimWeight(p.getDimWeight());
			
			// Each element is passed to its type's copy constructor, so the new arrays hold new
			// objects. Replacing an element in one PackageRate's array does not touch the other's
			// array.
			Surcharge[] tempSurcharges = p.getSurcharges();
			Discount[] tempDiscounts = p.getDiscounts();
			Discount[] tempRebates = p.getRebates();
			Surcharge[] copySurcharges;
			int i;
			Discount[] copyDiscounts;
			int i1;
			Discount[] copyRebates;
			int i2;
			
			if (tempSurcharges != null)
			{
		
				copySurcharges = new Surcharge[tempSurcharges.Length];
				for (i = 0; i < tempSurcharges.Length; i++)
					copySurcharges[i] = new Surcharge(tempSurcharges[i]);
				setSurcharges(copySurcharges);
			}
			
			if (tempDiscounts != null)
			{
				copyDiscounts = new Discount[tempDiscounts.Length];
				for (i1 = 0; i1 < tempDiscounts.Length; i1++)
					copyDiscounts[i1] = new Discount(tempDiscounts[i1]);
				setDiscounts(copyDiscounts);
			}
			
			if (tempRebates != null)
			{
				copyRebates = new Discount[tempRebates.Length];
				for (i2 = 0; i2 < tempRebates.Length; i2++)
					copyRebates[i2] = new Discount(tempRebates[i2]);
				setRebates(copyRebates);
			}
			
			setTotalFreightDiscount(p.getTotalFreightDiscount());
			setNetFreight(p.getNetFreight());
			// These read p's fields directly rather than its virtual getters, so the dim weight
			// and weight method set from the getters above are replaced by the raw field values. A
			// subclass override of those getters does not change the result.
			setDimWeight(p.dimWeight);
			setOverSizeWeight(p.overSizeWeight);
			setWeightMethod(p.weightMethod);
		}
		
		// These methods get and set attributes
		public virtual void  setSurcharges(Surcharge[] surcharges)
		{
			this.surcharges = surcharges;
		}
		
		public virtual Surcharge[] getSurcharges()
		{
			return surcharges;
		}
		
		public virtual void  setId(System.String id)
		{
			this.id = id;
		}
		
		public virtual System.String getId()
		{
			return id;
		}
		
		public virtual void  setBillingWeight(Weight billingWeight)
		{
			this.billingWeight = billingWeight;
		}
		
		public virtual Weight getBillingWeight()
		{
			return billingWeight;
		}
		
		/// <summary>
		/// Serialization hook that does nothing beyond the default field writing; readObject below
		/// mirrors it for reading.
		/// </summary>
		private void  writeObject(java.io.ObjectOutputStream oos)
		{
			oos.defaultWriteObject();
		}
		
		private void  readObject(java.io.ObjectInputStream ois)
		{
			ois.defaultReadObject();
		}
		
		public virtual Discount[] getDiscounts()
		{
			return discounts;
		}
		
		public virtual void  setDiscounts(Discount[] discounts)
		{
			this.discounts = discounts;
		}
		
		public virtual Weight getDimWeight()
		{
			return dimWeight;
		}
		
		public virtual void  setDimWeight(Weight dimWeight)
		{
			this.dimWeight = dimWeight;
		}
		
		public virtual Weight getOverSizeWeight()
		{
			return overSizeWeight;
		}
		
		public virtual void  setOverSizeWeight(Weight overSizeWeight)
		{
			this.overSizeWeight = overSizeWeight;
		}
		
		public virtual System.String getWeightMethod()
		{
			return weightMethod;
		}
		
		public virtual void  setWeightMethod(System.String weightMethod)
		{
			this.weightMethod = weightMethod;
		}
		
		public virtual Discount[] getRebates()
		{
			return rebates;
		}
		
		public virtual void  setRebates(Discount[] rebates)
		{
			this.rebates = rebates;
		}
		
		// These methods set attributes
		public virtual void setBaseCharge(double d)
		{
			baseCharge = d;
		}
		public virtual void setMinimumCharge(double d)
		{
			minimumCharge = d;
		}
		
		public virtual void setNetCharge(double d)
		{
			netCharge = d;
		}
		
		public virtual void setNetFreight(double d)
		{
			netFreight = d;
		}
		
		public virtual void setRebate(double d)
		{
			rebate = d;
		}
		
		public virtual void  setTotalFreightDiscount(double d)
		{
			totalFreightDiscount = d;
		}
		
		public virtual double getBaseCharge()
		{
			return baseCharge;
		}
		
		public virtual double getMinimumCharge()
		{
			return minimumCharge;
		}
		
		public virtual double getNetCharge()
		{
			return netCharge;
		}
		
		public virtual double getNetFreight()
		{
			return netFreight;
		}
		
		public virtual double getRebate()
		{
			return rebate;
		}
		
		public virtual double getTotalFreightDiscount()
		{
			return totalFreightDiscount;
		}
		
		public virtual System.String getMinChargeCode()
		{
			return minChargeCode;
		}
		
		public virtual void  setMinChargeCode(System.String minChargeCode)
		{
			this.minChargeCode = minChargeCode;
		}
		
		public override System.String ToString()
		{
			
			// Formatting is delegated to ObjectPrinter, passing this object with the label
			// "PackageRate" and 0.
			return com.priravik.rate.util.ObjectPrinter.convertPackageRateToString(this, "PackageRate", 0);
		}

        /// <summary>
        /// Adds getAmount of each non-null entry in discounts and skips null entries. A null or
        /// empty array gives 0, and rebates and surcharges are not counted. For amounts 2.5, null
        /// and 1.0 the result is 3.5.
        /// </summary>
        public virtual System.Double sumDiscounts()
		{
            double total = 0;
            if (discounts != null)
            { 
                for (int i=0; i < discounts.Length; i++)
                {
                    if (discounts[i] != null)
                    {
                        total += discounts[i].getAmount();                        
                    }
                }
                
            }
			return total;
		}
	}
}
