using com.priravik.rate.util;
using System;
namespace com.priravik.rate.express.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class IntlRateTable_discountBreak : java.io.Serializable
	{
		private long wgtMinimum;
		private long discFlat;
		private long discPct;
		private long rebAmt;
		private long rebPct;
		private long zonedMin;
		/// <summary>
		/// Return WgtMinimum value.
		/// </summary>
		public virtual long getWgtMinimum()
		{
			return wgtMinimum;
		}
		/// <summary>
		/// Set WgtMinimum value.
		/// </summary>
		public virtual void setWgtMinimum(long _wgtMinimum)
		{
			wgtMinimum = _wgtMinimum;
		}
		/// <summary>
		/// Return DiscFlat value.
		/// </summary>
		public virtual long getDiscFlat()
		{
			return discFlat;
		}
		/// <summary>
		/// Set DiscFlat value.
		/// </summary>
		public virtual void setDiscFlat(long _discFlat)
		{
			discFlat = _discFlat;
		}
		/// <summary>
		/// Return DiscPct value.
		/// </summary>
		public virtual long getDiscPct()
		{
			return discPct;
		}
		/// <summary>
		/// Set DiscPct value.
		/// </summary>
		public virtual void setDiscPct(long _discPct)
		{
			discPct = _discPct;
		}
		/// <summary>
		/// Return RebAmt value.
		/// </summary>
		public virtual long getRebAmt()
		{
			return rebAmt;
		}
		/// <summary>
		/// Set RebAmt value.
		/// </summary>
		public virtual void setRebAmt(long _rebAmt)
		{
			rebAmt = _rebAmt;
		}
		/// <summary>
		/// Return RebPct value.
		/// </summary>
		public virtual long getRebPct()
		{
			return rebPct;
		}
		/// <summary>
		/// Set RebPct value.
		/// </summary>
		public virtual void setRebPct(long _rebPct)
		{
			rebPct = _rebPct;
		}
		/// <summary>
		/// Return ZonedMin value.
		/// </summary>
		public virtual long getZonedMin()
		{
			return zonedMin;
		}
		/// <summary>
		/// Set ZonedMin value.
		/// </summary>
		public virtual void setZonedMin(long _zonedMin)
		{
			zonedMin = _zonedMin;
		}
		/// <summary>
		/// IntlRateTable_discountBreak Constructor Comment.
		/// </summary>
		public IntlRateTable_discountBreak()
		{
		}
		/// <summary>
		/// Copy Constructor.
		/// </summary>
		/// <param name="value"> com.priravik.rate.express.Entities.IntlRateTable_discountBreak </param>
		public IntlRateTable_discountBreak(IntlRateTable_discountBreak value)
		{
			setWgtMinimum(value.getWgtMinimum());
			setDiscFlat(value.getDiscFlat());
			setDiscPct(value.getDiscPct());
			setRebAmt(value.getRebAmt());
			setRebPct(value.getRebPct());
			setZonedMin(value.getZonedMin());
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
            com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
