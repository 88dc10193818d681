namespace com.priravik.rate.express.rewrite.foreign;

using RateRequest = com.priravik.rate.service.@internal.RateRequest;
using RatingException = com.priravik.rate.RatingException;

public class IntraCanadaRater : IntraCountryRater
{
	/// <summary>
	/// standard constructor.
	/// </summary>
	public IntraCanadaRater(Util util, RateRequest request) : base(util, request)
	{
	}

	/// <summary>
	/// Obtains the Discounter Object to be used for this iteration
	/// </summary>
	/// <param name="pr">
	/// </param>
	public override ForeignDiscounter getDiscounter(InternalPackageRate pr)
    {
        
        
		return (new IntraCountryDiscounter(intraCountryRate, pr));
	}

	/// <summary>
	/// Obtains the Surcharger Object to be used for this iteration
	/// </summary>
	public override	ForeignSurcharger getSurcharger(InternalPackageRate pr)
    {
        
		return (new IntraCanadaSurcharger(intraCountryRate, pr));
	}


	/// <summary>
	/// Gets the Maximum Weight for a Clubpak in Canada - 200 Lbs
	/// </summary>
    public override long getCPKMaxWeight()
    {
        return 200;
    }

	/// <summary>
	/// Letters have 100 lbs/50kgs
	/// </summary>
	/// <param name="weightUnitOfMeasure">
	/// </param>
    public override long getLetterMaxWeight(string weightUnitOfMeasure)
    {
       
        if ("LBS".Equals(weightUnitOfMeasure, System.StringComparison.OrdinalIgnoreCase))
            return 100;
        else
            return 50;

        
    }
}
