namespace com.priravik.rate.express
{
/**
 * Holds billed weight, dim weight and a string indicating
 * which weight is the billed weight.
 *
 */
public class BilledWeightAndType {
    public Weight billedWeight;
    public Weight dimWeight;
    public string typeOfRatedWeight;
    /// <summary>
    /// Left at zero by the constructor until a caller sets it.
    /// </summary>
    public int dimDivisor;
    public BilledWeightAndType() {
        billedWeight = null;
        dimWeight = null;
        typeOfRatedWeight = null;
    }
}
}
