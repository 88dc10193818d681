/*
 * Holds one hub's details as a serializable value object. It has ten fields: strings default to
 * empty and numbers to zero, and each field has a get and set pair. The copy constructor copies
 * every field, and equals(HubDetail) compares all ten, strings through StringImpl.equals and
 * numbers by value. Start, end and update dates are kept as plain strings, so no date parsing
 * happens in this class.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.smartpost.Entities
{
	[System.Serializable]
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class HubDetail : java.io.Serializable
	{
		/// <summary>
		/// Strings start as empty rather than null, so getters on a new object return "" until a
		/// setter changes them.
		/// </summary>
		public HubDetail() : base()
		{
			this.hubName = "";
			this.stateCode = "";
			this.hubId = "";
			this.hubZip = 0;
			this.hubNumber = 0;
			this.locationId = "";
			this.hubAbbreviation = "";
			this.startDate = "";
			this.endDate = "";
			this.lastUpdate = "";
		}
		/// <summary>
		/// Fields are first set to their defaults and then overwritten from o, so the result
		/// carries o's values. A null o throws NullReferenceException at the first copy.
		/// </summary>
		public HubDetail(com.priravik.rate.smartpost.Entities.HubDetail o) : base()
		{
			this.hubName = "";
			this.stateCode = "";
			this.hubId = "";
			this.hubZip = 0;
			this.hubNumber = 0;
			this.locationId = "";
			this.hubAbbreviation = "";
			this.startDate = "";
			this.endDate = "";
			this.lastUpdate = "";
			this.hubName = o.hubName;
			this.stateCode = o.stateCode;
			this.hubId = o.hubId;
			this.hubZip = o.hubZip;
			this.hubNumber = o.hubNumber;
			this.locationId = o.locationId;
			this.hubAbbreviation = o.hubAbbreviation;
			this.startDate = o.startDate;
			this.endDate = o.endDate;
			this.lastUpdate = o.lastUpdate;
		}
		/// <summary>
		/// This overload takes a HubDetail, not an object, so it does not override Equals(object).
		/// Code that calls Equals(object) gets the inherited comparison, and GetHashCode is
		/// unchanged. A null o throws at the first field access.
		/// </summary>
		public virtual bool equals(com.priravik.rate.smartpost.Entities.HubDetail o)
		{
			// Fields are compared in declaration order, and the first difference returns false
			// without checking the rest.
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.hubName, o.hubName))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.stateCode, o.stateCode))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.hubId, o.hubId))
				return (false);
			// The two int fields are compared by value.
			if (this.hubZip != o.hubZip)
				return (false);
			if (this.hubNumber != o.hubNumber)
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.locationId, o.locationId))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.hubAbbreviation, o.hubAbbreviation))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.startDate, o.startDate))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.endDate, o.endDate))
				return (false);
			if (!com.ms.vjsharp.lang.StringImpl.equals(this.lastUpdate, o.lastUpdate))
				return (false);
			return (true);
		}
		public virtual System.String getHubName()
		{
			return (this.hubName);
		}
		public virtual void setHubName(System.String _hubName)
		{
			this.hubName = _hubName;
		}
		public virtual System.String getStateCode()
		{
			return (this.stateCode);
		}
		public virtual void setStateCode(System.String _stateCode)
		{
			this.stateCode = _stateCode;
		}
		public virtual System.String getHubId()
		{
			return (this.hubId);
		}
		public virtual void setHubId(System.String _hubId)
		{
			this.hubId = _hubId;
		}
		public virtual int getHubZip()
		{
			return (this.hubZip);
		}
		public virtual void setHubZip(int _hubZip)
		{
			this.hubZip = _hubZip;
		}
		public virtual int getHubNumber()
		{
			return (this.hubNumber);
		}
		public virtual void setHubNumber(int _hubNumber)
		{
			this.hubNumber = _hubNumber;
		}
		public virtual System.String getLocationId()
		{
			return (this.locationId);
		}
		public virtual void setLocationId(System.String _locationId)
		{
			this.locationId = _locationId;
		}
		public virtual System.String getHubAbbreviation()
		{
			return (this.hubAbbreviation);
		}
		public virtual void setHubAbbreviation(System.String _hubAbbreviation)
		{
			this.hubAbbreviation = _hubAbbreviation;
		}
		public virtual System.String getStartDate()
		{
			return (this.startDate);
		}
		public virtual void setStartDate(System.String _startDate)
		{
			this.startDate = _startDate;
		}
		public virtual System.String getEndDate()
		{
			return (this.endDate);
		}
		public virtual void setEndDate(System.String _endDate)
		{
			this.endDate = _endDate;
		}
		public virtual System.String getLastUpdate()
		{
			return (this.lastUpdate);
		}
		public virtual void setLastUpdate(System.String _lastUpdate)
		{
			this.lastUpdate = _lastUpdate;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// Produces a shallow copy; the copy constructor gives the same field values.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		private System.String hubName;
		private System.String stateCode;
		private System.String hubId;
		/// <summary>
		/// Held as an int, so a zip with leading zeros such as 01234 is stored as 1234.
		/// </summary>
		private int hubZip;
		private int hubNumber;
		private System.String locationId;
		private System.String hubAbbreviation;
		private System.String startDate;
		private System.String endDate;
		private System.String lastUpdate;
		private const long serialVersionUID = 1L;
	}
}
