/*
 * Supplies SmartPost customer profiles per account and ship country. Each pair is loaded through a
 * flat-file or sql data access object and kept in the helper's cache. getInstance hands out one
 * shared instance built from the helper of the first call; later calls get that same instance
 * whatever helper they pass.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using System.Threading;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.smartpost.dao
{
	public partial class CustomerProfileDataComponent
	{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(0x800a)]
		private static java.lang.Class cc = java.lang.Class.FromType(typeof(CustomerProfileDataComponent));
		private DataAccessHelper dah;
		private CustomerProfileDataAccessInterface dao;
		private static CustomerProfileDataComponent singleton;
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static CustomerProfileDataComponent getInstance(DataAccessHelper dah)
		{
			// Creation runs under the lock of the Class object cc, on top of the Synchronized
			// attribute, so concurrent first calls build only one instance.
			Object lockObject = cc;
			Monitor.Enter(lockObject);
			try
			{
				if (singleton == null)
					singleton = new CustomerProfileDataComponent(dah);
				return singleton;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		/// <summary>
		/// Reads through the flat-file CustomerProfileDataAccess for helper type "ascii", else through the sql one.
		/// </summary>
		public CustomerProfileDataComponent(DataAccessHelper dah)
		{
			this.dah = dah;
			// The helper type is checked once here, and the chosen data access object is kept for
			// the instance's whole life.
			if (dah.getHelperType().Equals("ascii"))
				dao = new com.priravik.rate.smartpost.dao.@file.CustomerProfileDataAccess(dah);
			else
				dao = new com.priravik.rate.smartpost.dao.sql.CustomerProfileDataAccess(dah);
		}

		/// <summary>
		/// Customer profiles of the account for the ship country, cached in the helper's cache.
		/// </summary>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.smartpost.Entities.CustomerProfileCollection loadByAccountNumberAndShipCountryCode(String accountNumber, String shipCountryCode)
		{
			// Account 123 with country US gives the key "smartpost_customer_profile-123-US".
			String key = "smartpost_customer_profile-" + accountNumber + "-" + shipCountryCode;
			com.priravik.rate.smartpost.Entities.CustomerProfileCollection col = (com.priravik.rate.smartpost.Entities.CustomerProfileCollection) dah.getCache().get(key);
			// On a miss the profiles come from the data access object and are cached. An
			// IOException from that object becomes RatingException 208.
			if (col == null)
			{
				try
				{
					col = dao.loadByAccountNumberAndShipCountryCode(accountNumber, shipCountryCode);
				}
				catch (java.io.IOException e)
				{
					throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
				}
				dah.getCache().put(key, col);
			}
			return col;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
