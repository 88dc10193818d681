/*
 * Serializable entity that holds one int array of zip codes. The copy constructor assigns the same
 * array reference, so both objects then share one array and see each other's element changes. A
 * null argument to the copy constructor throws.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	/// <summary>
	/// Entity Class
	/// </summary>
	public class DasTable_dtl : java.io.Serializable
	{
		private int[] zipCodeList;
		//methods
		public virtual int[] getZipCodeList()
		{
			return zipCodeList;
		}
		public virtual void  setZipCodeList(int[] _zipCodeList)
		{
			zipCodeList = _zipCodeList;
		}
		//constructors
		public DasTable_dtl() : base()
		{
		}
		public DasTable_dtl(DasTable_dtl value) : base()
		{
			setZipCodeList(value.getZipCodeList());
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
