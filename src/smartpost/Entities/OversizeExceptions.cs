/*
 * Holds one oversize exception record: account, type, weight, start and end dates and last update.
 * It also has a copy constructor and a field-by-field comparison.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{
	[Serializable]
	public class OversizeExceptions
	{
		private const long serialVersionUID = 1L;
		
		private System.String accountNumber;
		private System.String type;
		private int weight;
		private System.String startDate;
		private System.String endDate;
		private System.String lastUpdate;
		
		public OversizeExceptions()
		{
			accountNumber = "";
			type = "";
			weight = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
		}
		
		/// <summary>
		/// The defaults are overwritten by o's values, so the copy shares o's string instances. A
		/// null o throws when o's fields are read.
		/// </summary>
		public OversizeExceptions(OversizeExceptions o)
		{
			accountNumber = "";
			type = "";
			weight = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
			accountNumber = o.accountNumber;
			type = o.type;
			weight = o.weight;
			startDate = o.startDate;
			endDate = o.endDate;
			lastUpdate = o.lastUpdate;
		}
		
		/// <summary>
		/// All six fields must match, with strings compared by value. Being lowercase, this does
		/// not override object.Equals, so hash collections still compare references. A null o
		/// throws.
		/// </summary>
		public virtual bool equals(OversizeExceptions o)
		{
			if (accountNumber != o.accountNumber)
				return false;
			if (type != o.type)
				return false;
			if (weight != o.weight)
				return false;
			if (startDate != o.startDate)
				return false;
			if (endDate != o.endDate)
				return false;
			if (lastUpdate != o.lastUpdate)
				return false;
			return true;
		}
		
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		public virtual System.String getType()
		{
			return type;
		}
		
		public virtual void  setType(System.String _type)
		{
			type = _type;
		}
		
		public virtual int getWeight()
		{
			return weight;
		}
		
		public virtual void  setWeight(int _weight)
		{
			weight = _weight;
		}
		
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		
		public virtual System.String getLastUpdate()
		{
			return lastUpdate;
		}
		
		public virtual void  setLastUpdate(System.String _lastUpdate)
		{
			lastUpdate = _lastUpdate;
		}
	}
}
