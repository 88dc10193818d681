using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.sql
{
	
	/// <summary>
	/// Every operation throws java.lang.RuntimeException, whatever the table number or country
	/// codes, so callers get an unchecked exception instead of an empty collection or a silent
	/// no-op. The helper passed in is only stored.
	/// </summary>
	public class ExtraServiceDataAccess : ExtraServiceDataAccessInterface
	{
		public ExtraServiceDataAccess(DataAccessHelper dah)
		{
			this.dah = null;
			this.dah = dah;
		}
		public virtual ExtraServiceCollection  importText()
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		public virtual ExtraServiceCollection  importTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		public virtual void  save(ExtraServiceCollection col)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		public virtual void  exportText(ExtraServiceCollection col)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		public virtual void  saveByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		public virtual void  exportTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		
		private DataAccessHelper dah = null;
	}
}
