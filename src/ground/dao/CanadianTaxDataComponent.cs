/*
 * Wraps whichever Canadian tax data access the helper supplies. The constructor fetches it by the
 * name "CanadianTaxDataAccess" and casts it to CanadianTaxDataAccessInterface, and load passes the
 * call straight through to it.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.ground.dao
{
	[UidGenerator(1,0,4)]
	[com.ms.vjsharp.cor.JavaSignature("MjsMETOxOzU0aHZKd2pWd3cSEQlCAAR3a2DJI1EAC2oSIAxlQgAEdcSoIBYJaBQIRwglRwgiEQUtIEYALX4=")]
	public class CanadianTaxDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.ground.dao.CanadianTaxDataAccessInterface data;
		private com.priravik.rate.ground.dao.DataAccessHelper helper;

		/// <summary> Uses the CanadianTaxDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public CanadianTaxDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// If the helper returns an object that does not implement the interface, the cast
			// throws InvalidCastException here. A null return passes the cast and fails only when
			// load is called.
			data = (CanadianTaxDataAccessInterface) helper.getDataAccess("CanadianTaxDataAccess");
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.CanadianTaxCollection load()
		{
			// No caching or copying happens in this method; the collection is whatever the data
			// access returns.
			return (this.data.load());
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
	}
}
