/*
 * Reads and writes Fuel records for one account in a file kept under that account's folder in the
 * data directory. The constructor fills the base's parallel field tables and names Fuel as the
 * entity class. Each public method builds the same file path and passes it to an inherited load,
 * importText, save or exportText call. Load results are wrapped in a FuelCollection, and save and
 * export take the list out of one.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.priravik.rate.smartpost.dao.@file
{
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/smartpost/dao/FuelDataAccessInterface;")]
    public class FuelDataAccess : FileDataAccessBase, FuelDataAccessInterface
    {
        public FuelDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah) : 
                base(dah)
        {
            // Each of the five tables below holds one entry per field in the same order, so index
            // 1 is discount_pct, fuelPercentage, type 1 and default "0". Every table's length must
            // match this count.
            this.defined_field_count = 5;
            this.sql_field_names = new string[] { "account_nbr", "discount_pct", "start_dt", "end_dt", "last_update_tmstp" };
            this.java_field_names = new string[] { "accountNumber", "fuelPercentage", "startDate", "endDate", "lastUpdate" };
            this.field_types = new sbyte[] { 4, 1, 4, 4, 4 };
            this.field_defaults = new string[] { "", "0", "", "", "" };
            this.entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.Fuel));
            // These lookups come last, once entity_class and every field table are in place.
            this.findSetMethods();
            this.findGetMethods();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual com.priravik.rate.smartpost.Entities.FuelCollection loadByAccountNumber(string accountNumber)
        {
            // With a data directory of "data" and account "123", this gives
            // "data/123/smartpost_fuel_surcharge"; the other three methods build the same path.
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            com.priravik.rate.smartpost.Entities.FuelCollection upc = new com.priravik.rate.smartpost.Entities.FuelCollection();
            // The loaded list becomes the collection's own list, with nothing copied in this
            // method.
            upc.setFuelList(this.load(dbFile));
            return upc;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual com.priravik.rate.smartpost.Entities.FuelCollection importTextByAccountNumber(string accountNumber)
        {
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            com.priravik.rate.smartpost.Entities.FuelCollection upc = new com.priravik.rate.smartpost.Entities.FuelCollection();
            upc.setFuelList(this.importText(dbFile));
            return upc;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void saveByAccountNumber(com.priravik.rate.smartpost.Entities.FuelCollection col, string accountNumber)
        {
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            this.save(col.getFuelList(), dbFile);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportTextByAccountNumber(com.priravik.rate.smartpost.Entities.FuelCollection col, string accountNumber)
        {
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            this.exportText(col.getFuelList(), dbFile);
        }
    }
}
