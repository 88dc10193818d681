/*
 * Wraps an IntlRateTable_discountBreakDataAccess built from the DataAccessHelper this component is
 * given. The wrapped object is exposed through the data field, so callers reach the data access
 * through this component.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.service;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace com.priravik.rate.express.DataComponents {
	// ------------------------------------------------------------
	// Rate_discountBreakDataComponent
	// ------------------------------------------------------------
	/// <summary>Provides data
	/// </summary>
	public class IntlRateTable_discountBreakDataComponent {
		/// <summary>
		/// Created in the constructor, so the component and its data access share one
		/// DataAccessHelper.
		/// </summary>
		[JavaFlags(0)]public com.priravik.rate.express.DataAccess.IntlRateTable_discountBreakDataAccess data;
		private DataAccessHelper helper;
		public IntlRateTable_discountBreakDataComponent(DataAccessHelper helper) {
			data = null;
			this.helper = null;
			this.helper = helper;
			// The data access is built after the helper is stored and receives that same helper
			// instance.
			data = new com.priravik.rate.express.DataAccess.IntlRateTable_discountBreakDataAccess(helper);
		}//end constructor
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// Shallow copy: the clone shares both the helper and the data access object.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end IntlRateTable_discountBreakDataComponent

}//end namespace com.priravik.rate.express.DataComponents
