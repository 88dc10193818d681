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
            // The five parallel arrays below are matched by index, so each must keep exactly this
            // many entries in the same column order.
            this.defined_field_count = 5;
            com.priravik.rate.smartpost.dao.@file.FuelDataAccess _this = this;
            int __dims0__ = 5;
            string[] tmpArray;
            if (__dims0__ >= 0) tmpArray = new String[__dims0__];
            else throw new java.lang.NegativeArraySizeException();
            tmpArray[0] = "account_nbr";
            tmpArray[1] = "discount_pct";
            tmpArray[2] = "start_dt";
            tmpArray[3] = "end_dt";
            tmpArray[4] = "last_update_tmstp";
            _this.sql_field_names = (string[])tmpArray;
            com.priravik.rate.smartpost.dao.@file.FuelDataAccess _this1 = this;
            __dims0__ = 5;
            if (__dims0__ >= 0) tmpArray = new String[__dims0__];
            else throw new java.lang.NegativeArraySizeException();
            tmpArray[0] = "accountNumber";
            tmpArray[1] = "fuelPercentage";
            tmpArray[2] = "startDate";
            tmpArray[3] = "endDate";
            tmpArray[4] = "lastUpdate";
            _this1.java_field_names = (string[])tmpArray;
            com.priravik.rate.smartpost.dao.@file.FuelDataAccess _this2 = this;
            __dims0__ = 5;
            sbyte[] tmpArray1;
            if (__dims0__ >= 0) tmpArray1 = new sbyte[__dims0__];
            else throw new java.lang.NegativeArraySizeException();
            // Type codes per column; only the percentage column uses code 1, the others share code
            // 4.
            tmpArray1[0] = 4;
            tmpArray1[1] = 1;
            tmpArray1[2] = 4;
            tmpArray1[3] = 4;
            tmpArray1[4] = 4;
            _this2.field_types = (sbyte[])tmpArray1;
            com.priravik.rate.smartpost.dao.@file.FuelDataAccess _this3 = this;
            __dims0__ = 5;
            if (__dims0__ >= 0) tmpArray = new String[__dims0__];
            else throw new java.lang.NegativeArraySizeException();
            tmpArray[0] = "";
            // Only the percentage has a non-empty default, "0", so a missing value reads as a zero
            // discount.
            tmpArray[1] = "0";
            tmpArray[2] = "";
            tmpArray[3] = "";
            tmpArray[4] = "";
            _this3.field_defaults = (string[])tmpArray;
            // The entity class and field-name arrays must be set before the accessor lookups,
            // which rely on them.
            this.entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.Fuel));
            this.findSetMethods();
            this.findGetMethods();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual com.priravik.rate.smartpost.Entities.FuelCollection loadByAccountNumber(string accountNumber)
        {
            // Each account has its own subdirectory; account "123" maps to
            // <dataDirectory>/123/smartpost_fuel_surcharge. The account number is appended
            // unchanged.
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            com.priravik.rate.smartpost.Entities.FuelCollection upc = new com.priravik.rate.smartpost.Entities.FuelCollection();
            upc.setFuelList(this.load(dbFile));
            return upc;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual com.priravik.rate.smartpost.Entities.FuelCollection importTextByAccountNumber(string accountNumber)
        {
            // Uses the same path as the binary methods, so text import and binary load address one
            // file name.
            string dbFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_fuel_surcharge").ToString();
            com.priravik.rate.smartpost.Entities.FuelCollection upc = new com.priravik.rate.smartpost.Entities.FuelCollection();
            upc.setFuelList(this.importText(dbFile));
            return upc;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void saveByAccountNumber(com.priravik.rate.smartpost.Entities.FuelCollection col, string accountNumber)
        {
            // Any account passes through to save under this same path, giving one record file per
            // account.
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
