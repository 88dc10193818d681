/*
 * Parses one tilde-separated service record into an object whose fields are set only by the
 * constructor. The constructor validates and upper-cases the fields, the getters expose them, and
 * getKey joins the four identifying fields so records can be stored and matched by key. Equals
 * compares that key plus the dates, the two flags and the service type.
 */
using System;
using com.priravik.rate.util;

namespace com.priravik.rate.express.Entities {
	/// <summary>
	/// Summary description for OpaOdaService.
	/// </summary>
	public class OpaOdaService {
		private string effectiveDate;
		private string expirationDate;
		private bool international;
		private bool intraCountry;
		private string serviceType;

		private string companyCode;
		private string countryCode;
		private string opaOdaType;
		private string internalServiceType;

		/// <summary>
		/// A non-OpaOdaService argument gives false;
		/// companyCode and the other key parts are compared through getKey, case-insensitively.
		/// GetHashCode is not overridden, so hashed collections will not honour this equality.
		/// </summary>
		public override bool Equals(object _object) {
			OpaOdaService o = _object as OpaOdaService;
			if (o == null) return false;
			if (!String.Equals(this.getKey(), o.getKey(), StringComparison.OrdinalIgnoreCase)) return false;
			if (!String.Equals(effectiveDate, o.effectiveDate, StringComparison.OrdinalIgnoreCase)) return false;
			if (!String.Equals(expirationDate, o.expirationDate, StringComparison.OrdinalIgnoreCase)) return false;
			if (international != o.international) return false;
			if (intraCountry != o.intraCountry) return false;
			if (!String.Equals(serviceType, o.serviceType, StringComparison.OrdinalIgnoreCase)) return false;
			return true;
		}

		public OpaOdaService(string dllString) {
			effectiveDate = "";
			expirationDate = "";
			international = false;
			intraCountry = false;
			serviceType = "";
			companyCode = "";
			countryCode = "";
			opaOdaType = "";
			internalServiceType = "";

			// parse and create the record
			if (dllString == null) throw new RatingException(-48, "OpaOdaService: dllString was null");
			// for example: FX~US~C~PO~1~1~20060102~20100101~Y~N~OPA
			String[] dllFields = Text.split(dllString, '~');
			// Eleven fields are required because the highest index read is 10; any fields after
			// that are ignored.
			if (dllFields.Length < 11) throw new RatingException(-48, "OpaOdaService: dllString did not contain all correct fields.");
			companyCode = dllFields[0].ToUpper();
			countryCode = dllFields[1].ToUpper();
			opaOdaType = dllFields[2].ToUpper();
			// Indexes 4 and 5 are not read.
			internalServiceType = dllFields[3].ToUpper();

			effectiveDate = dllFields[6].ToUpper();
			// Only the effective date's length is checked, and it must be exactly eight
			// characters; the expiration date is taken as given.
			if (effectiveDate.Length != 8) throw new RatingException(-48, "OpaOdaService: effectiveDate not valid: " + effectiveDate);
			expirationDate = dllFields[7].ToUpper();

			// Y or N in either case sets the flag; any other value, including an empty field,
			// throws code -48.
			if (String.Equals(dllFields[8], "Y", StringComparison.OrdinalIgnoreCase)) international = true;
			else if (String.Equals(dllFields[8], "N", StringComparison.OrdinalIgnoreCase)) international = false;
			else throw new RatingException(-48, "OpaOdaService: isInternational field invalid: " + dllFields[8]);

			if (String.Equals(dllFields[9], "Y", StringComparison.OrdinalIgnoreCase)) intraCountry = true;
			else if (String.Equals(dllFields[9], "N", StringComparison.OrdinalIgnoreCase)) intraCountry = false;
			else throw new RatingException(-48, "OpaOdaService: isIntraCountry field invalid: " + dllFields[9]);

			// serviceType
			serviceType = dllFields[10].ToUpper();
		}

		public string getEffectiveDate() {
			return effectiveDate;
		}
		public string getInternalServiceType() {
			return internalServiceType;
		}
		public string getExpirationDate() {
			return expirationDate;
		}
		public bool isInternational() {
			return international;
		}
		public bool isIntraCountry() {
			return intraCountry;
		}
		public string getServiceType() {
			return serviceType;
		}

		/**
		 * getkey returns the key for the hash.
		 */
		public string getKey() {
			// For a record A~B~C~D~... the key is A~B~C~D, already upper-cased by the constructor,
			// so the same record written in lower case gives the same key.
			return companyCode + '~' + countryCode + '~' + opaOdaType + '~' + internalServiceType;
		}

		public override string ToString() {
			// Each value sits on its own line ending in a newline, and the flags are written as
			// true or false.
			return "Key: " + getKey() + "\n"
				+ "StartDate: " + effectiveDate + "\n"
				+ "EndDate: " + expirationDate + "\n"
				+ "isIntl: " + (international ? "true" : "false") + "\n"
				+ "isIntraCountry: " + (intraCountry ? "true" : "false") + "\n"
				+ "serviceType: " + serviceType + "\n";
		}
	}
}
