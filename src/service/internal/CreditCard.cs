/*
 * Internal copy of a card's type and number. It can be built from the public card class or from
 * another internal copy, and toExternal turns it back into the public class.
 */
using System;
namespace com.priravik.rate.service.@internal {
	public class CreditCard : Wrapper {
		public CreditCard() {
		}
		/// <summary>
		/// A null type or number on the source leaves that field at its empty-string default.
		/// </summary>
		public CreditCard(com.priravik.rate.CreditCard o) {
			if (o.getType() != null)
				type = String.Copy(o.getType());
			if (o.getNumber() != null)
				number = String.Copy(o.getNumber());
		}
		/// <summary>
		/// String.Copy throws ArgumentNullException on null, so both fields of o must be non-null
		/// here.
		/// </summary>
		public CreditCard(com.priravik.rate.service.@internal.CreditCard o) {
			type = String.Copy(o.type);
			number = String.Copy(o.number);
		}
		public virtual com.priravik.rate.CreditCard toExternal() {
			com.priravik.rate.CreditCard ExtObj = new com.priravik.rate.CreditCard();
			ExtObj.setType(safeStringCopy(type));
			ExtObj.setNumber(safeStringCopy(number));
			return (ExtObj);
		}
		public String type = "";
		public String number = "";
	}
}
