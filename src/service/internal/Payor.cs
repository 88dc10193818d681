/*
 * Internal form of a payor, convertible to and from the external com.priravik.rate.Payor. Every
 * field first gets an empty string or a new CreditCard, and the constructor from the external type
 * overwrites only fields that are non-null there, so external nulls become these defaults. The
 * copy constructor takes each field from another internal Payor, and toExternal builds a fresh
 * external Payor, passing strings through safeStringCopy and converting the card with
 * CreditCard.toExternal.
 */
namespace com.priravik.rate.service.@internal
{
	
	using System;
	
	public class Payor : Wrapper
	{
		//members
		public System.String payorType;
		public CreditCard creditCard;
		public System.String paymentType;
		public System.String billAccountNumber;
		
		/// <summary> Default constructor.</summary>
		public Payor()
		{
			this.payorType = ("");
			this.creditCard = new CreditCard();
			this.paymentType = ("");
			this.billAccountNumber = ("");
		}

		public Payor(com.priravik.rate.Payor o)
		{
			this.payorType = ("");
			this.creditCard = new CreditCard();
			this.paymentType = ("");
			this.billAccountNumber = ("");
			if (o.getPayorType() != null)
				this.payorType = System.String.Copy(o.getPayorType());
			if (o.getCreditCard() != null)
				this.creditCard = new CreditCard(o.getCreditCard());
			if (o.getPaymentType() != null)
				this.paymentType = System.String.Copy(o.getPaymentType());
			if (o.getBillAccountNumber() != null)
				this.billAccountNumber = System.String.Copy(o.getBillAccountNumber());
		}
		
		/// <summary> Copy constructor.</summary>
		public Payor(Payor o)
		{
			this.payorType = ("");
			this.creditCard = new CreditCard();
			this.paymentType = ("");
			this.billAccountNumber = ("");
			// String.Copy throws on a null argument, so each string field of o must be non-null
			// here.
			this.payorType = System.String.Copy(o.payorType);
			this.creditCard = new CreditCard(o.creditCard);
			this.paymentType = System.String.Copy(o.paymentType);
			this.billAccountNumber = System.String.Copy(o.billAccountNumber);
		}
		
		/// <summary> Converts the internal representation of the object
		/// to the external one receievd by the user
		/// </summary>
		public virtual com.priravik.rate.Payor toExternal()
		{
			com.priravik.rate.Payor toreturn = new com.priravik.rate.Payor();
			toreturn.setPayorType(safeStringCopy(this.payorType));
			// When the card has been set to null, no card is set on the external payor.
			if (this.creditCard != null)
				toreturn.setCreditCard(this.creditCard.toExternal());
			toreturn.setPaymentType(safeStringCopy(this.paymentType));
			toreturn.setBillAccountNumber(safeStringCopy(this.billAccountNumber));
			return toreturn;
		}
	}
}
