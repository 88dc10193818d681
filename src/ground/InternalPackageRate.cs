/*
 * Extends PackageRate with internal rating values: COD and declared value amounts, an integer type
 * and id, and premium-type and modifier strings. All are plain fields with getters and setters and
 * no checks.
 */
using System;

namespace com.priravik.rate.ground
{
	using com.priravik.rate;
	using com.priravik.rate.util;
	using java.io;
	public class InternalPackageRate : PackageRate, java.io.Serializable
	{
		/// <summary>
		/// Amounts are doubles stored without rounding or range checks, so negative values pass
		/// through the setters.
		/// </summary>
		private double codAmount;
		private double decValAmount;
		private int type;
		private System.String fhdPremType;
		private System.String modifier;
		private int internalId;
		private const long serialVersionUID = 1L;

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  setInternalId(int id)
		{
			internalId = id;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual int getInternalId()
		{
			return internalId;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  setCodAmount(double value)
		{
			codAmount = value;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual double getCodAmount()
		{
			return codAmount;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void  setDecValAmount(double value)
		{
			decValAmount = value;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual double getDecValAmount()
		{
			return decValAmount;
		}

		public virtual System.String getFhdPremType()
		{
			return fhdPremType;
		}

		public virtual void  setFhdPremType(System.String fhdPremType)
		{
			this.fhdPremType = fhdPremType;
		}

		public virtual System.String getModifier()
		{
			return modifier;
		}

		public virtual void  setModifier(System.String modifier)
		{
			this.modifier = modifier;
		}

		public virtual int getType()
		{
			return type;
		}

		public virtual void  setType(int type)
		{
			this.type = type;
		}

		/// <summary>
		/// Numbers start at zero and strings at empty rather than null. Callers can compare or
		/// concatenate fhdPremType and modifier without null checks until a setter stores null.
		/// </summary>
		public InternalPackageRate()
		{
			codAmount = 0.0;
			decValAmount = 0.0;
			type = 0;
			fhdPremType = "";
			modifier = "";
			internalId = 0;
		}
	}
}
