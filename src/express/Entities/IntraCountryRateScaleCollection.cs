using System;
namespace com.priravik.rate.express.Entities{
	
	/// <summary> <p>Title: IntraCountryRateScaleCollection</p>
	/// <p>
	/// Description: This entity class exists because a Basic Rate entity contains
	/// a collection of Rate Scale entities.</p>
	/// </summary>
	[Serializable]
	public class IntraCountryRateScaleCollection
	{
		public System.Collections.ArrayList theList;

        public IntraCountryRateScaleCollection()
        {
            theList = new System.Collections.ArrayList();
        }
		
		/// <summary> This is a Constructor for the IntraCountryRateScaleCollection Class.
		/// 
		/// </summary>
		/// <param name="value">
		/// </param>
		public IntraCountryRateScaleCollection(System.Collections.ArrayList value)
		{
			theList = value;
		}
		
		/// <summary> This method returns an iterator over the IntraCountryRateScale entities.
		/// 
		/// </summary>
		/// <returns> An iterator over the IntraCountryRateScale entities
		/// </returns>
		public virtual System.Collections.IEnumerator iterator()
		{
			return theList.GetEnumerator();
		}
		
		/// <summary> This method returns the number of items in the collection.
		/// 
		/// </summary>
		/// <returns> integer containing the number of collection items
		/// </returns>
		public virtual int size()
		{
			return theList.Count;
		}
		
		/// <summary> This method is used to retrieve an entire ArrayList of IntraCountryRateScale instances
		/// from the the Collection.
		/// 
		/// </summary>
		/// <returns> ArrayList of IntraCountryRateScale entities.
		/// </returns>
		public virtual System.Collections.ArrayList getIntraCanadaRateScaleList()
		{
			return theList;
		}
		
		/// <summary> This method is used to set an ArrayList of IntraCountryRateScale entities
		/// into the Collection.
		/// 
		/// </summary>
		/// <param name="value">The IntraCountryRateScale entities to be added to the Collection.
		/// </param>
		public virtual void  setIntraCanadaRateScaleList(System.Collections.ArrayList value)
		{
			theList = value;
		}
		
		/// <summary> This method is used to add an IntraCountryRateScale value to the Collection.
		/// 
		/// </summary>
		/// <param name="value">The IntraCountryRateScale value to be added.
		/// @pre value != null
		/// </param>
		public virtual void  add(IntraCountryRateScale value)
		{
			theList.Add(value);
		}
		
		/// <summary> This method is used to add an IntraCountryRateScale value to the Collection
		/// at a specific location.
		/// 
		/// </summary>
		/// <param name="index">The target index for the add operation.
		/// </param>
		/// <param name="value">The IntraCountryRateScale value to be added.
		/// @pre 0<=index<=size
		/// @pre value != null
		/// </param>
		public virtual void  add(int index, IntraCountryRateScale value)
		{
			theList.Insert(index, value);
		}
		
		/// <summary> This method is used to retrieve a specific IntraCountryRateScale value
		/// from the Collection.
		/// 
		/// </summary>
		/// <param name="index">The location of the IntraCountryRateScale value to be retrieved.
		/// @pre 0<=index<=size
		/// @post return != null
		/// </param>
		/// <returns> The IntraCountryRateScale value at a specific location.
		/// </returns>
		public virtual IntraCountryRateScale get(int index)
		{
			return (IntraCountryRateScale) theList[index];
		}
		
		/// <summary> This method is used to remove a specific IntraCountryRateScale value
		/// from the Collection.
		/// 
		/// </summary>
		/// <param name="index">The location of the IntraCountryRateScale value to be removed.
		/// @pre 0<=index<=size
		/// </param>
		public virtual void  remove(int index)
		{
			theList.RemoveAt(index);
		}
		
		/// <summary> This method is used to retrieve the contents of the IntraCountryRateScale
		/// Collection in the form of an Array.
		/// 
		/// </summary>
		/// <returns> An IntraCountryRateScale[] containing the Collection entities.
		/// @post return != null
		/// </returns>
		public virtual IntraCountryRateScale[] toArray()
		{
			return (IntraCountryRateScale[]) theList.ToArray(typeof(IntraCountryRateScale));
		}
	}
}
