namespace com.priravik.rate.service
{
	/// <summary>
	/// Special service code ANEL, one of the accessorials the ground engine copies to every package
	/// of a shipment when one package carries it.
	/// </summary>
	public class ANEL
	{
		public const System.String __CODE = "ANEL";
	}
}
