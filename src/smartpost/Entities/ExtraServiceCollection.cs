using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
namespace com.priravik.rate.smartpost.Entities
{
	/// <summary> Wrapper class for all service collections
	/// </summary>
	public class ExtraServiceCollection:Serializable
	{
		
		// CRS_Custom serialVersion
		
		private const long serialVersionUID = 1L;
		
		
		public java.util.ArrayList theList;
		
		/// <summary> Constructor </summary>
		public ExtraServiceCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		/// <summary> Fetch an iterator. </summary>
		/// <returns> The iterator.
		/// </returns>
		public virtual java.util.Iterator iterator()
		{
			// Returns a live list iterator, so removals through it change the stored list.
			return theList.listIterator();
		}
		
		/// <summary> Count the list. </summary>
		/// <returns> Size of the list.
		/// </returns>
		public virtual int size()
		{
			return theList.size();
		}
		
		/// <summary> Get the full list. </summary>
		/// <returns> The list
		/// </returns>
		public virtual java.util.ArrayList getExtraServiceList()
		{
			// Returns the stored list itself, not a copy; changes by the caller affect this
			// collection.
			return theList;
		}
		/// <summary> Set the list. </summary>
		/// <param name="value">
		/// </param>
		public virtual void  setExtraServiceList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		/// <summary> Add an object to the list
		/// 
		/// </summary>
		/// <param name="value">The object to add </param>
		public virtual void  add(ExtraService value)
		{
			theList.add(value);
		}
		
		/// <summary> Get one object by list position.
		/// 
		/// </summary>
		/// <param name="index">The list position.
		/// </param>
		/// <returns> Object at the list positiion.
		/// </returns>
		public virtual ExtraService get(int index)
		{
			return (ExtraService) theList.get(index);
		}
		
		/// <summary> Remove an object by list position.
		/// 
		/// </summary>
		/// <param name="index">The list position.
		/// </param>
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary> Convert the list to an array.
		/// 
		/// </summary>
		/// <returns> The array.
		/// </returns>
		public virtual ExtraService[] toArray()
		{
			return (ExtraService[]) theList.toArray(new ExtraService[0]);
		}
		
		/// <summary> Find an object by ship date and extra service type.
		/// 
		/// </summary>
		/// <param name="shipDate">The ship date.
		/// </param>
		/// <param name="extraServiceType">The extra service type.
		/// </param>
		/// <returns> The object, null if not found.
		/// </returns>
		public virtual ExtraService findByShipDateAndType(System.String shipDate, System.String extraServiceType)
		{
			for (int i = 0; i < theList.size(); i++)
			{
				ExtraService service = (ExtraService) theList.get(i);
				// Dates compare as strings, so shipDate, start and end must share a sortable
				// format; both ends are inclusive and the first match in list order wins.
				if (StringImpl.compareTo(shipDate, service.getStartDate()) >= 0 && StringImpl.compareTo(shipDate, service.getEndDate()) <= 0 && StringImpl.equals(extraServiceType, service.getExtraServiceType()))
				{
					return service;
				}
			}
			
			return null;
		}
		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> Overrides the standard toString() function
		/// </summary>
		/// <returns> String
		/// </returns>
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
