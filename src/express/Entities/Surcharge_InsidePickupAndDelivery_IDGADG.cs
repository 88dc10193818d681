/*
 * Serializable surcharge record that derives from Surcharge_dtl and keeps its own fields for
 * surcharge code, product code, amount, discount waiver percent, notUsed1 and product waiver
 * percents, overriding the base accessors to use them. It adds a per-pound charge. The copy
 * constructor copies all of these, and also the notUsed2 and tier values reached through inherited
 * accessors.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class Surcharge_InsidePickupAndDelivery_IDGADG : Surcharge_dtl, java.io.Serializable
    {
        private int surchargeCode;
        private int productCode;
        private int surchargeAmount;
        private int discountWaiverPercent;
        private int perPoundCharge;
        private string notUsed1;
        /// <summary>
        /// The array is stored and returned by reference, so a caller or a copy that changes its
        /// elements changes this object too.
        /// </summary>
        private long[] productWaiverPercent;

        public override int getSurchargeCode() => this.surchargeCode;

        public override void setSurchargeCode(int _surchargeCode) => this.surchargeCode = _surchargeCode;

        public override int getProductCode() => this.productCode;

        public override void setProductCode(int _productCode) => this.productCode = _productCode;

        public override int getSurchargeAmount() => this.surchargeAmount;

        public override void setSurchargeAmount(int _surchargeAmount) => this.surchargeAmount = _surchargeAmount;

        public override int getDiscountWaiverPercent() => this.discountWaiverPercent;

        public override void setDiscountWaiverPercent(int _discountWaiverPercent) => this.discountWaiverPercent = _discountWaiverPercent;

        /// <summary>
        /// Not an override: the per-pound charge exists only on this subclass, so code holding a
        /// Surcharge_dtl cannot reach it without a cast.
        /// </summary>
        public virtual int getPerPoundCharge() => this.perPoundCharge;

        public virtual void setPerPoundCharge(int _perPoundCharge) => this.perPoundCharge = _perPoundCharge;

        public override string getNotUsed1() => this.notUsed1;

        public override void setNotUsed1(string _notUsed1) => this.notUsed1 = _notUsed1;

        public override long[] getProductWaiverPercent() => this.productWaiverPercent;

        public override void setProductWaiverPercent(long[] _productWaiverPercent) => this.productWaiverPercent = _productWaiverPercent;

        /// <summary>
        /// Leaves the int fields at 0 and the string and array fields null.
        /// </summary>
        public Surcharge_InsidePickupAndDelivery_IDGADG()
        {
        }

        public Surcharge_InsidePickupAndDelivery_IDGADG(Surcharge_InsidePickupAndDelivery_IDGADG value)
        {
            this.setSurchargeCode(value.getSurchargeCode());
            this.setProductCode(value.getProductCode());
            this.setSurchargeAmount(value.getSurchargeAmount());
            this.setDiscountWaiverPercent(value.getDiscountWaiverPercent());
            this.setPerPoundCharge(value.getPerPoundCharge());
            this.setNotUsed1(value.getNotUsed1());
            // notUsed2 and tier are not overridden in this class, so these two lines go through
            // Surcharge_dtl's own accessors.
            this.setNotUsed2(value.getNotUsed2());
            this.setProductWaiverPercent(value.getProductWaiverPercent());
            this.setTier(value.getTier());
        }
    }
}
