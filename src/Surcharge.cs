/*
 * Holds one surcharge as a code, a description and an amount, with blank, field-by-field and
 * copying constructors plus plain getters and setters. It is java.io.Serializable with a fixed
 * serialVersionUID, and its text form comes from ObjectPrinter.
 */
using System;
using com.priravik.rate.util;
using java.io;

namespace com.priravik.rate
{
    public class Surcharge : java.io.Serializable
    {		
        private String code;
        private double amount;
        private String description;

        /// <summary>
        /// Fixed stream version for java.io serialization; streams written under another value are
        /// rejected when read back.
        /// </summary>
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Equality looks only at the amount, so surcharges with different codes but the same
        /// amount compare equal. An object of another type, or null, gives false.
        /// </summary>
        public override bool Equals(object o)
	    {
		    Surcharge other = o as Surcharge;
		    if (other == null)
				return false;
		    // Exact double comparison with no tolerance: 2.5 and 2.50 match, but an amount
		    // computed as 0.1 + 0.2 does not match 0.3.
		    if (amount != other.amount)
				return false;
		    else
				return true;
	    }

        public Surcharge()
        {}

        public Surcharge(String code, String description, double amount)
        {
            this.code = code;
            this.description = description;
            this.amount = amount;
        }

        public Surcharge(Surcharge s)
        {
            // Copies through the getters, so a subclass overriding them decides what is copied; a
            // null s throws NullReferenceException.
            code = s.getCode();
            amount = s.getAmount();
            description = s.getDescription();
        }

        public virtual String getCode()
        {
            return code;
        }

        public virtual void setCode(String code)
        {
            this.code = code;
        }

        public virtual void setAmount(double amount)
        {
            this.amount = amount;
        }

        public virtual double getAmount()
        {
            return amount;
        }

        public virtual void setDescription(String description)
        {
            this.description = description;
        }

        public virtual String getDescription()
        {
            return description;
        }

        public override String ToString()
        {
            return ObjectPrinter.convertSurchargeToString(this, "Surcharge", 0);
        }            
    }
}
