/*
 * Serializable region record: an account number, start and end dates held as strings, and a
 * Region_dtlCollection of detail records. The default constructor gives an empty detail
 * collection. The single-record methods forward to that collection, either by position or by
 * appending.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class Region : Serializable
    {
        private string accountNumber;
        private string startDate;
        private string endDate;
        private Region_dtlCollection dtlRecords;
        public virtual string getAccountNumber()
        {
            return accountNumber;
        }
        public virtual void setAccountNumber(string _accountNumber)
        {
            accountNumber = _accountNumber;
        }
        public virtual string getStartDate()
        {
            return startDate;
        }
        public virtual void setStartDate(string _startDate)
        {
            startDate = _startDate;
        }
        public virtual string getEndDate()
        {
            return endDate;
        }
        public virtual void setEndDate(string _endDate)
        {
            endDate = _endDate;
        }
        public virtual Region_dtlCollection getDetailRecords()
        {
            return dtlRecords;
        }
        public virtual void setDetailRecords(Region_dtlCollection value)
        {
            dtlRecords = value;
        }
        /// <summary>
        /// Reads the detail record at recNum through the collection. After setDetailRecords(null),
        /// this method and both setDetailRecord overloads fail.
        /// </summary>
        public virtual Region_dtl getDetailRecord(int recNum)
        {
            return dtlRecords.get(recNum);
        }
        public virtual void setDetailRecord(int index, Region_dtl value)
        {
            dtlRecords.add(index, value);
        }
        public virtual void setDetailRecord(Region_dtl value)
        {
            dtlRecords.add(value);
        }
        public  Region()
        {
            dtlRecords = new Region_dtlCollection();
        }
        /// <summary>
        /// Shares the source's detail collection rather than building a new one, so records added
        /// or removed through either Region show in both. A null value throws at the first getter
        /// call.
        /// </summary>
        public  Region(Region value)
        {
            setAccountNumber(value.getAccountNumber());
            setStartDate(value.getStartDate());
            setEndDate(value.getEndDate());
            setDetailRecords(value.getDetailRecords());
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Shallow copy that, like the copy constructor, shares dtlRecords with the original.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
