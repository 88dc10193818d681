/*
 * Loads earned-discount data for a meter through a shared cache, reading from the helper's data
 * directory only when the cache has no entry. The constructor builds the data-access object over
 * the same helper. load locks on that helper, so the cache check, the read and the cache fill
 * happen as one step for every caller sharing it.
 */
namespace com.priravik.rate.express.DataComponents {
    using System;
    
    
    public class EarnedDiscountDataComponent {
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public com.priravik.rate.express.DataAccess.EarnedDiscountDataAccess data;
        
        private com.priravik.rate.service.DataAccessHelper helper;
        
        public EarnedDiscountDataComponent(com.priravik.rate.service.DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new com.priravik.rate.express.DataAccess.EarnedDiscountDataAccess(helper);
        }
        
        /// <summary>
        /// The key is meterNumber/objectName, and accountNumber takes no part in it. For example,
        /// meter "123" with object "ED" uses key "123/ED" and reads the data directory followed by
        /// /123/ED. A result put in the cache is returned by later calls with the same meter and
        /// object instead of a new read.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
        public virtual com.priravik.rate.express.Entities.EarnedDiscount load(System.String meterNumber, System.String accountNumber, System.String objectName) {
            System.String key = (new java.lang.StringBuffer()).append(meterNumber).append("/").append(objectName).ToString();
            com.priravik.rate.express.Entities.EarnedDiscount result = null;
            lock (this.helper) {
                result = ((com.priravik.rate.express.Entities.EarnedDiscount)(this.helper.getCache().get(key)));
                if ((result == null)) {
                    result = this.data.load((new java.lang.StringBuffer()).append(helper.getDataDirectory()).append("/").append(key).ToString());
                    this.helper.getCache().put(key, result);
                }
            }
            return result;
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
