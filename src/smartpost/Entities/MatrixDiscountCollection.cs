namespace com.priravik.rate.smartpost.Entities
{
	
	using System;
	
	using ArrayList			    = java.util.ArrayList;
	using Iterator				= java.util.Iterator;
	
	
	/// <summary> 
	/// This colection holds all the "MatrixDiscount" objects in an ArrayList -
	/// these are items in the Matrix_discount table.
	/// 
	/// Note that this collection will be a member of ProductMappingRecord.
	/// </summary>
	public class MatrixDiscountCollection:java.io.Serializable
	{
		
		public ArrayList theList; //the generic list
		
		private const long serialVersionUID = 1L;
		
		public MatrixDiscountCollection()
		{
			theList = new ArrayList();
		}
		
		/// <summary> Returns a java.util.Iterator for this class of object
		/// 
		/// </summary>
		public virtual Iterator iterator()
		{
			return theList.listIterator();
		}
		
		/// <summary> Returns the number of objects in this collection
		/// 
		/// </summary>
		public virtual int size()
		{
			return theList.size();
		}
		
		/// <summary> Returns the matrix discount list
		/// 
		/// </summary>
		public virtual ArrayList getMatrixDiscountList()
		{
			return theList;
		}
		
		/// <summary> Sets the matrix discount list
		/// 
		/// </summary>
		public virtual void  setMatrixDiscountList(ArrayList value)
		{
			theList = value;
		}
		
		/// <summary> Adds an object to this collection
		/// 
		/// </summary>
		public virtual void  add(MatrixDiscount value)
		{
			theList.add(value);
		}
		
		/// <summary> Returns the object at the index in this collection
		/// 
		/// </summary>
		public virtual MatrixDiscount get(int index)
		{
			return (MatrixDiscount) theList.get(index);
		}
		
		/// <summary> Removes an object at the index in this collection
		/// 
		/// </summary>
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary> Returns this collection as an array
		/// 
		/// </summary>
		public virtual MatrixDiscount[] toArray()
		{
			return (MatrixDiscount[]) theList.toArray(new MatrixDiscount[0]);
		}
		
		/// <summary> filterByZoneNum(int zoneNum)
		/// Return a new instance of MatrixDiscountCollection with only instances of MatrixDiscount
		/// whose zoneNum is the same as the passed-in parameter.
		/// </summary>
		public virtual MatrixDiscountCollection filterByZoneNum(int zoneNum)
		{
			// Builds a new collection; the MatrixDiscount objects themselves are shared, not
			// copied.
			MatrixDiscountCollection medc = new MatrixDiscountCollection();
			for (int i = 0; i < theList.size(); ++i)
			{
				MatrixDiscount md = (MatrixDiscount) theList.get(i);
				if (md.getZoneNum() == zoneNum)
				{
					medc.add(md);
				}
			}
			return medc;
		}
		
		/// <summary> findByShipDateAndZoneNumAndWeight(System.String shipDate, int zoneNum, long weight)
		/// Return the instance of MatrixDiscount which matches the passed in parameters or null
		/// </summary>
		public virtual MatrixDiscount findByShipDateAndZoneNumAndWeight(System.String shipDate, int zoneNum, long weight)
		{
			// Returns the first matching entry in list order, so with overlapping rows the earlier
			// one wins.
			for (int i = 0; i < theList.size(); ++i)
			{
				MatrixDiscount md = (MatrixDiscount) theList.get(i);
				// Example: ship date "20050315" with start "20050101" and end "20051231", zone 5,
				// weight 10 within 1 to 20 matches.
				if (System.String.CompareOrdinal(shipDate, md.getStartDate()) >= 0 && System.String.CompareOrdinal(shipDate, md.getEndDate()) <= 0 && zoneNum == md.getZoneNum() && weight >= md.getLowWeight() && weight <= md.getHighWeight())
					return md;
			}
			return null;
		}
	}
}
