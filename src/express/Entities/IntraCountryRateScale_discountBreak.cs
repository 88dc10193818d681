/*
 * Holds one break of thirteen long values behind virtual get/set pairs. They are the begin and end
 * weights, the discount, rebate and minimum charge amounts, a parallel HW-prefixed set of five,
 * and discWeightMin. The copy constructor moves every field across through those accessors, so the
 * new object holds its own values. No member checks or relates the values; whatever is set is
 * returned unchanged.
 */
namespace com.priravik.rate.express.Entities
{
    public class IntraCountryRateScale_discountBreak : java.io.Serializable
    {
        /// <summary>
        /// No check keeps beginWeight at or below endWeight; both are stored exactly as set.
        /// </summary>
        private long beginWeight;
        private long endWeight;
        /// <summary>
        /// Dollar and percent amounts are both plain longs, and nothing in this class fixes their
        /// unit or scale, so readers must match however the producer encoded them.
        /// </summary>
        private long dollarDiscount;
        private long pctDiscount;
        private long dollarRebate;
        private long pctRebate;
        private long minimumCharge;
        /// <summary>
        /// These five mirror dollarDiscount, pctDiscount, dollarRebate, pctRebate and minimumCharge
        /// one for one but are stored independently; setting one set leaves the other untouched.
        /// </summary>
        private long HWDollarDiscount;
        private long HWPctDiscount;
        private long HWDollarRebate;
        private long HWPctRebate;
        private long HWMinimumCharge;
        private long discWeightMin;

        /// <summary>
        /// Accessors are virtual, so a subclass override also changes what the copy constructor
        /// reads and writes.
        /// </summary>
        public virtual long getBeginWeight        () { return this.beginWeight         ; }
        public virtual void setBeginWeight        (long _beginWeight        ) { this.beginWeight           = _beginWeight        ; }
        public virtual long getEndWeight          () { return this.endWeight           ; }
        public virtual void setEndWeight          (long _endWeight          ) { this.endWeight             = _endWeight          ; }
        public virtual long getDollarDiscount     () { return this.dollarDiscount      ; }
        public virtual void setDollarDiscount     (long _dollarDiscount     ) { this.dollarDiscount        = _dollarDiscount     ; }
        public virtual long getPctDiscount        () { return this.pctDiscount         ; }
        public virtual void setPctDiscount        (long _pctDiscount        ) { this.pctDiscount           = _pctDiscount        ; }
        public virtual long getDollarRebate       () { return this.dollarRebate        ; }
        public virtual void setDollarRebate       (long _dollarRebate       ) { this.dollarRebate          = _dollarRebate       ; }
        public virtual long getPctRebate          () { return this.pctRebate           ; }
        public virtual void setPctRebate          (long _pctRebate          ) { this.pctRebate             = _pctRebate          ; }
        public virtual long getMinimumCharge      () { return this.minimumCharge       ; }
        public virtual void setMinimumCharge      (long _minimumCharge      ) { this.minimumCharge         = _minimumCharge      ; }
        public virtual long getHWDollarDiscount   () { return this.HWDollarDiscount    ; }
        public virtual void setHWDollarDiscount   (long _HWDollarDiscount   ) { this.HWDollarDiscount      = _HWDollarDiscount   ; }
        public virtual long getHWPctDiscount      () { return this.HWPctDiscount       ; }
        public virtual void setHWPctDiscount      (long _HWPctDiscount      ) { this.HWPctDiscount         = _HWPctDiscount      ; }
        public virtual long getHWDollarRebate     () { return this.HWDollarRebate      ; }
        public virtual void setHWDollarRebate     (long _HWDollarRebate     ) { this.HWDollarRebate        = _HWDollarRebate     ; }
        public virtual long getHWPctRebate        () { return this.HWPctRebate         ; }
        public virtual void setHWPctRebate        (long _HWPctRebate        ) { this.HWPctRebate           = _HWPctRebate        ; }
        public virtual long getHWMinimumCharge    () { return this.HWMinimumCharge     ; }
        public virtual void setHWMinimumCharge    (long _HWMinimumCharge    ) { this.HWMinimumCharge       = _HWMinimumCharge    ; }
        public virtual long getDiscWeightMin      () { return this.discWeightMin       ; }
        public virtual void setDiscWeightMin      (long _discWeightMin      ) { this.discWeightMin         = _discWeightMin      ; }

        /// <summary>
        /// Leaves all thirteen fields at zero.
        /// </summary>
        public IntraCountryRateScale_discountBreak() {
        }

        /// <summary>
        /// Copies by reading each getter of value and calling the matching setter on this object;
        /// all fields are longs, so source and copy share no state afterwards. A null value throws
        /// NullReferenceException at the first getter.
        /// </summary>
        public IntraCountryRateScale_discountBreak(IntraCountryRateScale_discountBreak value) {
            this.setBeginWeight(value.getBeginWeight());
            this.setEndWeight(value.getEndWeight());
            this.setDollarDiscount(value.getDollarDiscount());
            this.setPctDiscount(value.getPctDiscount());
            this.setDollarRebate(value.getDollarRebate());
            this.setPctRebate(value.getPctRebate());
            this.setMinimumCharge(value.getMinimumCharge());
            this.setHWDollarDiscount(value.getHWDollarDiscount());
            this.setHWPctDiscount(value.getHWPctDiscount());
            this.setHWDollarRebate(value.getHWDollarRebate());
            this.setHWPctRebate(value.getHWPctRebate());
            this.setHWMinimumCharge(value.getHWMinimumCharge());
            this.setDiscWeightMin(value.getDiscWeightMin());
        }
    }
}
