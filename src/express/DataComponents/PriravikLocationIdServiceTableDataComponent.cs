/*
 * Loads a location-id service table through a shared cache. load builds a key from the meter
 * number and object name and looks it up in the helper's cache. On a miss it reads the table
 * through PriravikLocationIdServiceTableDataAccess from a path under the helper's data directory
 * and stores the result under that key. The whole check and fill runs while holding the monitor of
 * the helper object, so calls to this method that share one helper do the lookup and the file read
 * one at a time.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.express.DataComponents
{
	[UidGenerator(1,0,4)]
	[com.ms.vjsharp.cor.JavaSignature("MjsMETOwzg1aHZKd2pWd3cSTwshCgAGEAkJCQATCQUASBMGEE8aDzU3eD99Pl40dEALDxYaLUFULVkAFgJoE09LORUNBwtIEQAuYycxPjE0RA4QDF0TBABgU3VDBAlsR2UALS4uLUAAX9LDTQNTdDEj")]
	public class PriravikLocationIdServiceTableDataComponent
	{
		public PriravikLocationIdServiceTableDataComponent(com.priravik.rate.service.DataAccessHelper helper)
			: base()
		{
			this.data = null;
			this.helper = null;
			this.helper = helper;
			// The data access object is built once for each component and receives the same
			// helper.
			this.data = new com.priravik.rate.express.DataAccess.PriravikLocationIdServiceTableDataAccess(helper);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.express.Entities.PriravikLocationIdServiceTable load(System.String meterNumber, System.String accountNumber, System.String objectName)
		{
			// accountNumber takes no part in the key. For example, meter "123" and object "ZONES"
			// give the key "123/ZONES".
			System.String key = new java.lang.StringBuffer().append(meterNumber).append("/").append(objectName).ToString();
			com.priravik.rate.express.Entities.PriravikLocationIdServiceTable table = (com.priravik.rate.express.Entities.PriravikLocationIdServiceTable) null;
			// The lock is taken on helper rather than on this object, so every component built on
			// the same helper shares one lock.
			System.Object lockObject = helper;
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				table = (com.priravik.rate.express.Entities.PriravikLocationIdServiceTable) (this.helper.getCache().@get(key)); 
				if (table == null)
				{
					// The file path is the data directory, a slash, then the key. With data
					// directory "/d", the key "123/ZONES" becomes "/d/123/ZONES".
					table = this.data.load(new java.lang.StringBuffer().append(this.helper.getDataDirectory()).append("/").append(key).ToString()); 
					this.helper.getCache().put(key, table);
				}
				return (table);
			}
			finally
			{
				// Releasing the lock in finally frees it even when data.load throws a
				// RatingException.
				System.Threading.Monitor.Exit(lockObject);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.PriravikLocationIdServiceTableDataAccess data;
		private com.priravik.rate.service.DataAccessHelper helper;
	}
}
