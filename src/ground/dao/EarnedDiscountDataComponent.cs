/*
 * Exposes the two earned-discount lookups. It resolves the backing
 * EarnedDiscountDataAccessInterface once, in the constructor, from the DataAccessHelper. load and
 * lookUpEarnedDiscount pass their arguments straight to that object and return its collection
 * unchanged, and any RatingException propagates to the caller.
 */
using System;
using java.lang;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <summary>
	/// Exposes earned discount lookups and passes every call to the data field.
	/// </summary>
	public  class EarnedDiscountDataComponent
	{
		 /// <summary>
		 /// Public and set once by the constructor, so a caller can swap in another implementation
		 /// after construction.
		 /// </summary>
		 [com.ms.vjsharp.cor.JavaFlags(0)]
		 public EarnedDiscountDataAccessInterface data;
		
		private DataAccessHelper helper;

		/// <summary> Uses the EarnedDiscountDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public EarnedDiscountDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// helper must not be null. The object it returns for "EarnedDiscountDataAccess" must
			// implement EarnedDiscountDataAccessInterface, otherwise the cast throws here rather
			// than at the first lookup.
			data = (EarnedDiscountDataAccessInterface) helper.getDataAccess("EarnedDiscountDataAccess");
		}
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual EarnedDiscountCollection load(System.String accountNumber)
		{
			return data.load(accountNumber);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual EarnedDiscountCollection lookUpEarnedDiscount(System.String accountNumber, System.String discountCd, int serviceCode)
		{
			// serviceCode is an int here and is passed through unchanged, together with the
			// account number and discount code.
			return data.lookUpEarnedDiscount(accountNumber, discountCd, serviceCode);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
