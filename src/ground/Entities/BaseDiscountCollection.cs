using System;
using java.io;
using java.util;

namespace com.priravik.rate.ground.Entities
{
	public class BaseDiscountCollection: Serializable
	{
		public ArrayList theList;

		private const long serialVersionUID = 1L;

		/**
		 * Constructor of the class BaseDiscountCollection.
		 */
		public BaseDiscountCollection()
		{
			theList = new ArrayList();
		}

		/**
		 * This method is used to get all objects in the list,
		 * iterate through them.
		 * @return Iterator object.
		 */
		public virtual Iterator iterator()
		{
			// The iterator walks the live list, so changes made through it or through remove()
			// show up in this collection.
			return theList.listIterator();
		}

		/**
		 * This method is used to get the size of list.
		 * @return Size of the list.
		 */
		public virtual int size()
		{
			return theList.size();
		}

		/**
		 * This method is used to get the list.
		 * @return the list.
		 */
		public virtual ArrayList getBaseDiscountList()
		{
			// Returns the backing list itself, not a copy; callers that modify it change this
			// collection.
			return theList;
		}

		/**
		 * This method is used to set the list.
		 * @param value The value of the list that needs to be set.
		 */
		public virtual void setBaseDiscountList(ArrayList value)
		{
			// Replaces the backing list with the caller's instance; a null value makes later calls
			// on this collection throw.
			this.theList = value;
		}

		/**
		 * This method is used to add an BaseDiscount object to the list.
		 * @param value The BaseDiscount object that needs to be added.
		 */
		public virtual void add(BaseDiscount value)
		{
			theList.add(value);
		}

		/**
		 * This method is used to get an BaseDiscount object from the list, provided
		 * that the position of the object is known(i.e) index should be known.
		 * @param index The position of the BaseDiscount object in the list.
		 * @return the BaseDiscount object.
		 */
		public virtual BaseDiscount get(int index)
		{
			return (BaseDiscount)theList.get(index);
		}

		/**
		 * This method is used to remove an BaseDiscount object from the list, by specificing
		 * the index of the object.
		 * @param index The index of the BaseDiscount object in the list.
		 */
		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		/**
		 * This method is used to get the list as an array.
		 * @return the list.
		 */
		public virtual BaseDiscount[] toArray()
		{
			// Passing a zero-length typed array makes toArray allocate a BaseDiscount array of the
			// right size, so the cast holds.
			return (BaseDiscount[])theList.toArray(new BaseDiscount[0]);
		}

		/**
		 * This method is used to get the list as an array.
		 * @return the list.
		 */
		public virtual BaseDiscount[] getArray()
		{
			return (BaseDiscount[])theList.toArray(new BaseDiscount[0]);
		}

		/**
		 * This method is used to set the list as an array
		 * @param value The array that needs to be set.
		 */
		public virtual void setArray(BaseDiscount[] value)
		{
			// Clearing first means a null or empty array leaves the collection empty rather than
			// unchanged.
			theList.clear();
			if (value != null && value.Length > 0)
			{
				for (int index = 0; index < value.Length; index++)
					theList.add(value[index]);
			}
		}

		/// <summary>
		/// Returns a new collection holding every entry whose account, service, country and zone
		/// all match, in list order; no match gives an empty collection, never null.
		/// </summary>
		public virtual BaseDiscountCollection lookUpBaseDiscount(string accountNumber, int serviceCode,
			string countryCode, int zoneNum)
		{
			BaseDiscountCollection baseDiscountCollection = new BaseDiscountCollection();
			Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				BaseDiscount baseDiscount = (BaseDiscount)iterator.next();
				// Calls Equals on the stored values, so an entry with a null account number or
				// country code throws here.
				if (baseDiscount.getAccountNumber().Equals(accountNumber) &&
					baseDiscount.getServiceCode() == serviceCode &&
					baseDiscount.getCountryCode().Equals(countryCode) &&
					baseDiscount.getZoneNum() == zoneNum)
				{
					baseDiscountCollection.add(baseDiscount);
				}
			}
			return baseDiscountCollection;
		}
	}
}
