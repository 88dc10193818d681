/*
 * Stores a weight as an amount plus a unit string. The constructors and setUnitOfMeasure normalize
 * the unit to "LBS" or "KGS" when the given text starts with l or k in any case. Unit conversion
 * goes through Conversions.toLbs and toKgs, chosen by a service code. The object is mutable, so a
 * Weight shared between holders changes for all of them.
 */
using System;

namespace com.priravik.rate
{
	using com.priravik.rate.ground;
	using com.priravik.rate.util;
	using java.io;
	public class Weight : java.io.Serializable
	{
		/// <summary>
		/// Service codes that toLB and toKG accept; any other char returns an unconverted copy.
		/// </summary>
		public const char SVC_EXPRESS = 'e';
		public const char SVC_GROUND = 'g';
		private System.String unitOfMeasure;
		private double amount;
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Compares unit text and exact double amount, so 1 KGS and 2.2046 LBS are not equal; null
		/// or another type gives false.
		/// </summary>
		public override bool Equals(System.Object o)
		{
			Weight other = o as Weight;
			if (other == null)
				return false;

			if (!com.ms.vjsharp.lang.StringImpl.equals(unitOfMeasure, other.unitOfMeasure))
				return false;
			if (amount != other.amount)
				return false;
			return true;
		}

		public Weight()
		{
			unitOfMeasure = "LBS";
			amount = 0.0;
		}

		/// <summary>
		/// A null source gives zero pounds, the same state as the default constructor.
		/// </summary>
		public Weight(Weight w)
		{
			if (w == null)
			{
				unitOfMeasure = "LBS";
				amount = 0.0;
			}
			else
			{
				unitOfMeasure = w.unitOfMeasure;
				amount = w.amount;
			}
		}

		public Weight(double newAmount, System.String uom)
		{
			amount = newAmount;
			// Null and empty both fall back to "LBS". After that only the first letter counts, so
			// "kilograms" becomes "KGS" and "lb" becomes "LBS". Text such as "oz" is stored
			// unchanged, and then both isLBS and isKGS return false.
			if (uom == null)
				uom = "LBS";
			else if (com.ms.vjsharp.lang.StringImpl.equals(uom, ""))
				uom = "LBS";
			unitOfMeasure = uom;
			if (com.ms.vjsharp.lang.StringImpl.charAt(com.ms.vjsharp.lang.StringImpl.toLowerCase(uom), 0) == 'l')
				unitOfMeasure = "LBS";
			else if (com.ms.vjsharp.lang.StringImpl.charAt(com.ms.vjsharp.lang.StringImpl.toLowerCase(uom), 0) == 'k')
				unitOfMeasure = "KGS";
		}

		public virtual double getAmount()
		{
			return (amount);
		}

		public virtual void  setAmount(double amount)
		{
			this.amount = amount;
		}

		/// <summary>
		/// Null, empty and text not starting with l or k are ignored and leave the stored unit as
		/// it was; the amount is never converted.
		/// </summary>
		public virtual void  setUnitOfMeasure(System.String unitOfMeasure)
		{
			if (unitOfMeasure == null)
				return ;
			if (com.ms.vjsharp.lang.StringImpl.equals(unitOfMeasure, ""))
				return ;
			if (com.ms.vjsharp.lang.StringImpl.charAt(com.ms.vjsharp.lang.StringImpl.toLowerCase(unitOfMeasure), 0) == 'l')
				this.unitOfMeasure = "LBS";
			else if (com.ms.vjsharp.lang.StringImpl.charAt(com.ms.vjsharp.lang.StringImpl.toLowerCase(unitOfMeasure), 0) == 'k')
				this.unitOfMeasure = "KGS";
		}

		public virtual System.String getUnitOfMeasure()
		{
			return unitOfMeasure;
		}

		/// <summary>
		/// The default branch returns a new Weight with the same amount and unit, unconverted.
		/// </summary>
		public virtual Weight toLB(char serviceType)
		{
			switch (serviceType)
			{
				case com.priravik.rate.Weight.SVC_GROUND:
					return com.priravik.rate.util.Conversions.toLbs(this);
				
				case com.priravik.rate.Weight.SVC_EXPRESS:
					return com.priravik.rate.util.Conversions.toLbs(this);
				
				default:
					return new Weight(amount, unitOfMeasure);
				
			}
		}
		public virtual Weight toKG(char serviceType)
		{
			switch (serviceType)
			{
				case com.priravik.rate.Weight.SVC_GROUND:
					return com.priravik.rate.util.Conversions.toKgs(this);
				
				case com.priravik.rate.Weight.SVC_EXPRESS:
					return com.priravik.rate.util.Conversions.toKgs(this);
				
				default:
					return new Weight(amount, unitOfMeasure);
				
			}
		}

		public override System.String ToString()
		{
			return com.priravik.rate.util.ObjectPrinter.convertWeightToString(this, "Weight", 0);
		}

		/// <summary>
		/// The match is case-sensitive, but mixed-case input still passes because the constructor
		/// and setter store the normalized "LBS".
		/// </summary>
		public virtual bool isLBS()
		{
			if (com.ms.vjsharp.lang.StringImpl.equals(unitOfMeasure, "LBS"))
				return true;
			return false;
		}

		public virtual bool isKGS()
		{
			if (com.ms.vjsharp.lang.StringImpl.equals(unitOfMeasure, "KGS"))
				return true;
			return false;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
