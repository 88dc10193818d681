/*
 * Declares the rating contract: loading data files for a meter, computing rates and zones, and
 * reporting version and flags.
 */
using System;

namespace com.priravik.rate
{
	public interface RateInterface
	{
		RateResponse getRate(RateRequest request);

		bool getIsServiceDimmable(RateRequest request);

		void loadData(string[] filenames, string meter);

		string getZone(RateRequest request);

		String getVersion();

		bool getMultiWeightEnabled(string accountNumber);
	}
}
