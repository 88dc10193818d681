/*
 * File-based access to SmartPost customer profiles, built on FileDataAccessBase. The constructor
 * describes the eight record fields in parallel arrays, names the entity class, and only then has
 * the base class look up setter and getter methods. Each public method builds the same per-account
 * path, "dataDirectory/account/smartpost_customer_profile-country". It then hands that path to the
 * base class's load, importText, save or exportText, moving lists in and out of a
 * CustomerProfileCollection.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.file
{
    public class CustomerProfileDataAccess : FileDataAccessBase, CustomerProfileDataAccessInterface
    {
        public CustomerProfileDataAccess(DataAccessHelper dah)
            : base(dah)
        {
            // The arrays that follow are index-aligned: position i in each describes the same
            // field, and every one holds defined_field_count entries.
            defined_field_count = 8;
            sql_field_names = new String[8] { "account_nbr", "ship_country_cd", "origin_postal_cd", "rate_from_flg", "sub_lb_flg", "rate_tbl_cd", "extra_svc_tbl_cd", "last_update_tmstp" };
            java_field_names = new String[8] { "accountNumber", "shipCountryCode", "originZip", "rateFromFlag", "subPoundFlag", "rateTable", "extraServiceCode", "lastUpdate" };
            // One base-class type code per field, in the same order as the name arrays.
            field_types = new sbyte[8] { 4, 4, 1, 4, 5, 1, 1, 4 };
            // Per-field defaults; for example shipCountryCode defaults to "US", and originZip,
            // rateTable and extraServiceCode default to "0".
            field_defaults = new String[8] { "", "US", "0", "", "", "0", "0", "" };
            entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.CustomerProfile));
            // These lookups come after the field names and entity_class are set, since the base
            // class finds accessor methods from them.
            findSetMethods();
            findGetMethods();
        }

        public virtual CustomerProfileCollection loadByAccountNumberAndShipCountryCode(String accountNumber, String shipCountryCode)
        {
            // For example, data directory "/d", account "123" and country "US" give
            // "/d/123/smartpost_customer_profile-US".
            String filename = (new java.lang.StringBuffer()).append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_customer_profile").append("-").append(shipCountryCode).ToString();
            CustomerProfileCollection col = new CustomerProfileCollection();
            // The list produced by the base class's load becomes the collection's list directly.
            col.setCustomerProfileList(load(filename));
            return col;
        }

        public virtual CustomerProfileCollection importTextByAccountNumberAndShipCountryCode(String accountNumber, String shipCountryCode)
        {
            String filename = (new java.lang.StringBuffer()).append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_customer_profile").append("-").append(shipCountryCode).ToString();

            CustomerProfileCollection customerProfileCollection = new CustomerProfileCollection();
            // Reads the same path as loadByAccountNumberAndShipCountryCode, but through the base
            // class's importText instead of load.
            customerProfileCollection.setCustomerProfileList(this.importText(filename));
            return customerProfileCollection;
        }


        public virtual void saveByAccountNumberAndShipCountryCode(CustomerProfileCollection col, String accountNumber, String shipCountryCode)
        {
            String filename = (new java.lang.StringBuffer()).append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_customer_profile").append("-").append(shipCountryCode).ToString();
            // Writes the collection's list to the profile path for this account and country
            // through the base class's save.
            save(col.getCustomerProfileList(), filename);
        }

        public virtual void exportTextByAccountNumberAndShipCountryCode(CustomerProfileCollection col, String accountNumber, String shipCountryCode)
        {
            String filename = (new java.lang.StringBuffer()).append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_customer_profile").append("-").append(shipCountryCode).ToString();
            // Same path as the save method, but written through the base class's exportText.
            exportText(col.getCustomerProfileList(), filename);
        }
    }
}
