/*
 * Holds four long values for one international rate table weight break, with a parameterless
 * constructor that leaves all four at zero and a copy constructor that copies them one by one.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	
	public class IntlRateTable_weightBreak : java.io.Serializable
	{
		/// <summary>
		/// No range is enforced on any of the four fields; the setters store whatever they are
		/// given.
		/// </summary>
		private long wgtBreak;
		private long accumAmt;
		private long increment;
		private long incrUnit;

		public virtual long getWgtBreak()
		{
			return wgtBreak;
		}
		public virtual void setWgtBreak(long _wgtBreak)
		{
			wgtBreak = _wgtBreak;
		}
		public virtual long getAccumAmt()
		{
			return accumAmt;
		}
		public virtual void setAccumAmt(long _accumAmt)
		{
			accumAmt = _accumAmt;
		}
		public virtual long getIncrement()
		{
			return increment;
		}
		public virtual void setIncrement(long _increment)
		{
			increment = _increment;
		}
		public virtual long getIncrUnit()
		{
			return incrUnit;
		}
		public virtual void setIncrUnit(long _incrUnit)
		{
			incrUnit = _incrUnit;
		}
		public IntlRateTable_weightBreak()
		{
		}

		/// <summary>
		/// Copies through the virtual getters and setters, so a subclass override of either runs
		/// during the copy; a null value throws.
		/// </summary>
		public IntlRateTable_weightBreak(IntlRateTable_weightBreak value)
		{
			setWgtBreak(value.getWgtBreak());
			setAccumAmt(value.getAccumAmt());
			setIncrement(value.getIncrement());
			setIncrUnit(value.getIncrUnit());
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
