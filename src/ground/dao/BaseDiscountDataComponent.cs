using System;
using com.priravik.rate.ground.Entities;
using java.util;

namespace com.priravik.rate.ground.dao
{
	/// <description> This is the DataComponent for the BaseDiscountDataComponent business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate
	/// operations on the object </description>
	public class BaseDiscountDataComponent
	{
		/// <summary> The data access object for this data access component. </summary>
		public BaseDiscountDataAccessInterface data;

		/// <summary> Placeholder for the helper class that figures out which dataSource type is chosen </summary>
		private DataAccessHelper helper;

		/// <summary> Uses the BaseDiscountDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public BaseDiscountDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (BaseDiscountDataAccessInterface) helper.getDataAccess("BaseDiscountDataAccess");
		}

		/// <description> Loads a collection of BaseDiscount objects. </description>
		/// <exception cref="RatingException">
		/// RatingException - This is the generic rating exception.
		/// This exception is thrown for rating table problems and situations where network services required for rating are unavailable.
		/// </exception>
		public virtual BaseDiscountCollection load(String accountNumber, int serviceCode, String countryCode)
		{
			return data.load(accountNumber, serviceCode, countryCode);
		}

		/// <description> Looks up a BaseDiscount object by Key and loads it into the BaseDiscountCollection
		/// object. </description>
		/// <returns>BaseDiscountCollection - This is a collection of BaseDiscount objects.</returns>
		/// <exception cref="RatingException">
		/// RatingException - This is the generic rating exception.
		/// This exception is thrown for rating table problems and situations where network services required for rating are unavailable.
		/// </exception>
		/// <parameter> String accountNumber - The identifier or Key for this complex object.</parameter>
		/// <parameter> int serviceCode - The identifier or Key for this complex object.</parameter>
		/// <parameter> String countryCode - The identifier or Key for this complex object.</parameter>
		/// <parameter> int zoneNum - The identifier or Key for this complex object.</parameter>
		public virtual BaseDiscountCollection lookUpBaseDiscount(String accountNumber, int serviceCode, String countryCode, int zoneNum)
		{
			return data.lookUpBaseDiscount(accountNumber, serviceCode, countryCode, zoneNum);
		}

		/// <description> Constructor to initialize dataSource to default choice. </description>
		public BaseDiscountDataComponent()
		{
			helper = new DataAccessHelper(null, null);
			data = new @file.BaseDiscountDataAccess(helper);
		}
	}
}
