/*
 * Holds plain data types for the express rate entities: three collections that each wrap a
 * java.util.ArrayList of one element type behind typed accessors, and LacCurCntryLoc_dtl, a
 * currency type and country code pair. Each collection stores and hands out its list by reference,
 * so a list passed to a constructor or setter stays shared with the caller. The collections' get
 * methods cast each element to their element type, and toArray builds a typed array from the list.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// List of Station objects; iterator returns a list iterator over the live list, so removals
	/// made through it change this collection.
	/// </summary>
	public class StationCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public StationCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		/// <summary>
		/// Keeps the given list itself; a null argument leaves theList null, and later calls such
		/// as size then fail.
		/// </summary>
		public StationCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			java.util.Iterator iter = theList.listIterator();
			return iter;
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getStationList()
		{
			return theList;
		}
		
		public virtual void  setStationList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(Station value)
		{
			theList.add(value);
		}
		
		/// <summary>
		/// Inserts at index and shifts later elements up; an index outside 0 to size() throws.
		/// </summary>
		public virtual void  add(int index, Station value)
		{
			theList.add(index, value);
		}
		
		public virtual Station get(int index)
		{
			return (Station) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual Station[] toArray()
		{
			// Returns a new array, so changing the array does not change theList, though its
			// elements are the same Station objects.
			return (Station[]) theList.toArray(new Station[0]);
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	
	
	/// <summary>
	/// Two-string entity; each getter returns null until its setter runs, as the default
	/// constructor sets nothing.
	/// </summary>
	public class LacCurCntryLoc_dtl : java.io.Serializable
	{
		private System.String currencyType;
		private System.String countryCode;

		public virtual System.String getCurrencyType()
		{
			return this.currencyType;
		}
		
		public virtual void  setCurrencyType(System.String _currencyType)
		{
			this.currencyType = _currencyType;
		}
		
		public virtual System.String getCountryCode()
		{
			return this.countryCode;
		}
		
		public virtual void  setCountryCode(System.String _countryCode)
		{
			this.countryCode = _countryCode;
		}
		
		public LacCurCntryLoc_dtl()
		{
		}

		/// <summary>
		/// Copies both string references; value must not be null, since its getters are called
		/// directly.
		/// </summary>
		public LacCurCntryLoc_dtl(LacCurCntryLoc_dtl value)
		{
			this.setCurrencyType(value.getCurrencyType());
			this.setCountryCode(value.getCountryCode());
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	
	
	/// <summary>
	/// Same shape as StationCollection for DomesticRateTable_weightBreak elements, plus a read-only
	/// indexer.
	/// </summary>
	public class DomesticRateTable_weightBreakCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public DomesticRateTable_weightBreakCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public DomesticRateTable_weightBreakCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			java.util.Iterator iter = theList.listIterator();
			return iter;
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getDomesticRateTable_weightBreakList()
		{
			return theList;
		}
		
		public virtual void  setDomesticRateTable_weightBreakList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(DomesticRateTable_weightBreak value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, DomesticRateTable_weightBreak value)
		{
			theList.add(index, value);
		}
		
		public virtual DomesticRateTable_weightBreak get(int index)
		{
			return (DomesticRateTable_weightBreak) theList.get(index);
		}
		
		/// <summary>
		/// Forwards to get, so coll[i] and coll.get(i) give the same element and the same cast and
		/// range errors.
		/// </summary>
		public virtual DomesticRateTable_weightBreak this[int index]
		{
			get { return get(index); }
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual DomesticRateTable_weightBreak[] toArray()
		{
			return (DomesticRateTable_weightBreak[]) theList.toArray(new DomesticRateTable_weightBreak[0]);
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	
	
	/// <summary>
	/// List of DomesticRateTable objects with the same shared-list behaviour and no indexer.
	/// </summary>
	public class DomesticRateTableCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public DomesticRateTableCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public DomesticRateTableCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			java.util.Iterator iter = theList.listIterator();
			return iter;
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getDomesticRateTableList()
		{
			return theList;
		}
		
		public virtual void  setDomesticRateTableList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(DomesticRateTable value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, DomesticRateTable value)
		{
			theList.add(index, value);
		}
		
		public virtual DomesticRateTable get(int index)
		{
			return (DomesticRateTable) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary>
		/// An empty list yields a zero-length DomesticRateTable array rather than null.
		/// </summary>
		public virtual DomesticRateTable[] toArray()
		{
			return (DomesticRateTable[]) theList.toArray(new DomesticRateTable[0]);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
