/*
 * Holds a DataAccessHelper and a PostalCode_dtlDataAccess created from that same helper in the
 * constructor, and exposes the access object through the public data field.
 */
using System;
using com.ms.vjsharp.lang;
using dao = com.priravik.rate.express.DataAccess;
using service = com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	public class PostalCode_dtlDataComponent
	{
		public com.priravik.rate.express.DataAccess.PostalCode_dtlDataAccess data = null;
		private com.priravik.rate.service.DataAccessHelper helper = null;
		
		public PostalCode_dtlDataComponent(service.DataAccessHelper helper)
		{
			this.helper = helper;
			data = new dao.PostalCode_dtlDataAccess(helper);
		}
        
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The returned clone is a shallow copy, so it shares data and helper with the
			// original.
			return base.MemberwiseClone();
		}
        
      public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
