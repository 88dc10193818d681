/*
 * Builds the display text of a delivery area surcharge from two settings, a tier code and a
 * residential flag. getDescription switches on the tier inside either the residential or the
 * commercial branch and returns one of ten fixed strings. Any tier outside
 * TIER_DAS..TIER_INTRA_HAWAII, including the constructor's default of 0, falls through to the base
 * description.
 */
using System;
namespace com.priravik.rate
{
	
	
	public class DasSurcharge:Surcharge
	{
		public const int TIER_DAS = 1;
		public const int TIER_EXTENDED_DAS = 2;
		public const int TIER_ALASKA = 3;
		public const int TIER_HAWAII = 4;
		public const int TIER_INTRA_HAWAII = 5;
		
		/// <summary>
		/// Meant to hold one of the TIER_ constants, but setTier stores any int without checking
		/// it.
		/// </summary>
		private int tier;
		private bool residential = false;
		
		public virtual int getTier()
		{
			return tier;
		}
		
		public virtual void  setTier(int tier)
		{
			this.tier = tier;
		}
		
		public virtual bool getResidential()
		{
			return residential;
		}
		
		public virtual void  setResidential(bool residential)
		{
			this.residential = residential;
		}
		
		public override System.String getDescription()
		{
			if (residential)
			{
				switch (tier)
				{
					
					case TIER_DAS: 
						return "Delivery Area Surcharge Residential";
					
					case TIER_EXTENDED_DAS: 
						return "Delivery Area Surcharge Extended Residential";
					
					case TIER_ALASKA: 
						return "Delivery Area Surcharge Alaska Residential";
					
					case TIER_HAWAII: 
						return "Delivery Area Surcharge Hawaii Residential";
					
					case TIER_INTRA_HAWAII: 
						return "Delivery Area Surcharge Intra-Hawaii Residential";
					}
			}
			else
			{
				switch (tier)
				{
					
					case TIER_DAS: 
						return "Delivery Area Surcharge Commercial";
					
					case TIER_EXTENDED_DAS: 
						return "Delivery Area Surcharge Extended Commercial";
					
					case TIER_ALASKA: 
						return "Delivery Area Surcharge Alaska Commercial";
					
					case TIER_HAWAII: 
						return "Delivery Area Surcharge Hawaii Commercial";
					
					case TIER_INTRA_HAWAII: 
						return "Delivery Area Surcharge Intra-Hawaii Commercial";
					}
			}
			// Reached when no case matched, e.g. tier 0 or 6, whichever branch the residential
			// flag selected.
			return base.getDescription();
		}
		
		public DasSurcharge()
		{
			tier = 0;
			residential = false;
		}
	}
}
