/*
 * Holds a card type and number as two mutable strings with get/set pairs, and hands string
 * formatting to a printer helper.
 */
using System;

namespace com.priravik.rate {
    public class CreditCard : java.io.Serializable {
        private String type;
        private String number;
        private const long serialVersionUID = 1L;
        /// <summary>
        /// Leaves both fields null until they are set.
        /// </summary>
        public CreditCard() {
        }
        public CreditCard(String type, String number) {
            this.type = type;
            this.number = number;
        }
        public String getType() {
            return type;
        }
        public void setType(String type) {
            this.type = type;
        }
        public void setNumber(String number) {
            this.number = number;
        }
        public String getNumber() {
            return number;
        }
        public override String ToString() {
            // Formatting is left to util.ObjectPrinter, which is passed this object, the label
            // "CreditCard" and 0.
            return util.ObjectPrinter.convertCreditCardToString(this, "CreditCard", 0);
        }
    }
}
