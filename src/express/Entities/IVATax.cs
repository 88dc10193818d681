/*
 * Picks a tax percentage for a postal code and date by scanning IVATaxRange entries in list order,
 * falling back to the non-border percentage when none matches.
 */
namespace com.priravik.rate.express.Entities
{
	
	using System;
	using ArrayList			    = java.util.ArrayList;
	
	public class IVATax
	{
		
		private long nonBorderTaxPct;
		
		private ArrayList IVATaxRanges;
		
		public IVATax()
		{
			nonBorderTaxPct = 0;
			IVATaxRanges = new ArrayList();
		}
		
		public virtual long getNonBorderTaxPct()
		{
			return nonBorderTaxPct;
		}
		
		public virtual void  setNonBorderTaxPct(long nonBorderTaxPct)
		{
			this.nonBorderTaxPct = nonBorderTaxPct;
		}
		
		public virtual void  setIVATaxRanges(ArrayList taxRanges)
		{
			IVATaxRanges = taxRanges;
		}
		
		public virtual long getIVATaxPct(System.String postal, System.String date)
		{
			java.util.Iterator iterator = IVATaxRanges.iterator();
			while (iterator.hasNext()) {
				IVATaxRange range = (IVATaxRange) iterator.next();
				
				// The first range passing both date and postal tests wins, so list order settles
				// overlaps.
				if (range.isWithinEffectiveDate(date) && range.isWithinPostalRange(postal))
					return range.getTaxPct();
			}
			return nonBorderTaxPct;
		}
	}
}
