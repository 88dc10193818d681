/*
 * Serializable holder for one surcharge detail row: codes, an amount, a discount waiver percent, a
 * per-product waiver array, two spare strings and a tier, each behind a plain getter and setter.
 * The copy constructor builds a new row from an existing one through those same accessors.
 */
namespace com.priravik.rate.express.Entities;

[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
public class Surcharge_dtl
    : java.io.Serializable
{
    private int surchargeCode;
    private int productCode;
    private int surchargeAmount;
    private int discountWaiverPercent;
    private string notUsed1;
    private string notUsed2;
    /// <summary>
    /// Stored and returned by reference; neither the setter nor the getter copies the array.
    /// </summary>
    private long[] productWaiverPercent;
    /// <summary>
    /// Starts at 0 in both constructors unless a copy overwrites it.
    /// </summary>
    private int tier;

    public virtual int getSurchargeCode()
    {
        return surchargeCode;
    }

    public virtual void setSurchargeCode(int _surchargeCode)
    {
        surchargeCode = _surchargeCode;
    }

    public virtual int getProductCode()
    {
        return productCode;
    }

    public virtual void setProductCode(int _productCode)
    {
        productCode = _productCode;
    }

    public virtual int getSurchargeAmount()
    {
        return surchargeAmount;
    }

    public virtual void setSurchargeAmount(int _surchargeAmount)
    {
        surchargeAmount = _surchargeAmount;
    }

    public virtual int getDiscountWaiverPercent()
    {
        return discountWaiverPercent;
    }

    public virtual void setDiscountWaiverPercent(int _discountWaiverPercent)
    {
        discountWaiverPercent = _discountWaiverPercent;
    }

    public virtual string getNotUsed1()
    {
        return notUsed1;
    }

    public virtual void setNotUsed1(string _notUsed1)
    {
        notUsed1 = _notUsed1;
    }

    public virtual string getNotUsed2()
    {
        return notUsed2;
    }

    public virtual void setNotUsed2(string _notUsed2)
    {
        notUsed2 = _notUsed2;
    }

    public virtual long[] getProductWaiverPercent()
    {
        return productWaiverPercent;
    }

    public virtual void setProductWaiverPercent(long[] _productWaiverPercent)
    {
        productWaiverPercent = _productWaiverPercent;
    }

    public virtual int getTier()
    {
        return tier;
    }

    public virtual void setTier(int value)
    {
        tier = value;
    }

    public Surcharge_dtl()
    {
        tier = 0;
    }

    /// <summary>
    /// Copies field by field through the getters and setters; a null value throws on the first
    /// getter call.
    /// </summary>
    public Surcharge_dtl(Surcharge_dtl value)
    {
        tier = 0;
        setSurchargeCode(value.getSurchargeCode());
        setProductCode(value.getProductCode());
        setSurchargeAmount(value.getSurchargeAmount());
        setDiscountWaiverPercent(value.getDiscountWaiverPercent());
        setNotUsed1(value.getNotUsed1());
        setNotUsed2(value.getNotUsed2());
        // The copy shares the same long[] as the source, so changing an element in one row changes
        // it in the other.
        setProductWaiverPercent(value.getProductWaiverPercent());
        // Tier is set last, replacing the 0 assigned at the top of this constructor.
        setTier(value.getTier());
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
