/*
 * Renders rate requests, rate responses, rating exceptions and their nested parts as indented,
 * multi-line text with one "Name: value" line per field. Each public converter takes the object,
 * the label to print for it and a nesting level. It writes a "label:" header at that level, writes
 * each field one level deeper, and hands nested objects and array elements to the matching
 * converter at that deeper level. The calls therefore recurse from RateRequest or RateResponse
 * down to Weight, Dimension, Surcharge and Discount. A null object becomes a single "label: null"
 * line, and indentation is two spaces per level, built by indent.
 */
using System;
namespace com.priravik.rate.util
{
	using System.Resources;
	/// <summary>
	/// A class of static methods with no fields; each converter builds a new string from the
	/// object's getters and keeps nothing between calls.
	/// </summary>
	public class ObjectPrinter
	{
		/// <summary>
		/// Converts a whole rate request. Scalar fields are written in a fixed order. Origin,
		/// Destination and Csz go to convertLocationToString, each UserPackages element and
		/// ShipmentSummary go to convertUserPackageToString, Payor goes to convertPayorToString and
		/// TotalWeight goes to convertWeightToString. Called with level 0 and a label such as
		/// Request, the header has no indent and every field line starts with two spaces.
		/// </summary>
		public static System.String convertRateRequestToString(RateRequest o, System.String fieldName, int level)
		{
			// A null request yields only the header with ": null" and nothing else is read; for
			// example, label Req at level 1 gives "  Req: null\n".
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The header ends with a colon and a newline, and the fields follow on their own lines
			// beneath it.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			// From here on the level is one deeper than the header. At level 0 every field line
			// gets two spaces, and nested objects start their own header at that same depth.
			level++;
			// Text fields follow one pattern throughout the class: a null value prints the literal
			// word null, otherwise the value is appended after the field name as it stands.
			if(o.getService() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Service: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Service: ").Append(o.getService()).Append("\n").ToString();
			// RateType comes second, right after Service, so the order of the output follows the
			// order of these blocks, not any order inside RateRequest.
			if(o.getRateType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateType: ").Append(o.getRateType()).Append("\n").ToString();
			// ShipperAccountNumber is printed in full when set; nothing here masks it, unlike the
			// credit card under Payor.
			if(o.getShipperAccountNumber() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipperAccountNumber: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipperAccountNumber: ").Append(o.getShipperAccountNumber()).Append("\n").
					ToString();
			// Nested objects are printed by their own converter at the current level, so their
			// header lines up with sibling fields and their own fields sit one level further in. A
			// null Origin still produces an "Origin: null" line at the sibling depth.
			result = new System.Text.StringBuilder().Append(result).Append(convertLocationToString(
				o.getOrigin(), "Origin", level)).ToString();
			// Destination uses the same location layout as Origin and follows directly after it.
			result = new System.Text.StringBuilder().Append(result).Append(convertLocationToString(
				o.getDestination(), "Destination", level)).ToString();
			// ShipDate is treated as a reference value: null prints null, otherwise the value goes
			// to StringBuilder.Append, which formats it as that overload does.
			if(o.getShipDate() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipDate: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipDate: ").Append(o.getShipDate()).Append("\n").ToString();
			// PalletCount has no null branch. Its value goes through Convert.ToString and is
			// always written, zero included.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"PalletCount: ").Append(System.Convert.ToString(o.getPalletCount())).Append(
				"\n").ToString();
			// PcvBoxCount is written the same way as PalletCount, unconditionally.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"PcvBoxCount: ").Append(System.Convert.ToString(o.getPcvBoxCount())).Append("\n")
				.ToString();
			// Array fields take three shapes. Null prints "UserPackages: null", a zero-length
			// array prints "UserPackages: empty", and otherwise each element goes to
			// convertUserPackageToString under the label UserPackages[i]. With two packages the
			// output holds UserPackages[0] and UserPackages[1] headers, each with its fields
			// below. A null element prints only "UserPackages[1]: null".
			if(o.getUserPackages() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UserPackages: null\n").ToString();
			else if(o.getUserPackages().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UserPackages: empty\n").ToString();
			else
				for(int i = 0;i < o.getUserPackages().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertUserPackageToString(o.getUserPackages()[i], new System.Text.StringBuilder().
						Append("UserPackages[").Append(System.Convert.ToString(i)).Append("]")
						.ToString(), level)).ToString();
			// DropOffType sits between the packages and the Payor block, so its line separates the
			// last package from the payor header.
			if(o.getDropOffType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DropOffType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DropOffType: ").Append(o.getDropOffType()).Append("\n").ToString();
			// The Payor block starts with the credit card text from convertCreditCardToString and
			// only then lists its own fields.
			result = new System.Text.StringBuilder().Append(result).Append(convertPayorToString(
				o.getPayor(), "Payor", level)).ToString();
			// MeterNumber is a plain text field with the usual null-or-value line.
			if(o.getMeterNumber() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("MeterNumber: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("MeterNumber: ").Append(o.getMeterNumber()).Append("\n").ToString();
			// Csz goes through convertLocationToString as well, so it gets the same six location
			// fields as Origin and Destination.
			result = new System.Text.StringBuilder().Append(result).Append(convertLocationToString(
				o.getCsz(), "Csz", level)).ToString();
			// DeliveryDate is handled like ShipDate: a null check, then the value appended as it
			// stands.
			if(o.getDeliveryDate() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeliveryDate: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeliveryDate: ").Append(o.getDeliveryDate()).Append("\n").ToString();
			// The request carries two currency codes, and each gets its own null check and line.
			if(o.getCurrencyCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: ").Append(o.getCurrencyCode()).Append("\n").ToString();
			if(o.getDeclaredValueCurrencyCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeclaredValueCurrencyCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeclaredValueCurrencyCode: ").Append(o.getDeclaredValueCurrencyCode())
					.Append("\n").ToString();
			// ShipmentSummary reuses the package layout, so it prints every UserPackage field,
			// including nested Weight and Dimension blocks.
			result = new System.Text.StringBuilder().Append(result).Append(convertUserPackageToString(
				o.getShipmentSummary(), "ShipmentSummary", level)).ToString();
			// SoftwareVersion is a text field with a null check, written after the summary block.
			if(o.getSoftwareVersion() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("SoftwareVersion: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("SoftwareVersion: ").Append(o.getSoftwareVersion()).Append("\n").
					ToString();
			// AddressCount is always written, like the other counts.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"AddressCount: ").Append(System.Convert.ToString(o.getAddressCount())).Append(
				"\n").ToString();
			// IdfMaster is compared with zero rather than null: zero prints "IdfMaster: null", and
			// any other value is printed through Convert.ToString, for example 42 gives
			// "IdfMaster: 42".
			if(o.getIdfMaster() == 0)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("IdfMaster: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("IdfMaster: ").Append(System.Convert.ToString(o.getIdfMaster())).Append(
					"\n").ToString();
			// The international flags and customs value are written exactly as Convert.ToString
			// returns them, with no special case for default values.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"IntlBillingDocFlag: ").Append(System.Convert.ToString(o.getIntlBillingDocFlag())).
				Append("\n").ToString();
			// IntlShipmentFlag follows IntlBillingDocFlag with the same unconditional conversion.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"IntlShipmentFlag: ").Append(System.Convert.ToString(o.getIntlShipmentFlag())).
				Append("\n").ToString();
			// IntlCustomsValue is written unconditionally; for numeric values Convert.ToString
			// uses the current culture's format.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"IntlCustomsValue: ").Append(System.Convert.ToString(o.getIntlCustomsValue())).
				Append("\n").ToString();
			// PreEIG is always written, converted by Convert.ToString.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"PreEIG: ").Append(System.Convert.ToString(o.getPreEIG())).Append("\n").ToString();
			// The zero-as-null rule from IdfMaster applies here too: an NriShipper of 0 prints
			// "NriShipper: null".
			if(o.getNriShipper() == 0)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("NriShipper: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("NriShipper: ").Append(System.Convert.ToString(o.getNriShipper())).Append(
					"\n").ToString();
			// TransactionId is a text field with a null check.
			if(o.getTransactionId() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("TransactionId: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("TransactionId: ").Append(o.getTransactionId()).Append("\n").ToString()
					;
			// TotalWeight prints as a nested block with UnitOfMeasure and Amount lines one level
			// deeper than the other request fields.
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString(
				o.getTotalWeight(), "TotalWeight", level)).ToString();
			// BaseServiceCd and PackagingType below are text fields, each with a null check.
			if(o.getBaseServiceCd() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BaseServiceCd: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BaseServiceCd: ").Append(o.getBaseServiceCd()).Append("\n").ToString();
			if(o.getPackagingType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackagingType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackagingType: ").Append(o.getPackagingType()).Append("\n").ToString();
			// HubId and ExtraHoursLabor close the request block, and both are written without any
			// null or zero check.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"HubId: ").Append(System.Convert.ToString(o.getHubId())).Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"ExtraHoursLabor: ").Append(System.Convert.ToString(o.getExtraHoursLabor())).Append(
				"\n").ToString();
			level--;
			// The returned text always ends with a newline, so callers can join blocks directly.
			return result;
		}
		//----------------------------------------------------------------------
		// convertRateResponseToString
		//----------------------------------------------------------------------
		public static System.String convertRateResponseToString(RateResponse o, System.String
			 fieldName, int level)
		{
			// Converts a rate response. Service, PackagingType and DeclaredValueRateType are
			// printed as text, each RateList entry and ActualRate go through convertRateToString,
			// and Messages are written one line per element. A null response gives only "label:
			// null".
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The header is built the same way as every other converter's header, with the label
			// at the caller's level.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			// Fields of the response are one level deeper than its header.
			level++;
			// Service, PackagingType and DeclaredValueRateType use the shared null-or-value
			// pattern.
			if(o.getService() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Service: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Service: ").Append(o.getService()).Append("\n").ToString();
			if(o.getPackagingType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackagingType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackagingType: ").Append(o.getPackagingType()).Append("\n").ToString();
			if(o.getDeclaredValueRateType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeclaredValueRateType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DeclaredValueRateType: ").Append(o.getDeclaredValueRateType()).
					Append("\n").ToString();
			// Each RateList element becomes a full Rate block labelled RateList[i], at the same
			// depth as the scalar fields. A null list or a zero-length list prints a single line
			// instead.
			if(o.getRateList() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateList: null\n").ToString();
			else if(o.getRateList().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateList: empty\n").ToString();
			else
				for(int i = 0;i < o.getRateList().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(convertRateToString
						(o.getRateList()[i], new System.Text.StringBuilder().Append("RateList[").
						Append(System.Convert.ToString(i)).Append("]").ToString(), level)).
						ToString();
			// ActualRateIndicator is printed as text between the list and ActualRate.
			if(o.getActualRateIndicator() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ActualRateIndicator: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ActualRateIndicator: ").Append(o.getActualRateIndicator()).Append(
					"\n").ToString();
			// ActualRate is printed in full as its own block, with no comparison against the
			// RateList entries.
			result = new System.Text.StringBuilder().Append(result).Append(convertRateToString(o
				.getActualRate(), "ActualRate", level)).ToString();
			// Messages are written inline rather than through a converter. Each element becomes
			// "Messages[i]: text", and a null element prints "Messages[i]: null". For two messages
			// in a response printed at level 1, that is two lines, each indented by four spaces.
			if(o.getMessages() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Messages: null\n").ToString();
			else if(o.getMessages().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Messages: empty\n").ToString();
			else
				for(int i = 0;i < o.getMessages().Length;i++)
					if(o.getMessages()[i] == null)
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("Messages[").Append(System.Convert.ToString(i)).Append("]: null\n")
							.ToString();
					else
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("Messages[").Append(System.Convert.ToString(i)).Append("]: ").Append(
							o.getMessages()[i]).Append("\n").ToString();
			level--;
			// As with every converter, the result ends with a newline.
			return result;
		}
		// convertRateResponseToString
		//----------------------------------------------------------------------
		// convertRatingExceptionToString
		//----------------------------------------------------------------------
		public static System.String convertRatingExceptionToString(RatingException o, System.String
			 fieldName, int level)
		{
			// Converts a rating exception. It writes ErrorCode, every code in AllErrorCodes and
			// every text in AllMessages, then LoggingText, Message and LocalizedMessage. A null
			// exception gives only "label: null".
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The header uses the caller's label, so the same exception can be printed under any
			// name.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			level++;
			// ErrorCode is always written, converted with Convert.ToString.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"ErrorCode: ").Append(System.Convert.ToString(o.getErrorCode())).Append("\n").ToString(
				);
			// Each AllErrorCodes element is converted directly with Convert.ToString. The elements
			// get no null line of their own, unlike the AllMessages elements below.
			if(o.getAllErrorCodes() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("AllErrorCodes: null\n").ToString();
			else if(o.getAllErrorCodes().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("AllErrorCodes: empty\n").ToString();
			else
				for(int i = 0;i < o.getAllErrorCodes().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
						"AllErrorCodes[").Append(System.Convert.ToString(i)).Append("]: ").Append(System.Convert.ToString(
						o.getAllErrorCodes()[i])).Append("\n").ToString();
			// AllMessages checks each element: null prints "AllMessages[i]: null", and any other
			// element prints its text after the index.
			if(o.getAllMessages() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("AllMessages: null\n").ToString();
			else if(o.getAllMessages().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("AllMessages: empty\n").ToString();
			else
				for(int i = 0;i < o.getAllMessages().Length;i++)
					if(o.getAllMessages()[i] == null)
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("AllMessages[").Append(System.Convert.ToString(i)).Append("]: null\n")
							.ToString();
					else
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("AllMessages[").Append(System.Convert.ToString(i)).Append("]: ").Append(
							o.getAllMessages()[i]).Append("\n").ToString();
			// LoggingText, Message and LocalizedMessage each get their own null check, so any mix
			// of set and unset values prints three lines.
			if(o.getLoggingText() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LoggingText: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LoggingText: ").Append(o.getLoggingText()).Append("\n").ToString();
			if(o.getMessage() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Message: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Message: ").Append(o.getMessage()).Append("\n").ToString();
			if(o.getLocalizedMessage() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LocalizedMessage: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LocalizedMessage: ").Append(o.getLocalizedMessage()).Append("\n").ToString();
			level--;
			return result;
		}
		// convertRatingExceptionToString
		//----------------------------------------------------------------------
		// convertLocationToString
		//----------------------------------------------------------------------
		public static System.String convertLocationToString(Location o, System.String fieldName
			, int level)
		{
			// Converts a location into six text fields in the order LocationId, City,
			// StateOrProvinceCode, PostalCode, CountryCode and CommitCode, each printing null when
			// unset. A request uses it for Origin, Destination and Csz.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The header sits at the caller's level, which for request locations is the request's
			// field level.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			// Location fields sit one level below the location header.
			level++;
			// Every location field uses the same null-or-value block, so adding a field means
			// adding one more block in the place where it should print.
			if(o.getLocationId() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LocationId: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("LocationId: ").Append(o.getLocationId()).Append("\n").ToString();
			if(o.getCity() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("City: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("City: ").Append(o.getCity()).Append("\n").ToString();
			if(o.getStateOrProvinceCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("StateOrProvinceCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("StateOrProvinceCode: ").Append(o.getStateOrProvinceCode()).Append(
					"\n").ToString();
			// PostalCode is appended as it stands, so any leading zeros or spaces in the value
			// appear unchanged.
			if(o.getPostalCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PostalCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PostalCode: ").Append(o.getPostalCode()).Append("\n").ToString();
			if(o.getCountryCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CountryCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CountryCode: ").Append(o.getCountryCode()).Append("\n").ToString();
			if(o.getCommitCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CommitCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CommitCode: ").Append(o.getCommitCode()).Append("\n").ToString();
			// Nothing else follows CommitCode, so a location's text ends with that line.
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertUserPackageToString
		//----------------------------------------------------------------------
		public static System.String convertUserPackageToString(UserPackage o, System.String
			 fieldName, int level)
		{
			// Converts one package. It writes Id and Type, then Weight and Dimension as nested
			// blocks, SpecialServices one line per entry, then DeclaredValue, PackageCount,
			// OverSize and CodAmount. The request uses it for UserPackages elements and for
			// ShipmentSummary.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The label may be an indexed one such as UserPackages[0] or a plain one such as
			// ShipmentSummary.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(
				fieldName).Append(":\n").ToString();
			// Package fields are one level below the package header.
			level++;
			// Id and Type are text fields with null checks.
			if(o.getId() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Id: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Id: ").Append(o.getId()).Append("\n").ToString();
			if(o.getType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Type: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Type: ").Append(o.getType()).Append("\n").ToString();
			// Weight and Dimension are nested at the current level. For a package inside a request
			// printed at level 0, the Weight header gets four spaces and its UnitOfMeasure and
			// Amount lines get six.
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString(
				o.getWeight(), "Weight", level)).ToString();
			// Dimension follows Weight and uses the same nesting depth.
			result = new System.Text.StringBuilder().Append(result).Append(convertDimensionToString
				(o.getDimension(), "Dimension", level)).ToString();
			// SpecialServices are written inline, like response Messages, with a null line for
			// each null element, and a null or zero-length array prints a single line.
			if(o.getSpecialServices() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("SpecialServices: null\n").ToString();
			else if(o.getSpecialServices().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("SpecialServices: empty\n").ToString();
			else
				for(int i = 0;i < o.getSpecialServices().Length;i++)
					if(o.getSpecialServices()[i] == null)
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("SpecialServices[").Append(System.Convert.ToString(i)).Append("]: null\n")
							.ToString();
					else
						result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
							Append("SpecialServices[").Append(System.Convert.ToString(i)).Append("]: ").Append(
							o.getSpecialServices()[i]).Append("\n").ToString();
			// DeclaredValue, PackageCount and CodAmount have no null branch, while OverSize does.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"DeclaredValue: ").Append(System.Convert.ToString(o.getDeclaredValue())).Append(
				"\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"PackageCount: ").Append(System.Convert.ToString(o.getPackageCount())).Append(
				"\n").ToString();
			// OverSize is a text field printed between PackageCount and CodAmount.
			if(o.getOverSize() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("OverSize: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("OverSize: ").Append(o.getOverSize()).Append("\n").ToString();
			// CodAmount is the last package line and is always written.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"CodAmount: ").Append(System.Convert.ToString(o.getCodAmount())).Append("\n").ToString(
				);
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertPayorToString
		//----------------------------------------------------------------------
		public static System.String convertPayorToString(Payor o, System.String fieldName, 
			int level)
		{
			// Converts a payor. The CreditCard text comes first, then PayorType, BillAccountNumber
			// and PaymentType with the usual null-or-value lines.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The header uses the caller's level, which inside a request is the request's field
			// level.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			level++;
			// The credit card is passed to convertCreditCardToString, which returns fixed text, so
			// no card field reaches the output.
			result = new System.Text.StringBuilder().Append(result).Append(convertCreditCardToString
				(o.getCreditCard(), "CreditCard", level)).ToString();
			if(o.getPayorType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PayorType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PayorType: ").Append(o.getPayorType()).Append("\n").ToString();
			// BillAccountNumber is printed in full when set.
			if(o.getBillAccountNumber() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BillAccountNumber: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BillAccountNumber: ").Append(o.getBillAccountNumber()).Append("\n").
					ToString();
			// PaymentType ends the payor block.
			if(o.getPaymentType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PaymentType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PaymentType: ").Append(o.getPaymentType()).Append("\n").ToString();
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertWeightToString
		//----------------------------------------------------------------------
		public static System.String convertWeightToString(Weight o, System.String fieldName
			, int level)
		{
			// Converts a weight into a block with UnitOfMeasure, which is null-checked, and
			// Amount, which is always written. It is used for the request's TotalWeight, a
			// package's Weight, and the weights inside rates and package rates.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The weight header uses the label chosen by the caller, such as TotalBillingWeight or
			// DimWeight.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			level++;
			// UnitOfMeasure is text: null prints null, otherwise the value is appended as it
			// stands.
			if(o.getUnitOfMeasure() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UnitOfMeasure: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UnitOfMeasure: ").Append(o.getUnitOfMeasure()).Append("\n").ToString()
					;
			// Amount goes through Convert.ToString. For example, at level 1 a weight labelled
			// Weight with unit LB and amount 5 gives "  Weight:\n    UnitOfMeasure: LB\n
			// Amount: 5\n".
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Amount: ").Append(System.Convert.ToString(o.getAmount())).Append("\n").ToString();
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertRateToString
		//----------------------------------------------------------------------
		public static System.String convertRateToString(Rate o, System.String fieldName, 
			int level)
		{
			// Converts one rate. It writes RateType and CurrencyCode, passes each PackageRates
			// element to convertPackageRateToString and each ShipmentSurcharges element to
			// convertSurchargeToString, then writes the totals, divisor and fuel fields, RateScale
			// and RateZone, and four weights through convertWeightToString. It is used for
			// RateList entries and for ActualRate.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The label is either RateList[i] or ActualRate when called from the response
			// converter.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(
				fieldName).Append(":\n").ToString();
			level++;
			// RateType and CurrencyCode are text fields with null checks.
			if(o.getRateType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateType: ").Append(o.getRateType()).Append("\n").ToString();
			if(o.getCurrencyCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: ").Append(o.getCurrencyCode()).Append("\n").ToString();
			// PackageRates follows the null, empty or per-element rule. Each element becomes a
			// PackageRates[i] block whose own surcharges, discounts and rebates nest one level
			// deeper.
			if(o.getPackageRates() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackageRates: null\n").ToString();
			else if(o.getPackageRates().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PackageRates: empty\n").ToString();
			else
				for(int i = 0;i < o.getPackageRates().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertPackageRateToString(o.getPackageRates()[i], new System.Text.StringBuilder()
						.Append("PackageRates[").Append(System.Convert.ToString(i)).Append("]").ToString()
						, level)).ToString();
			// ShipmentSurcharges use the same surcharge layout as a package rate's Surcharges and
			// follow the same null and empty lines.
			if(o.getShipmentSurcharges() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipmentSurcharges: null\n").ToString();
			else if(o.getShipmentSurcharges().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("ShipmentSurcharges: empty\n").ToString();
			else
				for(int i = 0;i < o.getShipmentSurcharges().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertSurchargeToString(o.getShipmentSurcharges()[i], new System.Text.StringBuilder
						().Append("ShipmentSurcharges[").Append(System.Convert.ToString(i)).Append("]")
						.ToString(), level)).ToString();
			// The three totals are written unconditionally, in the order net charge, net freight,
			// surcharges.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"TotalNetCharge: ").Append(System.Convert.ToString(o.getTotalNetCharge())).Append(
				"\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"TotalNetFreight: ").Append(System.Convert.ToString(o.getTotalNetFreight())).
				Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"TotalSurcharges: ").Append(System.Convert.ToString(o.getTotalSurcharges())).Append(
				"\n").ToString();
			// DimDivisorType and BonusWeightIndicator are text with null checks. DimDivisor,
			// ErrorCode, FixedFuelIndicator and FuelPercent below are always written.
			if(o.getDimDivisorType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DimDivisorType: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("DimDivisorType: ").Append(o.getDimDivisorType()).Append("\n").ToString()
					;
			if(o.getBonusWeightIndicator() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BonusWeightIndicator: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("BonusWeightIndicator: ").Append(o.getBonusWeightIndicator()).Append(
					"\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"DimDivisor: ").Append(System.Convert.ToString(o.getDimDivisor())).Append("\n").
				ToString();
			// A rate's ErrorCode is printed through Convert.ToString with no check, so a default
			// value still gets a line.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"ErrorCode: ").Append(System.Convert.ToString(o.getErrorCode())).Append("\n").ToString(
				);
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"FixedFuelIndicator: ").Append(System.Convert.ToString(o.getFixedFuelIndicator())).
				Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"FuelPercent: ").Append(System.Convert.ToString(o.getFuelPercent())).Append("\n").ToString(
				);
			// RateScale and RateZone are text fields with null checks.
			if(o.getRateScale() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateScale: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateScale: ").Append(o.getRateScale()).Append("\n").ToString();
			if(o.getRateZone() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateZone: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("RateZone: ").Append(o.getRateZone()).Append("\n").ToString();
			// TotalBillingWeight and TotalDimWeight are nested weight blocks, with the
			// MinimumChargeApplied line between them.
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getTotalBillingWeight(), "TotalBillingWeight", level)).ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"MinimumChargeApplied: ").Append(System.Convert.ToString(o.getMinimumChargeApplied
				())).Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getTotalDimWeight(), "TotalDimWeight", level)).ToString();
			// TotalFreightDiscount is always written, and so is the PricingCode line after it, as
			// null or as the value.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"TotalFreightDiscount: ").Append(System.Convert.ToString(o.getTotalFreightDiscount()
				)).Append("\n").ToString();
			if(o.getPricingCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PricingCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("PricingCode: ").Append(o.getPricingCode()).Append("\n").ToString();
			// ImportPricingApplied and CurrencyExchangeRate are converted with Convert.ToString,
			// which uses the current culture's format for numeric values.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"ImportPricingApplied: ").Append(System.Convert.ToString(o.getImportPricingApplied
				())).Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"CurrencyExchangeRate: ").Append(System.Convert.ToString(o.getCurrencyExchangeRate
				())).Append("\n").ToString();
			// ActualBillingWeight is the last block, so a rate's text ends with that weight's
			// Amount line or with its null line.
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getActualBillingWeight(), "ActualBillingWeight", level)).ToString();
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertDimensionToString
		//----------------------------------------------------------------------
		public static System.String convertDimensionToString(Dimension o, System.String fieldName
			, int level)
		{
			// Converts a dimension, writing Length first, then UnitOfMeasure, Height, Width and
			// Volume. Only UnitOfMeasure has a null check.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			level++;
			// Length is printed before UnitOfMeasure, and Height and Width follow after it.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Length: ").Append(System.Convert.ToString(o.getLength())).Append("\n").ToString(
				);
			if(o.getUnitOfMeasure() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UnitOfMeasure: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("UnitOfMeasure: ").Append(o.getUnitOfMeasure()).Append("\n").ToString()
					;
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Height: ").Append(System.Convert.ToString(o.getHeight())).Append("\n").ToString(
				);
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Width: ").Append(System.Convert.ToString(o.getWidth())).Append("\n").ToString(
				);
			// Volume is written as given. The converter does not compute it from Length, Width and
			// Height.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Volume: ").Append(System.Convert.ToString(o.getVolume())).Append("\n").ToString(
				);
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertCreditCardToString
		//----------------------------------------------------------------------
		public static System.String convertCreditCardToString(CreditCard o, System.String
			 fieldName, int level)
		{
			// Returns the same fixed text whatever the arguments, so the card object is never read
			// and a null card gives the same result as a filled one.
			return "credit card info obscured";
		}
		//----------------------------------------------------------------------
		// convertPackageRateToString
		//----------------------------------------------------------------------
		public static System.String convertPackageRateToString(PackageRate o, System.String
			 fieldName, int level)
		{
			// Converts one package rate. It writes Id, the five charge amounts, the Surcharges and
			// Discounts arrays, TotalFreightDiscount, BillingWeight, MinChargeCode, WeightMethod,
			// DimWeight, Rebates and OverSizeWeight.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The label is PackageRates[i] when called from convertRateToString.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(
				fieldName).Append(":\n").ToString();
			level++;
			// Id is the only text field before the amounts.
			if(o.getId() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Id: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Id: ").Append(o.getId()).Append("\n").ToString();
			// The charge amounts have no null branch and are written in the order base, minimum,
			// net charge, net freight, rebate.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"BaseCharge: ").Append(System.Convert.ToString(o.getBaseCharge())).Append("\n").ToString(
				);
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"MinimumCharge: ").Append(System.Convert.ToString(o.getMinimumCharge())).Append(
				"\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"NetCharge: ").Append(System.Convert.ToString(o.getNetCharge())).Append("\n").ToString(
				);
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"NetFreight: ").Append(System.Convert.ToString(o.getNetFreight())).Append("\n").ToString(
				);
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Rebate: ").Append(System.Convert.ToString(o.getRebate())).Append("\n").ToString(
				);
			// Each Surcharges element goes to convertSurchargeToString labelled Surcharges[i], and
			// a null or zero-length array prints one line.
			if(o.getSurcharges() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Surcharges: null\n").ToString();
			else if(o.getSurcharges().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Surcharges: empty\n").ToString();
			else
				for(int i = 0;i < o.getSurcharges().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertSurchargeToString(o.getSurcharges()[i], new System.Text.StringBuilder().Append
						("Surcharges[").Append(System.Convert.ToString(i)).Append("]").ToString(), level
						)).ToString();
			// Discounts here and Rebates below both use convertDiscountToString, so rebate entries
			// print Type, CurrencyCode, Amount and Percent just as discounts do.
			if(o.getDiscounts() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Discounts: null\n").ToString();
			else if(o.getDiscounts().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Discounts: empty\n").ToString();
			else
				for(int i = 0;i < o.getDiscounts().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertDiscountToString(o.getDiscounts()[i], new System.Text.StringBuilder().Append
						("Discounts[").Append(System.Convert.ToString(i)).Append("]").ToString(), level
						)).ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"TotalFreightDiscount: ").Append(System.Convert.ToString(o.getTotalFreightDiscount(
				))).Append("\n").ToString();
			// BillingWeight, DimWeight and OverSizeWeight are separate weight blocks placed
			// between the text fields.
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getBillingWeight(), "BillingWeight", level)).ToString();
			// MinChargeCode and WeightMethod are text fields with null checks.
			if(o.getMinChargeCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("MinChargeCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("MinChargeCode: ").Append(o.getMinChargeCode()).Append("\n").ToString()
					;
			if(o.getWeightMethod() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("WeightMethod: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("WeightMethod: ").Append(o.getWeightMethod()).Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getDimWeight(), "DimWeight", level)).ToString();
			// Rebates are labelled Rebates[i], which keeps them apart from the Discounts entries
			// that share their layout.
			if(o.getRebates() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Rebates: null\n").ToString();
			else if(o.getRebates().Length < 1)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Rebates: empty\n").ToString();
			else
				for(int i = 0;i < o.getRebates().Length;i++)
					result = new System.Text.StringBuilder().Append(result).Append(
						convertDiscountToString(o.getRebates()[i], new System.Text.StringBuilder().Append
						("Rebates[").Append(System.Convert.ToString(i)).Append("]").ToString(), level)).
						ToString();
			// OverSizeWeight ends the package rate, so a null value ends the block with
			// "OverSizeWeight: null".
			result = new System.Text.StringBuilder().Append(result).Append(convertWeightToString
				(o.getOverSizeWeight(), "OverSizeWeight", level)).ToString();
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertSurchargeToString
		//----------------------------------------------------------------------
		public static System.String convertSurchargeToString(Surcharge o, System.String fieldName
			, int level)
		{
			// Converts a surcharge into Description, Amount and Code. Description and Code print
			// null when unset, while Amount is always written.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The label comes from the caller, either ShipmentSurcharges[i] or Surcharges[i].
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
				Append(":\n").ToString();
			level++;
			if(o.getDescription() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Description: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Description: ").Append(o.getDescription()).Append("\n").ToString();
			// Amount sits between the two text fields and goes through Convert.ToString.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Amount: ").Append(System.Convert.ToString(o.getAmount())).Append("\n").ToString();
			if(o.getCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Code: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Code: ").Append(o.getCode()).Append("\n").ToString();
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// convertDiscountToString
		//----------------------------------------------------------------------
		public static System.String convertDiscountToString(Discount o, System.String fieldName
			, int level)
		{
			// Converts a discount or rebate entry into Type, CurrencyCode, Amount and Percent. The
			// two text fields are null-checked and the two numbers are not.
			if(o == null)
				return new System.Text.StringBuilder().Append(indent(level)).Append(fieldName).
					Append(": null\n").ToString();
			// The label is Discounts[i] or Rebates[i], set by convertPackageRateToString.
			System.String result = new System.Text.StringBuilder().Append(indent(level)).Append(
				fieldName).Append(":\n").ToString();
			level++;
			if(o.getType() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Type: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("Type: ").Append(o.getType()).Append("\n").ToString();
			if(o.getCurrencyCode() == null)
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: null\n").ToString();
			else
				result = new System.Text.StringBuilder().Append(result).Append(indent(level)).
					Append("CurrencyCode: ").Append(o.getCurrencyCode()).Append("\n").ToString();
			// Amount and Percent are printed separately; neither is derived from the other.
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Amount: ").Append(System.Convert.ToString(o.getAmount())).Append("\n").ToString();
			result = new System.Text.StringBuilder().Append(result).Append(indent(level)).Append(
				"Percent: ").Append(System.Convert.ToString(o.getPercent())).Append("\n").ToString(
				);
			level--;
			return result;
		}
		//----------------------------------------------------------------------
		// indent
		//----------------------------------------------------------------------
		private static System.String indent(int level)
		{
			// Builds the indent by adding two spaces per level, so level 0 gives an empty string
			// and level 3 gives six spaces. A negative level skips the loop and also gives an
			// empty string.
			System.String result = System.String.Empty;
			for(int i = 0;i < level;i++)
				result = new System.Text.StringBuilder().Append(result).Append("  ").ToString();
			return result;
		}
	}
}
