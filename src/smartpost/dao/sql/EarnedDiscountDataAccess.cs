#region Using directives

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using JavaLangRuntimeException = java.lang.RuntimeException;
using JavaRateEarnedDiscountsEntitiesEarnedDiscounts = com.priravik.rate.smartpost.Entities.EarnedDiscountCollection;
using JavaIoIOException = java.io.IOException;

#endregion

namespace com.priravik.rate.smartpost.dao.sql
{
	// This class is a placeholder only, since there is currently no SQL-based
	// data implementation available for this component.  Its data operations throw a
	// RuntimeException when invoked.
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/EarnedDiscountDataAccessInterface;")]
	public class EarnedDiscountDataAccess : EarnedDiscountDataAccessInterface
	{
		/// <summary>
		/// The helper is stored but never read by any method here, since every data operation
		/// throws before touching it.
		/// </summary>
		private com.priravik.rate.ground.dao.DataAccessHelper dah;

		public EarnedDiscountDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah)
		{
			this.dah = null;
			this.dah = dah;
		}

		/// <summary>
		/// Despite the declared IOException, this always throws an unchecked RuntimeException, so
		/// callers catching only IOException will not stop it.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual JavaRateEarnedDiscountsEntitiesEarnedDiscounts importTextByAccountNumberAndProductCodeAndDiscountCode(string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("importText operations not supported in sql data access layer");
		}
		/// <summary>
		/// Always throws a RuntimeException; nothing is written for any argument values, including
		/// null.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void saveByAccountNumberAndProductCodeAndDiscountCode(JavaRateEarnedDiscountsEntitiesEarnedDiscounts col,string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("save operations not supported in sql data access layer");
		}
		/// <summary>
		/// Always throws a RuntimeException regardless of the collection passed.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportTextByAccountNumberAndProductCodeAndDiscountCode(JavaRateEarnedDiscountsEntitiesEarnedDiscounts col,string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("exportText operations not supported in sql data access layer");
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Runs the runtime's clone check first so a type that does not allow cloning fails
			// here instead of returning a shallow copy.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
