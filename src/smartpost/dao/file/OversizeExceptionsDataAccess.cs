/*
 * Reads and writes SmartPost oversize exception rows, stored as one file per account. The
 * constructor describes the six fields to the base class. Each method builds the path
 * dataDirectory/accountNumber/smartpost_bal_ovr_exception and passes it to the base class's load,
 * importText, save or exportText, wrapping lists in OversizeExceptionsCollection.
 */
using System;
using java.util;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.file
{
	
	public class OversizeExceptionsDataAccess:FileDataAccessBase, OversizeExceptionsDataAccessInterface
	{
		public OversizeExceptionsDataAccess(DataAccessHelper dah):base(dah)
		{
			// The name, type and default arrays are parallel by index, and each must keep six
			// entries to match defined_field_count.
			this.defined_field_count = 6;
			sql_field_names = new System.String[]{"account_nbr", "oversize_type_cd", "oversize_wgt", "start_dt", "end_dt", "last_update_tmstp"};
			java_field_names = new System.String[]{"accountNumber", "type", "weight", "startDate", "endDate", "lastUpdate"};
			field_types = new sbyte[]{4, 4, 1, 4, 4, 4};
			field_defaults = new System.String[]{"", "", "0", "", "", ""};
			entity_class = java.lang.Class.FromType(typeof(OversizeExceptions));
			findSetMethods();
			findGetMethods();
		}
		public virtual OversizeExceptionsCollection  loadByAccountNumber(System.String accountNumber)
		{
			// For account "123", the path is "<data directory>/123/smartpost_bal_ovr_exception". A
			// null account concatenates as an empty string, which gives a double slash.
			System.String theTableName = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_bal_ovr_exception";
			OversizeExceptionsCollection col = new OversizeExceptionsCollection();
			col.setOversizeExceptionsList(load(theTableName));
			return col;
		}
		public virtual OversizeExceptionsCollection  importTextByAccountNumber(System.String accountNumber)
		{
			System.String theTableName = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_bal_ovr_exception";
			OversizeExceptionsCollection col = new OversizeExceptionsCollection();
			col.setOversizeExceptionsList(importText(theTableName));
			return col;
		}
		public virtual void  saveByAccountNumber(OversizeExceptionsCollection col, System.String accountNumber)
		{
			System.String theTableName = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_bal_ovr_exception";
			save(col.getOversizeExceptionsList(), theTableName);
		}
		public virtual void  exportTextByAccountNumber(OversizeExceptionsCollection col, System.String accountNumber)
		{
			System.String theTableName = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_bal_ovr_exception";
			exportText(col.getOversizeExceptionsList(), theTableName);
		}
	}
}
