/*
 * Renders a DomesticRateTable and the objects nested in it as indented text with one line per
 * field. Each converter writes a "fieldName:" header at the given level, then its own fields one
 * level deeper. It calls the converter for each nested object or collection at that deeper level,
 * so the calls mirror the object graph. The branches are table to details and heavy-weight details
 * to weight breaks, table to discounts, and table to zone discount lines to their weight breaks. A
 * null object prints as a single "fieldName: null" line, and null strings print "null". Arrays
 * print "null", "empty", or one indexed line per element. Indentation comes from indent at two
 * spaces per level.
 */
namespace com.priravik.rate.util
{
	public class DomRateTablePrinter
	{

		/// <summary>
		/// With fieldName "Table" and level 0 the text begins "Table:\n  Details:\n    EndDate:
		/// ...". All four nested sections come before the table's own dates and account number.
		/// </summary>
		public static string convertDomesticRateTableToString(com.priravik.rate.express.Entities.DomesticRateTable o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			// level is a local copy, so raising it indents the children without changing the
			// caller's count.
			level++;
			// Details and HvywtDetails share one type and converter, so they print identical field
			// lists under different headers.
			s += convertDomesticRateTable_detailsToString(o.getDetails(), "Details", level);
			s += convertDomesticRateTable_detailsToString(o.getHvywtDetails(), "HvywtDetails", level);
			s += convertDomesticRateTable_weightBreakDiscountCollectionToString(o.getDiscounts(), "Discounts", level);
			s += convertDomesticRateTable_zoneDiscountInfoCollectionToString(o.getDiscZoneLines(), "DiscZoneLines", level);
			if (o.getStartDate() == null)
				s += "" + indent(level) + "StartDate: null\n";
			else
				s += "" + indent(level) + "StartDate: " + o.getStartDate() + "\n";
			if (o.getEndDate() == null)
				s += "" + indent(level) + "EndDate: null\n";
			else
				s += "" + indent(level) + "EndDate: " + o.getEndDate() + "\n";
			if (o.getAccountNumber() == null)
				s += "" + indent(level) + "AccountNumber: null\n";
			else
				s += "" + indent(level) + "AccountNumber: " + o.getAccountNumber() + "\n";
			level--;
			return s;
		}

		public static string convertDomesticRateTable_detailsToString(com.priravik.rate.express.Entities.DomesticRateTable_details o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			// EndDate, BeginDate and the numeric fields are converted with StringImpl.valueOf
			// rather than through the explicit null branch used for string-valued fields.
			s += "" + indent(level) + "EndDate: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getEndDate()) + "\n";
			if (o.getAccountNumber() == null)
				s += "" + indent(level) + "AccountNumber: null\n";
			else
				s += "" + indent(level) + "AccountNumber: " + o.getAccountNumber() + "\n";
			// The casts to int make both service types print as integer numbers.
			s += "" + indent(level) + "ServiceType: " + com.ms.vjsharp.lang.StringImpl.valueOf((int)o.getServiceType()) + "\n";
			s += "" + indent(level) + "ServiceType2: " + com.ms.vjsharp.lang.StringImpl.valueOf((int)o.getServiceType2()) + "\n";
			if (o.getPrimaryRatescale() == null)
				s += "" + indent(level) + "PrimaryRatescale: null\n";
			else
				s += "" + indent(level) + "PrimaryRatescale: " + o.getPrimaryRatescale() + "\n";
			if (o.getHvywtRatescale() == null)
				s += "" + indent(level) + "HvywtRatescale: null\n";
			else
				s += "" + indent(level) + "HvywtRatescale: " + o.getHvywtRatescale() + "\n";
			s += "" + indent(level) + "BeginDate: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getBeginDate()) + "\n";
			s += "" + indent(level) + "BestDiscIndicator: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getBestDiscIndicator()) + "\n";
			s += "" + indent(level) + "MinimumCharge: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getMinimumCharge()) + "\n";
			s += "" + indent(level) + "MinimumWeight: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getMinimumWeight()) + "\n";
			s += "" + indent(level) + "UnusedFlag: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getUnusedFlag()) + "\n";
			s += "" + indent(level) + "UnusedFlag1: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getUnusedFlag1()) + "\n";
			if (o.getRatingEnableFlag() == null)
				s += "" + indent(level) + "RatingEnableFlag: null\n";
			else
				s += "" + indent(level) + "RatingEnableFlag: " + o.getRatingEnableFlag() + "\n";
			s += "" + indent(level) + "OverSizeMinWeight: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getOverSizeMinWeight()) + "\n";
			// Weight breaks come after all scalar fields, under a "WeightBreak:" header at this
			// level with their entries one level deeper.
			s += convertDomesticRateTable_weightBreakCollectionToString(o.getWeightBreak(), "WeightBreak", level);
			level--;
			return s;
		}

		public static string convertDomesticRateTable_weightBreakDiscountCollectionToString(com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscountCollection o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			// Elements get an empty field name, so each starts with a bare ":" header at level+1.
			// Called at level 1, each element's header is four spaces and a colon. An empty
			// collection yields only the header line.
			for (int i = 0; i < o.size(); i++)
				s += convertDomesticRateTable_weightBreakDiscountToString(o.get(i), "", level);

			level--;
			return s;
		}

		public static string convertDomesticRateTable_zoneDiscountInfoCollectionToString(com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			for (int i = 0; i < o.size(); i++)
				s += convertDomesticRateTable_zoneDiscountInfoToString(o.get(i), "", level);

			level--;
			return s;
		}

		public static string convertDomesticRateTable_weightBreakCollectionToString(com.priravik.rate.express.Entities.DomesticRateTable_weightBreakCollection o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			for (int i = 0; i < o.size(); i++)
				s += convertDomesticRateTable_weightBreakToString(o.get(i), "", level);

			level--;
			return s;
		}

		public static string convertDomesticRateTable_weightBreakDiscountToString(com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			if (o.getDiscountId() == null)
				s += "" + indent(level) + "DiscountId: null\n";
			else
				s += "" + indent(level) + "DiscountId: " + o.getDiscountId() + "\n";
			// Arrays have three forms: null prints "WeightBreakMin: null", zero length prints
			// "WeightBreakMin: empty", and otherwise one line per index, so two elements give
			// WeightBreakMin[0] and WeightBreakMin[1].
			if (o.getWeightBreakMin() == null)
				s += "" + indent(level) + "WeightBreakMin: null\n";
			else
			if (o.getWeightBreakMin().Length < 1)
			{
				s += "" + indent(level) + "WeightBreakMin: empty\n";
			}
			else
			{
				for (int i = 0; i < o.getWeightBreakMin().Length; i++)
					s += "" + indent(level) + "WeightBreakMin[" + com.ms.vjsharp.lang.StringImpl.valueOf(i) + "]: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getWeightBreakMin()[i]) + "\n";

			}
			// Printed separately from WeightBreakMin, so arrays of differing lengths show as they
			// are, without pairing.
			if (o.getWeightBreakMax() == null)
				s += "" + indent(level) + "WeightBreakMax: null\n";
			else
			if (o.getWeightBreakMax().Length < 1)
			{
				s += "" + indent(level) + "WeightBreakMax: empty\n";
			}
			else
			{
				for (int j = 0; j < o.getWeightBreakMax().Length; j++)
					s += "" + indent(level) + "WeightBreakMax[" + com.ms.vjsharp.lang.StringImpl.valueOf(j) + "]: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getWeightBreakMax()[j]) + "\n";

			}
			level--;
			return s;
		}

		public static string convertDomesticRateTable_zoneDiscountInfoToString(com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfo o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			if (o.getZoneID() == null)
				s += "" + indent(level) + "ZoneID: null\n";
			else
				s += "" + indent(level) + "ZoneID: " + o.getZoneID() + "\n";
			s += "" + indent(level) + "ZoneNumber: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getZoneNumber()) + "\n";
			// MinCharge uses the same null, empty or indexed pattern as the weight-break arrays.
			if (o.getMinCharge() == null)
				s += "" + indent(level) + "MinCharge: null\n";
			else
			if (o.getMinCharge().Length < 1)
			{
				s += "" + indent(level) + "MinCharge: empty\n";
			}
			else
			{
				for (int i = 0; i < o.getMinCharge().Length; i++)
					s += "" + indent(level) + "MinCharge[" + com.ms.vjsharp.lang.StringImpl.valueOf(i) + "]: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getMinCharge()[i]) + "\n";

			}
			// Each zone's weight breaks nest beneath the zone's own fields, one level deeper.
			s += convertDomesticRateTable_zoneDiscountWeightBreakCollectionToString(o.getWeightBreaks(), "WeightBreaks", level);
			level--;
			return s;
		}

		/// <summary>
		/// Prints seven scalar fields and no nested objects, so it ends the recursion on the
		/// details branch.
		/// </summary>
		public static string convertDomesticRateTable_weightBreakToString(com.priravik.rate.express.Entities.DomesticRateTable_weightBreak o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			s += "" + indent(level) + "WgtBreak: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getWgtBreak()) + "\n";
			s += "" + indent(level) + "AccumAmt: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getAccumAmt()) + "\n";
			s += "" + indent(level) + "Increment: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getIncrement()) + "\n";
			s += "" + indent(level) + "RatingType: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getRatingType()) + "\n";
			s += "" + indent(level) + "PrimaryDiscMethod: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getPrimaryDiscMethod()) + "\n";
			s += "" + indent(level) + "AlternateDiscMethod: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getAlternateDiscMethod()) + "\n";
			s += "" + indent(level) + "HubDiscMethod: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getHubDiscMethod()) + "\n";
			level--;
			return s;
		}

		public static string convertDomesticRateTable_zoneDiscountWeightBreakCollectionToString(com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreakCollection o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			for (int i = 0; i < o.size(); i++)
				s += convertDomesticRateTable_zoneDiscountWeightBreakToString(o.get(i), "", level);

			level--;
			return s;
		}

		/// <summary>
		/// Leaf of the zone-discount branch: a discount type, three scalar values and
		/// DiscountAmounts in the null, empty or indexed form.
		/// </summary>
		public static string convertDomesticRateTable_zoneDiscountWeightBreakToString(com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreak o, string fieldName, int level)
		{
			if (o == null)
				return "" + indent(level) + fieldName + ": null\n";
			string s = "" + indent(level) + fieldName + ":\n";
			level++;
			if (o.getDiscountType() == null)
				s += "" + indent(level) + "DiscountType: null\n";
			else
				s += "" + indent(level) + "DiscountType: " + o.getDiscountType() + "\n";
			s += "" + indent(level) + "DiscountMethod: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getDiscountMethod()) + "\n";
			s += "" + indent(level) + "DefaultDiscount: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getDefaultDiscount()) + "\n";
			s += "" + indent(level) + "RebateAmount: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getRebateAmount()) + "\n";
			if (o.getDiscountAmounts() == null)
				s += "" + indent(level) + "DiscountAmounts: null\n";
			else
			if (o.getDiscountAmounts().Length < 1)
			{
				s += "" + indent(level) + "DiscountAmounts: empty\n";
			}
			else
			{
				for (int i = 0; i < o.getDiscountAmounts().Length; i++)
					s += "" + indent(level) + "DiscountAmounts[" + com.ms.vjsharp.lang.StringImpl.valueOf(i) + "]: " + com.ms.vjsharp.lang.StringImpl.valueOf(o.getDiscountAmounts()[i]) + "\n";

			}
			level--;
			return s;
		}

		/// <summary>
		/// Builds two spaces per level by repeated concatenation: level 3 gives six spaces, and
		/// level 0 or any negative value gives an empty string because the loop body never runs.
		/// </summary>
		private static string indent(int level)
		{
			string s = "";
			for (int i = 0; i < level; i++)
				s += "  ";

			return s;
		}
	}
}
