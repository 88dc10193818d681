/*
 * Rejects online rating. The constructor ignores its properties, and both rate methods throw
 * RatingException 999 on every call, telling the caller to check the rate.mode property.
 */
namespace com.priravik.rate.service
{

using Properties = java.util.Properties;
using RateRequest = com.priravik.rate.service.@internal.RateRequest;
using RateResponse = com.priravik.rate.service.@internal.RateResponse;

public class C2cHelper
{

	public C2cHelper(Properties properties)
	{
	}//C2cHelper constructor

	/// <summary>
	/// No field of the request is read. Callers must be configured so this method is never reached.
	/// </summary>
	public virtual RateResponse getRate(RateRequest request)
	{

		throw new RatingException(999, 
			".NET version of CRS cannot run in online mode... check rate.mode setting in properties file!");
	}//getRate

	public virtual com.priravik.rate.chronos.ChronosRateResponse getRateWithVerbose(RateRequest request)
	{

		throw new RatingException(999, 
			".NET version of CRS cannot run in online mode... check rate.mode setting in properties file!");
	}

	public override string ToString()
	{
		return base.ToString();
	}//ToString

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}//MemberwiseClone
}//C2cHelper
}
