/*
 * Serves weight-break discount tables through DomesticRateTable_weightBreakDiscountDataAccess,
 * keyed by meterNumber/objectName in the helper's cache; accountNumber takes no part in the key or
 * the path.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.io;
using System;

namespace com.priravik.rate.express.DataComponents
{
    public class DomesticRateTable_weightBreakDiscountDataComponent
    {
        public DomesticRateTable_weightBreakDiscountDataAccess data = null;
        private DataAccessHelper helper = null;
 
        public DomesticRateTable_weightBreakDiscountDataComponent(DataAccessHelper helper)
        {

             this.helper = helper;

             data = new DomesticRateTable_weightBreakDiscountDataAccess(helper);	
        }

        public virtual DomesticRateTable_weightBreakDiscount load(String meterNumber, String accountNumber,
			                  String objectName)
        {

            String filename = meterNumber + "/" + objectName;

            DomesticRateTable_weightBreakDiscount table = null;

            // Each component shown here locks on its helper, so components sharing one helper run
            // their lookups and loads one at a time.
            lock(helper)
            {
                table = (DomesticRateTable_weightBreakDiscount)helper.getCache().get(filename);

                // A null from load leaves get returning null, so each later call reads the file
                // again.
                if (table == null)
                {
                    table = data.load(helper.getDataDirectory()+"/"+filename);
                    
                    helper.getCache().put(filename, table);
                }
            }
           
            return table;
        }

    }
}
