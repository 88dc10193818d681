using System;
using Microsoft.VisualJ.Runtime;
using java.sql;
using java.io;
using java.util;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
	/*
	 * PostalCodeDataComponent is part of a three-tier system.  It provides a 
	 * mechanism to access data contained within a PriraVik Express mainframe created 
	 * flat file.  PostalCodeComponent encapsulates caching and model creation.  
	 * PostalCodeAccess encapsulates file access and flat file parsing
	 * logic.  PostalCode represents the model constructed by 
	 * PostalCodeDataComponent. 
	 * 
	 * @version 1.0
	 * @since 1.3
	 */
	public class PostalCodeDataComponent
	{
		public PostalCodeDataAccess data;
		private DataAccessHelper helper;
		
		public PostalCodeDataComponent( DataAccessHelper helper ) 
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new PostalCodeDataAccess(helper);
			
		}
		
		/*
		 * Provides PostalCode model representing PriraVik Express Postal Code flat 
		 * file.  This method takes advantage of a simple caching methodology 
		 * wherein data gathered from the file system (in this case) are cached 
		 * for a server-scoped lifespan to maximize performance.
		 * @param meterNumber Technical contact number for RCS
		 * @param accountNumber Shipper account number
		 * @param objectName Object name
		 * @exception com.priravik.rate.RatingException
		 * @return PriraVik Express PostalCode
		 * @see PostalCode
		 * @version 1.0
		 * @since 1.3
		 */
		public virtual PostalCode load( System.String meterNumber, System.String accountNumber, System.String objectName )
		{
			// The cache key is meterNumber and objectName joined by a slash. accountNumber plays
			// no part, so different accounts with the same meter share one cached model. The key
			// also forms the file path below.
			System.String key = meterNumber + "/" + objectName ;
			PostalCode model = null;

			// Locking on the shared helper makes the cache check and fill atomic, so a file is
			// read once per key even under concurrent calls.
			lock (helper)
			{
				model = (PostalCode)helper.getCache().get(key);

				if (model == null)
				{
					// A failed load propagates before put, so nothing is cached for that key.
					model = data.load(helper.getDataDirectory() + "/" + key);
					helper.getCache().put(key, model);
				}
			}
		    return model;
		}
	}
}
