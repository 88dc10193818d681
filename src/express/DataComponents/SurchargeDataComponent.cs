namespace com.priravik.rate.express.DataComponents;

using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

using System.Threading;

/// <summary>
/// Title: SurchargeDataComponent Description: Interface to the Surcharge subsystem
/// </summary>
public class SurchargeDataComponent

{
	private DataAccessHelper helper;

	public SurchargeDataAccess data;

	public SurchargeDataComponent(DataAccessHelper helper)
	{
		data = null;
		this.helper = null;

		this.helper = helper;

        data = new SurchargeDataAccess(helper);

	}

	/// <summary>
	/// Loads the surcharge configuration and returns a Surcharge object
	/// </summary>
	/// <param name="meterNumber">meterNumber</param>
	/// <param name="accountNumber">accountNumber</param>
	/// <param name="objectName">objectName</param>
	public virtual Surcharge load(string meterNumber, string accountNumber, string objectName)
	{


		string objectPath;
		Surcharge returnObject = null;

		// Locks on the shared helper, so all components using it serialize their cache lookups and
		// loads.
		object lockObject = helper;
		Monitor.Enter(lockObject);

		try
		{
			// The cache key is the meter number plus the object name. The file path is the data
			// directory followed by this same key.
			objectPath = meterNumber + "/" + objectName;

			returnObject = (Surcharge)(helper.getCache().get(objectPath));

			// Only a cache miss reads the file. Holding the lock makes sure two threads cannot
			// both load the same key.
			if (returnObject == null)
			{
				returnObject = data.load(helper.getDataDirectory() + "/" + objectPath);
				// Whatever load returns is cached, so later calls reuse the same Surcharge
				// instance.
				helper.getCache().put(objectPath, returnObject);
			}
		}
		finally
		{
			Monitor.Exit(lockObject);
		}

		return returnObject;
	}
}
