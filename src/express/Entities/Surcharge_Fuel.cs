/*
 * Holds one fuel surcharge entry as plain get/set pairs over private fields, and can copy another
 * entry through its copy constructor. Each accessor reads or writes only its own field with no
 * checks, so any value, including a null waiver array, is stored exactly as given.
 */
namespace com.priravik.rate.express.Entities
{
public class Surcharge_Fuel : Surcharge_dtl, java.io.Serializable
{

    private int surchargeCode;
    private int productCode;
    private int surchargeAmount;                // 32 bit signed integer
    private int discountWaiverPercent;
    private int billedWeight;
    /// <summary>
    /// The getter and setter pass the same array reference in and out, so every holder of it sees
    /// changes made through any other.
    /// </summary>
    private long[] productWaiverPercent;

    public override int getSurchargeCode() {

        return surchargeCode;
    }

    public override void setSurchargeCode(int _surchargeCode) {

        surchargeCode = _surchargeCode;
    }

    public override int getProductCode() {

        return productCode;
    }

    public override void setProductCode(int _productCode) {

        productCode = _productCode;
    }

    public override int getSurchargeAmount() {

        return surchargeAmount;
    }

    public override void setSurchargeAmount(int _surchargeAmount) {

        surchargeAmount = _surchargeAmount;
    }

    public override int getDiscountWaiverPercent() {

        return discountWaiverPercent;
    }

    public override void setDiscountWaiverPercent(int _discountWaiverPercent) {

        discountWaiverPercent = _discountWaiverPercent;
    }

    public virtual int getBilledWeight() {return billedWeight;}
    public virtual void setBilledWeight(int _billedWeight) {billedWeight = _billedWeight; }
    public override long[] getProductWaiverPercent() { return productWaiverPercent; }
    public override void setProductWaiverPercent(long[] _productWaiverPercent) {productWaiverPercent = _productWaiverPercent; }

    /// <summary>
    /// Copies field by field through the setters, including the tier, whose accessors are not
    /// defined in this class; value must not be null. The waiver array reference is shared with
    /// value rather than duplicated.
    /// </summary>
    public Surcharge_Fuel(Surcharge_Fuel value) {

        setSurchargeCode(value.getSurchargeCode());
        setProductCode(value.getProductCode());
        setSurchargeAmount(value.getSurchargeAmount());
        setDiscountWaiverPercent(value.getDiscountWaiverPercent());
        setBilledWeight(value.getBilledWeight());
        setProductWaiverPercent(value.getProductWaiverPercent());
        setTier(value.getTier());
    }

    public Surcharge_Fuel() : base() {
    }
}
}
