/*
 * Builds a Surcharge_InsidePickupAndDelivery_IDGADGDataAccess from the DataAccessHelper passed to
 * the constructor, keeps that same helper privately, and exposes the data-access object through
 * the public data field.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataComponents
{
  public class Surcharge_InsidePickupAndDelivery_IDGADGDataComponent
  {
    public Surcharge_InsidePickupAndDelivery_IDGADGDataAccess data = null;
    private DataAccessHelper helper = null;

    public Surcharge_InsidePickupAndDelivery_IDGADGDataComponent(DataAccessHelper helper)
    {
      this.helper = helper;
      data = new Surcharge_InsidePickupAndDelivery_IDGADGDataAccess(helper);
    }
  }
}
