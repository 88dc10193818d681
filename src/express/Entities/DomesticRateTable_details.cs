/*
 * Holds one serializable detail entry of a domestic rate table. It carries minimums, service
 * types, rate scale names, a date range, an account, flags and a collection of weight breaks. The
 * copy constructor copies every field through the accessors. findWeightBreak chooses the break
 * that applies to a rated weight by scanning that collection in index order.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	using com.priravik.rate.service.@internal;


	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class DomesticRateTable_details:java.io.Serializable{
		private const long serialVersionUID = 1L;
		private int averagePackageWeightMinimum;
		private int shipmentWeightMinimum;
		private short serviceType;
		private short serviceType2;
		private String primaryRatescale;
		private String hvywtRatescale;
		private long beginDate;
		private long endDate;
		private String accountNumber;
		private char bestDiscIndicator ;
		private long minimumCharge;
		private long minimumWeight;
		private char unusedFlag ;
		private char unusedFlag1 ;
		private String ratingEnableFlag;
		private long overSizeMinWeight;
		/// <summary>
		/// findWeightBreak walks this collection by index and assumes break values rise with the
		/// index; it must be set before that method is called.
		/// </summary>
		private DomesticRateTable_weightBreakCollection weightBreak;

		public virtual int getAveragePackageWeightMinimum(){return this.averagePackageWeightMinimum;}
		public virtual void setAveragePackageWeightMinimum(int averagePackageWeightMinimum){this.averagePackageWeightMinimum = averagePackageWeightMinimum;}
		public virtual int getShipmentWeightMinimum(){return this.shipmentWeightMinimum;}
		public virtual void setShipmentWeightMinimum(int shipmentWeightMinimum){this.shipmentWeightMinimum = shipmentWeightMinimum;}
		public virtual short getServiceType(){return this.serviceType;}
		public virtual void setServiceType(short _serviceType){serviceType = _serviceType;}
		public virtual short getServiceType2(){return this.serviceType2;}
		public virtual void setServiceType2(short _serviceType2){serviceType2 = _serviceType2;}
		public virtual String getPrimaryRatescale(){return this.primaryRatescale;}
		public virtual void setPrimaryRatescale(String _primaryRatescale){primaryRatescale = _primaryRatescale;}
		public virtual String getHvywtRatescale(){return this.hvywtRatescale;}
		public virtual void setHvywtRatescale(String _hvywtRatescale){hvywtRatescale = _hvywtRatescale;}
		public virtual long getBeginDate(){return this.beginDate;}
		public virtual void setBeginDate(long _beginDate){beginDate = _beginDate;}
		public virtual long getEndDate(){return this.endDate;}
		public virtual void setEndDate(long _endDate){endDate = _endDate;}
		public virtual String getAccountNumber(){return this.accountNumber;}
		public virtual void setAccountNumber(String _accountNumber){accountNumber = _accountNumber;}
		public virtual char getBestDiscIndicator(){return this.bestDiscIndicator;}
		public virtual void setBestDiscIndicator(char _bestDiscIndicator){bestDiscIndicator = _bestDiscIndicator;}
		public virtual long getMinimumCharge(){return this.minimumCharge;}
		public virtual void setMinimumCharge(long _minimumCharge){minimumCharge = _minimumCharge;}
		public virtual long getMinimumWeight(){return this.minimumWeight;}
		public virtual void setMinimumWeight(long _minimumWeight){minimumWeight = _minimumWeight;}
		public virtual char getUnusedFlag(){return this.unusedFlag;}
		public virtual void setUnusedFlag(char _unusedFlag){unusedFlag = _unusedFlag;}
		public virtual char getUnusedFlag1(){return this.unusedFlag1;}
		public virtual void setUnusedFlag1(char _unusedFlag1){unusedFlag1 = _unusedFlag1;}
		public virtual String getRatingEnableFlag(){return this.ratingEnableFlag;}
		public virtual void setRatingEnableFlag(String _ratingEnableFlag){ratingEnableFlag = _ratingEnableFlag;}
		public virtual long getOverSizeMinWeight(){return this.overSizeMinWeight;}
		public virtual void setOverSizeMinWeight(long _overSizeMinWeight){overSizeMinWeight = _overSizeMinWeight;}
		public virtual DomesticRateTable_weightBreakCollection getWeightBreak(){return this.weightBreak;}
		public virtual void setWeightBreak(DomesticRateTable_weightBreakCollection _weightBreak){weightBreak = _weightBreak;}

		public DomesticRateTable_details(){
		}

		/// <summary>
		/// value must be non-null. Scalar fields are copied, while strings and the weight-break
		/// collection are shared references, so changes made to the collection through either
		/// object are seen by both.
		/// </summary>
		public DomesticRateTable_details(DomesticRateTable_details value){
			this.setAveragePackageWeightMinimum(value.getAveragePackageWeightMinimum());
			this.setShipmentWeightMinimum(value.getShipmentWeightMinimum());
			this.setServiceType(value.getServiceType());
			this.setServiceType2(value.getServiceType2());
			this.setPrimaryRatescale(value.getPrimaryRatescale());
			this.setHvywtRatescale(value.getHvywtRatescale());
			this.setBeginDate(value.getBeginDate());
			this.setEndDate(value.getEndDate());
			this.setAccountNumber(value.getAccountNumber());
			this.setBestDiscIndicator(value.getBestDiscIndicator());
			this.setMinimumCharge(value.getMinimumCharge());
			this.setMinimumWeight(value.getMinimumWeight());
			this.setUnusedFlag(value.getUnusedFlag());
			this.setUnusedFlag1(value.getUnusedFlag1());
			this.setRatingEnableFlag(value.getRatingEnableFlag());
			this.setOverSizeMinWeight(value.getOverSizeMinWeight());
			this.setWeightBreak(value.getWeightBreak());
		}


		/// <summary>
		/// Returns the last break not above the weight, or the first break when the weight lies
		/// below it. Example with breaks 1, 5, 10: amount 700 passes 100 and 500, stops at 1000 and
		/// returns the 5 break. Amount 500 returns the 5 break on the equality test. Amount 50
		/// returns the 1 break. Amount 2000 falls out of the loop and returns the 10 break. An
		/// empty collection returns null.
		/// </summary>
		public virtual DomesticRateTable_weightBreak findWeightBreak(Weight ratedWeight){
			DomesticRateTable_weightBreakCollection weightBreaks = getWeightBreak();
			DomesticRateTable_weightBreak weightBreak = null;
			for (int j = 0; j < weightBreaks.size(); j++) {
				weightBreak = weightBreaks.get(j);
				// Break values are multiplied by 100 so they are compared in the same units as
				// Weight.amount.
				if (weightBreak.getWgtBreak() * 100L > ratedWeight.amount) {
					// Weight below the first break: the first break itself is returned because
					// there is no earlier entry to fall back to.
					if (j == 0)break;
					weightBreak = weightBreaks.get(j - 1);
					break;
				}
				else if (weightBreak.getWgtBreak() * 100L == ratedWeight.amount) break;
			}
			return weightBreak;
		}


		/*
		 * @return 
		 * @throws java.lang.CloneNotSupportedException
		 * @roseuid 370C91FC0257
		 */
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
            // The object returned is the shallow copy from base.MemberwiseClone, so the copy
            // shares the weight-break collection and strings with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
            return base.MemberwiseClone();
		}


		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			// The text comes from the Java-style object description in ObjectImpl, not from the
			// field values.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
