namespace com.priravik.rate.express.DataComponents
{

using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using PriravikLocationIdServiceTable_dtlDataAccess = com.priravik.rate.express.DataAccess.PriravikLocationIdServiceTable_dtlDataAccess;

/// <summary>
/// Wraps a PriravikLocationIdServiceTable_dtlDataAccess built on the same helper; callers reach the
/// loader through the public data field.
/// </summary>
public class PriravikLocationIdServiceTable_dtlDataComponent
{
	/// <summary>
	/// Field data </summary>
	public PriravikLocationIdServiceTable_dtlDataAccess data;
	/// <summary>
	/// Field helper </summary>
	private DataAccessHelper helper;

	public PriravikLocationIdServiceTable_dtlDataComponent(DataAccessHelper helper)
	{
		data = null;
		this.helper = null;
		this.helper = helper;
		// The data access object is built from the constructor argument, so it shares the helper
		// this component holds.
		data = new PriravikLocationIdServiceTable_dtlDataAccess(helper);
	}

	public override string ToString()
	{
		return base.ToString();
	}//ToString

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}//MemberwiseClone
}//PriravikLocationIdServiceTable_dtlDataComponent
}
