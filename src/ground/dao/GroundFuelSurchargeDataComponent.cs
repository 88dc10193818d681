using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
using System;
using static com.priravik.rate.ground.dao.@file.GroundFuelSurchargeDataAccess;

namespace com.priravik.rate.ground.dao
{
    /// <summary>
    /// Component for GroundFuelSurchargeData.
    /// </summary>
    public class GroundFuelSurchargeDataComponent
    {
        /// <summary>
        /// Data access interface used by this component.
        /// </summary>
        public GroundFuelSurchargeDataAccessInterface data;
        DataAccessHelper helper;

        /// <summary> Uses the GroundFuelSurchargeDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
        public GroundFuelSurchargeDataComponent(DataAccessHelper helper)
        {
            this.helper = helper;
            data = (GroundFuelSurchargeDataAccessInterface) helper.getDataAccess("GroundFuelSurchargeDataAccess");
        }
        /// <summary>
        /// Both methods pass straight through to the data field. It must be assigned before either
        /// is called.
        /// </summary>
        public virtual GroundFuelSurchargeCollection load(String accountNumber)
        {
            return data.load(accountNumber);
        }

        public virtual GroundFuelSurchargeCollection lookUpGroundFuelSurcharge(String accountNumber, String operatingCompany, String ship_date)
        {
            return data.lookUpGroundFuelSurcharge(accountNumber, operatingCompany, ship_date);
        }
        
    }
}
