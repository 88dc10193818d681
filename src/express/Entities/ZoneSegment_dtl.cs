/*
 * Holds one record of service number, rating type char, two integer divisor factors, a divisor
 * type letter and a freight flag string. Values come in through the six-argument constructor or
 * the setters, and the copy constructor duplicates them. The divisor type is set from an integer
 * code but read back as a letter.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	using java.io;
	public class ZoneSegment_dtl : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		/// <summary>
		/// One of "B", "O" or "T", or null when setDimDivisorType got a code outside 1 to 3.
		/// </summary>
		private System.String dimDivisorType;
		private System.String freightFlag;
		private int service;
		private char ratingType;
		private int dimDivisorFactor;
		private int lessthanCCFootdimDivisorFactor;

		public virtual System.String getDimDivisorType()
		{
			return dimDivisorType;
		}

		/// <summary>
		/// Maps codes 1, 2 and 3 to "B", "O" and "T". Any other code, 0 included, sets the type to
		/// null and overwrites an earlier letter.
		/// </summary>
		public virtual void  setDimDivisorType(int dllDimDivisorType)
		{
			switch (dllDimDivisorType)
			{

				case 1:  dimDivisorType = "B";
					 break;

				case 2:  dimDivisorType = "O";
					 break;

				case 3:  dimDivisorType = "T";
					 break;

				default:  dimDivisorType = null;
					 break;
			}
		}

		public virtual System.String getFreightFlag()
		{
			return freightFlag;
		}

		public virtual void  setFreightFlag(System.String freightFlag)
		{
			this.freightFlag = freightFlag;
		}

		public virtual int getService()
		{
			return service;
		}

		public virtual void  setService(int _service)
		{
			this.service = _service;
		}

		public virtual char getRatingType()
		{
			return ratingType;
		}

		public virtual void  setRatingType(char _ratingType)
		{
			this.ratingType = _ratingType;
		}

		public virtual int getDimDivisorFactor()
		{
			return dimDivisorFactor;
		}

		public virtual void  setDimDivisorFactor(int _dimDivisorFactor)
		{
			dimDivisorFactor = _dimDivisorFactor;
		}

		public virtual int getLessthanCCFootdimDivisorFactor()
		{
			return lessthanCCFootdimDivisorFactor;
		}

		public virtual void  setLessthanCCFootdimDivisorFactor(int _lessthanCCFootdimDivisorFactor)
		{
			lessthanCCFootdimDivisorFactor = _lessthanCCFootdimDivisorFactor;
		}

		/// <summary>
		/// The freight flag starts as an empty string, not null, and Equals treats empty and null
		/// as different.
		/// </summary>
		public ZoneSegment_dtl()
		{
			dimDivisorType = null;
			freightFlag = "";
		}

		/// <summary>
		/// dimDivisor and lessorDivisor fill the two factor fields. dimDivisorType is the integer
		/// code passed to setDimDivisorType, so 2 stores "O".
		/// </summary>
		public ZoneSegment_dtl(int service, char ratingType, int dimDivisor, int lessorDivisor, int dimDivisorType, System.String freightFlag)
		{
			this.dimDivisorType = null;
			this.freightFlag = "";
			this.service = service;
			this.ratingType = ratingType;
			this.dimDivisorFactor = dimDivisor;
			this.lessthanCCFootdimDivisorFactor = lessorDivisor;
			setDimDivisorType(dimDivisorType);
			this.freightFlag = com.ms.vjsharp.lang.StringImpl.createString(freightFlag);
		}

		/// <summary>
		/// Copies the stored letter directly, because setDimDivisorType only accepts the integer
		/// code. A null value throws on the first getter call.
		/// </summary>
		public ZoneSegment_dtl(ZoneSegment_dtl value)
		{
			dimDivisorType = value.getDimDivisorType();
			freightFlag = value.getFreightFlag();
			setService(value.getService());
			setRatingType(value.getRatingType());
			setDimDivisorFactor(value.getDimDivisorFactor());
			setLessthanCCFootdimDivisorFactor(value.getLessthanCCFootdimDivisorFactor());
		}

		/// <summary>
		/// Compares every field; two null strings match, null versus non-null does not. Null or
		/// another type gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			ZoneSegment_dtl other = obj as ZoneSegment_dtl;
			if (other == null)
				return false;
			// The integer and char fields are checked first; the string comparisons below run only
			// when all four match.
			if (this.service != other.service)
				return false;
			if (this.ratingType != other.ratingType)
				return false;
			if (this.dimDivisorFactor != other.dimDivisorFactor)
				return false;
			if (this.lessthanCCFootdimDivisorFactor != other.lessthanCCFootdimDivisorFactor)
				return false;
			if (dimDivisorType != null && other.dimDivisorType != null)
			{
				if (!com.ms.vjsharp.lang.StringImpl.equals(dimDivisorType, other.dimDivisorType))
					return false;
			}
			else if (dimDivisorType != null || other.dimDivisorType != null)
				return false;
			if (freightFlag != null && other.freightFlag != null)
			{
				if (!com.ms.vjsharp.lang.StringImpl.equals(freightFlag, other.freightFlag))
					return false;
			}
			else if (freightFlag != null || other.freightFlag != null)
				return false;
			return true;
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
