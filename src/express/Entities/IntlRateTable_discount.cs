/*
 * Holds one discount entry of an international rate table: a single character weight type and a
 * collection of discount breaks, behind plain getters and setters, with a copy constructor and a
 * shallow clone.
 */
namespace com.priravik.rate.express.Entities {
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class IntlRateTable_discount : java.io.Serializable {
		private new char discountWgtType;
		private com.priravik.rate.express.Entities.IntlRateTable_discountBreakCollection
			discountBreaks;

		public new virtual char getDiscountWgtType() {
			return discountWgtType;
		}

		public new virtual void setDiscountWgtType(char _discountWgtType) {
			discountWgtType = _discountWgtType;
		}

		public new virtual com.priravik.rate.express.Entities.IntlRateTable_discountBreakCollection
			getDiscountBreaks() {
			return discountBreaks;
		}

		public new virtual void
			setDiscountBreaks(com.priravik.rate.express.Entities.IntlRateTable_discountBreakCollection _discountBreaks) {
			discountBreaks = _discountBreaks;
		}

		public IntlRateTable_discount() {
		}

		/// <summary>
		/// Copies through the setters, so the new object refers to the same discount break
		/// collection instance as the source, and changes to that collection show in both; a null
		/// source throws on the first getter.
		/// </summary>
		public IntlRateTable_discount(
			com.priravik.rate.express.Entities.IntlRateTable_discount value) {
			setDiscountWgtType(value.getDiscountWgtType());
			setDiscountBreaks(value.getDiscountBreaks());
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override System.String ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
