/*
 * Abstract base for discount logic: the constructor stores an ExpressRate and an
 * InternalPackageRate in public fields, and subclasses supply the bodies of applyDiscounts and
 * applyMinimumCharge. Because the fields are public, subclasses and callers read and replace them
 * directly.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.rewrite
{
	
	public abstract class Discounter
	{
		public ExpressRate rate = null;
		public InternalPackageRate pkgRate = null;
		
		public abstract void  applyDiscounts();
		
		/// <context>
		/// <function name="applyMinimumCharge" type="do">
		/// </function>
		/// <behavior> Method to enforce a minimum charge.
		/// </behavior>
		/// </context>
		public abstract void  applyMinimumCharge();
		
		/// <summary>
		/// Both arguments are stored without checks, so either may be null as far as this
		/// constructor goes.
		/// </summary>
		public Discounter(ExpressRate rate, InternalPackageRate pkgRate)
		{
			this.rate = rate;
			this.pkgRate = pkgRate;
		}

        virtual public System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
