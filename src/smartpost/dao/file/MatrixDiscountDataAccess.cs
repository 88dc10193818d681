/*
 * Sets up the generic FileDataAccessBase for MatrixDiscount records. The constructor fills
 * index-aligned arrays of eleven column names, property names, type codes and default values,
 * names the entity class, then calls findSetMethods and findGetMethods. The four public methods
 * build one per-account path from the account, product code and origin country. They hand that
 * path to the base load, importText, save or exportText and wrap or unwrap the list in a
 * MatrixDiscountCollection.
 */
using System;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.file
{
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;

	public class MatrixDiscountDataAccess : FileDataAccessBase, MatrixDiscountDataAccessInterface
	{
		public MatrixDiscountDataAccess(DataAccessHelper dah) : base(dah)
		{
			// All the arrays below use the same index for the same field; for example, index 3
			// maps "zone_nbr" to zoneNum with type 1 and default "0".
			defined_field_count = 11;
			sql_field_names = new String[] {
				"account_nbr",
				"product_cd",
				"country_cd",
				"zone_nbr",
				"unit_of_measure_cd",
				"minimum_wgt",
				"maximum_wgt",
				"discount_pct",
				"start_dt",
				"end_dt",
				"last_update_tmstp"
			};
			java_field_names = new String[] {
				"accountNumber",
				"productCode",
				"originCountryCode",
				"zoneNum",
				"unitOfMeasure",
				"lowWeight",
				"highWeight",
				"discountPct",
				"startDate",
				"endDate",
				"lastUpdate"
			};
			// Type 1 is given to the zone, weight and discount fields, and type 4 to the text and
			// date fields.
			field_types = new sbyte[] { 4, 4, 4, 1, 4, 1, 1, 1, 4, 4, 4 };
			field_defaults = new String[] { "", "", "", "0", "", "0", "0", "0", "", "", "" };
			entity_class = java.lang.Class.FromType(typeof(MatrixDiscount));
			// These two calls come after entity_class and every field array have been assigned.
			findSetMethods();
			findGetMethods();
		}

		private String getPath(String accountNumber, String productCode, String originCountryCode)
		{
			// For example, data directory "/d", account "123", product "SP" and country "US" give
			// "/d/123/smartpost_matrix_discount-SP-US".
			return dah.getDataDirectory() + "/" + accountNumber + "/smartpost_matrix_discount" + "-" + productCode + "-" + originCountryCode;
		}

		/// <exception cref="java.io.IOException"> 
		/// </exception>
		public virtual MatrixDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
		{
			MatrixDiscountCollection collection = new MatrixDiscountCollection();
			// A new collection is made on each call, with the list from the base load placed
			// inside it.
			collection.setMatrixDiscountList(load(getPath(accountNumber, productCode, originCountryCode)));
			return collection;
		}

		/// <exception cref="java.io.IOException"> 
		/// </exception>
		public virtual MatrixDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
		{
			MatrixDiscountCollection collection = new MatrixDiscountCollection();
			collection.setMatrixDiscountList(importText(getPath(accountNumber, productCode, originCountryCode)));
			return collection;
		}

		/// <exception cref="java.io.IOException"> 
		/// </exception>
		public virtual void saveByAccountNumberAndProductCodeAndOriginCountryCode(MatrixDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			save(col.getMatrixDiscountList(), getPath(accountNumber, productCode, originCountryCode));
		}

		/// <exception cref="java.io.IOException"> 
		/// </exception>
		public virtual void exportTextByAccountNumberAndProductCodeAndOriginCountryCode(MatrixDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			exportText(col.getMatrixDiscountList(), getPath(accountNumber, productCode, originCountryCode));
		}
	}
}
