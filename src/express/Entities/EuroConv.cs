/*
 * A serializable holder for a list of EuroConv detail records, with whole-list access and access
 * by index. A new instance starts with an empty collection.
 */
using System;

namespace com.priravik.rate.express.Entities {
    public class EuroConv : java.io.Serializable  {
        private EuroConv_dtlCollection dtlRecords;

        public virtual EuroConv_dtlCollection getDetailRecords() { return dtlRecords; }

        public virtual void setDetailRecords(EuroConv_dtlCollection value) { dtlRecords = value; }

        public virtual EuroConv_dtl getDetailRecord(int recNum) { return dtlRecords.get(recNum); }

        public virtual void setDetailRecord(int index, EuroConv_dtl value) { dtlRecords.add(index, value); }

        public virtual void setDetailRecord(EuroConv_dtl value) { dtlRecords.add(value); }

        public EuroConv() {
            dtlRecords = new EuroConv_dtlCollection();
        }

        /// <summary>
        /// The copy holds the same collection object as the source, so a record added through
        /// either one shows up in both.
        /// </summary>
        public EuroConv(EuroConv value) {
            setDetailRecords(value.getDetailRecords());
        }
    }
}
