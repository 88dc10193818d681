/*
 * Holds one fuel row: operating company, start and end dates kept as text, and a whole-number
 * percent. It has getters and setters, a copy constructor and a field-by-field comparison.
 */
using com.priravik.rate.util;
using System;
namespace com.priravik.rate.ground.Entities
{
	public class GroundListFuel : System.Object, java.io.Serializable
	{
		//////////////////////////////////////////////////////////////
		// FILE NAME   : GroundListFuel.java
		// DESCRIPTION : Ground List Fuel Entity
		//////////////////////////////////////////////////////////////
		
		public GroundListFuel()
		{
			operatingCompany = "";
			startDate = "";
			endDate = "";
			fuelPercent = 0;
		}
		
		/// <summary>
		/// Copies all four fields from o, overwriting the defaults set just before. A null o
		/// throws.
		/// </summary>
		public GroundListFuel(GroundListFuel o)
		{
			operatingCompany = "";
			startDate = "";
			endDate = "";
			fuelPercent = 0;
			operatingCompany = o.operatingCompany;
			startDate = o.startDate;
			endDate = o.endDate;
			fuelPercent = o.fuelPercent;
		}
		
		/// <summary>
		/// Compares the text fields with the static String.Equals, so two nulls count as equal, and
		/// dates are compared as plain text. This method is separate from Object.Equals, so hashing
		/// collections do not use it, and a null o throws.
		/// </summary>
		public virtual bool equals(GroundListFuel o)
		{
			if (!System.String.Equals(operatingCompany, o.operatingCompany))
				return false;
			if (!System.String.Equals(startDate, o.startDate))
				return false;
			if (!System.String.Equals(endDate, o.endDate))
				return false;
			if (fuelPercent != o.fuelPercent)
				return false;
			return true;
		}
		
		public virtual System.String getOperatingCompany()
		{
			return operatingCompany;
		}
		
		public virtual void  setOperatingCompany(System.String _operatingCompany)
		{
			operatingCompany = _operatingCompany;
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
		
		public virtual int getFuelPercent()
		{
			return fuelPercent;
		}
		
		public virtual void  setFuelPercent(int _fuelPercent)
		{
			fuelPercent = _fuelPercent;
		}
		
		private System.String operatingCompany;
		private System.String startDate;
		private System.String endDate;
		private int fuelPercent;
		private const System.Int64 serialVersionUID = 1;
	}
}
