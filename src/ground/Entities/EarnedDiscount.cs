/*
 * Holds one discount record: identifying strings, an int service code, two percent values, two
 * amount values and five date strings, each behind a virtual getter and setter that store values
 * unchanged. The copy constructor and the equals method walk the same 13 fields, so a field added
 * to the class has to be added to both to be copied and compared.
 */
namespace com.priravik.rate.ground.Entities
{
  public class EarnedDiscount : java.io.Serializable
  {
    private string accountNumber;
    private string customerType;
    private string discountCd;
    private int serviceCode;
    private double graceDiscountPercent;
    private double earnedDiscountPercent;
    private double usdDiscountAmount;
    private double cadDiscountAmount;
    /// <summary>
    /// All five dates are plain strings; nothing here parses them or checks that an end date
    /// follows its start date.
    /// </summary>
    private string earnedDiscountStartDate;
    private string earnedDiscountEndDate;
    private string graceDiscountStartDate;
    private string graceDiscountEndDate;
    private string rateExpirationDate;
    private const long serialVersionUID = 1L;

    public virtual string getAccountNumber()
    {
      return accountNumber;
    }

    public virtual void setAccountNumber(string _accountNumber)
    {
      accountNumber = _accountNumber;
    }

    public virtual string getCustomerType()
    {
      return customerType;
    }

    public virtual void setCustomerType(string _customerType)
    {
      customerType = _customerType;
    }

    public virtual string getDiscountCd()
    {
      return discountCd;
    }

    public virtual void setDiscountCd(string _discountCd)
    {
      discountCd = _discountCd;
    }

    public virtual int getServiceCode()
    {
      return serviceCode;
    }

    public virtual void setServiceCode(int _serviceCode)
    {
      serviceCode = _serviceCode;
    }

    public virtual double getGraceDiscountPercent()
    {
      return graceDiscountPercent;
    }

    public virtual void setGraceDiscountPercent(double _graceDiscountPercent)
    {
      graceDiscountPercent = _graceDiscountPercent;
    }

    public virtual double getEarnedDiscountPercent()
    {
      return earnedDiscountPercent;
    }

    public virtual void setEarnedDiscountPercent(double _earnedDiscountPercent)
    {
      earnedDiscountPercent = _earnedDiscountPercent;
    }

    public virtual double getUsdDiscountAmount()
    {
      return usdDiscountAmount;
    }

    public virtual void setUsdDiscountAmount(double _usdDiscountAmount)
    {
      usdDiscountAmount = _usdDiscountAmount;
    }

    public virtual double getCadDiscountAmount()
    {
      return cadDiscountAmount;
    }

    public virtual void setCadDiscountAmount(double _cadDiscountAmount)
    {
      cadDiscountAmount = _cadDiscountAmount;
    }

    public virtual string getEarnedDiscountStartDate()
    {
      return earnedDiscountStartDate;
    }

    public virtual string getEarnedDiscountEndDate()
    {
      return earnedDiscountEndDate;
    }

    public virtual string getGraceDiscountStartDate()
    {
      return graceDiscountStartDate;
    }

    public virtual string getGraceDiscountEndDate()
    {
      return graceDiscountEndDate;
    }

    public virtual string getRateExpirationDate()
    {
      return rateExpirationDate;
    }

    public virtual void setEarnedDiscountStartDate(string _earnedDiscountStartDate)
    {
      earnedDiscountStartDate = _earnedDiscountStartDate;
    }

    public virtual void setEarnedDiscountEndDate(string _earnedDiscountEndDate)
    {
      earnedDiscountEndDate = _earnedDiscountEndDate;
    }

    public virtual void setGraceDiscountStartDate(string _graceDiscountStartDate)
    {
      graceDiscountStartDate = _graceDiscountStartDate;
    }

    public virtual void setGraceDiscountEndDate(string _graceDiscountEndDate)
    {
      graceDiscountEndDate = _graceDiscountEndDate;
    }

    public virtual void setRateExpirationDate(string _rateExpirationDate)
    {
      rateExpirationDate = _rateExpirationDate;
    }

    /// <summary>
    /// Leaves every string null and every number 0; on such an object equals throws at its first
    /// line, because Equals is called on a null accountNumber.
    /// </summary>
    public EarnedDiscount()
    {
    }

    /// <summary>
    /// Copies all 13 fields from value through the setters, with the strings shared as references.
    /// A null value throws NullReferenceException on the first line.
    /// </summary>
    public EarnedDiscount(EarnedDiscount value)
    {
      setAccountNumber(value.getAccountNumber());
      setCustomerType(value.getCustomerType());
      setDiscountCd(value.getDiscountCd());
      setServiceCode(value.getServiceCode());
      setGraceDiscountPercent(value.getGraceDiscountPercent());
      setEarnedDiscountPercent(value.getEarnedDiscountPercent());
      setUsdDiscountAmount(value.getUsdDiscountAmount());
      setCadDiscountAmount(value.getCadDiscountAmount());
      setEarnedDiscountStartDate(value.getEarnedDiscountStartDate());
      setEarnedDiscountEndDate(value.getEarnedDiscountEndDate());
      setGraceDiscountStartDate(value.getGraceDiscountStartDate());
      setGraceDiscountEndDate(value.getGraceDiscountEndDate());
      setRateExpirationDate(value.getRateExpirationDate());
    }

    /// <summary>
    /// Named equals in lower case with an EarnedDiscount parameter, so it is a separate method from
    /// object.Equals; code that calls Equals or uses hash-based collections does not reach it. It
    /// returns false at the first field that differs.
    /// </summary>
    public virtual bool equals(EarnedDiscount value)
    {
      // Calls Equals on this object's strings, so a null string field here throws
      // NullReferenceException, while a null on value's side only gives false; a null value itself
      // throws on this line.
      if (!getAccountNumber().Equals(value.getAccountNumber())) return false;

      if (!getCustomerType().Equals(value.getCustomerType())) return false;

      if (!getDiscountCd().Equals(value.getDiscountCd())) return false;

      if (getServiceCode() != value.getServiceCode()) return false;

      // The percent and amount values are doubles compared with exact !=, so 0.1 + 0.2 and 0.3
      // count as different, and a NaN value never equals anything, not even itself.
      if (getGraceDiscountPercent() != value.getGraceDiscountPercent()) return false;

      if (getEarnedDiscountPercent() != value.getEarnedDiscountPercent()) return false;

      if (getUsdDiscountAmount() != value.getUsdDiscountAmount()) return false;

      if (getCadDiscountAmount() != value.getCadDiscountAmount()) return false;

      // The date strings are compared as exact, case-sensitive text with no parsing, so two
      // spellings of the same date count as different.
      if (!getEarnedDiscountStartDate().Equals(value.getEarnedDiscountStartDate())) return false;

      if (!getEarnedDiscountEndDate().Equals(value.getEarnedDiscountEndDate())) return false;

      if (!getGraceDiscountStartDate().Equals(value.getGraceDiscountStartDate())) return false;

      if (!getGraceDiscountEndDate().Equals(value.getGraceDiscountEndDate())) return false;

      if (!getRateExpirationDate().Equals(value.getRateExpirationDate())) return false;

      return true;
    }
  }
}
