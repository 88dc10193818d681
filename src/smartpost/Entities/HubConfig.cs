/*
 * Holds customer and SmartPost hub settings as private fields with get/set pairs, a field-by-field
 * copy constructor and an equals method that compares every field.
 */
using System;
namespace com.priravik.rate.smartpost.Entities
{
	
	[Serializable]
	public class HubConfig
	{
		//booleans need valid false default values specfied
		private System.String customerName = "";
		/// <summary>
		/// The strings start as "" because equals calls Equals on this object's strings without a
		/// null check; the setters store whatever is passed.
		/// </summary>
		private System.String customerAddress1 = "";
		private System.String customerAddress2 = "";
		private System.String customerCity = "";
		private System.String customerState = "";
		private System.String customerPostal = "";
		private System.String customerCountry = "";
		/// <summary>
		/// The five service flags start false and are compared with != in equals.
		/// </summary>
		private bool smartPostParcelSelectFlag = false;
		private bool smartPostStandardMailFlag = false;
		private bool smartPostBoundPrintedMatterFlag = false;
		private bool smartPostMediaMailFlag = false;
		private bool smartPostReturnServiceFlag = false;
		private System.String mailerId = "";
		private System.String distributionId = "";
		/// <summary>
		/// hubIds stays null until setHubIds is called; two configs both still at null compare
		/// equal, since null != null is false.
		/// </summary>
		private int[] hubIds = null;
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Leaves every field at its declared default: empty strings, false flags and a null
		/// hubIds.
		/// </summary>
		public HubConfig()
		{
		}
		
		public HubConfig(HubConfig o)
		{
			// Fields are read directly from o, so o must not be null.
			this.customerName = o.customerName;
			this.customerAddress1 = o.customerAddress1;
			this.customerAddress2 = o.customerAddress2;
			this.customerCity = o.customerCity;
			this.customerState = o.customerState;
			this.customerPostal = o.customerPostal;
			this.customerCountry = o.customerCountry;
			this.smartPostParcelSelectFlag = o.smartPostParcelSelectFlag;
			this.smartPostStandardMailFlag = o.smartPostStandardMailFlag;
			this.smartPostBoundPrintedMatterFlag = o.smartPostBoundPrintedMatterFlag;
			this.smartPostMediaMailFlag = o.smartPostMediaMailFlag;
			this.smartPostReturnServiceFlag = o.smartPostReturnServiceFlag;
			this.mailerId = o.mailerId;
			this.distributionId = o.distributionId;
			// Strings are immutable, so sharing them is harmless, but hubIds is copied as a
			// reference. The copy and the original hold the same array, so changing an element
			// through one shows in the other.
			this.hubIds = o.hubIds;
		}
		
		/// <summary>
		/// Returns false at the first differing field, in declaration order; o must not be null,
		/// while a null string in o just makes that comparison false. Because hubIds compares
		/// references, configs whose numbers are equal but held in separate arrays are unequal,
		/// whereas a copy made by the copy constructor is equal.
		/// </summary>
		public virtual bool equals(HubConfig o)
		{
			// customerName
			if (!customerName.Equals(o.customerName)) return false;
			// customerAddress1
			if (!customerAddress1.Equals(o.customerAddress1)) return false;
			// customerAddress2
			if (!customerAddress2.Equals(o.customerAddress2)) return false;
			// customerCity
			if (!customerCity.Equals(o.customerCity)) return false;
			// customerState
			if (!customerState.Equals(o.customerState)) return false;
			// customerPostal
			if (!customerPostal.Equals(o.customerPostal)) return false;
			// customerCountry
			if (!customerCountry.Equals(o.customerCountry)) return false;
			// smartPostParcelSelectFlag
			if (smartPostParcelSelectFlag != o.smartPostParcelSelectFlag) return false;
			// smartPostStandardMailFlag
			if (smartPostStandardMailFlag != o.smartPostStandardMailFlag) return false;
			// smartPostBoundPrintedMatterFlag
			if (smartPostBoundPrintedMatterFlag != o.smartPostBoundPrintedMatterFlag) return false;
			// smartPostMediaMailFlag
			if (smartPostMediaMailFlag != o.smartPostMediaMailFlag) return false;
			// smartPostReturnServiceFlag
			if (smartPostReturnServiceFlag != o.smartPostReturnServiceFlag) return false;
			// mailerId
			if (!mailerId.Equals(o.mailerId)) return false;
			// distributionId
			if (!distributionId.Equals(o.distributionId)) return false;
			// hubIds (reference comparison)
			if (hubIds != o.hubIds) return false;
			// All fifteen fields matched.
			return true;
		}
		
		
		public virtual System.String getCustomerName()
		{
			return customerName;
		}
		public virtual void  setCustomerName(System.String _customerName)
		{
			customerName = _customerName;
		}
		public virtual System.String getCustomerAddress1()
		{
			return customerAddress1;
		}
		public virtual void  setCustomerAddress1(System.String _customerAddress1)
		{
			customerAddress1 = _customerAddress1;
		}
		public virtual System.String getCustomerAddress2()
		{
			return customerAddress2;
		}
		public virtual void  setCustomerAddress2(System.String _customerAddress2)
		{
			customerAddress2 = _customerAddress2;
		}
		public virtual System.String getCustomerCity()
		{
			return customerCity;
		}
		public virtual void  setCustomerCity(System.String _customerCity)
		{
			customerCity = _customerCity;
		}
		public virtual System.String getCustomerState()
		{
			return customerState;
		}
		public virtual void  setCustomerState(System.String _customerState)
		{
			customerState = _customerState;
		}
		public virtual System.String getCustomerPostal()
		{
			return customerPostal;
		}
		public virtual void  setCustomerPostal(System.String _customerPostal)
		{
			customerPostal = _customerPostal;
		}
		public virtual System.String getCustomerCountry()
		{
			return customerCountry;
		}
		public virtual void  setCustomerCountry(System.String _customerCountry)
		{
			customerCountry = _customerCountry;
		}
		public virtual bool getSmartPostParcelSelectFlag()
		{
			return smartPostParcelSelectFlag;
		}
		public virtual void  setSmartPostParcelSelectFlag(bool _smartPostParcelSelectFlag)
		{
			smartPostParcelSelectFlag = _smartPostParcelSelectFlag;
		}
		public virtual bool getSmartPostStandardMailFlag()
		{
			return smartPostStandardMailFlag;
		}
		public virtual void  setSmartPostStandardMailFlag(bool _smartPostStandardMailFlag)
		{
			smartPostStandardMailFlag = _smartPostStandardMailFlag;
		}
		public virtual bool getSmartPostBoundPrintedMatterFlag()
		{
			return smartPostBoundPrintedMatterFlag;
		}
		public virtual void  setSmartPostBoundPrintedMatterFlag(bool _smartPostBoundPrintedMatterFlag)
		{
			smartPostBoundPrintedMatterFlag = _smartPostBoundPrintedMatterFlag;
		}
		public virtual bool getSmartPostMediaMailFlag()
		{
			return smartPostMediaMailFlag;
		}
		public virtual void  setSmartPostMediaMailFlag(bool _smartPostMediaMailFlag)
		{
			smartPostMediaMailFlag = _smartPostMediaMailFlag;
		}
		public virtual bool getSmartPostReturnServiceFlag()
		{
			return smartPostReturnServiceFlag;
		}
		public virtual void  setSmartPostReturnServiceFlag(bool _smartPostReturnServiceFlag)
		{
			smartPostReturnServiceFlag = _smartPostReturnServiceFlag;
		}
		public virtual System.String getMailerId()
		{
			return mailerId;
		}
		public virtual void  setMailerId(System.String _mailerId)
		{
			mailerId = _mailerId;
		}
		public virtual System.String getDistributionId()
		{
			return distributionId;
		}
		public virtual void  setDistributionId(System.String _distributionId)
		{
			distributionId = _distributionId;
		}
		public virtual int[] getHubIds()
		{
			// Returns the stored array itself, so a caller writing into it changes this config and
			// every copy that shares the array.
			return hubIds;
		}
		public virtual void  setHubIds(int[] _hubIds)
		{
			// Keeps the caller's array rather than a copy; changes the caller later makes to its
			// elements show through getHubIds but never affect equals, which compares references.
			hubIds = _hubIds;
		}
		
	}
}
