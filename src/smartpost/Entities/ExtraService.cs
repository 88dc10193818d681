/*
 * Serializable record of an extra service charge for an origin and destination country pair within
 * an extra service table. It holds an integer amount plus start, end and last-update dates kept as
 * strings. Every string field starts as an empty string, so equals can call Equals on them
 * directly unless a setter has stored null. A second constructor copies another record field by
 * field.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{
    public class ExtraService
        : java.io.Serializable
    {
        private int extraServiceTable;
        private String originCountryCode;
        private String destinationCountryCode;
        private String extraServiceType;
        private int amount;
        private String startDate;
        private String endDate;
        private String lastUpdate;

        /// <summary>
        /// Fixed serialization version identifier for Java serialization of this class.
        /// </summary>
        private const long serialVersionUID = 1L;

        public ExtraService()
            : base()
        {
            extraServiceTable = 0;
            originCountryCode = "";
            destinationCountryCode = "";
            extraServiceType = "";
            amount = 0;
            startDate = "";
            endDate = "";
            lastUpdate = "";
        }

        /// <summary>
        /// Sets the defaults first and then overwrites every field from o, which must not be null.
        /// Strings are immutable, so sharing them leaves the copy independent of o.
        /// </summary>
        public ExtraService(ExtraService o)
            : base()
        {
            extraServiceTable = 0;
            originCountryCode = "";
            destinationCountryCode = "";
            extraServiceType = "";
            amount = 0;
            startDate = "";
            endDate = "";
            lastUpdate = "";
            extraServiceTable = o.extraServiceTable;
            originCountryCode = o.originCountryCode;
            destinationCountryCode = o.destinationCountryCode;
            extraServiceType = o.extraServiceType;
            amount = o.amount;
            startDate = o.startDate;
            endDate = o.endDate;
            lastUpdate = o.lastUpdate;
        }

        /// <summary>
        /// Compares all eight fields in declaration order and returns false at the first
        /// difference. Strings compare by exact ordinal value. Because the parameter is
        /// ExtraService, this overload is chosen only when the argument's static type is
        /// ExtraService.
        /// </summary>
        public virtual bool equals(ExtraService o)
        {
            if (extraServiceTable != o.extraServiceTable)
            {
                return false;
            }
            // Throws NullReferenceException if this record's origin code was set to null or if o
            // is null; the comparison before it already reads o.
            if (!(originCountryCode.Equals(o.originCountryCode)))
            {
                return false;
            }
            if (!(destinationCountryCode.Equals(o.destinationCountryCode)))
            {
                return false;
            }
            if (!(extraServiceType.Equals(o.extraServiceType)))
            {
                return false;
            }
            // The amount is compared as a plain integer, with no tolerance.
            if (amount != o.amount)
            {
                return false;
            }
            // Dates compare as text, so the same date written in two formats counts as different.
            if (!(startDate.Equals(o.startDate)))
            {
                return false;
            }
            if (!(endDate.Equals(o.endDate)))
            {
                return false;
            }
            // lastUpdate takes part in equality, so two records that differ only in update stamp
            // are not equal.
            if (!(lastUpdate.Equals(o.lastUpdate)))
            {
                return false;
            }
            return true;
        }

        public virtual int getExtraServiceTable()
        {
            return extraServiceTable;
        }

        public virtual void setExtraServiceTable(int _extraServiceTable)
        {
            extraServiceTable = _extraServiceTable;
        }

        public virtual String getOriginCountryCode()
        {
            return originCountryCode;
        }

        public virtual void setOriginCountryCode(String _originCountryCode)
        {
            originCountryCode = _originCountryCode;
        }

        public virtual String getDestinationCountryCode()
        {
            return destinationCountryCode;
        }

        public virtual void setDestinationCountryCode(String _destinationCountryCode)
        {
            destinationCountryCode = _destinationCountryCode;
        }

        public virtual String getExtraServiceType()
        {
            return extraServiceType;
        }

        public virtual void setExtraServiceType(String _extraServiceType)
        {
            extraServiceType = _extraServiceType;
        }

        public virtual int getAmount()
        {
            return amount;
        }

        public virtual void setAmount(int _amount)
        {
            amount = _amount;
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
