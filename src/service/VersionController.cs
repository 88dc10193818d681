/*
 * Decides whether a named rating feature is on by comparing the emulated version against each
 * feature's version list in the control table. init reads the emulated version from a properties
 * object. Until init runs, or when the key is absent, the program's own version is emulated. Every
 * row of the table lists only the program's own version, so each declared feature is on unless
 * another version is emulated, and a name missing from the table is always off. All state is
 * static and shared by every caller.
 */
namespace com.priravik.rate.service
{
	using System;
	public class VersionController
	{
		public const string EXPRESS_LETTER_BUMPING = "express.offline.letter.bumping"
			;

		public const string NEW_OPA_ODA = "express.offline.opaOda";

		public const string GROUND_MWT_REENGINEERING = "ground.mwt_reengineering";

		public const string GROUND_NEW_AHS = "ground.newahs";

		public const string EXPRESS_INTL_FUEL = "express.offline.intl.add_surcharges"
			;

		public const string EXPRESS_AHS_DIM = "express.ahs.dim";

		public const string EXPRESS_AHS_WEIGHT = "express.ahs.weight";

		public const string EXPRESS_DRYICESURCHARGE = "express.dryIceSurcharge";

		/// <summary>
		/// This has the same key as EXPRESS_DRYICESURCHARGE, so both names test the same table row.
		/// </summary>
		public const string EXPRESS_DRYICESURCHARGER = "express.dryIceSurcharge";

		public const string EXPRESS_OFFINE_IEF_MIN_CUST_TBL = "express.ief.min.cust.tbl"
			;

		public const string OFFLINE_EARNED_DISCOUNT = "offline.earned.discount";

		public const string OFFLINE_MULTIPLIER = "offline.multiplier";

		public const string EXPRESS_OFFLINE_FAKE_SHIPMENT_RATE = "express.offline.fake.shipment.rate"
			;

		public const string EXPRESS_OFFLINE_DECIMAL_PACKAGE_BILLING_WEIGHT = "express.offline.decimalizedPackageBillingWeight"
			;

		public const string EXPRESS_OFFLINE_RATESCALEWEIGHTUOM = "express.offline.ratescaleWeightUOM"
			;

		public const string EXPRESS_OFFLINE_NINE_DIGIT_METERS = "express.offline.nineDigitMeters"
			;

		public const string EXPRESS_OFFLINE_INTRAMX = "express.offline.intraMx"
			;

		public const string SMARTPOST = "smartpost";

		public const string EXPRESS_OFFLINE_DIM_DIVISOR_ZONESEG = "offline.dimDevisor.plc2010"
			;

		private static com.priravik.rate.service.VersionController singleton;

		private static java.util.Properties properties;

		/// <summary>
		/// The program's own version, the first comma-separated part of Version.getVersion().
		/// </summary>
		private static readonly string OWN_VERSION = Version.getVersion().Split(',')[0];

		/// <summary>
		/// Each row is a feature followed by the versions that have it: every feature declared here
		/// is on for the program's own version, and off when an older version is emulated.
		/// </summary>
		private static readonly string[][] control = new string[][]
		{
			new string[] { EXPRESS_LETTER_BUMPING, OWN_VERSION }, new string[] { NEW_OPA_ODA, OWN_VERSION },
			new string[] { GROUND_MWT_REENGINEERING, OWN_VERSION }, new string[] { GROUND_NEW_AHS, OWN_VERSION },
			new string[] { EXPRESS_INTL_FUEL, OWN_VERSION }, new string[] { EXPRESS_AHS_DIM, OWN_VERSION },
			new string[] { EXPRESS_AHS_WEIGHT, OWN_VERSION }, new string[] { EXPRESS_DRYICESURCHARGE, OWN_VERSION },
			new string[] { EXPRESS_OFFINE_IEF_MIN_CUST_TBL, OWN_VERSION }, new string[] { OFFLINE_EARNED_DISCOUNT, OWN_VERSION },
			new string[] { OFFLINE_MULTIPLIER, OWN_VERSION }, new string[] { EXPRESS_OFFLINE_FAKE_SHIPMENT_RATE, OWN_VERSION },
			new string[] { EXPRESS_OFFLINE_DECIMAL_PACKAGE_BILLING_WEIGHT, OWN_VERSION },
			new string[] { EXPRESS_OFFLINE_RATESCALEWEIGHTUOM, OWN_VERSION }, new string[] { EXPRESS_OFFLINE_NINE_DIGIT_METERS, OWN_VERSION },
			new string[] { EXPRESS_OFFLINE_INTRAMX, OWN_VERSION }, new string[] { SMARTPOST, OWN_VERSION },
			new string[] { EXPRESS_OFFLINE_DIM_DIVISOR_ZONESEG, OWN_VERSION }, new string[] { DAS_TIERS_PLC_2010, OWN_VERSION },
			new string[] { GROUND_EXTRA_SERVICE, OWN_VERSION }, new string[] { EXPRESS_BOX_TUBE_MBW, OWN_VERSION },
			new string[] { EXPRESS_OFFLINE_SWM_APWM_PLC2010, OWN_VERSION }, new string[] { SMARTPOST_ED, OWN_VERSION },
			new string[] { RETAIL_RATES_PLC2010, OWN_VERSION }, new string[] { EXPRESS_OFFLINE_CRSV_CALCULATE_WAIVERS, OWN_VERSION },
			new string[] { GROUND_FUEL, OWN_VERSION }, new string[] { GROUND_NEW_TAX, OWN_VERSION } };


		/// <summary>
		/// This is declared after OWN_VERSION because static initializers run in text order. Moving
		/// OWN_VERSION below this field or below the control table would leave them holding null.
		/// </summary>
		private static string emulatedVersion = OWN_VERSION;

		private const string EMULATED_VERSION_KEY = "emulated.version"
			;

		/// <summary>
		/// This is a const, so the control table above can use it even though it is declared later.
		/// </summary>
		public const string DAS_TIERS_PLC_2010 = "dastiers.plc2010"
			;

		public const string GROUND_EXTRA_SERVICE = "ground.extraservice"
			;

		public const string EXPRESS_BOX_TUBE_MBW = "express.offline.box.tube.mbw"
			;

		public const string EXPRESS_OFFLINE_SWM_APWM_PLC2010 = "express.offline.apwm.swm"
			;

		public const string SMARTPOST_ED = "smartpost.ed";

		public const string RETAIL_RATES_PLC2010 = "retail.rates.plc2010"
			;

		public const string EXPRESS_OFFLINE_CRSV_CALCULATE_WAIVERS = "express.offline.calculate.waivers"
			;

		public const string GROUND_FUEL = "ground.discounted.fuel"
			;

		public const string GROUND_NEW_TAX = "ground.new.tax"
			;

		/// <summary>
		/// Returns the value set by init, or the program's own version before init has run.
		/// </summary>
		public static string getEmulatedVersion()
		{
			return com.priravik.rate.service.VersionController.emulatedVersion;
		}

		/// <summary>
		/// The constructor is private, so instances come only from init.
		/// </summary>
		private VersionController()
		{
		}

		/// <summary>
		/// Takes the emulated version from the properties (key emulated.version); without it the
		/// program's own version is emulated.
		/// </summary>
		public static void init(java.util.Properties props)
		{
			properties = props;
			singleton = new com.priravik.rate.service.VersionController();
			// getProperty falls back to OWN_VERSION when the key is missing, so a properties
			// object with no emulated.version entry turns every declared feature on.
			emulatedVersion = props.getProperty(EMULATED_VERSION_KEY, OWN_VERSION);
		}

		public static bool isEnabled(string feature)
		{
			// Scans every row; a feature listed in several rows is on if any of them names the
			// emulated version.
			for (int i = 0; i < com.priravik.rate.service.VersionController.control.Length; i++
				)
			{
				string[] entry = com.priravik.rate.service.VersionController.control[i];
				if (entry[0].Equals(feature))
				{
					// The version match ignores case, so an entry that differs from the emulated
					// version only in letter case still enables the feature.
					for (int j = 1; j < entry.Length; j++)
						if (entry[j].Equals(com.priravik.rate.service.VersionController.emulatedVersion
							, StringComparison.OrdinalIgnoreCase))
							return true;
				}
			}
			// Reached for unknown feature names and for versions no row lists, such as any
			// emulated version other than the program's own.
			return false;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
