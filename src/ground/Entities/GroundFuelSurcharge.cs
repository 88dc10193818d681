using System;
using com.ms.vjsharp.lang;
namespace com.priravik.rate.ground.Entities
{
	/// <summary>
	/// Bean class for the GroundFuelSurcharge object.
	/// This class contains two constructors:
	/// 1. Default object constructor that creates all the field values in the class.
	///    It also presets the fields to empty strings or 0.
	///	2. A cloning constructor that accepts a GroundFuelSurcharge object as 
	///    a parameter. This contructor creates a copy of the passed object.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class GroundFuelSurcharge : java.io.Serializable
	{
			/// <summary>
			/// Sets every string field to an empty string and every int to 0, so a new or copied
			/// object never starts with a null string.
			/// </summary>
			private void  InitializeInstanceFields()
			{
				accountNumber = "";
				fuelPercent = 0;
				operatingCompany = "";
				actionCode = "";
				capAmount = 0;
				startDate = "";
				endDate = "";
			}
		private System.String accountNumber;
		private int fuelPercent;
		private System.String operatingCompany;
		private System.String actionCode;
		private int capAmount;
		private System.String startDate;
		private System.String endDate;
		
		// serialVersionUID change any time the member fields of the class changes.
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Creates a surcharge record whose strings are empty and whose percent and cap are 0.
		/// </summary>
		public GroundFuelSurcharge()
		{
			InitializeInstanceFields();
		}
		/// <summary> Cloning constructor.  Creates a 'copy' of the passed in GroundFuelSurcharge.
		/// 
		/// </summary>
		/// <param name="o"> </param>
		/// <see cref="GroundFuelSurcharge"/>
		public GroundFuelSurcharge(GroundFuelSurcharge o)
		{
			// Runs first so every field has a value before the copy; each field is then
			// overwritten from the source, so strings are shared references, not duplicated text.
			InitializeInstanceFields();
			this.accountNumber = o.accountNumber;
			this.fuelPercent = o.fuelPercent;
			this.operatingCompany = o.operatingCompany;
			this.actionCode = o.actionCode;
			this.capAmount = o.capAmount;
			this.startDate = o.startDate;
			this.endDate = o.endDate;
		}
		/// <summary> Check to see if the passed in value equals to the value of the current object</summary>
		/// <param name="o">
		/// 
		/// </param>
		/// <returns>
		/// </returns>
		/// <see cref="GroundFuelSurcharge"/>
		public virtual bool equals(GroundFuelSurcharge o)
		{
			// Any field added to the class must also be compared here and copied in the cloning
			// constructor, or equal-looking records will compare differently.
			if (!StringImpl.equals(accountNumber, o.accountNumber))
				return false;
			if (fuelPercent != o.fuelPercent)
				return false;
			if (!StringImpl.equals(operatingCompany, o.operatingCompany))
				return false;
			if (!StringImpl.equals(actionCode, o.actionCode))
				return false;
			
			if (capAmount != o.capAmount)
				return false;
			if (!StringImpl.equals(startDate, o.startDate))
				return false;
			if (!StringImpl.equals(endDate, o.endDate))
				return false;

			return true;
		}
		/// <returns> Returns the accountNumber.
		/// </returns>
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		/// <param name="accountNumber">The accountNumber to set.
		/// </param>
		public virtual void  setAccountNumber(System.String accountNumber)
		{
			this.accountNumber = accountNumber;
		}
		/// <returns> Returns the fuelPercent.
		/// </returns>
		public virtual int getFuelPercent()
		{
			return fuelPercent;
		}
		/// <param name="fuelPercent">The fuelPercent to set.
		/// </param>
		public virtual void  setFuelPercent(int fuelPercent)
		{
			this.fuelPercent = fuelPercent;
		}
		/// <returns> Returns the operatingCompany.
		/// </returns>
		public virtual System.String getOperatingCompany()
		{
			return operatingCompany;
		}
		/// <param name="operatingCompany">The operatingCompany to set.
		/// </param>
		public virtual void  setOperatingCompany(System.String operatingCompany)
		{
			this.operatingCompany = operatingCompany;
		}
		/// <returns> Returns the actionCode.
		/// </returns>
		public virtual System.String getActionCode()
		{
			return actionCode;
		}
		/// <param name="actionCode">The actionCode to set.
		/// </param>
		public virtual void  setActionCode(System.String actionCode)
		{
			this.actionCode = actionCode;
		}
		/// <returns> Returns the capAmount.
		/// </returns>
		public virtual int getCapAmount()
		{
			return capAmount;
		}
		/// <param name="capAmount">The capAmount to set.
		/// </param>
		public virtual void  setCapAmount(int capAmount)
		{
			this.capAmount = capAmount;
		}
		/// <returns> Returns the startDate.
		/// </returns>
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		/// <param name="startDate">The startDate to set.
		/// </param>
		public virtual void  setStartDate(System.String startDate)
		{
			this.startDate = startDate;
		}
		/// <returns> Returns the endDate.
		/// </returns>
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		/// <param name="endDate">The endDate to set.
		/// </param>
		public virtual void  setEndDate(System.String endDate)
		{
			this.endDate = endDate;
		}
	}
}
