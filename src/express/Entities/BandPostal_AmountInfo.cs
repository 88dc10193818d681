/*
 * Holds a band id and its array of amounts, with a copy constructor that goes through the
 * accessors. As written here, the copy refers to the same amounts array, so changing an element
 * shows in both objects.
 */
namespace com.priravik.rate.express.Entities
{
	public class BandPostal_AmountInfo : java.io.Serializable {

		private string bandId;
		private long[] bandAmounts;

		public virtual string getBandId()
		{
			return bandId;
		}
		public virtual void setBandId(string _bandId)
		{
			bandId = _bandId;
		}

		public virtual long[] getBandAmounts()
		{
			return bandAmounts;
		}
		public virtual void setBandAmounts(long[] _bandAmounts)
		{
			bandAmounts = _bandAmounts;
		}

		public BandPostal_AmountInfo() {}

		public BandPostal_AmountInfo(BandPostal_AmountInfo value)
		{
			setBandId(value.getBandId());
			setBandAmounts(value.getBandAmounts());

		}

	}
}
