using System;
namespace com.priravik.rate.express.Entities
{
	/// <summary> Holds OPA Table entries.
	///
	///
	/// @version 1.0
	/// @since 1.0
	/// </summary>
	public class OpaOdaPostal
	{
		private System.String beginPostal;
		private System.String endPostal;
		private System.String effectiveDate;
		private System.String expirationDate;
		private bool bu;
		private bool bv;
		private int tierLevel;

		private System.String companyCode;
		private System.String countryCode;
		private System.String opaOdaType;
		private System.String serviceType;
		private System.String cityName;
		private System.String stateCode;
		
		/// <summary>
		/// Parses a tilde-delimited record, e.g. FX~CA~ODA~01~IQALUIT~NU~X0A0A0~X0A9Z9~20240101~20291231~Y~Y~1.
		/// The first four fields are the key, then city and state (the longer keys that the postal
		/// index is built on). All stored text is upper-cased; malformed input raises
		/// RatingException -50.
		/// </summary>
		// Record fields: companyCode~countryCode~opaOdaType~serviceType~cityName~stateCode~beginPostal~endPostal~effectiveDate~expirationDate~bu(intl)~bv(intraCountry)~tierLevel
		public OpaOdaPostal(System.String dllString)
		{
			if (dllString == null) throw new RatingException(-50, "OpaOdaPostal: dllString was null");
			System.String[] dllFields = com.priravik.rate.util.Text.split(dllString, '~');
			if (dllFields.Length < 13) throw new RatingException(-50, "OpaOdaPostal: dllString did not contain all correct fields.");
			companyCode = dllFields[0].ToUpper();
			countryCode = dllFields[1].ToUpper();
			opaOdaType = dllFields[2].ToUpper();
			serviceType = dllFields[3].ToUpper();
			cityName = dllFields[4].ToUpper();
			stateCode = dllFields[5].ToUpper();
			beginPostal = dllFields[6].ToUpper();
			endPostal = dllFields[7].ToUpper();
			effectiveDate = dllFields[8].ToUpper();
			if (effectiveDate.Length != 8) throw new RatingException(-50, "OpaOdaPostal: effectiveDate not valid: " + effectiveDate);
			expirationDate = dllFields[9].ToUpper();
			bu = yesNo(dllFields[10], "isInternational");
			bv = yesNo(dllFields[11], "isIntraCountry");
			tierLevel = com.priravik.rate.util.Text.parseInt(dllFields[12]);
		}

		/// <summary> Only Y or N, in either case, is accepted. </summary>
		private static bool yesNo(System.String field, System.String name)
		{
			if (System.String.Equals(field, "Y", System.StringComparison.OrdinalIgnoreCase)) return true;
			if (System.String.Equals(field, "N", System.StringComparison.OrdinalIgnoreCase)) return false;
			throw new RatingException(-50, "OpaOdaPostal: " + name + " field invalid: " + field);
		}

		/// <summary>
		/// A non-OpaOdaPostal argument gives false. Any
		/// null field in this record throws NullReferenceException. String comparisons ignore case
		/// while the flags and tier must match exactly.
		/// </summary>
		public override bool Equals(System.Object @object)
		{
			OpaOdaPostal record = @object as OpaOdaPostal;
			
			if (record == null)
				return false;
			
			// Comparing the full company~country~type~service~city~state key covers all six key
			// fields at once.
			if (!getKeyCityState().Equals(record.getKeyCityState(), StringComparison.OrdinalIgnoreCase))
				return false;
			
			if (!effectiveDate.Equals(record.effectiveDate, StringComparison.OrdinalIgnoreCase))
				return false;
			
			if (!expirationDate.Equals(record.expirationDate, StringComparison.OrdinalIgnoreCase))
				return false;
			
			//
			// 1.2 - this is added so special handling works.
			//
			if (bu != record.bu)
				return false;
			if (bv != record.bv)
				return false;
			if (tierLevel != record.tierLevel)
				return false;
			
			
			
			if (!beginPostal.Equals(record.beginPostal, StringComparison.OrdinalIgnoreCase))
				return false;
			
			if (!endPostal.Equals(record.endPostal, StringComparison.OrdinalIgnoreCase))
				return false;


			return true;
		}
		
		
		public virtual System.String getBeginPostal()
		{
			return beginPostal;
		}
		
		public virtual System.String getEndPostal()
		{
			return endPostal;
		}
		
		public virtual System.String getEffectiveDate()
		{
			return effectiveDate;
		}
		
		public virtual System.String getExpirationDate()
		{
			return expirationDate;
		}
		
		public virtual bool isInternational()
		{
			return bu;
		}
		
		public virtual bool isIntraCountry()
		{
			return bv;
		}
		
		public virtual int getTierLevel()
		{
			return tierLevel;
		}
		
		/// <summary> The key for this record; composed of:
		/// 1- company code
		/// 2- country Code
		/// 3- opaOdaType
		/// 4- service type
		/// </summary>
		
		public virtual System.String getKey()
		{
			// Fields are joined with "~", so a field that itself contains "~" can make two
			// different records produce the same key.
			return companyCode + "~" + countryCode + "~" + opaOdaType + "~" + serviceType;
		}
		
		
		/// <summary> The key for this record; composed of:
		/// 1- key
		/// 2- cityName (2nd level sort)
		/// </summary>
		
		public virtual System.String getKeyCity()
		{
			return getKey() + "~" + cityName;
		}
		
		/// <summary> The key for this record; composed of:
		/// 1- keyCity
		/// 2- stateCode (3rd level sort)
		/// </summary>
		
		public virtual System.String getKeyCityState()
		{
			return getKeyCity() + "~" + stateCode;
		}
		
		
		/// <summary> This method returns the value of the cityName member.
		///
		/// @return A String returns that is the value of the cityName member.
		/// </summary>
		public virtual System.String getCityName()
		{
			return cityName;
		}
		
		/// <summary> This method returns the value of the stateCode member.
		///
		/// @return A String returns that is the value of the stateCode member.
		/// </summary>
		public virtual System.String getStateCode()
		{
			return stateCode;
		}
		
		public override System.String ToString()
		{
			// Overrides the runtime's default ToString; it lists only the range, dates, flags and
			// tier, not the key fields.
			return "beginPostal: " + beginPostal + "\n"
				+ "endPostal: " + endPostal + "\n"
				+ "StartDate: " + effectiveDate + "\n"
				+ "EndDate: " + expirationDate + "\n"
				+ "isIntl: " + (bu ? "true" : "false") + "\n"
				+ "isIntraCountry: " + (bv ? "true" : "false") + "\n"
				+ "tier: " + tierLevel + "\n";
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
        }
    }
}
