/*
 * Maps BaseDiscount records to per-account files through FileDataAccessBase. The constructor
 * describes the eight record fields to the base class and then looks up accessor methods. Each
 * public method builds the same file path from account, product and origin country and hands it to
 * the base load, importText, save or exportText. A save and a later load with the same three keys
 * therefore use one file.
 */
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.@file
{
    /**
     *  Data access utility for BaseDiscount object.
     */
    public class BaseDiscountDataAccess : FileDataAccessBase, BaseDiscountDataAccessInterface
    {
        public BaseDiscountDataAccess( DataAccessHelper dah ) : base( dah )
        {
            // The four arrays below are parallel, with one entry per field in the same order and
            // eight entries each to match this count.
            this.defined_field_count = 8 ;

            this.sql_field_names = new string[] { "account_nbr", "product_cd", "country_cd", "zone_nbr", "discount_pct", "start_dt", "end_dt", "last_update_tmstp" } ;

            this.java_field_names = new string[] { "accountNumber", "productCode", "originCountryCode", "zoneNum", "discountPct", "startDate", "endDate", "lastUpdate" } ;


            this.field_types = new sbyte[] { 4, 4, 4, 
        1, 1, 
        4, 
        4, 
        4 } ;

            // zoneNum and discountPct default to "0"; every other field defaults to an empty
            // string.
            this.field_defaults = new string[] { "", "", "", 
        "0", "0", 
        "", 
        "", 
        "" } ;

            this.entity_class = java.lang.Class.FromType( typeof( com.priravik.rate.smartpost.Entities.BaseDiscount ) ) ;

            // Runs last, after entity_class and the name, type and default arrays have been set.
            findSetMethods();
            findGetMethods();
        }

        /**
         *  load collection by accountNumber & productCode & originCountryCode
         */
        public virtual BaseDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode( string accountNumber, string productCode, string originCountryCode )
        {
            // Example: directory "/data", account "123", product "P" and country "US" give
            // "/data/123/smartpost_base_discount-P-US". No extension is added here, and a null key
            // is concatenated as an empty string.
            string filename = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_base_discount" + "-" + productCode + "-" + originCountryCode;

            BaseDiscountCollection collection = new BaseDiscountCollection();
            collection.setBaseDiscountList( load( filename ) );

            return collection;
        }

        /// <summary>
        /// Same path as the load method, but read through the base importText rather than load.
        /// </summary>
        public virtual BaseDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode( string accountNumber, string productCode, string originCountryCode )
        {
            string filename = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_base_discount" + "-" + productCode + "-" + originCountryCode;

            BaseDiscountCollection collection = new BaseDiscountCollection();
            collection.setBaseDiscountList( importText( filename ) );

            return collection;
        }

        /// <summary>
        /// Writes to the exact path that loadByAccountNumberAndProductCodeAndOriginCountryCode
        /// reads for the same three keys.
        /// </summary>
        public virtual void saveByAccountNumberAndProductCodeAndOriginCountryCode( BaseDiscountCollection col, string accountNumber, string productCode, string originCountryCode )
        {
            string filename = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_base_discount" + "-" + productCode + "-" + originCountryCode;

            save( col.getBaseDiscountList(), filename );
        }

        public virtual void exportTextByAccountNumberAndProductCodeAndOriginCountryCode( BaseDiscountCollection col, string accountNumber, string productCode, string originCountryCode )
        {
            string filename = dah.getDataDirectory() + "/" + accountNumber + "/smartpost_base_discount" + "-" + productCode + "-" + originCountryCode;

            exportText( col.getBaseDiscountList(), filename );
        }
    }
}
