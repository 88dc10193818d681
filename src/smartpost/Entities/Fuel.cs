/*
 * Serializable record of an account's fuel percentage with start, end and last-update dates held
 * as strings. String fields start as empty strings, so equals can call Equals on them directly
 * unless a setter has stored null. A copy constructor duplicates another record field by field.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{
    public class Fuel
        : java.io.Serializable
    {
        private String accountNumber;
        private int fuelPercentage;
        private String startDate;
        private String endDate;
        private String lastUpdate;

        /// <summary>
        /// Fixed serialization version identifier for Java serialization of this class.
        /// </summary>
        private const long serialVersionUID = 1L;

        public Fuel()
            : base()
        {
            accountNumber = "";
            fuelPercentage = 0;
            startDate = "";
            endDate = "";
            lastUpdate = "";
        }

        /// <summary>
        /// Applies the defaults, then takes every field from o, which must not be null; the copy
        /// shares only immutable strings.
        /// </summary>
        public Fuel(Fuel o)
            : base()
        {
            accountNumber = "";
            fuelPercentage = 0;
            startDate = "";
            endDate = "";
            lastUpdate = "";
            accountNumber = o.accountNumber;
            fuelPercentage = o.fuelPercentage;
            startDate = o.startDate;
            endDate = o.endDate;
            lastUpdate = o.lastUpdate;
        }

        /// <summary>
        /// Checks all five fields and stops at the first mismatch; strings are compared by exact
        /// ordinal value. The method is an overload for Fuel arguments, used only when the
        /// argument's static type is Fuel.
        /// </summary>
        public virtual bool equals(Fuel o)
        {
            // A null accountNumber on this record, or a null o, throws here before any other field
            // is checked.
            if (!(accountNumber.Equals(o.accountNumber)))
            {
                return false;
            }
            if (fuelPercentage != o.fuelPercentage)
            {
                return false;
            }
            // The date strings are compared as text, so differently formatted but equal dates
            // count as different.
            if (!(startDate.Equals(o.startDate)))
            {
                return false;
            }
            if (!(endDate.Equals(o.endDate)))
            {
                return false;
            }
            if (!(lastUpdate.Equals(o.lastUpdate)))
            {
                return false;
            }
            return true;
        }

        public virtual String getAccountNumber()
        {
            return accountNumber;
        }

        public virtual void setAccountNumber(String _accountNumber)
        {
            accountNumber = _accountNumber;
        }

        public virtual int getFuelPercentage()
        {
            return fuelPercentage;
        }

        public virtual void setFuelPercentage(int _fuelPercentage)
        {
            fuelPercentage = _fuelPercentage;
        }

        public virtual String getStartDate()
        {
            return startDate;
        }

        public virtual void setStartDate(String _startDate)
        {
            startDate = _startDate;
        }

        public virtual String getEndDate()
        {
            return endDate;
        }

        public virtual void setEndDate(String _endDate)
        {
            endDate = _endDate;
        }

        public virtual String getLastUpdate()
        {
            return lastUpdate;
        }

        public virtual void setLastUpdate(String _lastUpdate)
        {
            lastUpdate = _lastUpdate;
        }

    }
}
