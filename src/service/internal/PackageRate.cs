/*
 * Holds one package's rating result in an internal form with public fields, and converts it to and
 * from the public com.priravik.rate.PackageRate. Money amounts are kept as longs, converted with
 * Wrapper.toImp on the way in and Wrapper.impToDouble on the way out. Nested discounts, surcharges
 * and weights are wrapped in internal types that follow the same copy-and-toExternal pattern. Each
 * constructor first fills arrays with empty arrays, strings with empty strings and weights with
 * new Weight objects, so fields start non-null, and then overwrites them from its source.
 */
using System;

namespace com.priravik.rate.service.@internal
{
	
	public class PackageRate : Wrapper
	{
		
		public com.priravik.rate.service.@internal.Discount[] rebates;
		
		public System.String id;
		
		/// <summary>
		/// Money fields of type long hold the Wrapper.toImp form of the external double values.
		/// </summary>
		public long baseCharge;
		
		public long netCharge;
		
		public com.priravik.rate.service.@internal.Weight dimWeight;
		
		public long totalFreightDiscount;
		
		public long minimumCharge;
		
		public com.priravik.rate.service.@internal.Discount[] discounts;
		
		public System.String minChargeCode;
		
		public com.priravik.rate.service.@internal.Weight billingWeight;
		
		public com.priravik.rate.service.@internal.Weight overSizeWeight;
		
		public long rebate;
		
		public System.String weightMethod;
		
		public com.priravik.rate.service.@internal.Surcharge[] surcharges;
		
		public long netFreight;
		
		/// <summary>
		/// Not taken from the external object by the converting constructor and not written by
		/// toExternal; it is carried only from one internal copy to the next.
		/// </summary>
		public System.String rateMethod;
		
		/// <summary>
		/// Weights the express rater sets and converts to the request's unit with the others;
		/// manualBilledWeight is always present, extraWeight only when assessed.
		/// </summary>
		public com.priravik.rate.service.@internal.Weight manualBilledWeight = new com.priravik.rate.service.@internal.Weight();
		
		public com.priravik.rate.service.@internal.Weight extraWeight;
		
		/// <summary>
		/// Leaves all money fields at 0, weights empty and arrays empty. manualBilledWeight comes
		/// from its field initializer, and extraWeight stays null.
		/// </summary>
		public PackageRate()
		{
			this.rebates = new com.priravik.rate.service.@internal.Discount[0];
			this.id = "";
			this.dimWeight = new com.priravik.rate.service.@internal.Weight();
			this.discounts = new com.priravik.rate.service.@internal.Discount[0];
			this.minChargeCode = "";
			this.billingWeight = new com.priravik.rate.service.@internal.Weight();
			this.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
			this.weightMethod = "";
			this.surcharges = new com.priravik.rate.service.@internal.Surcharge[0];
			this.rateMethod = "";
		}
		
		/// <summary>
		/// Builds from the external object. Null strings and weights keep the defaults set just
		/// above, while rateMethod, manualBilledWeight and extraWeight are not read from the
		/// source, so they stay "", a fresh Weight and null.
		/// </summary>
		public PackageRate(com.priravik.rate.PackageRate o)
		{
			this.rebates = new com.priravik.rate.service.@internal.Discount[0];
			this.id = "";
			this.dimWeight = new com.priravik.rate.service.@internal.Weight();
			this.discounts = new com.priravik.rate.service.@internal.Discount[0];
			this.minChargeCode = "";
			this.billingWeight = new com.priravik.rate.service.@internal.Weight();
			this.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
			this.weightMethod = "";
			this.surcharges = new com.priravik.rate.service.@internal.Surcharge[0];
			this.rateMethod = "";
			// Replaces the empty default with an array of the source's length, and wraps each
			// external Discount in a new internal one.
			this.rebates = new com.priravik.rate.service.@internal.Discount[o.getRebates().Length];
			for (int i = 0; i < o.getRebates().Length; i++)
				this.rebates[i] = new com.priravik.rate.service.@internal.Discount(o.getRebates()[i]);
			if (o.getId() != null)
				this.id = o.getId();
			// Each external money value goes through Wrapper.toImp into the long form the internal
			// fields use.
			this.baseCharge = Wrapper.toImp(o.getBaseCharge());
			this.netCharge = Wrapper.toImp(o.getNetCharge());
			if (o.getDimWeight() != null)
				this.dimWeight = new com.priravik.rate.service.@internal.Weight(o.getDimWeight());
			this.totalFreightDiscount = Wrapper.toImp(o.getTotalFreightDiscount());
			this.minimumCharge = Wrapper.toImp(o.getMinimumCharge());
			this.discounts = new com.priravik.rate.service.@internal.Discount[o.getDiscounts().Length];
			for (int i = 0; i < o.getDiscounts().Length; i++)
				this.discounts[i] = new com.priravik.rate.service.@internal.Discount(o.getDiscounts()[i]);
			if (o.getMinChargeCode() != null)
				this.minChargeCode = o.getMinChargeCode();
			if (o.getBillingWeight() != null)
				this.billingWeight = new com.priravik.rate.service.@internal.Weight(o.getBillingWeight());
			if (o.getOverSizeWeight() != null)
				this.overSizeWeight = new com.priravik.rate.service.@internal.Weight(o.getOverSizeWeight());
			this.rebate = Wrapper.toImp(o.getRebate());
			if (o.getWeightMethod() != null)
				this.weightMethod = o.getWeightMethod();
			this.surcharges = new com.priravik.rate.service.@internal.Surcharge[o.getSurcharges().Length];
			for (int i = 0; i < o.getSurcharges().Length; i++)
				this.surcharges[i] = new com.priravik.rate.service.@internal.Surcharge(o.getSurcharges()[i]);
			this.netFreight = Wrapper.toImp(o.getNetFreight());
		}
		
		/// <summary>
		/// Makes a deep copy of another internal object: new arrays with each element copied, and
		/// each Weight rebuilt with its copy constructor. Strings and longs are assigned directly;
		/// extraWeight is the only member checked for null.
		/// </summary>
		public PackageRate(com.priravik.rate.service.@internal.PackageRate o)
		{
			this.rebates = new com.priravik.rate.service.@internal.Discount[0];
			this.id = "";
			this.dimWeight = new com.priravik.rate.service.@internal.Weight();
			this.discounts = new com.priravik.rate.service.@internal.Discount[0];
			this.minChargeCode = "";
			this.billingWeight = new com.priravik.rate.service.@internal.Weight();
			this.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
			this.weightMethod = "";
			this.surcharges = new com.priravik.rate.service.@internal.Surcharge[0];
			this.rateMethod = "";
			this.rebates = new com.priravik.rate.service.@internal.Discount[o.rebates.Length];
			for (int i = 0; i < o.rebates.Length; i++)
				this.rebates[i] = new com.priravik.rate.service.@internal.Discount(o.rebates[i]);
			this.id = o.id;
			this.baseCharge = o.baseCharge;
			this.netCharge = o.netCharge;
			this.dimWeight = new com.priravik.rate.service.@internal.Weight(o.dimWeight);
			this.totalFreightDiscount = o.totalFreightDiscount;
			this.minimumCharge = o.minimumCharge;
			this.discounts = new com.priravik.rate.service.@internal.Discount[o.discounts.Length];
			for (int i = 0; i < o.discounts.Length; i++)
				this.discounts[i] = new com.priravik.rate.service.@internal.Discount(o.discounts[i]);
			this.minChargeCode = o.minChargeCode;
			this.billingWeight = new com.priravik.rate.service.@internal.Weight(o.billingWeight);
			this.overSizeWeight = new com.priravik.rate.service.@internal.Weight(o.overSizeWeight);
			// Replaces the Weight from the field initializer with a copy of the source's, so the
			// two objects never share it.
			this.manualBilledWeight = new com.priravik.rate.service.@internal.Weight(o.manualBilledWeight);
			if (o.extraWeight != null)
				this.extraWeight = new com.priravik.rate.service.@internal.Weight(o.extraWeight);
			this.rebate = o.rebate;
			this.weightMethod = o.weightMethod;
			this.surcharges = new com.priravik.rate.service.@internal.Surcharge[o.surcharges.Length];
			for (int i = 0; i < o.surcharges.Length; i++)
				this.surcharges[i] = new com.priravik.rate.service.@internal.Surcharge(o.surcharges[i]);
			this.netFreight = o.netFreight;
			this.rateMethod = o.rateMethod;
		}
		
		/// <summary>
		/// Builds a new external PackageRate. Strings pass through Wrapper.safeStringCopy and money
		/// through Wrapper.impToDouble; rateMethod, manualBilledWeight and extraWeight are not
		/// written to it.
		/// </summary>
		public virtual com.priravik.rate.PackageRate toExternal()
		{
			com.priravik.rate.PackageRate _external = new com.priravik.rate.PackageRate();
			// When an array field has been set to null, its setter on the external object is
			// skipped, and the external object keeps whatever it starts with.
			if (this.rebates != null)
			{
				com.priravik.rate.Discount[] externalRebates = new com.priravik.rate.Discount[this.rebates.Length];
				for (int i = 0; i < this.rebates.Length; i++)
					externalRebates[i] = this.rebates[i].toExternal();
				_external.setRebates(externalRebates);
			}
			_external.setId(Wrapper.safeStringCopy(this.id));
			_external.setBaseCharge(Wrapper.impToDouble(this.baseCharge));
			_external.setNetCharge(Wrapper.impToDouble(this.netCharge));
			// Each Weight is converted only when non-null; otherwise setDimWeight and the other
			// weight setters are not called.
			if (this.dimWeight != null)
				_external.setDimWeight(this.dimWeight.toExternal());
			_external.setTotalFreightDiscount(Wrapper.impToDouble(this.totalFreightDiscount));
			_external.setMinimumCharge(Wrapper.impToDouble(this.minimumCharge));
			if (this.discounts != null)
			{
				com.priravik.rate.Discount[] externalDiscounts = new com.priravik.rate.Discount[this.discounts.Length];
				for (int i = 0; i < this.discounts.Length; i++)
					externalDiscounts[i] = this.discounts[i].toExternal();
				_external.setDiscounts(externalDiscounts);
			}
			_external.setMinChargeCode(Wrapper.safeStringCopy(this.minChargeCode));
			if (this.billingWeight != null)
				_external.setBillingWeight(this.billingWeight.toExternal());
			if (this.overSizeWeight != null)
				_external.setOverSizeWeight(this.overSizeWeight.toExternal());
			_external.setRebate(Wrapper.impToDouble(this.rebate));
			_external.setWeightMethod(Wrapper.safeStringCopy(this.weightMethod));
			if (this.surcharges != null)
			{
				com.priravik.rate.Surcharge[] externalSurcharges = new com.priravik.rate.Surcharge[this.surcharges.Length];
				for (int i = 0; i < this.surcharges.Length; i++)
					externalSurcharges[i] = this.surcharges[i].toExternal();
				_external.setSurcharges(externalSurcharges);
			}
			// netFreight is the last value set; the external object is complete at this point and
			// is returned.
			_external.setNetFreight(Wrapper.impToDouble(this.netFreight));
			return _external;
		}
	}
}
