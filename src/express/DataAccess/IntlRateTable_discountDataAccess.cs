/*
 * Stores the DataAccessHelper passed to its constructor in a private field and declares a static
 * field-count setting; it has no other members.
 */
namespace com.priravik.rate.express.DataAccess;

using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using IntlRateTable_discount = com.priravik.rate.express.Entities.IntlRateTable_discount;

/// <summary>
/// Data access for IntlRateTable_discount objects.
/// </summary>
public class IntlRateTable_discountDataAccess
{
	private static int MAX_NUMBER_OF_FIELDS;
	private DataAccessHelper helper;

	/// <summary>
	/// Constructor.
	/// </summary>
	public IntlRateTable_discountDataAccess(DataAccessHelper helper)
	{


		this.helper = null;

		this.helper = helper;
	}
}
