using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
	/// <summary> This class models the RSMATRIX Data Structure.
	/// </summary>
	[Serializable]
	public class Rsmatrix : java.io.Serializable
	{/// <summary> Attributes.
		/// </summary>
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		private System.String serviceFlags;
		/// <summary>
		/// Field names are kept as they stand; the shown code only stores and returns these values.
		/// </summary>
		private int _200Unknown;
		private int _050Unknown;
		private System.String currencyCode;
		private char gsaFlag;
		private int shipMinimum;
		/// <summary>
		/// Both minimums are stored as plain integers with no unit conversion or range check here.
		/// </summary>
		private int purpleMinimum;
		private char hwtFlag;
		private Rsmatrix_dtlCollection dtlRecords;
		
		/// <summary> getAccountNumber
		/// * getAccountNumber(): Supplies the Account Number
		/// *
		/// * @return  the Account Number
		/// *
		/// </summary>
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		
		/// <summary> setAccountNumber
		/// *
		/// * setAccountNumber(): Sets the Account Number
		/// * 
		/// * @param r_AccountNumber
		/// *
		/// </summary>
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		
		/// <summary> getStartDate
		/// * getStartDate(): Supplies the Start Date of the Rate Scale
		/// *
		/// * @return  the Start Date Value.
		/// *
		/// </summary>
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		
		
		/// <summary> setStartDate
		/// *
		/// * setStartDate(): Sets the Rate Scale Start Date
		/// * 
		/// * @param r_StartDate
		/// *
		/// </summary>
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		
		
		/// <summary> getEndDate
		/// * getEndDate(): Supplies the Rate Scale End Date
		/// *
		/// * @return  the End Date Value.
		/// *
		/// </summary>
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		
		
		/// <summary> setEndDate
		/// *
		/// * setEndDate(): Sets the Rate Scale End Date
		/// * 
		/// * @param r_EndDate
		/// *
		/// </summary>
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		
		
		/// <summary> getServiceFlags
		/// * getServiceFlags(): Supplies the Service Flags
		/// *
		/// * @return  the Service Flag Value.
		/// *
		/// </summary>
		public virtual System.String getServiceFlags()
		{
			return serviceFlags;
		}
		
		
		/// <summary> setServiceFlags
		/// *
		/// * setServiceFlags(): Sets the Service Flags
		/// * 
		/// * @param r_ServiceFlags
		/// *
		/// </summary>
		public virtual void  setServiceFlags(System.String _serviceFlags)
		{
			serviceFlags = _serviceFlags;
		}
		
		
		/// <summary> get200Unknown
		/// * get200Unknown(): Supplies the get200Unknown
		/// *
		/// * @return  the 200Unknown Value.
		/// *
		/// </summary>
		public virtual int get_200Unknown()
		{
			return _200Unknown;
		}
		
		
		/// <summary> set200Unknown
		/// *
		/// * set200Unknown(): Sets the 200Unknown
		/// * 
		/// * @param 200Unknown Value.
		/// *
		/// </summary>
		public virtual void  set_200Unknown(int __200Unknown)
		{
			_200Unknown = __200Unknown;
		}
		
		
		/// <summary> get050Unknown
		/// * get050Unknown(): Supplies the get050Unknown
		/// *
		/// * @return  the 050Unknown Value.
		/// *
		/// </summary>
		public virtual int get_050Unknown()
		{
			return _050Unknown;
		}
		
		
		/// <summary> set050Unknown
		/// *
		/// * set050Unknown(): Sets the set050Unknown
		/// * 
		/// * @param 050Unknown Value.
		/// *
		/// </summary>
		public virtual void  set_050Unknown(int __050Unknown)
		{
			_050Unknown = __050Unknown;
		}
		
		
		/// <summary> getCurrencyCode
		/// * getCurrencyCode(): Supplies the Rate Scale CurrencyCode
		/// *
		/// * @return  the CurrencyCode Value.
		/// *
		/// </summary>
		public virtual System.String getCurrencyCode()
		{
			return currencyCode;
		}
		
		
		/// <summary> setCurrencyCode
		/// *
		/// * setCurrencyCode(): Sets the Rate Scale CurrencyCode
		/// * 
		/// * @param r_CurrencyCode
		/// *
		/// </summary>
		public virtual void  setCurrencyCode(System.String _currencyCode)
		{
			currencyCode = _currencyCode;
		}
		
		
		/// <summary> getGsaFlag
		/// * getGsaFlag(): Supplies the Gsa Flag
		/// *
		/// * @return  the GsaFlag Value.
		/// *
		/// </summary>
		public virtual char getGsaFlag()
		{
			return gsaFlag;
		}
		
		
		/// <summary> setGsaFlag
		/// *
		/// * setGsaFlag(): Sets the Gsa Flag
		/// * 
		/// * @param r_GsaFlag
		/// *
		/// </summary>
		public virtual void  setGsaFlag(char _gsaFlag)
		{
			gsaFlag = _gsaFlag;
		}
		
		
		/// <summary> getShipMinimum
		/// * getShipMinimum(): Supplies the Ship Minimum Value
		/// *
		/// * @return  the Ship Minimum Value.
		/// *
		/// </summary>
		public virtual int getShipMinimum()
		{
			return shipMinimum;
		}
		
		
		/// <summary> setShipMinimum
		/// *
		/// * setShipMinimum(): Sets the Ship Minimum Value
		/// * 
		/// * @param r_ShipMinimum
		/// *
		/// </summary>
		public virtual void  setShipMinimum(int _shipMinimum)
		{
			shipMinimum = _shipMinimum;
		}
		
		
		/// <summary> getPurpleMinimum
		/// * getPurpleMinimum(): Supplies the Purple Minimum Value
		/// *
		/// * @return  the Purple Minimum Value.
		/// *
		/// </summary>
		public virtual int getPurpleMinimum()
		{
			return purpleMinimum;
		}
		
		
		/// <summary> setPurpleMinimum
		/// *
		/// * setPurpleMinimum(): Sets the Purple Minimum Value
		/// * 
		/// * @param r_PurpleMinimum
		/// *
		/// </summary>
		public virtual void  setPurpleMinimum(int _purpleMinimum)
		{
			purpleMinimum = _purpleMinimum;
		}
		
		
		/// <summary> getHwtFlag
		/// * getHwtFlag(): determines whether or not the rate scale has HWT charges in it
		/// *
		/// * @return  the HwtFlag Value.
		/// *
		/// </summary>
		public virtual char getHwtFlag()
		{
			return hwtFlag;
		}
		
		
		/// <summary> setHwtFlag
		/// *
		/// * setHwtFlag(): determines whether or not the rate scale has HWT charges in it
		/// * 
		/// * @param r_HwtFlag
		/// *
		/// </summary>
		public virtual void  setHwtFlag(char _hwtFlag)
		{
			hwtFlag = _hwtFlag;
		}
		
		
		/// <summary> Accessory methods for getting and setting the dtl records
		/// </summary>
		public virtual Rsmatrix_dtlCollection getDetailRecords()
		{
			// Returns the live collection, not a copy, so changes by the caller show up in this
			// matrix.
			return dtlRecords;
		}
		
		public virtual void  setDetailRecords(Rsmatrix_dtlCollection value)
		{
			this.dtlRecords = value;
		}
		
		/// <summary>
		/// The index is passed straight to the collection, so an out-of-range number fails there.
		/// </summary>
		public virtual Rsmatrix_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}
		
		/// <summary>
		/// This overload inserts at the given position rather than replacing the record already
		/// there.
		/// </summary>
		public virtual void  setDetailRecord(int index, Rsmatrix_dtl value)
		{
			dtlRecords.add(index, value);
		}
		
		
		/// <summary>
		/// This overload appends to the end of the collection.
		/// </summary>
		public virtual void  setDetailRecord(Rsmatrix_dtl value)
		{
			dtlRecords.add(value);
		}
		
		/// <summary> NullConstructor of the class
		/// *
		/// * Rsmatrix() - Provides the basic structure for the class.
		/// *
		/// </summary>
		public Rsmatrix()
		{
			// Only the no-argument constructor creates a fresh collection; the copy constructor
			// shares the source's collection.
			dtlRecords = new Rsmatrix_dtlCollection();
		}
		
		
		/// <summary> Constructor of the class
		/// *
		/// * Rsmatrix() - Provides the overloaded constructor
		/// * for the class.
		/// *
		/// </summary>
		public Rsmatrix(Rsmatrix value)
		{
			// Scalar fields are copied through the overridable setters, so a subclass override
			// runs during construction.
			this.setAccountNumber(value.getAccountNumber());
			this.setStartDate(value.getStartDate());
			this.setEndDate(value.getEndDate());
			this.setServiceFlags(value.getServiceFlags());
			this.set_200Unknown(value.get_200Unknown());
			this.set_050Unknown(value.get_050Unknown());
			this.setCurrencyCode(value.getCurrencyCode());
			this.setGsaFlag(value.getGsaFlag());
			this.setShipMinimum(value.getShipMinimum());
			this.setPurpleMinimum(value.getPurpleMinimum());
			this.setHwtFlag(value.getHwtFlag());
			// The detail collection is shared by reference; records added through the copy also
			// appear in the source. A null collection here makes the detail-record accessors
			// throw.
			this.setDetailRecords(value.getDetailRecords());
		}
	}
}
