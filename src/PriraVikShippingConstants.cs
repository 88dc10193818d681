using System;

namespace com.priravik.rate
{
	/// <summary>
	/// Internal (engine) service codes that the foreign raters bump between. The values are the
	/// codes the rate-scale tables switch on (PostalCode_dtl, ProvinceServiceTable, RSPostalService):
	/// 1/2/6 priority, 61/62/66 first, 51/52/56 standard overnight, 30/32/36 economy, 86 IEF.
	/// </summary>
	public class PriraVikShippingConstants
	{
		public const int PRIORITY_OVERNIGHT = RateDefs.IP;
		public const int PRIORITY_PAK = RateDefs.CPK;
		public const int PRIORITY_OVERNIGHT_LETTER = RateDefs.OL;
		
		public const int FIRST_OVERNIGHT = RateDefs.FIRST_IP;
		public const int FIRST_PAK = RateDefs.FIRST_CPK;
		public const int FIRST_OVERNIGHT_LETTER = RateDefs.FIRST_OL;
		
		// Economy: the es/ep/el rate scales of the intra-country service tables.
		public const int INTL_ECONOMY = 30;
		public const int INTL_ECONOMY_PAK = 32;
		public const int INTL_ECONOMY_LETTER = 36;
		
		// Bumped as "Standard Pak" / "Standard Overnight".
		public const int INTL_FIRST = RateDefs.STANDARD_IP;
		public const int INTL_FIRST_PAK = RateDefs.STANDARD_CPK;
		public const int INTL_FIRST_LETTER = RateDefs.STANDARD_OL;
		
		public const int INTL_ECONOMY_FREIGHT = RateDefs.IEF;
	}
}
