/*
 * Pairs a DataAccessHelper with a ZoneSegment_dtlDataAccess created from it. Callers use the
 * loader through the public data field.
 */
namespace com.priravik.rate.express.DataComponents
{

using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using ZoneSegment_dtlDataAccess = com.priravik.rate.express.DataAccess.ZoneSegment_dtlDataAccess;

public class ZoneSegment_dtlDataComponent
{
	///@ generated
	/// <summary>
	/// Field data </summary>
	public ZoneSegment_dtlDataAccess data;
	///@ generated
	/// <summary>
	/// Field helper </summary>
	private DataAccessHelper helper;

	///@ generated
	public ZoneSegment_dtlDataComponent(DataAccessHelper helper)
	{
		// The null assignments are replaced at once. The end state is the given helper plus a new
		// ZoneSegment_dtlDataAccess built on that same helper.
		data = null;
		this.helper = null;
		this.helper = helper;
		data = new ZoneSegment_dtlDataAccess(helper);
	}

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}
}
//ZoneSegment_dtlDataComponent
}
