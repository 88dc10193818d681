/*
 * Serializable holder for an array of country codes; the copy constructor shares the source's
 * array reference rather than copying its elements.
 */
namespace com.priravik.rate.express.Entities {
public class BandPostal_CountryInfo : java.io.Serializable
{
	public virtual string[] getCountryCodes()
	{
		return countryCodes;
	}

	public virtual void setCountryCodes(string[] _countryCodes)
	{
		countryCodes = _countryCodes;
	}

	public BandPostal_CountryInfo()
	{
	}

	public BandPostal_CountryInfo(BandPostal_CountryInfo value)
	{
		setCountryCodes(value.getCountryCodes());
	}

	private string[] countryCodes;
}
}
