/*
 * Pairs a Surcharge_AKHIDataAccess with the DataAccessHelper it was built from. It has no load
 * method of its own, so callers reach the data through the public data field.
 */
namespace com.priravik.rate.express.DataComponents {
    using System;
    
    
    public class Surcharge_AKHIDataComponent {
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public com.priravik.rate.express.DataAccess.Surcharge_AKHIDataAccess data;
        
        private com.priravik.rate.service.DataAccessHelper helper;
        
        /// <summary>
        /// The access object is built over the same helper passed here, so both fields share it.
        /// </summary>
        public Surcharge_AKHIDataComponent(com.priravik.rate.service.DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new com.priravik.rate.express.DataAccess.Surcharge_AKHIDataAccess(helper);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
