/*
 * getInstance creates the shared component on the first call and returns that same instance
 * afterwards. The constructor stores the helper and selects the data access object once, so that
 * choice is fixed for the life of the instance.
 */
namespace com.priravik.rate.smartpost.dao;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using RatingException = com.priravik.rate.RatingException;
using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
using System.ComponentModel;

public partial class DeliveryAreaZipDataComponent
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [com.ms.vjsharp.cor.JavaFlags(32778)]
    private static java.lang.Class bs = java.lang.Class.FromType(typeof(DeliveryAreaZipDataComponent));
    private DataAccessHelper dah;
    private DeliveryAreaZipDataAccessInterface dao;
    private static DeliveryAreaZipDataComponent singleton;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public static DeliveryAreaZipDataComponent getInstance(DataAccessHelper dah)
    {
        // Every caller of getInstance enters this same monitor, so two first calls cannot both
        // create an instance.
        object lockObject = bs;
        System.Threading.Monitor.Enter(lockObject);
        try
        {
            // Only the first call's helper is used; later calls return the existing instance and
            // ignore their argument.
            if (singleton == null)
                singleton = new DeliveryAreaZipDataComponent(dah);
            return singleton;
        }
        finally
        {
           System.Threading.Monitor.Exit(lockObject);
        }
    }

    /// <summary>
    /// Reads through the flat-file DeliveryAreaZipDataAccess for helper type "ascii", else through the sql one.
    /// </summary>
    public DeliveryAreaZipDataComponent(DataAccessHelper dah)
    {
        this.dah = dah;
        // The comparison is exact and case-sensitive, so "ASCII" selects the sql access.
        if (dah.getHelperType().Equals("ascii"))
            dao = new com.priravik.rate.smartpost.dao.@file.DeliveryAreaZipDataAccess(dah);
        else
            dao = new com.priravik.rate.smartpost.dao.sql.DeliveryAreaZipDataAccess(dah);
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString()
    {
        return ObjectImpl.jloToString(this);
    }
}
