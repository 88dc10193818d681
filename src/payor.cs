/*
 * Holds payment details, each with a getter and setter: a CreditCard object, a payor type, a bill
 * account number and a payment type. It is serializable through java.io.Serializable. ToString
 * hands the formatting to ObjectPrinter.convertPayorToString with the label "Payor".
 */
using System;

namespace com.priravik.rate
{
    public class Payor : java.io.Serializable
    {
        
        private CreditCard creditCard;
        private String payorType;
        private String billAccountNumber;
        private String paymentType;
        /// <summary>
        /// The Java serialization version identifier; changing it makes forms that were serialized
        /// earlier incompatible.
        /// </summary>
        private const long serialVersionUID = 1L;
        public Payor()
        {
        }
        public virtual CreditCard getCreditCard()
        {
            return creditCard;
        }
        public virtual void setCreditCard(CreditCard creditCard)
        {
            this.creditCard = creditCard;
        }
        public virtual void setPayorType(String payorType)
        {
            this.payorType = payorType;
        }
        public virtual String getPayorType()
        {
            return payorType;
        }
        public virtual void setBillAccountNumber(String billAccountNumber)
        {
            this.billAccountNumber = billAccountNumber;
        }
        public virtual String getBillAccountNumber()
        {
            return billAccountNumber;
        }
        public virtual void setPaymentType(String paymentType)
        {
            this.paymentType = paymentType;
        }
        public virtual String getPaymentType()
        {
            return paymentType;
        }
        
        /// <summary>
        /// Java serialization finds these private hooks by their signature. Both only call the
        /// default mechanism, so the stored form is the default one for these fields.
        /// </summary>
        private void writeObject(java.io.ObjectOutputStream oos)
        {
            oos.defaultWriteObject();
        }
        
        private void readObject(java.io.ObjectInputStream ois)
        {
            ois.defaultReadObject();
        }
        
        public override String ToString()
        {
            return com.priravik.rate.util.ObjectPrinter.convertPayorToString(this, "Payor", 0);
        }
        
        /// <summary>
        /// Returns a shallow copy, so the original and the copy share one CreditCard object.
        /// </summary>
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
