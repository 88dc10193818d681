/*
 * Serializable pair of an integer mileage and a single-character zone, with getters, setters and a
 * copy constructor that copies both values.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{
	public class Mileage_dtl : java.io.Serializable
	{
		public virtual int getMileage()
		{
			return mileage;
		}

		public virtual void setMileage(int _mileage)
		{
			mileage = _mileage;
		}

		public virtual char getZone()
		{
			return zone;
		}

		public virtual void setZone(char _zone)
		{
			zone = _zone;
		}

		public Mileage_dtl()
		{
		}

		/// <summary>
		/// Both fields are value types, so the new instance shares nothing with value.
		/// </summary>
		public Mileage_dtl(com.priravik.rate.express.Entities.Mileage_dtl value)
		{
			setMileage(value.getMileage());
			setZone(value.getZone());
		}

		private int mileage;

		private char zone;

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
