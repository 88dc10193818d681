/*
 * Base for surcharge steps: holds the express rate and package rate that each subclass's
 * applySurcharges works on.
 */
using com.priravik.rate.express.DataComponents;

namespace com.priravik.rate.express.rewrite
{
	public abstract class Surcharger
	{
		public ExpressRate rate = null;
		public InternalPackageRate pkgRate = null;

		public abstract void applySurcharges();

		public Surcharger(ExpressRate rate, InternalPackageRate pkgRate)
		{
			this.rate = rate;
			this.pkgRate = pkgRate;
		}
	}
}
