using System;

namespace com.priravik.rate
{
	/// <summary>
	/// Rate (weight) method codes written to PackageRate.rateMethod, as the express raters set
	/// them: 6 letter, 21 bracket, 22 heavyweight base, 23 heavyweight next step, 25 unit weight.
	/// </summary>
	public enum PRIRAVIK_RATE_METHOD_CODES
	{
		RMC_LETTER = 6,
		RMC_RATE = RateDefs.BRACKET_WEIGHT_METHOD,
		RMC_HEAVYWEIGHTALTERNATE = RateDefs.HW_BASE_WEIGHT_METHOD,
		RMC_HEAVYWEIGHTNEXTSTEP = RateDefs.HW_NEXTSTEP_WEIGHT_METHOD,
		RMC_UNITWEIGHT = RateDefs.UNIT_WEIGHT_METHOD
	}
}
