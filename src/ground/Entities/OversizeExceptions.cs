/*
 * Holds an oversize exception for an account: an account number, an oversize type, and two
 * integers, oversizeLbs and oversizeKg. Each has a getter and setter, and the type is serializable
 * through java.io.Serializable. The copy constructor and equals both work field by field through
 * the virtual accessors, so a subclass that overrides them changes what is copied and compared.
 * equals compares the strings with StringImpl.equals and the integers with !=, and returns false
 * at the first difference.
 */
using System;

namespace com.priravik.rate.ground.Entities
{
    public class OversizeExceptions : java.io.Serializable
    {
        private String accountNumber;
        private String oversizeType;
        private int oversizeLbs;
        private int oversizeKg;
        /// <summary>
        /// The Java serialization version identifier; changing it makes forms that were serialized
        /// earlier incompatible.
        /// </summary>
        private const long serialVersionUID = 1L;
        public virtual String getAccountNumber()
        {
            return accountNumber;
        }
        public virtual void setAccountNumber(String _accountNumber)
        {
            this.accountNumber = _accountNumber;
        }
        public virtual String getOversizeType()
        {
            return oversizeType;
        }
        public virtual void setOversizeType(String _oversizeType)
        {
            this.oversizeType = _oversizeType;
        }
        public virtual int getOversizeLbs()
        {
            return oversizeLbs;
        }
        public virtual void setOversizeLbs(int _oversizeLbs)
        {
            this.oversizeLbs = _oversizeLbs;
        }
        public virtual int getOversizeKg()
        {
            return oversizeKg;
        }
        public virtual void setOversizeKg(int _oversizeKg)
        {
            this.oversizeKg = _oversizeKg;
        }
        /// <summary>
        /// value must be non-null, and the string fields are shared with it, not copied.
        /// </summary>
        public OversizeExceptions(OversizeExceptions value)
        {
            this.setAccountNumber(value.getAccountNumber());
            this.setOversizeType(value.getOversizeType());
            this.setOversizeLbs(value.getOversizeLbs());
            this.setOversizeKg(value.getOversizeKg());
        }
        public OversizeExceptions()
        {
        }
        /// <summary>
        /// A separate lowercase overload, not an override of Object.Equals, and GetHashCode is not
        /// overridden either. .NET collections and == therefore still compare by reference. value
        /// must be non-null.
        /// </summary>
        public virtual bool equals(OversizeExceptions value)
        {
            if (!com.ms.vjsharp.lang.StringImpl.equals(this.getAccountNumber(), value.getAccountNumber()))
                return false;
            if (!com.ms.vjsharp.lang.StringImpl.equals(this.getOversizeType(), value.getOversizeType()))
                return false;
            if (this.getOversizeLbs() != value.getOversizeLbs())
                return false;
            if (this.getOversizeKg() != value.getOversizeKg())
                return false;
            return true;
        }
        
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
