/*
 * A serializable detail row holding a start and an end postal code. The copy constructor fills a
 * new row through the same getters and setters.
 */
namespace com.priravik.rate.express.Entities
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class OutOfDeliveryPickupAreaTable_dtl : java.io.Serializable
	{
		private string startPostal;
		private string endPostal;
		
		public virtual string getStartPostal()
		{
			return startPostal;
		}
		
		public virtual void setStartPostal(string _startPostal)
		{
			startPostal = _startPostal;
		}
		
		public virtual string getEndPostal()
		{
			return endPostal;
		}
		
		public virtual void setEndPostal(string _endPostal)
		{
			endPostal = _endPostal;
		}
		
		public OutOfDeliveryPickupAreaTable_dtl()
		{
		}
		
		/// <summary>
		/// Copies both postal strings from value; a null value throws.
		/// </summary>
		public OutOfDeliveryPickupAreaTable_dtl(OutOfDeliveryPickupAreaTable_dtl value)
		{
			setStartPostal(value.getStartPostal());
			setEndPostal(value.getEndPostal());
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public  override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
