/*
 * Pairs a DataAccessHelper with a Station_dtlDataAccess built from it. Callers reach the loader
 * through the public data field.
 */
namespace com.priravik.rate.express.DataComponents
{

using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using Station_dtlDataAccess = com.priravik.rate.express.DataAccess.Station_dtlDataAccess;

public class Station_dtlDataComponent
{
	/// <summary>
	/// Field data </summary>
	public Station_dtlDataAccess data;

	/// <summary>
	/// Field helper </summary>
	private DataAccessHelper helper;

	public Station_dtlDataComponent(DataAccessHelper helper)
	{
		// Both fields are set to null and then overwritten at once. After construction, data is a
		// new loader built on the same helper that is stored.
		data = null;
		this.helper = null;
		this.helper = helper;
		data = new Station_dtlDataAccess(helper);
	}

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}
}//Station_dtlDataComponent
}
