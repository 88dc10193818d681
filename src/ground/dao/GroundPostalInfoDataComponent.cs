using System;
using com.priravik.rate.ground.Entities;
using java.util;

namespace com.priravik.rate.ground.dao
{
	/// <description> This is the DataComponent for the GroundPostalInfoDataComponent business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate
	/// operations on the object </description>
	public class GroundPostalInfoDataComponent
	{
		/// <summary>
		/// GroundPostalInfoDataAccessInterface data - The data access object for this data access
		/// component.
		/// </summary>
		public GroundPostalInfoDataAccessInterface data;

		/// <summary> Placeholder for the helper class that figures out which dataSource type is chosen </summary>
		private DataAccessHelper helper;

		/// <summary> Uses the GroundPostalInfoDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public GroundPostalInfoDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (GroundPostalInfoDataAccessInterface) helper.getDataAccess("GroundPostalInfoDataAccess");
		}

		/// <description> Loads a collection of GroundPostalInfo objects. </description>
		/// <exception cref="RatingException">
		/// RatingException - This is the generic rating exception.
		/// This exception is thrown for rating table problems and situations where network services required for rating are unavailable.
		/// </exception>
		public virtual GroundPostalInfoCollection load()
		{
			return data.load();
		}

		/// <description> Looks up a GroundPostalInfo object by Key and loads it into the GroundPostalInfoCollection
		/// object. </description>
		/// <returns>GroundPostalInfoCollection - This is a collection of GroundPostalInfo objects.</returns>
		/// <exception cref="RatingException">
		/// RatingException - This is the generic rating exception.
		/// This exception is thrown for rating table problems and situations where network services required for rating are unavailable.
		/// </exception>
		/// <parameter> String countryCode - The identifier or Key for this complex object.</parameter>
		/// <parameter> int postalCode - The identifier or Key for this complex object.</parameter>
		public virtual GroundPostalInfoCollection lookUpGroundPostalInfo(String countryCode, int postalCode)
		{
			return data.lookUpGroundPostalInfo(countryCode, postalCode);
		}

		/// <description> Constructor to initialize dataSource to default choice. </description>
		public GroundPostalInfoDataComponent()
		{
			// Defaults to the flat-file implementation, on a helper with no data directory set.
			helper = new DataAccessHelper(null, null);
			data = new @file.GroundPostalInfoDataAccess(helper);
		}
	}
}
