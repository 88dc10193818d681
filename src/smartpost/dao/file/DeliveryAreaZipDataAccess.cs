namespace com.priravik.rate.smartpost.dao.@file {
	using System;
	using com.priravik.rate.smartpost.Entities;
	using com.priravik.rate.smartpost.dao;
	using com.priravik.rate.ground.dao;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary> <p>DeliveryAreaZipDataAccess</p>
	/// </summary>
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/DeliveryAreaZipDataAccessInterface;")]
	public class DeliveryAreaZipDataAccess:FileDataAccessBase, DeliveryAreaZipDataAccessInterface
	{
		/// <summary> Constructor for the DeliveryAreaZipDataAccess object</summary>
		/// <param name="dah">data access helper</param>
		//-------------------------------------------------------------
		public DeliveryAreaZipDataAccess(DataAccessHelper dah):base(dah)
		{
			//first the class specific fields
			defined_field_count = 2;
			// Two fields. countryCode is read as text and postalCode as a number whose default is
			// "0".
			this.sql_field_names = new System.String[]{"country_cd", "postal_cd"};
			
			this.java_field_names = new System.String[]{"countryCode", "postalCode"};
			
			this.field_types = new sbyte[]{4, 1};
			
			// A postal code that is missing in the file loads as 0.
			this.field_defaults = new System.String[]{"", "0"};
			
			// This must be set before the reflection lookups on the next lines.
			entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.DeliveryAreaZip));
			findSetMethods();
			findGetMethods();
		}
		
		//----------------------------------------------------------------
		/// <summary> Load Delivery Area Zip Data</summary>
		/// <returns> delivery area zip
		/// </returns>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual DeliveryAreaZipCollection load()
		{
			// There is one file for all accounts, under "shared". For a data directory of "/d",
			// the path is "/d/shared/smartpost_das_postal".
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append("shared").append("/smartpost_das_postal").ToString();
			DeliveryAreaZipCollection col = new DeliveryAreaZipCollection();
			col.setDeliveryAreaZipList(load(data_file_path_name));
			return col;
		}
		
		//----------------------------------------------------------------
		/// <summary> Import Delivery Area Zip Data</summary>
		/// <returns> delivery area zip
		/// </returns>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual DeliveryAreaZipCollection importText()
		{
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append("shared").append("/smartpost_das_postal").ToString();
			DeliveryAreaZipCollection col = new DeliveryAreaZipCollection();
			col.setDeliveryAreaZipList(importText(data_file_path_name));
			return col;
		}
		
		//---------------------------------------------------------------
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual DeliveryAreaZip findByPostalAndCountry(int postalCode, System.String countryCode)
		{
			
			// The whole shared file is loaded again on every call, so the cost grows with file
			// size on each lookup.
			DeliveryAreaZipCollection hdc = new DeliveryAreaZipCollection();
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append("shared").append("/smartpost_das_postal").ToString();
			hdc.setDeliveryAreaZipList(load(data_file_path_name));
			// The first entry matching both postal code and country is returned. Later duplicates
			// are never seen.
			for (int i = 0; i < hdc.size(); i++)
			{
				com.priravik.rate.smartpost.Entities.DeliveryAreaZip das = hdc.get(i);
				
				// The postal code is compared as an int, so "01234" and "1234" in the file both
				// match 1234.
				if (postalCode == das.getPostalCode() && StringImpl.equals(countryCode, das.getCountryCode()))
				{
					return das;
				}
			}
			// Returns null when no entry matches, so callers must check for null.
			return null;
		}
		
		//----------------------------------------------------------------
		/// <summary> Save Delivery Area Zip</summary>
		/// <param name="delivery">area zip collection
		/// </param>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void save(DeliveryAreaZipCollection col)
		{
			// This overwrites the single shared file that every account reads.
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append("shared").append("/smartpost_das_postal").ToString();
			save(col.getDeliveryAreaZipList(), data_file_path_name);
		}
		
		//----------------------------------------------------------------
		/// <summary> Export Delivery Area Zip Data</summary>
		/// <param name="delivery">area zip collection
		/// </param>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportText(DeliveryAreaZipCollection col)
		{
			// Export goes to the same shared path that load and findByPostalAndCountry read.
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append("shared").append("/smartpost_das_postal").ToString();
			exportText(col.getDeliveryAreaZipList(), data_file_path_name);
		}
	}
}
