/*
 * Maps ExtraService entities to files under the data directory's "shared" folder through
 * FileDataAccessBase. The constructor describes the eight fields as parallel arrays and then calls
 * findSetMethods and findGetMethods. After that, each public method only builds a file name and
 * passes it, with the entity list where one is given, to the inherited load, importText, save or
 * exportText. The plain methods use "smartpost_extra_service", while the keyed ones append
 * "-table-origin-destination", so data saved under one key is read back only with the same key.
 */
namespace com.priravik.rate.smartpost.dao.@file
{
	using System;
	using ExtraServiceCollection = com.priravik.rate.smartpost.Entities.ExtraServiceCollection;
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/smartpost/dao/ExtraServiceDataAccessInterface;")]
    public class ExtraServiceDataAccess : FileDataAccessBase, ExtraServiceDataAccessInterface
	{	
		public ExtraServiceDataAccess(DataAccessHelper dah):base(dah)
		{
            {
                // Each array holds one entry per field, eight in all, and index i in every array
                // describes the same field. All of them, and entity_class, are set before the two
                // find calls at the end of the constructor.
                defined_field_count = 8;
                sql_field_names = new System.String[]{"extra_svc_tbl_cd", "origin_country_cd", "destination_country_cd", "extra_svc_cd", "extra_svc_amt", "start_dt", "end_dt", "last_update_tmstp"};
                java_field_names = new System.String[]{"extraServiceTable", "originCountryCode", "destinationCountryCode", "extraServiceType", "amount", "startDate", "endDate", "lastUpdate"};
                // Fields typed 1 default to "0", and those typed 4 default to the empty string.
                field_types = new sbyte[]{1, 4, 4, 4, 1, 4, 4, 4};
                field_defaults = new System.String[]{"0", "", "", "", "0", "", "", ""};
                entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.ExtraService));
                findSetMethods();
                findGetMethods();
            }
        }
		
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ExtraServiceCollection load()
		{
            // Builds dataDirectory/shared/smartpost_extra_service, always with '/' as the
            // separator.
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service";
			ExtraServiceCollection val = new ExtraServiceCollection();
			val.setExtraServiceList(load(f_name));
			return val;
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ExtraServiceCollection importText()
		{			
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service";
			ExtraServiceCollection val = new ExtraServiceCollection();
			
			// Uses the same file name as load; only the inherited method that reads it differs.
			val.setExtraServiceList(importText(f_name));
			return val;
		}
		
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual ExtraServiceCollection loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(System.Int32 extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
            // For example, table 3 with "US" and "CA" gives
            // .../shared/smartpost_extra_service-3-US-CA. A null country code concatenates as an
            // empty string, giving a name ending in "-3--CA".
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service" + "-" + extraServiceTable + "-" + originCountryCode + "-" + destinationCountryCode + "";
			ExtraServiceCollection val = new ExtraServiceCollection();
			val.setExtraServiceList(load(f_name));
			return val;
		}
		
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual ExtraServiceCollection importTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(System.Int32 extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{			
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service" + "-" + extraServiceTable + "-" + originCountryCode + "-" + destinationCountryCode + "";
			ExtraServiceCollection val = new ExtraServiceCollection();
			
			val.setExtraServiceList(importText(f_name));
			return val;
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void save(ExtraServiceCollection col)
		{
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service";
			// Uses the same file name that load reads.
			save(col.getExtraServiceList(), f_name);
		}	

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportText(ExtraServiceCollection col)
		{
			System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service";
			exportText(col.getExtraServiceList(), f_name);

		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void saveByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, System.Int32 extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
            // Same name as the keyed loaders; they only add a trailing empty string, which changes
            // nothing.
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service" + "-" + extraServiceTable + "-" + originCountryCode + "-" + destinationCountryCode;
            save(col.getExtraServiceList(), f_name);
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, System.Int32 extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
            System.String f_name = dah.getDataDirectory() + '/' + "shared" + '/' + "smartpost_extra_service" + "-" + extraServiceTable + "-" + originCountryCode + "-" + destinationCountryCode;
			// Mirrors exportText above, but with the keyed file name.
			exportText(col.getExtraServiceList(), f_name);
		}


	}
}
