/*
 * Serializable value object for one weight break of a domestic rate table: three long amounts and
 * four single-character codes, each with a getter and a setter. The copy constructor builds a
 * field-by-field duplicate of another instance, and ToString renders all seven fields on one line.
 */
using System;
using System.Text;
using com.priravik.rate.util;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.Entities {
    /// <summary>
    /// Summary description for DomesticRateTable_weightBreak.
    /// </summary>
    public class DomesticRateTable_weightBreak : java.io.Serializable {
        private long wgtBreak;
        private long accumAmt;
        private long increment;
        private char ratingType;
        private char primaryDiscMethod;
        private char alternateDiscMethod;
        private char hubDiscMethod;

        public long getWgtBreak() {
            return wgtBreak;
        }

        public void setWgtBreak(long _wgtBreak) {
            wgtBreak = _wgtBreak;
        }

        public long getAccumAmt() {
            return accumAmt;
        }

        public void setAccumAmt(long _accumAmt) {
            accumAmt = _accumAmt;
        }

        public long getIncrement() {
            return increment;
        }

        public void setIncrement(long _increment) {
            increment = _increment;
        }

        public char getRatingType() {
            return ratingType;
        }

        public void setRatingType(char _ratingType) {
            ratingType = _ratingType;
        }

        public char getPrimaryDiscMethod() {
            return primaryDiscMethod;
        }

        public void setPrimaryDiscMethod(char _primaryDiscMethod) {
            primaryDiscMethod = _primaryDiscMethod;
        }

        public char getAlternateDiscMethod() {
            return alternateDiscMethod;
        }

        public void setAlternateDiscMethod(char _alternateDiscMethod) {
            alternateDiscMethod = _alternateDiscMethod;
        }

        public char getHubDiscMethod() {
            return hubDiscMethod;
        }

        public void setHubDiscMethod(char _hubDiscMethod) {
            hubDiscMethod = _hubDiscMethod;
        }

        /// <summary>
        /// Leaves every long at 0 and every char at the default '\0' until the setters run.
        /// </summary>
        public DomesticRateTable_weightBreak() {
        }

        /// <summary>
        /// Copies all seven fields through the setters, and since each is a long or a char the new
        /// instance shares no state with value; a null value throws on the first getter call.
        /// </summary>
        public DomesticRateTable_weightBreak(DomesticRateTable_weightBreak value) {
            setWgtBreak(value.getWgtBreak());
            setAccumAmt(value.getAccumAmt());
            setIncrement(value.getIncrement());
            setRatingType(value.getRatingType());
            setPrimaryDiscMethod(value.getPrimaryDiscMethod());
            setAlternateDiscMethod(value.getAlternateDiscMethod());
            setHubDiscMethod(value.getHubDiscMethod());
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();

            // Prints primaryDiscMethod last, after hubDiscMethod, not in declaration order, and
            // the ratingType and alternateDiscMethod labels follow a comma with no space, e.g.
            // wgtBreak: 150, accumAmt: 0, increment: 0,ratingType: and so on.
            sb.Append("wgtBreak: ").Append(wgtBreak).Append(", accumAmt: ").Append(accumAmt).Append(", increment: ").
                Append(increment).Append(",ratingType: ").Append(ratingType).Append(",alternateDiscMethod: ").Append(alternateDiscMethod).Append(", hubDiscMethod: ").
                Append(hubDiscMethod).Append(", primaryDiscMethod: ").Append(primaryDiscMethod);

            return sb.ToString();
        }
    }
}
