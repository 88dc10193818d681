/*
 * Renders an international rate table and its nested parts as indented, human-readable text, one
 * "Name: value" line per field. The top-level converter writes the table's scalar fields in a
 * fixed order, then appends the text returned by the converters for the weight-break collection,
 * hub break and discount. Those collection converters call a per-element converter for each entry.
 * Every converter takes a field name and a nesting level, writes a header at that level and its
 * members one level deeper, or a single "name: null" line when the object itself is null.
 * Indentation is two spaces per level, built by indent.
 */
namespace com.priravik.rate.util;

using System;
using com.priravik.rate.express.Entities;
using StringBuffer = java.lang.StringBuffer;

/// <summary>
/// All members are static and keep no state between calls, so any converter can be called on its
/// own with whatever starting level the caller chooses.
/// </summary>
public class IntlRateTablePrinter {
    /// <summary>
    /// convertIntlRateTableToString
    /// </summary>
    public static String convertIntlRateTableToString(IntlRateTable o, String fieldName, int level) {
        // A null table collapses to one line at the caller's level and no field lines follow. For
        // example, fieldName "Rate" at level 1 gives "  Rate: null".
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        // The header ends in a bare colon, and the indented lines below it form its block. At
        // level 0 with fieldName "Rate" this is "Rate:", and the first field then reads "
        // TableName: ...".
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        // Raising the level indents every field, and every nested block started below, one step
        // (two spaces) past the header. The int is passed by value, so the caller's level is
        // unchanged by this or the later decrement.
        level++;
        // Some fields, starting with the table name, are tested for null and written as the
        // literal text null. The others are appended exactly as their getters return them, with no
        // test.
        if (o.getTableName() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("TableName: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("TableName: ").append(o.getTableName()).append("\n").ToString();
        }
        if (o.getServiceCode() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("ServiceCode: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("ServiceCode: ").append(o.getServiceCode()).append("\n").ToString();
        }
        // Every unchecked field uses the same line shape: indent, label, colon and space, value,
        // newline. Adding a field means adding one such line where it should appear in the output
        // order.
        s = new StringBuffer().append(s).append(indent(level)).append("ListRateDifferencial: ").append(o.getListRateDifferencial()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("SpecRateScale: ").append(o.getSpecRateScale()).append("\n").ToString();
        // StartDate and EndDate take the checked path. How a non-null date looks is decided by how
        // append formats that value, not by this class.
        if (o.getStartDate() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("StartDate: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("StartDate: ").append(o.getStartDate()).append("\n").ToString();
        }
        if (o.getEndDate() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("EndDate: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("EndDate: ").append(o.getEndDate()).append("\n").ToString();
        }
        if (o.getAccountNumber() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("AccountNumber: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("AccountNumber: ").append(o.getAccountNumber()).append("\n").ToString();
        }
        // Labels are typed by hand and match the getter name without its get prefix, e.g.
        // getMinimumCharge prints as MinimumCharge. Renaming a getter does not change the printed
        // label.
        s = new StringBuffer().append(s).append(indent(level)).append("MinimumCharge: ").append(o.getMinimumCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("HeavyWgtBase: ").append(o.getHeavyWgtBase()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("WeightCode: ").append(o.getWeightCode()).append("\n").ToString();
        if (o.getCurrencyCode() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("CurrencyCode: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("CurrencyCode: ").append(o.getCurrencyCode()).append("\n").ToString();
        }
        s = new StringBuffer().append(s).append(indent(level)).append("DropoffDisc: ").append(o.getDropoffDisc()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IdgCharge: ").append(o.getIdgCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("AdgCharge: ").append(o.getAdgCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("FuelCharge: ").append(o.getFuelCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("OffshoreCharge: ").append(o.getOffshoreCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("SatPuChg: ").append(o.getSatPuChg()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("SatDlvChg: ").append(o.getSatDlvChg()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IesPerPieceMinimum: ").append(o.getIesPerPieceMinimum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("FuelWaiver: ").append(o.getFuelWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("H3Pickup: ").append(o.getH3Pickup()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("OdaCharge: ").append(o.getOdaCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("OdaRate: ").append(o.getOdaRate()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("MaxDiscount: ").append(o.getMaxDiscount()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeclValRate: ").append(o.getDeclValRate()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeclValBase: ").append(o.getDeclValBase()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeclValWaiver: ").append(o.getDeclValWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeclValMax: ").append(o.getDeclValMax()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("MaxIntlDiscFlag: ").append(o.getMaxIntlDiscFlag()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeclValLb: ").append(o.getDeclValLb()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("MaxIntlDiscFlag1: ").append(o.getMaxIntlDiscFlag1()).append("\n").ToString();
        // The label keeps the getter's leading underscore, so this line reads "_100_200Minimum: "
        // followed by the value.
        s = new StringBuffer().append(s).append(indent(level)).append("_100_200Minimum: ").append(o.get_100_200Minimum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsPickupChg: ").append(o.getIpfsPickupChg()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsDropMaximum: ").append(o.getIpfsDropMaximum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsDropFlat: ").append(o.getIpfsDropFlat()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsDropUnitAmt: ").append(o.getIpfsDropUnitAmt()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsHalMaximum: ").append(o.getIpfsHalMaximum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsHalFlat: ").append(o.getIpfsHalFlat()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsHalUnitAmt: ").append(o.getIpfsHalUnitAmt()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsBsoMaximum: ").append(o.getIpfsBsoMaximum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsBsoFlat: ").append(o.getIpfsBsoFlat()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IpfsBsoUnitAmt: ").append(o.getIpfsBsoUnitAmt()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IdgPerLbs: ").append(o.getIdgPerLbs()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IdgWaiver: ").append(o.getIdgWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("AdgPerLbs: ").append(o.getAdgPerLbs()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("AdgWaiver: ").append(o.getAdgWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("OwlCharge: ").append(o.getOwlCharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("OwlWaiver: ").append(o.getOwlWaiver()).append("\n").ToString();
        // RatingEnableFlag is the last field with a null branch, and a null flag is printed as the
        // text null rather than a default value.
        if (o.getRatingEnableFlag() == null) {
            s = new StringBuffer().append(s).append(indent(level)).append("RatingEnableFlag: null\n").ToString();
        }
        else {
            s = new StringBuffer().append(s).append(indent(level)).append("RatingEnableFlag: ").append(o.getRatingEnableFlag()).append("\n").ToString();
        }
        s = new StringBuffer().append(s).append(indent(level)).append("OdaWaiver: ").append(o.getOdaWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DcvMinimum: ").append(o.getDcvMinimum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DspSurcharge: ").append(o.getDspSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DspWaiver: ").append(o.getDspWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeaSurcharge: ").append(o.getDeaSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DeaWaiver: ").append(o.getDeaWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("XptSurcharge: ").append(o.getXptSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("XptWaiver: ").append(o.getXptWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("CrntSurcharge: ").append(o.getCrntSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("CrntWaiver: ").append(o.getCrntWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("NbdSurcharge: ").append(o.getNbdSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("NbdWaiver: ").append(o.getNbdWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("EbWaiver: ").append(o.getEbWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("SatDelWaiver: ").append(o.getSatDelWaiver()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("TpcSurcharge: ").append(o.getTpcSurcharge()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("TpcWaiver: ").append(o.getTpcWaiver()).append("\n").ToString();
        // Nested blocks follow all scalar fields and receive the raised level, so their headers
        // line up with the scalar lines and their contents sit further in. For a table at level 0,
        // "WeightBreaks:" has two spaces, each element header four, and each element field six.
        s = new StringBuffer().append(s).append(convertIntlRateTable_weightBreakCollectionToString(o.getWeightBreaks(), "WeightBreaks", level)).ToString();
        s = new StringBuffer().append(s).append(convertIntlRateTable_hubBreakToString(o.getHubBreak(), "HubBreak", level)).ToString();
        // Discount comes last and is the deepest branch: its converter prints its weight type,
        // then a break collection whose elements print one further level in.
        s = new StringBuffer().append(s).append(convertIntlRateTable_discountToString(o.getDiscount(), "Discount", level)).ToString();
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_weightBreakCollectionToString
    /// </summary>
    public static String convertIntlRateTable_weightBreakCollectionToString(IntlRateTable_weightBreakCollection o, String fieldName, int level) {
        // A null collection prints one null line. An empty but non-null collection prints only its
        // header, because the loop below runs zero times.
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        {
            int m = 0;
            // Elements are visited by index from 0 to size() - 1 through get, so the output
            // follows the collection's own order.
            while (m < o.size()) {
                // Each element is given an empty field name, so its header is just the indent
                // followed by a colon. At collection level 2, an element starts with four spaces
                // and ":" and its fields follow at six spaces.
                s = new StringBuffer().append(s).append(convertIntlRateTable_weightBreakToString(o.get(m), "", level)).ToString();
                m++;
            }
        }
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_hubBreakToString
    /// </summary>
    public static String convertIntlRateTable_hubBreakToString(IntlRateTable_hubBreak o, String fieldName, int level) {
        // Like the other converters, a null hub break gives a single "name: null" line at the
        // caller's level instead of a block.
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        // The four hub-break values print in a fixed order, one level under the header, with no
        // null test on any of them.
        s = new StringBuffer().append(s).append(indent(level)).append("DollDisc: ").append(o.getDollDisc()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("PercentDisc: ").append(o.getPercentDisc()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DollReb: ").append(o.getDollReb()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("PctReb: ").append(o.getPctReb()).append("\n").ToString();
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_discountToString
    /// </summary>
    public static String convertIntlRateTable_discountToString(IntlRateTable_discount o, String fieldName, int level) {
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        // The weight type line comes before the breaks block, and both sit one step under the
        // Discount header.
        s = new StringBuffer().append(s).append(indent(level)).append("DiscountWgtType: ").append(o.getDiscountWgtType()).append("\n").ToString();
        // Breaks receive the raised level. For a Discount header at level 1, the DiscountBreaks
        // header is at level 2, each break's ":" header at level 3, and each break's fields at
        // level 4.
        s = new StringBuffer().append(s).append(convertIntlRateTable_discountBreakCollectionToString(o.getDiscountBreaks(), "DiscountBreaks", level)).ToString();
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_weightBreakToString
    /// </summary>
    public static String convertIntlRateTable_weightBreakToString(IntlRateTable_weightBreak o, String fieldName, int level) {
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        // When called from the collection converter with an empty name, this header is only the
        // indent and a colon, which separates consecutive breaks in the output. Called directly
        // with a name, it prints the break under that label instead.
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        // All four values are appended without null tests, in the order break, accumulated amount,
        // increment, unit.
        s = new StringBuffer().append(s).append(indent(level)).append("WgtBreak: ").append(o.getWgtBreak()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("AccumAmt: ").append(o.getAccumAmt()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("Increment: ").append(o.getIncrement()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("IncrUnit: ").append(o.getIncrUnit()).append("\n").ToString();
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_discountBreakCollectionToString
    /// </summary>
    public static String convertIntlRateTable_discountBreakCollectionToString(IntlRateTable_discountBreakCollection o, String fieldName, int level) {
        // Mirrors the weight-break collection converter. Null gives one line and empty gives a
        // bare header; otherwise elements print in index order, each with an empty name.
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        {
            int m = 0;
            while (m < o.size()) {
                s = new StringBuffer().append(s).append(convertIntlRateTable_discountBreakToString(o.get(m), "", level)).ToString();
                m++;
            }
        }
        level--;
        return s;
    }
    /// <summary>
    /// convertIntlRateTable_discountBreakToString
    /// </summary>
    public static String convertIntlRateTable_discountBreakToString(IntlRateTable_discountBreak o, String fieldName, int level) {
        if (o == null) {
            return new StringBuffer().append(indent(level)).append(fieldName).append(": null\n").ToString();
        }
        String s = new StringBuffer().append(indent(level)).append(fieldName).append(":\n").ToString();
        level++;
        // Each break adds six value lines at its inner level, so a non-null break contributes
        // seven lines counting its ":" header.
        s = new StringBuffer().append(s).append(indent(level)).append("WgtMinimum: ").append(o.getWgtMinimum()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DiscFlat: ").append(o.getDiscFlat()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("DiscPct: ").append(o.getDiscPct()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("RebAmt: ").append(o.getRebAmt()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("RebPct: ").append(o.getRebPct()).append("\n").ToString();
        s = new StringBuffer().append(s).append(indent(level)).append("ZonedMin: ").append(o.getZonedMin()).append("\n").ToString();
        level--;
        return s;
    }
    /// <summary>
    /// Builds the prefix by appending two spaces once per level, so indent(0) is empty and
    /// indent(3) is six spaces. A negative level also gives an empty prefix because the loop never
    /// runs.
    /// </summary>
    private static String indent(int level) {
        String s = "";
        {
            int m = 0;
            while (m < level) {
                s = new StringBuffer().append(s).append("  ").ToString();
                m++;
            }
        }
        return s;
    }
}
