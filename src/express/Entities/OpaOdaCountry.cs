/*
 * Builds one OPA/ODA country entry from a tilde-delimited record, validating it as it goes, and
 * exposes the parsed values through read-only getters. The constructor splits the record,
 * upper-cases every text field, checks the effective date length and turns five Y/N fields into
 * booleans through yesNo; any problem raises RatingException -49. getKey joins company code,
 * country code and type, and Equals compares that key plus every other field.
 */
using System;

/**
 * Entity class for an OPA/ODA country. It groups together all the info for
 * a particular country which qualifies it to receive out of pocket or
 * outside the delivery area surcharges.
 */

namespace com.priravik.rate.express.Entities
{
 public class OpaOdaCountry
 	{
  	private System.String effectiveDate;
  	private System.String expirationDate;
  	private int postalLengthMatch;
  	private bool isIntl;
  	private bool intraCountry;
  	private bool postalActive;
  	private bool stateActive;
  	private bool allCountry;

  	/// <summary>
  	/// These three fields form the key returned by getKey; for the record in the constructor
  	/// comment the key is "FX~CA~ODA".
  	/// </summary>
  	private System.String companyCode;
  	private System.String countryCode;
  	private System.String opaOdaType;

  	/// <summary>
  	/// Parses a tilde-delimited record, e.g. FX~CA~ODA~20240101~20291231~3~Y~Y~Y~N~N. All stored
  	/// text is upper-cased, and malformed input raises RatingException -49.
  	/// </summary>
  	// Record fields: companyCode~countryCode~opaOdaType~effectiveDate~expirationDate~postalLengthMatch~isIntl~intraCountry~postalActive~stateActive~allCountry
  	public OpaOdaCountry(System.String dllString)
  	{
    	if (dllString == null) throw new RatingException(-49, "OpaOdaCountry: dllString was null");
    	// Split has no field limit here; fields past index 10 are ignored once the length check
    	// passes.
    	System.String[] dllFields = com.priravik.rate.util.Text.split(dllString, '~');
    	if (dllFields.Length < 11) throw new RatingException(-49, "OpaOdaCountry: dllString did not contain all correct fields.");
    	companyCode = dllFields[0].ToUpper();
    	countryCode = dllFields[1].ToUpper();
    	opaOdaType = dllFields[2].ToUpper();
    	effectiveDate = dllFields[3].ToUpper();
    	// Only the length is checked, so any eight characters pass and a seven-character value
    	// raises -49; the expiration date is stored without a check.
    	if (effectiveDate.Length != 8) throw new RatingException(-49, "OpaOdaCountry: effectiveDate not valid: " + effectiveDate);
    	expirationDate = dllFields[4].ToUpper();
    	postalLengthMatch = com.priravik.rate.util.Text.parseInt(dllFields[5]);
    	isIntl = yesNo(dllFields[6], "isInternational");
    	intraCountry = yesNo(dllFields[7], "isIntraCountry");
    	postalActive = yesNo(dllFields[8], "isPostalActive");
    	stateActive = yesNo(dllFields[9], "isStateActive");
    	allCountry = yesNo(dllFields[10], "isAllCountry");
  	}

  	/// <summary> Only Y or N, in either case, is accepted. </summary>
  	private static bool yesNo(System.String field, System.String name)
  	{
    	// A null field matches neither test and so throws too; "y" gives true, "n" gives false,
    	// and "Yes" or an empty field throws.
    	if (System.String.Equals(field, "Y", System.StringComparison.OrdinalIgnoreCase)) return true;
    	if (System.String.Equals(field, "N", System.StringComparison.OrdinalIgnoreCase)) return false;
    	throw new RatingException(-49, "OpaOdaCountry: " + name + " field invalid: " + field);
  	}

  	/// <summary>
  	/// Two entries are equal only when the key and every field are equal; a null argument or an
  	/// argument of another type gives false.
  	/// </summary>
  	public override bool Equals(System.Object obj)
  	{
    	OpaOdaCountry testCountry = obj as OpaOdaCountry;
    	if (testCountry == null)
      		return false;
    	// Case is ignored, though the constructor has already upper-cased the key parts, so for
    	// entries it built this acts as an exact match.
    	if (!getKey().Equals(testCountry.getKey(), System.StringComparison.OrdinalIgnoreCase))
      		return false;
    	if (! (effectiveDate.Equals(testCountry.effectiveDate, System.StringComparison.OrdinalIgnoreCase)))
      		return false;
    	if (! (expirationDate.Equals(testCountry.expirationDate, System.StringComparison.OrdinalIgnoreCase)))
      		return false;
    	// The remaining checks cover every other field, so two entries with the same key but
    	// different dates or flags are not equal.
    	if (postalLengthMatch != testCountry.postalLengthMatch)
      		return false;
    	if (isIntl != testCountry.isIntl)
      		return false;
    	if (postalActive != testCountry.postalActive)
      		return false;
    	if (allCountry != testCountry.allCountry)
      		return false;
		if (stateActive != testCountry.stateActive)
      		return false;		
		if (intraCountry != testCountry.intraCountry)
      		return false;	
		return true;
  	}		
  	
    public virtual System.String getEffectiveDate()
    {
        return effectiveDate;
    }

    public virtual System.String getExpirationDate()
  	{
    	return expirationDate;
  	}

  	public virtual int getPostalLengthMatch()
  	{
    	return postalLengthMatch;
  	}

  	public virtual bool isInternational()
  	{
    	return isIntl;
  	}

  	public virtual bool isIntraCountry()
  	{
    	return intraCountry;
  	}

  	public virtual bool isPostalActive()
  	{
    	return postalActive;
  	}

  	public virtual bool isStateActive()
  	{
    	return stateActive;
  	}

  	public virtual bool isAllCountry()
  	{
    	return allCountry;
  	}

  	/// <summary>
  	/// Parts are joined with "~" in record order, so the key mirrors the first three record
  	/// positions.
  	/// </summary>
  	public virtual System.String getKey()
  	{
    	return companyCode+"~"+countryCode+"~"+opaOdaType;
  	}
  
  	public override System.String ToString()
  	{
    	// The key fields are left out; the text lists both dates, the five flags as true or false
    	// and the postal length match, each on its own line ending in a newline.
    	return "StartDate: " + effectiveDate + "\n" + "EndDate: "+expirationDate
         	+ "\n" + "isIntl: "+(isIntl ? "true" : "false")
         	+ "\n" + "isIntraCountry: "+(intraCountry ? "true" : "false")
         	+ "\n" + "isPostalActive: "+(postalActive ? "true" : "false")
         	+ "\n" + "isStateActive: "+(stateActive ? "true" : "false")
         	+ "\n" + "isAllCountry: "+(allCountry ? "true" : "false")
         	+ "\n" + "postalLenMatch: "+postalLengthMatch + "\n";
  	}
  	
    virtual public System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} // end class
} // end namespace
