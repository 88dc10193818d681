/*
 * Maps SmartPost hub configuration records to per-account text tables under the helper's data
 * directory. The constructor describes the record layout to FileDataAccessBase. Each account
 * method derives the table path from the account number and passes it to a base-class routine:
 * import, save or export.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using System;
using System.IO;
namespace com.priravik.rate.smartpost.dao.file
{
[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/smartpost/dao/HubConfigDataAccessInterface;")]
public partial class HubConfigDataAccess:FileDataAccessBase, HubConfigDataAccessInterface
{
	
	public HubConfigDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah):base(dah)
	{
		// Declares 15 fields, which matches the length of each of the arrays that follow.
		defined_field_count = 15;
		// The name, type and default arrays line up by position. Position 14 pairs "hubids" with
		// hubIds, type code 6 and default "0", while every other field defaults to an empty
		// string.
		sql_field_names = new System.String[]{"customername", "customeraddress1", "customeraddress2", "customercity", "customerstate", "customerpostal", "customercountry", "smartpostparcelselectflag", "smartpoststandardmailflag", "smartpostboundprintedmatterflag", "smartpostmediamailflag", "smartpostreturnserviceflag", "mailerid", "distributionid", "hubids"};
		java_field_names = new System.String[]{"customerName", "customerAddress1", "customerAddress2", "customerCity", "customerState", "customerPostal", "customerCountry", "smartPostParcelSelectFlag", "smartPostStandardMailFlag", "smartPostBoundPrintedMatterFlag", "smartPostMediaMailFlag", "smartPostReturnServiceFlag", "mailerId", "distributionId", "hubIds"};
		field_types = new sbyte[]{4, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 4, 4, 6};
		field_defaults = new System.String[]{"", "", "", "", "", "", "", "", "", "", "", "", "", "", "0"};
		entity_class = java.lang.Class.FromType(typeof(HubConfig));
		// These calls come last, after entity_class and both name arrays are in place.
		findSetMethods();
		findGetMethods();
	}
	/// <param name="accountNumber"> account number of customer
	/// </param>
	/// <returns> loads instance of HubConfigCollection by accountNumber
	/// 
	/// </returns>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
	public virtual HubConfigCollection loadByAccountNumber(System.String accountNumber)
	{
		// For data directory D and account A1, the path is "D/A1/smartpost_hub_config_tbl". The
		// rows are actually read through importTextByAccountNumber, and its list is moved into a
		// new collection.
		System.String fileName = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_hub_config_tbl").ToString();
		HubConfigCollection theCollection = new HubConfigCollection();
		theCollection.setHubConfigList(importTextByAccountNumber(accountNumber).getHubConfigList());
		return theCollection;
	}

	/// <returns> the hub configuration of the account read from its text table
	/// </returns>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
	public virtual HubConfigCollection importTextByAccountNumber(System.String accountNumber)
	{
		System.String fileName = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_hub_config_tbl").ToString();
		HubConfigCollection theCollection = new HubConfigCollection();
		// importText receives the same per-account path, and the returned list becomes the
		// collection's contents.
		theCollection.setHubConfigList(importText(fileName));
		return theCollection;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
	public virtual void saveByAccountNumber(HubConfigCollection col, System.String accountNumber)
	{
		System.String fileName = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_hub_config_tbl").ToString();
		// Passes the collection's live list to the base save routine at the same per-account path
		// the import reads.
		save(col.getHubConfigList(), fileName);
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
	public virtual void exportTextByAccountNumber(HubConfigCollection col, System.String accountNumber)
	{
		System.String fileName = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_hub_config_tbl").ToString();
		// Writes through the base exportText routine to the same path, so exporting replaces the
		// table at the location the import reads from.
		exportText(col.getHubConfigList(), fileName);
	}
}
}
