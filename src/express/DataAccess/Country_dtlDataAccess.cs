/*
 * Parses one tilde-separated country detail line into a Country_dtl entity through the static
 * dllImport, which needs no instance. An instance only keeps the DataAccessHelper passed to its
 * constructor.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class Country_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		
		/// <summary>
		/// This is the field count passed to Text.split. dllImport reads indexes 0 through 8, so it
		/// must match the nine-field record layout.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 9;
		
		public Country_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: countryCode~countryName~currencyCode~ipdServiceFlag~countryLevelFlag~ipfsServiceFlag~iesServiceFlag~iedServiceFlag~iefServiceFlag
		public static Entities.Country_dtl dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Country_dtl entity = new Entities.Country_dtl();
			entity.setCountryCode(fields[0]);
			entity.setCountryName(fields[1]);
			entity.setCurrencyCode(fields[2]);
			// Each of the six flag columns is reduced to its first character by Text.getFirstChar,
			// while the three text columns are stored as read.
			entity.setIpdServiceFlag(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setCountryLevelFlag(com.priravik.rate.util.Text.getFirstChar(fields[4]));
			entity.setIpfsServiceFlag(com.priravik.rate.util.Text.getFirstChar(fields[5]));
			entity.setIesServiceFlag(com.priravik.rate.util.Text.getFirstChar(fields[6]));
			entity.setIedServiceFlag(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			entity.setIefServiceFlag(com.priravik.rate.util.Text.getFirstChar(fields[8]));
			return entity;
		}
	}
}
