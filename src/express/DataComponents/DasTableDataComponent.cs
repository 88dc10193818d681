/*
 * Returns the DasTable for a meter and object name, reading it through DasTableDataAccess from the
 * helper's data directory only when the helper's cache lacks it.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using System;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
    public class DasTableDataComponent
    {
        public DasTableDataAccess data = null;
        private DataAccessHelper helper = null;
 
        public DasTableDataComponent(DataAccessHelper helper)
        {

             this.helper = helper;

             data = new DasTableDataAccess(helper);	
        }

        public virtual DasTable load(String meterNumber, String accountNumber,
			                  String objectName)
        {

            // The cache key leaves out the data directory: meter 123 and object das give key
            // 123/das and file dataDirectory/123/das.
            String filename = meterNumber + "/" + objectName;

            DasTable dasTable = null;

            lock(helper)
            {
                dasTable = (DasTable)helper.getCache().get(filename);

                if (dasTable == null)
                {
                    dasTable = data.load(helper.getDataDirectory()+"/"+filename);
                    
                    helper.getCache().put(filename, dasTable);
                }
            }
           
            return dasTable;
        }

    }
}
