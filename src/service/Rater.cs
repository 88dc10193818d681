/*
 * Abstract base for raters: subclasses must supply getRate and getZone. They may override the
 * other hooks, whose defaults report a service as not dimmable, accept every request without
 * checks, and return 0 from both implementRates overloads.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.service
{
    public abstract class Rater
    {
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public abstract RateResponse getRate(RateRequest request);

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public abstract string getZone(RateRequest request);

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual bool getIsServiceDimmable(RateRequest request) => false;

        /// <summary>
        /// The body is empty, so a subclass that does not override it lets any request through,
        /// null included.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void validateRateRequest(RateRequest request)
        {
        }

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual int implementRates(string meter, string account, object dataAccessHelper) => 0;

        /// <summary>
        /// The date and type arguments are ignored here; this overload returns 0 just like the
        /// shorter one.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual int implementRates(
          string meter,
          string account,
          object dataAccessHelper,
          string date,
          char type)
        {
            return 0;
        }

        public Rater()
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
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
