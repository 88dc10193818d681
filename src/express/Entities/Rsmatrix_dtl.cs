/*
 * Serializable entity with an integer service code and a one-character product flag. The
 * parameterless constructor leaves them at 0 and '\0'.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	/// <summary>
	/// Entity Class
	/// </summary>
	public class Rsmatrix_dtl : java.io.Serializable
	{
		private int serviceCode;
		private char productFlag;
		//methods
		public virtual int getServiceCode()
		{
			return serviceCode;
		}
		public virtual void  setServiceCode(int _serviceCode)
		{
			serviceCode = _serviceCode;
		}
		public virtual char getProductFlag()
		{
			return productFlag;
		}
		public virtual void  setProductFlag(char _productFlag)
		{
			productFlag = _productFlag;
		}
		//constructors
		public Rsmatrix_dtl() : base()
		{
		}
		/// <summary>
		/// Both fields are value types, so the copy does not depend on value afterwards. A null
		/// value throws on the first getter call.
		/// </summary>
		public Rsmatrix_dtl(Rsmatrix_dtl value) : base()
		{
			setServiceCode(value.getServiceCode());
			setProductFlag(value.getProductFlag());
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
