using System;
using vjLang = com.ms.vjsharp.lang;
namespace com.priravik.rate.express.Entities
{
/// <summary>
/// Holds one account's province-level rate scale names for a date range, with one detail record per
/// province code.
/// </summary>
public class RSProvinceService : System.Object, java.io.Serializable
{
    const long serialVersionUID = 1L;
    private System.String accountNumber;
    private System.String startDate;
    private System.String endDate;
    private RSProvinceService_dtlCollection dtlRecords;
    /// <summary>
    /// Returns the rate scale name for the destination province and service. It returns null when
    /// there are no detail records or when no record's province code matches destState. Matching
    /// ignores case, and if codes repeat the first matching record wins. A matching record can
    /// still yield null if its field for the service is unset.
    /// </summary>
    public virtual System.String getRateScale(System.String destState, int internalServiceCode, bool dropOff, bool holdAtLocation)
    {
        if ((dtlRecords == null || dtlRecords.size() == 0))
        {
            return null;
        }
        bool found = false;
        int i;

        // i is declared outside the loop so the matching index survives the break and the switch
        // below can use it.
        for (i = 0; i < dtlRecords.size(); i++)
        {
            System.String provCode = dtlRecords.get(i).getProvinceCode();
            if (vjLang.StringImpl.equalsIgnoreCase(destState, provCode))
            {
                found = true;
                break;
            }
        }
        if (!found)
        {
            return null;
        }
        System.String rateScale = null;
        // C# reads these codes as plain decimal, so 02 and 06 are 2 and 6. Any code not listed
        // falls to the P1 scale instead of returning null.
        switch (internalServiceCode)
        {
        
            case 02:
                rateScale = dtlRecords.get(i).getCpkRateScaleName();
                break;
            
            case 06:
                rateScale = dtlRecords.get(i).getOlRateScaleName();
                break;
            
            case 61:
                rateScale = dtlRecords.get(i).getFoRateScaleName();
                break;
            
            case 62:
                rateScale = dtlRecords.get(i).getFpRateScaleName();
                break;
            
            case 66:
                rateScale = dtlRecords.get(i).getFlRateScaleName();
                break;
            
            case 30:
                rateScale = dtlRecords.get(i).getEsRateScaleName();
                break;
            
            case 32:
                rateScale = dtlRecords.get(i).getEpRateScaleName();
                break;
            
            case 36:
                rateScale = dtlRecords.get(i).getElRateScaleName();
                break;
            
            case 70:  //rs service for FL
                // The four branches cover every combination of dropOff and holdAtLocation, so code
                // 70 always picks one of the four scales.
                if (dropOff == true && holdAtLocation != false)
                {
                    rateScale = dtlRecords.get(i).getF1AARateScaleName();
                }
                else if (dropOff == false && holdAtLocation != false)
                {
                    rateScale = dtlRecords.get(i).getFlDARateScaleName();
                }
                else if (dropOff == true && holdAtLocation == false)
                {
                    rateScale = dtlRecords.get(i).getFlADRateScaleName();
                }
                else if (dropOff == false && holdAtLocation == false)
                {
                    rateScale = dtlRecords.get(i).getFlDDRateScaleName();
                }
                break;
            
            case 51:
                rateScale = dtlRecords.get(i).getStandardOvernightRatescaleName();
                break;
            
            case 56:
                rateScale = dtlRecords.get(i).getStandardOvernightLetterRatescaleName();
                break;
            
            default:
                rateScale = dtlRecords.get(i).getP1RateScaleName();
                break;
        
        }
        return rateScale;
    }
    /// <summary> Returns the accountNumber.
    /// 
    /// </summary>
    /// <returns> System.String
    /// </returns>
    public virtual System.String getAccountNumber()
    {
        return accountNumber;
    }
    /// <summary> Sets the accountNumber.
    /// 
    /// </summary>
    /// <param name="accountNumber">The accountNumber to set.
    /// </param>
    public virtual void  setAccountNumber(System.String _accountNumber)
    {
        this.accountNumber = _accountNumber;
    }
    /// <summary> Returns the startDate.
    /// 
    /// </summary>
    /// <returns> System.String
    /// </returns>
    public virtual System.String getStartDate()
    {
        return startDate;
    }
    /// <summary> Sets the startDate.
    /// 
    /// </summary>
    /// <param name="startDate">The startDate to set.
    /// </param>
    public virtual void  setStartDate(System.String _startDate)
    {
        this.startDate = _startDate;
    }
    /// <summary> Returns the endDate.
    /// 
    /// </summary>
    /// <returns> System.String
    /// </returns>
    public virtual System.String getEndDate()
    {
        return endDate;
    }
    /// <summary> Sets the endDate.
    /// 
    /// </summary>
    /// <param name="endDate">The endDate to set.
    /// </param>
    public virtual void  setEndDate(System.String _endDate)
    {
        this.endDate = _endDate;
    }
    /// <summary> Returns the dtlRecords.
    /// 
    /// </summary>
    /// <returns> com.priravik.rate.express.Entities.RSProvinceService_dtlCollection
    /// </returns>
    public virtual RSProvinceService_dtlCollection getDetailRecords()
    {
        return dtlRecords;
    }
    /// <summary> Sets the dtlRecords.
    /// 
    /// </summary>
    /// <param name="dtlRecords">The dtlRecords to set.
    /// </param>
    public virtual void  setDetailRecords(RSProvinceService_dtlCollection value)
    {
        dtlRecords = value;
    }
    /// <summary> Returns the dtlRecords.
    /// 
    /// </summary>
    /// <returns> com.priravik.rate.express.Entities.RSProvinceService_dtl
    /// </returns>
    public virtual RSProvinceService_dtl getDetailRecord(int recNum)
    {
        return dtlRecords.get(recNum);
    }
    /// <summary> Sets the dtlRecords.
    /// 
    /// </summary>
    /// <param name="dtlRecords">The dtlRecords to set.
    /// </param>
    public virtual void  setDetailRecord(int index, RSProvinceService_dtl value)
    {
        dtlRecords.add(index, value);
    }
    /// <summary> Sets the dtlRecords.
    /// 
    /// </summary>
    /// <param name="dtlRecords">The dtlRecords to set.
    /// </param>
    public virtual void  setDetailRecord(RSProvinceService_dtl value)
    {
        dtlRecords.add(value);
    }
    /// <summary> Constructor.
    /// 
    /// </summary>
    public RSProvinceService()
    {
        // Starts with an empty detail collection, so getRateScale returns null until records are
        // added.
        dtlRecords = new RSProvinceService_dtlCollection();
    }
    /// <summary>
    /// Fields are copied by reference. The new object shares the same detail collection, so records
    /// added through either object show up in both.
    /// </summary>
    public RSProvinceService(RSProvinceService value)
    {
        setAccountNumber(value.getAccountNumber());
        setStartDate(value.getStartDate());
        setEndDate(value.getEndDate());
        setDetailRecords(value.getDetailRecords());
    }
    /// <summary> Default toString(). This method will print all of the fields of this object.
    /// Convenient for debugging.
    /// 
    /// </summary>
    /// <returns> java.lang.String.
    /// </returns>
    public override System.String ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
    /// <summary>
    /// The copy is shallow, so the clone shares dtlRecords with this object.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
