using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.util;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;

namespace com.priravik.rate {
	// ------------------------------------------------------------
	// RateRequest Object
	// ------------------------------------------------------------
	[JavaInterfaces("2;java/io/Serializable;System/ICloneable;")]
	public partial class RateRequest : Serializable, ICloneable {
		// -----------------
		// Instance Data
		// -----------------
		private string shipperAccountNumber;
		private Location origin;
		private Location destination;
		private string service;
		private string shipDate;
		private UserPackage[] userPackages;
		private string dropOffType;
		private Payor payor;
		private string meterNumber;
		/* CSZ Support flag */
		private Location csz;
		private int palletCount;
		/// <summary>
		/// pcvBoxCount, hubId and extraHoursLabor start at 0, and preEIG starts false.
		/// </summary>
		private int pcvBoxCount = 0;
		/* CSZ Support flag */
		/* QP Serices */
		private string currencyCode;
		private string declaredValueCurrencyCode;
		private string softwareVersion;
		private int addressCount;
		private char idfMaster;
		private double intlCustomsValue;
		private bool intlBillingDocFlag;
		private bool intlShipmentFlag;
		private string deliveryDate;
		private UserPackage shipmentSummary;
		/* QP Serices - End */
		private bool preEIG = false;
		/// <summary>
		/// The NRI shipper flag defaults to a space, not NUL, so callers comparing against ' ' see
		/// "unset" on a new request.
		/// </summary>
		private char nriShipper = ' ';
		private string rateType;
		//add for SmartCalling use. If it set, rate engine will use it as transaction id in severlog and auditlog
		private string transactionId;
		
		//Added for iOpen ground Release 2
		private string baseServiceCd;
		private string packagingType;
		private int hubId = 0;
		private int extraHoursLabor = 0;
		private const long serialVersionUID = 1L;

		public virtual string getRateType() {
			return rateType;
		}
		public virtual void setRateType(string rateType) {
			this.rateType = rateType;
		}
		public RateRequest(): base() {
		}
		// -----------------
		// Methods [public]
		// -----------------
		public virtual string getShipperAccountNumber() {
			return shipperAccountNumber;
		}
		public virtual void setShipperAccountNumber(string shipperAccountNumber) {
			this.shipperAccountNumber = shipperAccountNumber;
		}
		public virtual void setOrigin(Location origin) {
			this.origin = origin;
		}
		public virtual Location getOrigin() {
			return origin;
		}
		public virtual void setDestination(Location destination) {
			this.destination = destination;
		}
		public virtual Location getDestination() {
			return destination;
		}
		public virtual void setService(string service) {
			this.service = service;
		}
		public virtual string getService() {
			return this.service;
		}
		public virtual void setShipDate(string shipDate) {
			this.shipDate = shipDate;
		}
		public virtual string getShipDate() {
			return shipDate;
		}
		public virtual void setPalletCount(int palletCount) {
			// A pallet count below 1 is stored as 1, so a request always reports at least one
			// pallet; for example, 0 or -3 becomes 1.
			if(palletCount < 1)
				this.palletCount = 1;
			else 
				this.palletCount = palletCount;
		}
		/* overriden to return 1 when value is 0 or less */
		public virtual int getPalletCount() {
			// The getter clamps as well, because the field can also be zero after deserialization
			// or on a new object where the setter never ran.
			if(palletCount <1 )
				return 1;
			return palletCount;
		}
		public virtual int getPcvBoxCount() {
			return pcvBoxCount;
		}
		public virtual void setPcvBoxCount(int pcvBoxCount) {
			this.pcvBoxCount = pcvBoxCount;
		}
		public virtual void setUserPackages(UserPackage[] packages) {
			userPackages = packages;
		}
		public virtual UserPackage[] getUserPackages() {
			return userPackages;
		}
		public virtual void setDropOffType(string dropOffType) {
			this.dropOffType = dropOffType;
		}
		public virtual string getDropOffType() {
			return dropOffType;
		}
		public virtual void setPayor(Payor payor) {
			this.payor = payor;
		}
		public virtual Payor getPayor() {
			return payor;
		}
		public virtual void setMeterNumber(string meterNumber) {
			this.meterNumber = meterNumber;
		}
		public virtual string getMeterNumber() {
			return meterNumber;
		}
		/* CSZ Support Method  */
		public virtual void setCsz(Location csz) {
			this.csz = csz;
		}
		/* CSZ Support Method  */
		public virtual Location getCsz() {
			return csz;
		}
		// -----------------
		// serialization [private]
		// -----------------
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream oos) {
			// Default serialization only; every field reachable from this object must itself be
			// serializable, or the clone below fails.
			oos.defaultWriteObject();
		}//end writeObject

		[JavaThrownExceptions("2;java/lang/ClassNotFoundException;java/io/IOException;")]
		private void readObject(ObjectInputStream ois) {
			ois.defaultReadObject();
		}//end readObject
		
		// ------------
		// Object
		// ------------
		public virtual Object MemberwiseClone() {
			// The deep copy is made by serializing to a byte array and reading it back, so nested
			// packages and locations are duplicated rather than shared.
			Object cloned_object = null;
			// Write/Read the object to get a clone
			ByteArrayOutputStream baos = new ByteArrayOutputStream();
			try {
				ObjectOutputStream oos = new ObjectOutputStream(baos);
				// Out (Write)
				oos.writeObject(this);
				oos.flush();
				sbyte[] abtemp = baos.toByteArray();
				ByteArrayInputStream bais = new ByteArrayInputStream(abtemp);
				ObjectInputStream ois = new ObjectInputStream(bais);
				// In (Read)
				cloned_object = ois.readObject();
				ois.close();
			} catch (java.io.IOException eIO) {
				// Serialization failures are turned into InternalError, so callers never see a
				// checked exception from cloning.
				throw new java.lang.InternalError(" Cloning Error ");
			} catch (java.lang.ClassNotFoundException eClass) {
				throw new java.lang.InternalError(" Cloning Error ");
			}//end catch
			return cloned_object;
		}//end MemberwiseClone

		/// <summary>
		/// ICloneable: the same deep copy as MemberwiseClone.
		/// </summary>
		public virtual Object Clone() {
			return MemberwiseClone();
		}
		/* Getters and Setters for Quick Pack Services */
		public virtual string getDeliveryDate() {
			return deliveryDate;
		}
		public virtual void setDeliveryDate(string @string) {
			deliveryDate = @string;
		}
		public virtual string getCurrencyCode() {
			return currencyCode;
		}
		public virtual string getDeclaredValueCurrencyCode() {
			return declaredValueCurrencyCode;
		}
		public virtual void setShipmentSummary(UserPackage ss) {
			shipmentSummary = ss;
		}
		public virtual UserPackage getShipmentSummary() {
			return shipmentSummary;
		}
		public virtual void setCurrencyCode(string @string) {
			currencyCode = @string;
		}
		public virtual void setDeclaredValueCurrencyCode(string @string) {
			declaredValueCurrencyCode = @string;
		}
		public virtual string getSoftwareVersion() {
			return softwareVersion;
		}
		/// <param name="softwareVersion">The softwareVersion to set.
		/// </param>
		public virtual void setSoftwareVersion(string softwareVersion) {
			this.softwareVersion = softwareVersion;
		}
		/// <returns> Returns the addressCount.
		/// </returns>
		public virtual int getAddressCount() {
			return addressCount;
		}
		/// <param name="addressCount">The addressCount to set.
		/// </param>
		public virtual void setAddressCount(int addressCount) {
			this.addressCount = addressCount;
		}
		/// <returns> Returns the idfMaster.
		/// </returns>
		public virtual char getIdfMaster() {
			return idfMaster;
		}
		/// <param name="idfMaster">The idfMaster to set.
		/// </param>
		public virtual void setIdfMaster(char idfMaster) {
			this.idfMaster = idfMaster;
		}
		/* End Getters and Setters for Quick Pack Services */
		public override string ToString() {
			// Text output is delegated to ObjectPrinter, starting at indent level 0.
			return ObjectPrinter.convertRateRequestToString(this, "RateRequest", 0);
		}
		/// <returns> Returns the intlBillingDocFlag.
		/// </returns>
		public virtual bool getIntlBillingDocFlag() {
			return intlBillingDocFlag;
		}
		/// <param name="intlBillingDocFlag">The intlBillingDocFlag to set.
		/// </param>
		public virtual void setIntlBillingDocFlag(bool intlBillingDocFlag) {
			this.intlBillingDocFlag = intlBillingDocFlag;
		}
		/// <returns> Returns the intlShipmentFlag.
		/// </returns>
		public virtual bool getIntlShipmentFlag() {
			return intlShipmentFlag;
		}
		/// <param name="intlShipmentFlag">The intlShipmentFlag to set.
		/// </param>
		public virtual void setIntlShipmentFlag(bool intlShipmentFlag) {
			this.intlShipmentFlag = intlShipmentFlag;
		}
		/// <param name="intlCustomsValue">The intlCustomsValue to set.
		/// </param>
		public virtual void setIntlCustomsValue(double intlCustomsValue) {
			this.intlCustomsValue = intlCustomsValue;
		}
		/// <returns> Returns the intlCustomsValue.
		/// </returns>
		public virtual double getIntlCustomsValue() {
			return intlCustomsValue;
		}
		/// <returns> Returns the preEIG.
		/// </returns>
		public virtual bool getPreEIG() {
			return preEIG;
		}
		/// <param name="preEIG">The preEIG to set.
		/// </param>
		public virtual void setPreEIG(bool preEIG) {
			this.preEIG = preEIG;
		}
		/// <returns> Returns the nriShipper.
		/// </returns>
		public virtual char getNriShipper() {
			return nriShipper;
		}
		/// <param name="nriShipper">The nriShipper to set.
		/// </param>
		public virtual void setNriShipper(char nriShipper) {
			this.nriShipper = nriShipper;
		}
		/* Added for smartcalling*/
		public virtual string getTransactionId() {
			return transactionId;
		}
		public virtual void setTransactionId(string transactionId) {
			this.transactionId = transactionId;
		}
		/* added for get shipmentSummary's weight or total weight for multi packages*/
		public virtual Weight getTotalWeight() {
			//if there is shipmentSummary, return it's weight
			//if no shipmentSummary, calc total weight
			if (shipmentSummary != null) {
				// A shipment summary, when present, wins over the individual packages; its weight
				// is copied into a new Weight so the caller cannot change the summary.
				return new Weight(shipmentSummary.getWeight());
			} else {
				//calc total weight;
				//convert pkgs' unit into the first package's unit
				string preUnit = null;
				double totalAmt = 0.0d;
				Weight temp = null;
				// Without a summary, userPackages must be non-null. An empty array returns an
				// amount of 0 with a null unit.
				for (int i = 0; i < userPackages.Length; i++) {
					temp = userPackages[i].getWeight();
					if (i == 0) {
						// The first package fixes the unit of the total. Later packages in a
						// different unit are converted: to pounds if that unit is "LBS" in any
						// letter case, otherwise to kilograms. For example, 2 LBS plus 1 KG
						// becomes 2 plus the pound equivalent of 1 KG, in LBS.
						preUnit = temp.getUnitOfMeasure();
					}
					// This unit test is case-sensitive, unlike the LBS test, so "lbs" after "LBS"
					// still goes through toLB.
					if (!StringImpl.equals(temp.getUnitOfMeasure(), preUnit)) {
						if (StringImpl.equalsIgnoreCase(preUnit, "LBS")) {
							temp = temp.toLB('e');
						} else {
							temp = temp.toKG('e');
						}
					}
					totalAmt = totalAmt + temp.getAmount();
				}//end for calc total weight
				return new Weight(totalAmt, preUnit);
			}//end if get total weight
		}
		//Function to get Base Service Cd
		public virtual string getBaseServiceCd() {
			return baseServiceCd;
		}
		//Function to set Base Service Cd
		public virtual void setBaseServiceCd(string baseServiceCd) {
			this.baseServiceCd = baseServiceCd;
		}
		//Function to get Packaging Type
		public virtual string getPackagingType() {
			return packagingType;
		}
		//Function to set Packaging Type
		public virtual void setPackagingType(string packagingType) {
			this.packagingType = packagingType;
		}
		//Function to get Hub
		public virtual int getHubId() {
			return hubId;
		}
		//Function to set Hub
		public virtual void setHubId(int value) {
			this.hubId = value;
		}
		//Function to get Extra Hours Labor
		public virtual int getExtraHoursLabor() {
			return extraHoursLabor;
		}
		//Function to set Extra Hours Labor
		public virtual void setExtraHoursLabor(int value) {
			this.extraHoursLabor = value;
		}
	}//end RateRequest

}//end namespace com.priravik.rate
