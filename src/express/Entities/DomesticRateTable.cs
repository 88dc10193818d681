/*
 * Serializable holder for one domestic rate table: two detail blocks of the same type, a
 * weight-break discount collection, a zone discount collection, start and end dates kept as
 * strings, and an account number. Each field has a getter and a setter, and the copy constructor
 * fills a new instance by calling each getter and setter in turn.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{
	public class DomesticRateTable : java.io.Serializable
	{
		public virtual com.priravik.rate.express.Entities.DomesticRateTable_details getDetails()
		{
			return details;
		}

		public virtual void setDetails(com.priravik.rate.express.Entities.DomesticRateTable_details _details)
		{
			details = _details;
		}

		public virtual com.priravik.rate.express.Entities.DomesticRateTable_details getHvywtDetails()
		{
			return hvywtDetails;
		}

		public virtual void setHvywtDetails(com.priravik.rate.express.Entities.DomesticRateTable_details _hvywtDetails)
		{
			hvywtDetails = _hvywtDetails;
		}

		public virtual com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscountCollection getDiscounts()
		{
			return discounts;
		}

		public virtual void setDiscounts(com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscountCollection _discounts)
		{
			discounts = _discounts;
		}

		public virtual com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection getDiscZoneLines()
		{
			return discZoneLines;
		}

		public virtual void setDiscZoneLines(com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection _discZoneLines)
		{
			discZoneLines = _discZoneLines;
		}

		/// <summary>
		/// Dates are plain strings; nothing here parses them, checks their format or checks that
		/// the start comes before the end.
		/// </summary>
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

		public virtual string getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(string _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public DomesticRateTable()
		{
		}

		/// <summary>
		/// The copy is shallow: the two detail objects and both collections are the same references
		/// as in value, so a change made through either table is seen by the other.
		/// </summary>
		public DomesticRateTable(com.priravik.rate.express.Entities.DomesticRateTable value)
		{
			setDetails(value.getDetails());
			setHvywtDetails(value.getHvywtDetails());
			setDiscounts(value.getDiscounts());
			setDiscZoneLines(value.getDiscZoneLines());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setAccountNumber(value.getAccountNumber());
		}

		private com.priravik.rate.express.Entities.DomesticRateTable_details details;

		private com.priravik.rate.express.Entities.DomesticRateTable_details hvywtDetails;

		private com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscountCollection discounts;

		private com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection discZoneLines;

		private string startDate;

		private string endDate;

		private string accountNumber;

		/// <summary>
		/// Returns the field-by-field copy made by base.MemberwiseClone, so, as with the copy
		/// constructor, the nested details and collections stay shared.
		/// </summary>
		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
