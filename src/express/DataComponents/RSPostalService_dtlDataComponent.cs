/*
 * Wraps a data-access object built from a shared helper: the constructor stores the helper and
 * creates an RSPostalService_dtlDataAccess with it, which callers reach through the public data
 * field.
 */
using System.IO;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataComponents
{
    //
    // Source File Name:   RSPostalService_dtlDataComponent.java
    //
    public class RSPostalService_dtlDataComponent
    {
        public RSPostalService_dtlDataAccess data;
        private DataAccessHelper helper = null;
        /// <summary>
        /// Constructor of getting dataAccess object.
        /// </summary>
        public RSPostalService_dtlDataComponent(DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new RSPostalService_dtlDataAccess(helper);
        }
    }
}
