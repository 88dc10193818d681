using com.priravik.rate.util;
using System;
namespace com.priravik.rate.express.Entities
{
[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
public class RSLocationIdService : java.io.Serializable
{
	/// <summary>
	/// For Serialization
	/// </summary>
	private const long serialVersionUID = 1L;
	private System.String accountNumber;
	private System.String startDate;
	private System.String endDate;
	private RSLocationIdService_dtlCollection dtlRecords = null;
	/// <summary>
	/// Method to get RateScaleName based on the service and with the flags
	/// </summary>
	public virtual System.String getRateScale(System.String locId, int internalServiceType, bool dropOff, bool holdAtLocation)
	{
		if (dtlRecords != null && dtlRecords.size() == 0)
		{
			return null;
		}
		int idx = 0;
		bool foundLocation = false;
		System.String rateScale = null;
		for (; idx < dtlRecords.size(); idx++)
		{
			System.String locationId = dtlRecords.get(idx).getLocid();
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(locId, locationId))
			{
				foundLocation = true;
				break;
			}
		}
		if (!foundLocation)
			return null;
		switch (internalServiceType)
		{
            
			case 2: 
				rateScale = dtlRecords.get(idx).getCpkRateScaleName();
				break;
			
			case 6: 
				rateScale = dtlRecords.get(idx).getOlRateScaleName();
				break;
			
			case 61: 
				rateScale = dtlRecords.get(idx).getFoRateScaleName();
				break;

			case 62: 
				rateScale = dtlRecords.get(idx).getFpRateScaleName();
				break;
			
			case 66: 
				rateScale = dtlRecords.get(idx).getFlRateScaleName();
				break;
			
			case 30: 
				rateScale = dtlRecords.get(idx).getEsRateScaleName();
				break;
			
			case 32: 
				rateScale = dtlRecords.get(idx).getEpRateScaleName();
				break;
			
			case 36: 
				rateScale = dtlRecords.get(idx).getElRateScaleName();
				break;
			
			case 70: 
				if (dropOff && holdAtLocation != false)
					rateScale = dtlRecords.get(idx).getF1AARateScaleName();
				else if (!dropOff && holdAtLocation != false)
					rateScale = dtlRecords.get(idx).getFlDARateScaleName();
				else if (dropOff && !holdAtLocation)
					rateScale = dtlRecords.get(idx).getFlADRateScaleName();
				else if (!dropOff && !holdAtLocation)
					rateScale = dtlRecords.get(idx).getFlDDRateScaleName();
				break;
			
			case 51: 
				rateScale = dtlRecords.get(idx).getStandardOvernightRatescaleName();
				break;
			
			case 56: 
				rateScale = dtlRecords.get(idx).getStandardOvernightLetterRatescaleName();
				break;
			
			default: 
				    rateScale = dtlRecords.get(idx).getP1RateScaleName();
				break;
			
		}
		return rateScale;
	}
	/// <summary>
	/// Returns AccountNumber value.
	/// </summary>
	public virtual System.String getAccountNumber()
	{
		return accountNumber;
	}
	/// <summary>
	/// Set AccountNumber value.
	/// </summary>
	public virtual void setAccountNumber(System.String _accountNumber)
	{
		accountNumber = _accountNumber;
	}
	/// <summary>
	/// Returns StartDate value.
	/// </summary>
	public virtual System.String getStartDate()
	{
		return startDate;
	}
	/// <summary>
	/// Set StartDate value.
	/// </summary>
	public virtual void setStartDate(System.String _startDate)
	{
		startDate = _startDate;
	}
	/// <summary>
	/// Returns EndDate value.
	/// </summary>
	public virtual System.String getEndDate()
	{
		return endDate;
	}
	/// <summary>
	/// Set EndDate value.
	/// </summary>
	public virtual void setEndDate(System.String _endDate)
	{
		endDate = _endDate;
	}
	/// <summary>
	/// Returns DetailRecords value.
	/// </summary>
	public virtual RSLocationIdService_dtlCollection getDetailRecords()
	{
		return dtlRecords;
	}
	/// <summary>
	/// Set DetailRecords value.
	/// </summary>
	public virtual void setDetailRecords(RSLocationIdService_dtlCollection value)
	{
		dtlRecords = value;
	}
	/// <summary>
	/// Returns DetailRecord value.
	/// </summary>
	/// <param name="recNum"> int </param>
	public virtual RSLocationIdService_dtl getDetailRecord(int recNum)
	{
		return dtlRecords.get(recNum);
	}
	/// <summary>
	/// Add To DetailRecord value.
	/// </summary>
	/// <param name="index"> int
	/// </param>
	/// <param name="value"> RSLocationIdService_dtl Object
	/// 
	/// </param>
	public virtual void setDetailRecord(int index, RSLocationIdService_dtl value)
	{
		//Add Object of RSLocationIdService_dtl to the collection object
		dtlRecords.add(index, value);
	}
	/// <summary>
	/// Add To DetailRecord value.
	/// </summary>
	/// <param name="value"> RSLocationIdService_dtl Object
	/// 
	/// </param>
	public virtual void  setDetailRecord(RSLocationIdService_dtl value)
	{
		//Add Object of RSLocationIdService_dtl to the collection object
		dtlRecords.add(value);
	}
	/// <summary>
	/// RSLocationIdService Constructor Comment.
	/// </summary>
	public RSLocationIdService()
	{
        //INIT the Object
        dtlRecords = new RSLocationIdService_dtlCollection();
	}
	/// <summary>
	/// Copy Constructor.
	/// </summary>
	/// <param name="value"> com.priravik.rate.express.Entities.RSLocationIdService </param>
	public RSLocationIdService(RSLocationIdService value)
	{
		setAccountNumber(value.getAccountNumber());
		setStartDate(value.getStartDate());
		setEndDate(value.getEndDate());
		setDetailRecords(value.getDetailRecords());
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
        com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
