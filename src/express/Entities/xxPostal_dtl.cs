/*
 * Holds one postal band row: a begin and end postal code, start and end dates kept as plain
 * strings, and an integer band number, each exposed through virtual get/set pairs. The copy
 * constructor fills a new instance by routing every field through those setters, so any subclass
 * overrides of them also run during copying.
 */
using System;
using java.io;


namespace com.priravik.rate.express.Entities
{
	public class xxPostal_dtl: Serializable
	{
		private string beginPostalCode;
		private string endPostalCode;
		private string startDate;
		private string endDate;
		/// <summary>
		/// The default constructor leaves this at 0 until setBandNumber is called.
		/// </summary>
		private int bandNumber;
		/// /////////////////  Properties  /////////////////////////
		public virtual string getBeginPostalCode()
		{
			return this.beginPostalCode;
		}

		public virtual void setBeginPostalCode(string _beginPostalCode)
		{
			beginPostalCode = _beginPostalCode;
		}

		public virtual string getEndPostalCode()
		{
			return this.endPostalCode;
		}

		public virtual void setEndPostalCode(string _endPostalCode)
		{
			endPostalCode = _endPostalCode;
		}

		public virtual string getStartDate()
		{
			return this.startDate;
		}

		public virtual void setStartDate(string _startDate)
		{
			startDate = _startDate;
		}

		public virtual string getEndDate()
		{
			return this.endDate;
		}

		public virtual void setEndDate(string _endDate)
		{
			endDate = _endDate;
		}

		public virtual int getBandNumber()
		{
			return this.bandNumber;
		}

		public virtual void setBandNumber(int _bandNumber)
		{
			bandNumber = _bandNumber;
		}

		/// // Default constructor	   
		public xxPostal_dtl()
		{
		}

		/// // Copy constructor	   
		public xxPostal_dtl(xxPostal_dtl value)
		{
			// A null value throws here on the first getter call, before any field is set.
			setBeginPostalCode(value.getBeginPostalCode());
			setEndPostalCode(value.getEndPostalCode());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setBandNumber(value.getBandNumber());
		}

	}
}
