/*
 * Maps US postal codes to delivery area surcharge tiers. The constructor loads das_postal_tier.tbl
 * into a 100000-entry byte array, one packed byte per postal code. Lookups unpack the ground or
 * express tier according to the service prefix. For a shipment the destination's tier is used,
 * except that tier 5 counts only when the origin is also tier 5.
 */
using System;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;
using java.io;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.logging;
using com.priravik.rate.service;
using com.priravik.rate.util;

namespace com.priravik.rate.service
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public partial class DasTierTable : java.io.Serializable
	{
		public const int TIER_DAS = 1;
		
		public const int TIER_EXTENDED_DAS = 2;
		
		public const int TIER_ALASKA = 3;
		
		public const int TIER_HAWAII = 4;
		
		public const int TIER_INTRA_HAWAII = 5;
		private static Logger logger;
		private const long serialVersionUID = 1L;
		public const String DAS_TIER_INFO = "DAS_TIER_INFO";
		private sbyte[] dasTiers;
		private String directory;
		
		public virtual int lookupDasTier(string originPostal, string destPostal, string service)
		{
			int tier = this.lookupDasTier(destPostal, service);
			// For example, destination tier 5 with origin tier 0 gives 0, while destination tier 3
			// is returned whatever the origin.
			if (tier == 5)
			{
				if (this.lookupDasTier(originPostal, service) == 5)
					return 5;
				return 0;
			}
			return tier;
		}
		
		private int lookupDasTier(string postalCode, string service)
		{
			int tier = 0;
			int postal = Text.parseInt(postalCode);
			// A postal code that parses to zero or less gives tier 0 without indexing the array.
			if (postal > 0)
			{
				int tiers = dasTiers[postal];
				// Services starting FXG or FXH read the low four bits and all others the high
				// four. For example, a stored byte 0x21 gives 1 for FXG and 2 otherwise.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(service, "FXG") || com.ms.vjsharp.lang.StringImpl.startsWith(service, "FXH"))
					tier = tiers & 15;
				else
					tier = tiers / 16;
			}
			return tier;
		}
		
		private int lookupDasTier(Location location, string service)
		{
			// Any non-US location has tier 0.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(location.getCountryCode(), "US"))
				return this.lookupDasTier(location.getPostalCode(), service);
			return 0;
		}
		
		public virtual int lookupDasTier(Location origin, Location destination, String service)
		{
			int tier = this.lookupDasTier(destination, service);
			if (tier == 5)
			{
				if (this.lookupDasTier(origin, service) == 5)
					return 5;
				return 0;
			}
			return tier;
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public DasTierTable(string directory, bool onlineMode)
		{
			this.dasTiers = null;
			this.directory = null;
			this.directory = directory;
			loadDasTierInfo(onlineMode);
		}

		/// <summary>
		/// Reads directory/das_postal_tier.tbl: an optional "default~version~" line, then rows
		/// postal~groundTier~expressTier. Each postal code's byte packs the ground tier in the low four
		/// bits and the express tier in the high four, as lookupDasTier reads them.
		/// </summary>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void loadDasTierInfo(bool onlineMode)
		{
			String filename = directory + "/das_postal_tier.tbl";
			sbyte[] tiers = new sbyte[100000];
			try
			{
				BufferedReader reader = new BufferedReader(new FileReader(filename));
				String line;
				while ((line = reader.readLine()) != null)
				{
					if (line.Trim().Length == 0 || line.StartsWith("default"))
						continue;
					String[] fields = Text.split(line, '~', 3);
					// The row 12345~1~2 stores 0x21: the ground tier is in bits 0-3 and the
					// express tier is shifted into bits 4 and up.
					tiers[Text.parseInt(fields[0])] = (sbyte) ((Text.parseInt(fields[1]) & 15) | (Text.parseInt(fields[2]) << 4));
				}
				reader.close();
			}
			catch (System.Exception e)
			{
				throw new RatingException(224, RateDefs.ERROR_224 + ": " + filename, e);
			}
			// The array is assigned only after the whole file is read. A failed read leaves
			// dasTiers null and the constructor throws RatingException 224.
			dasTiers = tiers;
		}

		[JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
