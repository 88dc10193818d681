using Microsoft.VisualJ.Runtime;
using java.sql;
using java.io;
using java.util;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
	/*
	 * RSMatrix_OtherDataComponent is part of a three-tier system.  It provides a 
	 * mechanism to access data contained within a PriraVik Express mainframe created 
	 * flat file.  RSMatrix_OtherDataComponent encapsulates caching and model creation.  
	 * RSMatrix_OtherDataAccess encapsulates file access and flat file parsing logic.  
	 * RSMatrix_Other represents the model constructed by RSMatrix_OtherDataComponent.  
	 * *@version 1.0
	 * @since 1.3
	 */
	public class Rsmatrix_OtherDataComponent
	{
		public Rsmatrix_OtherDataAccess data;
		private DataAccessHelper helper;
		
		/// <summary>
		/// The helper is kept and passed to the data-access object, which uses it for file access.
		/// </summary>
		public Rsmatrix_OtherDataComponent( DataAccessHelper helper ) 
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			// Callers reach the parsing logic through the public data field.
			data = new Rsmatrix_OtherDataAccess(helper);
		}
	}
}
