/*
 * Gives cached access to domestic rate tables. load looks up the key meterNumber/objectName in the
 * helper's cache. On a miss it reads the file of that name under the helper's data directory
 * through DomesticRateTableDataAccess and stores the result. The two-argument load uses the object
 * name "drt.dat"; accountNumber is passed along but never enters the key.
 */
using System;
using com.ms.vjsharp.cor;
using System.Threading;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	public class DomesticRateTableDataComponent
	{
		[JavaFlags(0)]
        public DomesticRateTableDataAccess data;
		private DataAccessHelper helper;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable load(String meterNumber, String accountNumber)
		{
			return load(meterNumber, accountNumber, "drt.dat");
		}
		
		public DomesticRateTableDataComponent(DataAccessHelper helper)
		{
			this.data = null;
			this.helper = null;
			this.helper = helper;
			data = new DomesticRateTableDataAccess(helper);
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable load(String meterNumber, String accountNumber, String objectName)
		{
			String key = meterNumber + "/" + objectName;
			DomesticRateTable table = null;
			// The helper itself is the lock, so components sharing one helper serialize their
			// cache check and load. Two concurrent misses on one key therefore do not both read
			// the file.
			Object lockObject = helper;
			Monitor.Enter(lockObject);
			try
			{
				table = (DomesticRateTable) helper.getCache().get(key);
				if (table == null)
				{
					table = data.load(helper.getDataDirectory() + "/" + key);
					helper.getCache().put(key, table);
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return table;
		}

		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
