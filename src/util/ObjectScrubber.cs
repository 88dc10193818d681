/*
 * Replaces nulls in a rate request and the objects it holds with empty strings, empty arrays or
 * new objects, so later code can read each listed string and nested object without null checks.
 * scrubRateRequest walks the request and hands each nested location, package and payor to the
 * matching scrub method, which applies the same rule one level down. Objects are changed in place,
 * a null argument is left alone, and only the members named in each method are touched.
 */
namespace com.priravik.rate.util
{
public class ObjectScrubber
{

  /**
  * @param RateRequest o
  **/
  public static void scrubRateRequest (RateRequest o)
  {
    if (o == null)
    {
      return;
    }

    if (o.getRateType() == null)
       o.setRateType ("");
    if (o.getShipperAccountNumber() == null)
       o.setShipperAccountNumber ("");
    if (o.getOrigin() == null)
       o.setOrigin (new Location());
      // Runs whether or not the origin was just created; only the assignment above depends on the
      // null check.
      scrubLocation ( o.getOrigin() );
    if (o.getDestination() == null)
       o.setDestination (new Location());
      scrubLocation ( o.getDestination() );
    if (o.getService() == null)
       o.setService ("");
    if (o.getShipDate() == null)
       o.setShipDate ("");

    if (o.getUserPackages() == null)
    {
       // A null package list becomes an empty array, not an array holding one default package.
       o.setUserPackages (new UserPackage[0]);
    } 
    else 
    {
       for (int i=0; i<o.getUserPackages().Length; i++) 
       {
          // Null entries are replaced in place with a default package, which is then scrubbed like
          // the others.
          if (o.getUserPackages()[i] == null)
            o.getUserPackages()[i] = new UserPackage();

          scrubUserPackage ( o.getUserPackages()[i] );
       }
    }

    if (o.getDropOffType() == null)
       o.setDropOffType ("");
    if (o.getPayor() == null)
       o.setPayor (new Payor());
      scrubPayor ( o.getPayor() );
    if (o.getMeterNumber() == null)
       o.setMeterNumber ("");
    if (o.getCsz() == null)
       o.setCsz (new Location());
      scrubLocation ( o.getCsz() );
    if (o.getDeliveryDate() == null)
       o.setDeliveryDate ("");
    // The summary is scrubbed like a package, so its dimension, weight and special services are
    // filled in too.
    if (o.getShipmentSummary() == null)
       o.setShipmentSummary (new UserPackage());
      scrubUserPackage ( o.getShipmentSummary() );
    if (o.getCurrencyCode() == null)
       o.setCurrencyCode ("");
    if (o.getDeclaredValueCurrencyCode() == null)
       o.setDeclaredValueCurrencyCode ("");
    if (o.getSoftwareVersion() == null)
       o.setSoftwareVersion ("");
    if (o.getTransactionId() == null)
       o.setTransactionId ("");
    if (o.getBaseServiceCd() == null)
       o.setBaseServiceCd ("");
    if (o.getPackagingType() == null)
       o.setPackagingType ("");
    return;
  }


  /**
  * @param Location o
  **/
  public static void scrubLocation (Location o)
  {
    // Every location field listed here, commit code included, ends as at least an empty string.
    if (o == null)
    {
      return;
    }

    if (o.getLocationId() == null)
       o.setLocationId ("");
    if (o.getCity() == null)
       o.setCity ("");
    if (o.getStateOrProvinceCode() == null)
       o.setStateOrProvinceCode ("");
    if (o.getPostalCode() == null)
       o.setPostalCode ("");
    if (o.getCountryCode() == null)
       o.setCountryCode ("");
    if (o.getCommitCode() == null)
       o.setCommitCode ("");
    return;
  }


  /**
  * @param UserPackage o
  **/
  public static void scrubUserPackage (UserPackage o)
  {
    if (o == null)
    {
      return;
    }

    if (o.getType() == null)
       o.setType ("");
    // A missing dimension or weight is created and then given an empty unit, so later comparisons
    // on the unit of measure do not meet a null.
    if (o.getDimension() == null)
       o.setDimension (new Dimension());
      scrubDimension ( o.getDimension() );

    if (o.getWeight() == null)
       o.setWeight (new Weight());
      scrubWeight ( o.getWeight() );

    if (o.getSpecialServices() == null)
    {
       o.setSpecialServices (new string[0]);
    } 
    else 
    {
       for (int i=0; i<o.getSpecialServices().Length; i++) 
       {
          // Null service codes inside the array become empty strings; the array keeps its length.
          if ((o.getSpecialServices()[i] == null) )
            o.getSpecialServices()[i] = "";
       }
    }

    if (o.getId() == null)
       o.setId ("");
    if (o.getOverSize() == null)
       o.setOverSize ("");
    return;
  }


  /**
  * @param Payor o
  **/
  public static void scrubPayor (Payor o)
  {
    if (o == null)
    {
      return;
    }

    // A missing credit card is created, then its type and number are blanked if null.
    if (o.getCreditCard() == null)
       o.setCreditCard (new CreditCard());
      scrubCreditCard ( o.getCreditCard() );
    if (o.getPayorType() == null)
       o.setPayorType ("");
    if (o.getBillAccountNumber() == null)
       o.setBillAccountNumber ("");
    if (o.getPaymentType() == null)
       o.setPaymentType ("");
    return;
  }


  /**
  * @param Dimension o
  **/
  public static void scrubDimension (Dimension o)
  {
    if (o == null)
    {
      return;
    }

    // Only the unit of measure is filled; other dimension members are left as they are.
    if (o.getUnitOfMeasure() == null)
       o.setUnitOfMeasure ("");
    return;
  }


  /**
  * @param Weight o
  **/
  public static void scrubWeight (Weight o)
  {
    if (o == null)
    {
      return;
    }

    if (o.getUnitOfMeasure() == null)
       o.setUnitOfMeasure ("");
    return;
  }


  /**
  * @param CreditCard o
  **/
  public static void scrubCreditCard (CreditCard o)
  {
    if (o == null)
    {
      return;
    }

    if (o.getType() == null)
       o.setType ("");
    if (o.getNumber() == null)
       o.setNumber ("");
    return;
  }

}
}
