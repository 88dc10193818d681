/*
 * Reads and writes smartpost earned discount rows in a per-account file through
 * FileDataAccessBase. The constructor describes the eight fields to the base class. Each public
 * method builds the file path, then passes the list to or from the base class's load, importText,
 * save or exportText, wrapped in an EarnedDiscountCollection.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.file
{
	public class EarnedDiscountDataAccess:FileDataAccessBase, EarnedDiscountDataAccessInterface
	{
		
		public EarnedDiscountDataAccess(DataAccessHelper dah):base(dah)
		{

			defined_field_count = 8;
			// These arrays are parallel, with one entry per field in the same order. For example,
			// index 3 pairs column discount_pct with property discountPct, type code 1 and default
			// "0".
			sql_field_names = new System.String[]{"account_nbr", "product_cd", "discount_cd", "discount_pct", "discount_amt", "start_dt", "end_dt", "last_update_tmstp"};
			java_field_names = new System.String[]{"accountNumber", "productCode", "discountCode", "discountPct", "discountAmt", "startDate", "endDate", "lastUpdate"};
            field_types = new sbyte[] { 4, 4, 4, 1, 1, 4, 4, 4 };
			field_defaults = new System.String[]{"", "", "", "0", "0", "", "", ""};


			entity_class = java.lang.Class.FromType(typeof(EarnedDiscount));
			// Called only after the field arrays and entity_class have been assigned.
			findSetMethods();
			findGetMethods();
			
		}		

		
		public virtual EarnedDiscountCollection loadByAccountNumberAndProductCodeAndDiscountCode(System.String accountNumber, System.String productCode, System.String discountCode)
		{
			// Only the data directory and the account number form the path. For example, directory
			// "/data" and account "A1" give "/data/A1/smartpost_earned_discount".
			System.String fileName = dah.getDataDirectory() + "/" + accountNumber + "/" + "smartpost_earned_discount";
			EarnedDiscountCollection col = new EarnedDiscountCollection();
			col.setEarnedDiscountList(load(fileName));
			return col;

		}
		
		virtual public EarnedDiscountCollection importTextByAccountNumberAndProductCodeAndDiscountCode(System.String accountNumber, System.String productCode, System.String discountCode)
		{
			System.String fileName = dah.getDataDirectory() + "/" + accountNumber + "/" + "smartpost_earned_discount";
			EarnedDiscountCollection col = new EarnedDiscountCollection();
			col.setEarnedDiscountList(importText(fileName));
			return col;
		}
		
		virtual public void  saveByAccountNumberAndProductCodeAndDiscountCode(EarnedDiscountCollection col, System.String accountNumber, System.String productCode, System.String discountCode)
		{
			System.String fileName = dah.getDataDirectory() + "/" + accountNumber + "/" + "smartpost_earned_discount";
			save(col.getEarnedDiscountList(), fileName);
		}
		
		virtual public void  exportTextByAccountNumberAndProductCodeAndDiscountCode(EarnedDiscountCollection col, System.String accountNumber, System.String productCode, System.String discountCode)
		{
			System.String fileName = dah.getDataDirectory() + "/" + accountNumber + "/" + "smartpost_earned_discount";
			exportText(col.getEarnedDiscountList(), fileName);
		}
	}
}
