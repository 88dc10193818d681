/*
 * Abstract base that declares calcDimWeight, taking a UserPackage, a service type and a bool flag,
 * plus getDimWeight returning a Weight and getDimDivisor returning a long. Subclasses supply all
 * behaviour; this class holds no state.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace com.priravik.rate.express.rewrite
{
    using com.priravik.rate.service.@internal;
    public abstract class DimWeight
    {
        public abstract Weight getDimWeight();

        public abstract long getDimDivisor();

        public abstract void calcDimWeight(UserPackage up, int serviceType, bool isMps);

        public  DimWeight()
        {
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
