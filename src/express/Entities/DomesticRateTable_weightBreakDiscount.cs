/*
 * Holds a discount identifier with two arrays of long values for weight-break minimums and
 * maximums. It is marked serializable and exposes its fields through plain getters and setters,
 * plus a constructor that builds a new holder from an existing one.
 */
namespace com.priravik.rate.express.Entities;

using System;

public class DomesticRateTable_weightBreakDiscount : java.io.Serializable {
    private String discountId;
    private long[] weightBreakMin;
    private long[] weightBreakMax;
	public virtual String getDiscountId() {
	return discountId;
	 }
	public virtual void setDiscountId(String _discountId) {
	discountId = _discountId;
	 }
	public virtual long[] getWeightBreakMin() {
	return weightBreakMin;
	 }
	public virtual void setWeightBreakMin(long[] _weightBreakMin) {
	weightBreakMin = _weightBreakMin;
	 }
	public virtual long[] getWeightBreakMax() {
	return weightBreakMax;
	 }
	public virtual void setWeightBreakMax(long[] _weightBreakMax) {
	weightBreakMax = _weightBreakMax;
	 }
	public DomesticRateTable_weightBreakDiscount() {
	 }
	/// <summary>
	/// Copies through the setters, so the new object refers to the same two arrays as value rather
	/// than to copies of them. Changing an element through either object shows in both.
	/// </summary>
	public DomesticRateTable_weightBreakDiscount(DomesticRateTable_weightBreakDiscount value) {
	setDiscountId(value.getDiscountId());
	setWeightBreakMin(value.getWeightBreakMin());
	setWeightBreakMax(value.getWeightBreakMax());
	}
}
