/*
 * Holds an IntraCountryRateScale_weightBreakDataAccess in the public data field, built from the
 * same DataAccessHelper that this component keeps privately. Clone and string conversion go
 * through the vjsharp runtime helpers.
 */
namespace com.priravik.rate.express.DataComponents
{
	public class IntraCountryRateScale_weightBreakDataComponent
	{
		public DataAccess.IntraCountryRateScale_weightBreakDataAccess data;
		private service.DataAccessHelper helper;
		//constructors
		public IntraCountryRateScale_weightBreakDataComponent(service.DataAccessHelper helper) : base()
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new DataAccess.IntraCountryRateScale_weightBreakDataAccess(helper);
		}
		//methods
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
