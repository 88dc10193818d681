/*
 * Holds one base rate row: rate table, origin and destination country, zone, unit of measure,
 * weight, the rate itself and three date strings. It offers a default constructor and a copy
 * constructor, a field-by-field equals, a getter and setter for each field, and a shallow clone.
 * The type is marked serializable.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{



	/// <summary>
	/// * A base rate object which maps to the db.base_rates database.
	/// </summary>


	public class BaseRate : java.io.Serializable
	{
		private int rateTable;
		private System.String originCountry;
		private System.String destinationCountry;
		private int zoneNum;
		private char unitOfMeasure;
		private long weight;
		private int baseRate;
		private System.String startDate;
		private System.String endDate;
		private System.String lastUpdate;
		
		//## Constructor (generated)
		public BaseRate()
		{
			// String fields start as "" and the char as '\0', so getters on a new instance return
			// empty strings rather than null, and two new instances compare equal.
			rateTable = 0;
			originCountry = "";
			destinationCountry = "";
			zoneNum = 0;
			unitOfMeasure = '\0';
			weight = 0;
			baseRate = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
		}

		//## Constructor (copy)
		public BaseRate(BaseRate o)
		{
			rateTable = 0;
			originCountry = "";
			destinationCountry = "";
			zoneNum = 0;
			unitOfMeasure = '\0';
			weight = 0;
			baseRate = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
			// Overwrites each default with o's value; a null o throws here. Strings are immutable
			// in .NET, so sharing their references is enough.
			this.rateTable = o.rateTable;
			this.originCountry = o.originCountry;
			this.destinationCountry = o.destinationCountry;
			this.zoneNum = o.zoneNum;
			this.unitOfMeasure = o.unitOfMeasure;
			this.weight = o.weight;
			this.baseRate = o.baseRate;
			this.startDate = o.startDate;
			this.endDate = o.endDate;
			this.lastUpdate = o.lastUpdate;
		}

		/// <summary>
		/// Compares all ten fields, strings through StringImpl.equals, and returns false at the
		/// first mismatch; a null o throws at the first field access. It takes a BaseRate, so it is
		/// an overload that calls made through an Object-typed reference do not reach.
		/// </summary>
		public virtual bool equals(BaseRate o)
		{
			if(rateTable != o.rateTable)
				return false;
			if(!com.ms.vjsharp.lang.StringImpl.equals(originCountry, o.originCountry))
				return false;
			if(!com.ms.vjsharp.lang.StringImpl.equals(destinationCountry, o.destinationCountry))
				return false;
			if(zoneNum != o.zoneNum)
				return false;
			if(unitOfMeasure != o.unitOfMeasure)
				return false;
			if(weight != o.weight)
				return false;
			if(baseRate != o.baseRate)
				return false;
			if(!com.ms.vjsharp.lang.StringImpl.equals(startDate, o.startDate))
				return false;
			if(!com.ms.vjsharp.lang.StringImpl.equals(endDate, o.endDate))
				return false;
			if(!com.ms.vjsharp.lang.StringImpl.equals(lastUpdate, o.lastUpdate))
				return false;
			return true;
		}

		public virtual int getRateTable()
		{
			return rateTable;
		}
		public virtual void  setRateTable(int _rateTable)
		{
			rateTable = _rateTable;
		}
		public virtual System.String getOriginCountry()
		{
			return originCountry;
		}
		public virtual void  setOriginCountry(System.String _originCountry)
		{
			originCountry = _originCountry;
		}
		public virtual System.String getDestinationCountry()
		{
			return destinationCountry;
		}
		public virtual void  setDestinationCountry(System.String _destinationCountry)
		{
			destinationCountry = _destinationCountry;
		}
		public virtual int getZoneNum()
		{
			return zoneNum;
		}
		public virtual void  setZoneNum(int _zoneNum)
		{
			zoneNum = _zoneNum;
		}
		public virtual char getUnitOfMeasure()
		{
			return unitOfMeasure;
		}
		public virtual void  setUnitOfMeasure(char _unitOfMeasure)
		{
			unitOfMeasure = _unitOfMeasure;
		}
		public virtual long getWeight()
		{
			return weight;
		}
		public virtual void  setWeight(long _weight)
		{
			weight = _weight;
		}
		public virtual int getBaseRate()
		{
			return baseRate;
		}
		public virtual void  setBaseRate(int _baseRate)
		{
			baseRate = _baseRate;
		}
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		public virtual System.String getLastUpdate()
		{
			return lastUpdate;
		}
		public virtual void  setLastUpdate(System.String _lastUpdate)
		{
			lastUpdate = _lastUpdate;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			System.Object o = null;

			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone gives a shallow copy; because every field is a value type or an
			// immutable string, the copy shares no mutable state with the original.
			o = (BaseRate) base.MemberwiseClone();
			return o;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			// Delegates to ObjectImpl.jloToString; no field values are formatted here.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		/// <summary>
		/// Serialization version identifier, kept at 1; changing it makes data written with the old
		/// value unreadable under Java serialization.
		/// </summary>
		private const long serialVersionUID = 1L;
	}
}
