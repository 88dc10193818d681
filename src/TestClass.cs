/*
 * Exercises the rating interface from the console. The constructor opens a local RateBean from a
 * properties file. doTest builds one fixed rate request and sends it through getRate, and
 * printResults writes every field of the response to standard output. doTest uses the ri field the
 * constructor set, so a failed connection in the constructor leaves doTest with no rating engine
 * to call.
 */
using System;

using java.util;
using java.text;

using com.priravik.rate;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;

/*
 * Program to test the communication interface between the RateInterface and the client.
 */
public class TestClass {
  private bool local;
  /// <summary>
  /// Set only by the constructor, and left null when the RateBean cannot be created; doTest calls
  /// it without a null check.
  /// </summary>
  private RateInterface ri;

  public TestClass() {
    this.local = true;

    ri = null;
    try {
      // The properties path is fixed, so the rating engine only starts where that file exists.
      ri = new RateBean("c:/crsDotNet/properties/rating.properties.net");

      java.lang.System.@out.println("Connected to local CRS... CRS version is ["+ri.getVersion()+"]");
    } catch(RatingException e) {
      java.lang.System.@out.println("Exception thrown on init.");
      e.printStackTrace();
    }

  }

  [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
  public virtual void doTest(bool printResults) {
    string BILL_SHPR_ACCOUNT_NUMBER = "000000000";

    // Every field set below is a constant except the ship date, so each run rates the same
    // shipment.
    RateRequest r = new RateRequest();
    r.setService("FXG");

    Location origin = new Location();
    origin.setPostalCode("44130");
    origin.setCountryCode("US");
    origin.setStateOrProvinceCode("ID");
    r.setOrigin(origin);

    Location destination = new Location();
    destination.setPostalCode("90210");
    destination.setCountryCode("US");
    destination.setStateOrProvinceCode("ID");
    r.setDestination(destination);

    r.setShipperAccountNumber(BILL_SHPR_ACCOUNT_NUMBER);
  
    Calendar cal = new GregorianCalendar();
    SimpleDateFormat df = new SimpleDateFormat("yyyyMMdd");
    // The ship date is the current local time, formatted as a four-digit year, two-digit month and
    // two-digit day with no separators.
    r.setShipDate(df.format(cal.getTime()));

    ArrayList packages = new ArrayList();
                    
    UserPackage pkg = null;
    // One package weighing 1 pound, with 1 by 1 by 1 inch dimensions.
    pkg = new UserPackage(new Weight((double)1, "LBS"), new Dimension("IN", 1, 1, 1));
    pkg.setId("First Package");
    pkg.setPackageCount(1);
    packages.add(pkg);
                    
    // The zero-length typed array lets toArray return a UserPackage[] sized to the list, here with
    // one element.
    r.setUserPackages((UserPackage[])packages.toArray(new UserPackage[0]));
                    
    RateResponse resp = null;

    // A RatingException from the engine is not caught here and passes to the caller, as the
    // attribute on this method declares.
    resp = ri.getRate(r);

    if (printResults) {
      TestClass.printResults(resp);
    }
  }

  /// <summary>
  /// Prints a header, then for each rate its totals, its shipment surcharges, and each package rate
  /// with that package's discounts and surcharges. A null response prints "null" and nothing more.
  /// </summary>
  public static void printResults(RateResponse resp) {
    java.lang.System.@out.println("----- getRate() Results -----");
    if (resp == null) {
      java.lang.System.@out.println("null");
      return;
    }

    // Dump the rate bean results...

    java.lang.System.@out.println("Best rate indicator: " + resp.getActualRateIndicator());

    Rate[] rates = resp.getRateList();
    for (int i=0;i<rates.Length;i++) {
      Rate rate = (Rate)rates[i];
      java.lang.System.@out.println("Rate #" + i + " type: " + rate.getRateType());
      java.lang.System.@out.println("      totalSurcharges: " + rate.getTotalSurcharges());
      java.lang.System.@out.println("       totalNetCharge: " + rate.getTotalNetCharge());
      java.lang.System.@out.println("totalNetFreightCharge: " + rate.getTotalNetFreight());
      java.lang.System.@out.println("        totalDiscount: " + rate.getTotalFreightDiscount());
      java.lang.System.@out.println("   totalBillingWeight: " + rate.getTotalBillingWeight());
      java.lang.System.@out.println("       totalDimWeight: " + rate.getTotalDimWeight());

      java.lang.System.@out.println("shipment surcharges...");
      Surcharge[] shipSurcharges = rate.getShipmentSurcharges();
      for (int j=0; j<shipSurcharges.Length; j++) {
        java.lang.System.@out.println("shipmentSurcharge[" + j + "]: " + shipSurcharges[j]);
      }

      java.lang.System.@out.println("package rates...");
      PackageRate[] packageRates = rate.getPackageRates();
      for (int j=0; j<packageRates.Length; j++) {
        java.lang.System.@out.println("packageRate[" + j + "]: " + packageRates[j].getId());
        java.lang.System.@out.println("     baseCharge: " + packageRates[j].getBaseCharge());
        java.lang.System.@out.println("     billingWeight: " + packageRates[j].getBillingWeight());
        java.lang.System.@out.println("     minimumCharge: " + packageRates[j].getMinimumCharge());
        java.lang.System.@out.println("     netCharge: " + packageRates[j].getNetCharge());
        java.lang.System.@out.println("     netFrieght: " + packageRates[j].getNetFreight());
        java.lang.System.@out.println("     weight method: " + packageRates[j].getWeightMethod());

        java.lang.System.@out.println("     frieght discounts: ");
        Discount[] discounts = packageRates[j].getDiscounts();
        // A package's discount or surcharge array may be null; it is then skipped, and only its
        // label line is printed.
        if (discounts != null) {
          for (int k=0; k<discounts.Length; k++) {
            java.lang.System.@out.println("       frieght discount[" + k + "]: " + discounts[k]);
          }
        }

        java.lang.System.@out.println("     totalFreightDiscounts: " + packageRates[j].getTotalFreightDiscount());

        java.lang.System.@out.println("     surcharges: ");
        Surcharge[] surcharges = packageRates[j].getSurcharges();
        if (surcharges != null) {
          for (int k=0; k<surcharges.Length; k++) {
            java.lang.System.@out.println("       surcharge[" + k + "]: " + surcharges[k]);
          }
        }
      }
    }
  }

}
