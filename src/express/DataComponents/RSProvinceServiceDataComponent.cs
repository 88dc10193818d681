/*
 * Loads RSProvinceService entities from the data directory and keeps each one in the helper's
 * shared cache, so a given meter and object name pair is read from disk once and later calls get
 * the cached instance. The cache key is meterNumber, then "/", then objectName. On a miss, the
 * file read is the data directory, a "/", and that key. The whole check-then-load runs under a
 * lock on the helper, so components sharing that helper cannot load one key twice at once.
 */
using com.priravik.rate;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using System;
namespace com.priravik.rate.express.DataComponents
{

public class RSProvinceServiceDataComponent
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public RSProvinceServiceDataAccess data;
	private com.priravik.rate.service.DataAccessHelper helper;
	public RSProvinceServiceDataComponent(com.priravik.rate.service.DataAccessHelper helper)
	{
		data = null;
		this.helper = null;
		this.helper = helper;
		data = new com.priravik.rate.express.DataAccess.RSProvinceServiceDataAccess(helper);
	}
	/// <param name="meterNumber"> java.lang.String
	/// </param>
	/// <param name="accountNumber"> java.lang.String
	/// </param>
	/// <param name="objectName"> java.lang.String
	/// </param>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
	public virtual RSProvinceService load(System.String meterNumber, System.String accountNumber, System.String objectName)
	{
		// For meter "1234" and object "ps01" the key is "1234/ps01", and on a miss the file read
		// is <data directory>/1234/ps01.
		System.String key = new java.lang.StringBuffer().append(meterNumber).append("/").append(objectName).ToString();

		RSProvinceService aRSProvinceService;
		lock (helper)
		{
			aRSProvinceService = (RSProvinceService) helper.getCache().get(key);
			if (aRSProvinceService == null)
			{
                aRSProvinceService = data.load(new java.lang.StringBuffer().append(helper.getDataDirectory()).append("/").append(key).ToString());
				helper.getCache().put(key, aRSProvinceService);
			}
		}
		return aRSProvinceService;
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
        com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
