/*
 * Collects ground surcharge rates for a shipment. updateGroundExtraService merges two collections
 * of GroundExtraService records into rawData, keyed by trimmed type code, with the first
 * collection winning on duplicates. It then walks the map and copies each recognized amount into
 * the matching setter on this object; some codes apply only when the operating company is 'G' or
 * 'H'. The lookup methods read amounts straight from rawData, and the static helpers build DAS
 * code strings. Equality and copying cover the inherited part and the two clearance fee
 * collections, but not rawData.
 */
namespace com.priravik.rate.ground.Entities
{
	using System;

	using com.priravik.rate.logging;
	public class SurchargeData : ExtraService
	{
		/// <summary>
		/// Assigned once in the static constructor and used to debug-log every entry that
		/// updateGroundExtraService applies.
		/// </summary>
		private static Logger logger;
		/// <summary>
		/// Maps a trimmed type code string to its GroundExtraService record. It is filled by
		/// updateGroundExtraService and read by the amount lookups. Entries persist across calls
		/// because the map is never cleared.
		/// </summary>
		public java.util.Hashtable rawData;
		private ClearanceEntryFeeCollection clearanceEntryFeeCollection;
		private ClearanceEntryFeeWaiverCollection clearanceEntryFeeWaiverCollection;
		/// <summary>
		/// These codes are compared with rawData keys by exact, case-sensitive string equality,
		/// after the record's type has been trimmed.
		/// </summary>
		public const string ESC_150_PLUS = "150_PLUS";
		public const string ESC_ADDRCORR = "ADDRCORR";
		public const string ESC_ADDRCORR2 = "ADDRCORR2";
		public const string ESC_ADDRCORRM = "ADDRCORRM";
		public const string ESC_ADULT_SIGN = "ADULT_SIGN";
		public const string ESC_AHS_DIM = "AHS_DIM";
		public const string ESC_AHS_WGT = "AHS_WGT";
		public const string ESC_AKAOVR70 = "AKAOVR70";
		public const string ESC_AKAUND70R = "AKAUND70R";
		public const string ESC_AKAUND70RR = "AKAUND70RR";
		public const string ESC_AKAOV70FAC = "AKAOV70FAC";
		public const string ESC_AOD = "AOD";
		public const string ESC_CALL_TAG_E = "CALL_TAG_E";
		public const string ESC_CALL_TAG_M = "CALL_TAG_M";
		public const string ESC_CCOD_PCT = "CCOD_PCT";
		public const string ESC_CCOD_PCTM = "CCOD_PCTM";
		public const string ESC_CCOD_ZIP = "CCOD_ZIP";
		public const string ESC_COD = "COD";
		public const string ESC_COM_DAS = "COM_DAS";
		public const string ESC_CONRTN_F1 = "CONRTN_F1";
		public const string ESC_CONRTN_F2 = "CONRTN_F2";
		public const string ESC_CONRTN_F3 = "CONRTN_F3";
		public const string ESC_CONRTN_F4 = "CONRTN_F4";
		public const string ESC_CONRTN_F5 = "CONRTN_F5";
		public const string ESC_CONRTN_OVS = "CONRTN_OVS";
		public const string ESC_CONRTN_P1 = "CONRTN_P1";
		public const string ESC_CONRTN_P2 = "CONRTN_P2";
		public const string ESC_CONRTN_P3 = "CONRTN_P3";
		public const string ESC_CONRTN_P4 = "CONRTN_P4";
		public const string ESC_CONRTN_P5 = "CONRTN_P5";
		public const string ESC_DECVAL = "DECVAL";
		public const string ESC_DECVALMIN = "DECVALMIN";
		public const string ESC_DIR_SIGN = "DIR_SIGN";
		public const string ESC_ECOD_24 = "ECOD_24";
		public const string ESC_ECOD_48 = "ECOD_48";
		public const string ESC_EVENING = "EVENING";
		public const string ESC_HAWAII_RTE = "HAWAII_RTE";
		public const string ESC_HAZMAT = "HAZMAT";
		public const string ESC_INDIR_SIGN = "INDIR_SIGN";
		public const string ESC_INTRACAN6A = "INTRACAN6A";
		public const string ESC_INTRACAN6B = "INTRACAN6B";
		public const string ESC_INTRACAN6C = "INTRACAN6C";
		public const string ESC_INTRACAN6D = "INTRACAN6D";
		public const string ESC_INTRAOAHU = "INTRAOAHU";
		public const string ESC_INVACCTR = "INVACCTR";
		public const string ESC_LAB_OVR70 = "LAB_OVR70";
		public const string ESC_LAB_UND70 = "LAB_UND70";
		public const string ESC_MWTASIGCAP = "MWTASIGCAP";
		public const string ESC_MWTCCODCAP = "MWTCCODCAP";
		public const string ESC_MWTCDASCAP = "MWTCDASCAP";
		public const string ESC_MWTCODCAP = "MWTCODCAP";
		public const string ESC_MWTDASCAP = "MWTDASCAP";
		public const string ESC_MWTDSIGCAP = "MWTDSIGCAP";
		public const string ESC_MWTECODCAP = "MWTECODCAP";
		public const string ESC_MWTISIGCAP = "MWTISIGCAP";
		public const string ESC_MWTRESCAP = "MWTRESCAP";
		public const string ESC_NETR_XMIT = "NETR_XMIT";
		public const string ESC_OVERSIZED = "OVERSIZED";
		public const string ESC_RESIDENT = "RESIDENT";
		public const string ESC_RES_RURAL = "RES_RURAL";
		public const string ESC_RTN_MGR = "RTN_MGR";
		public const string ESC_SIGNATURE = "SIGNATURE";
		public const string ESC_SPEC_DATE = "SPEC_DATE";
		public const string ESC_SPEC_PKG = "SPEC_PKG";
		public const string ESC_SPEC_TIME = "SPEC_TIME";
		public const string ESC_WKLYPICK = "WKLYPICK";
		public const string ESC_WKLYPICKM = "WKLYPICKM";
		public const string ESC_WK_ECOD_24 = "WK_ECOD_24";
		public const string ESC_WK_ECOD_48 = "WK_ECOD_48";
		public const string ESC_NCOM_AUTO = "NCOM_AUTO";
		public const string ESC_NRES_AUTO = "NRES_AUTO";
		public const string ESC_NCOM_CALL = "NCOM_CALL";
		public const string ESC_NRES_CALL = "NRES_CALL";
		public const string ESC_SCOM_AUTO = "SCOM_AUTO";
		public const string ESC_SRES_AUTO = "SRES_AUTO";
		public const string ESC_SCOM_CALL = "SCOM_CALL";
		public const string ESC_SRES_CALL = "SRES_CALL";
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Starts with an empty map and empty collections, so the collection getters return
		/// non-null until a setter assigns null.
		/// </summary>
		public SurchargeData()
		{
			rawData = new java.util.Hashtable();
			clearanceEntryFeeCollection = new ClearanceEntryFeeCollection();
			clearanceEntryFeeWaiverCollection = new ClearanceEntryFeeWaiverCollection();
		}
		/// <summary>
		/// The base copies the inherited part, but rawData starts empty here. Lookups on the copy
		/// therefore return their defaults until updateGroundExtraService runs again. Both
		/// collections of value must be non-null, because iterator() is called on them.
		/// </summary>
		public SurchargeData(SurchargeData value) : base(value)
		{
			rawData = new java.util.Hashtable();
			java.util.Iterator iter;
			clearanceEntryFeeCollection = new ClearanceEntryFeeCollection();
			iter = value.getClearanceEntryFeeCollection().iterator();
			while (iter.hasNext())
			{
				// Each fee is wrapped in a new instance through its copy constructor, so the two
				// objects do not share fee elements.
				clearanceEntryFeeCollection.add(new ClearanceEntryFee((ClearanceEntryFee) iter.next()));
			}
			clearanceEntryFeeWaiverCollection = new ClearanceEntryFeeWaiverCollection();
			iter = value.getClearanceEntryFeeWaiverCollection().iterator();
			while (iter.hasNext())
			{
				clearanceEntryFeeWaiverCollection.add(new ClearanceEntryFeeWaiver((ClearanceEntryFeeWaiver) iter.next()));
			}
		}
		/// <summary>
		/// Assigns the given collections directly instead of copying each element as the copy
		/// constructor does. rawData still starts empty.
		/// </summary>
		public SurchargeData(ExtraService es, ClearanceEntryFeeCollection _clearanceEntryFeeCollection, ClearanceEntryFeeWaiverCollection _clearanceEntryFeeWaiverCollection) : base(es)
		{
			rawData = new java.util.Hashtable();
			clearanceEntryFeeCollection = _clearanceEntryFeeCollection;
			clearanceEntryFeeWaiverCollection = _clearanceEntryFeeWaiverCollection;
		}
		/// <summary>
		/// Compares the inherited part first, then each collection, stopping as soon as returnValue
		/// turns false. Elements are matched by position, so fees [A,B] and [B,A] are unequal. Two
		/// null collections count as equal. rawData plays no part in the result.
		/// </summary>
		virtual public bool equals(SurchargeData value) 
		{
			bool returnValue = true;
			if (returnValue)
			{
				returnValue = base.equals(value);
			}
			if (returnValue)
			{
				if (value.getClearanceEntryFeeCollection() != null && clearanceEntryFeeCollection != null)
				{
					// Checking the sizes first guarantees that the second array is long enough for
					// the index loop.
					if (clearanceEntryFeeCollection.size() == value.getClearanceEntryFeeCollection().size())
					{
						ClearanceEntryFee[] clearanceEntryFeeArray1 = clearanceEntryFeeCollection.toArray();
						ClearanceEntryFee[] clearanceEntryFeeArray2 = value.getClearanceEntryFeeCollection().toArray();
						for (int i = 0; i < clearanceEntryFeeArray1.Length; i++)
						{
							if (!clearanceEntryFeeArray1[i].equals(clearanceEntryFeeArray2[i]))
							{
								returnValue = false;
								break;
							}
						}
					}
					else
					{
						returnValue = false;
					}
				}
				else if (value.getClearanceEntryFeeCollection() != null || clearanceEntryFeeCollection != null)
				{
					// Reached when exactly one side's collection is null.
					returnValue = false;
				}
			}
			if (returnValue)
			{
				// The waiver collection follows the same rules: both null is equal, one null is
				// unequal, and otherwise elements are compared by position.
				if (value.getClearanceEntryFeeWaiverCollection() != null && clearanceEntryFeeWaiverCollection != null)
				{
					if (clearanceEntryFeeWaiverCollection.size() == value.getClearanceEntryFeeWaiverCollection().size())
					{
						ClearanceEntryFeeWaiver[] clearanceEntryFeeWaiverArray1 = clearanceEntryFeeWaiverCollection.toArray();
						ClearanceEntryFeeWaiver[] clearanceEntryFeeWaiverArray2 = value.getClearanceEntryFeeWaiverCollection().toArray();
						for (int i = 0; i < clearanceEntryFeeWaiverArray1.Length; i++)
						{
							if (!clearanceEntryFeeWaiverArray1[i].equals(clearanceEntryFeeWaiverArray2[i]))
							{
								returnValue = false;
								break;
							}
						}
					}
					else
					{
						returnValue = false;
					}
				}
				else if (value.getClearanceEntryFeeWaiverCollection() != null || clearanceEntryFeeWaiverCollection != null)
				{
					returnValue = false;
				}
			}
			return returnValue;
		}
		/// <summary> Get the Clearance Entry Fee</summary>
		/// <value> ClearanceEntryFeeCollection
		/// </value>
		virtual public ClearanceEntryFeeCollection getClearanceEntryFeeCollection() 
		{
			return clearanceEntryFeeCollection;
		}
		/// <summary> Sets the Clearance Entry Fee collection</summary>
		virtual public void setClearanceEntryFeeCollection(ClearanceEntryFeeCollection _clearanceEntryFeeCollection) 
		{
			clearanceEntryFeeCollection = _clearanceEntryFeeCollection;
		}
		/// <summary> Get the Clearance Entry FeeWavier Collection</summary>
		/// <value> ClearanceEntryFeeWaiver
		/// </value>
		virtual public ClearanceEntryFeeWaiverCollection getClearanceEntryFeeWaiverCollection() 
		{
			return clearanceEntryFeeWaiverCollection;
		}
		/// <summary> Sets the Clearance Entry Fee Waiver Collection</summary>
		virtual public void setClearanceEntryFeeWaiverCollection(ClearanceEntryFeeWaiverCollection _clearanceEntryFeeWaiverCollection) 
		{
			clearanceEntryFeeWaiverCollection = _clearanceEntryFeeWaiverCollection;
		}
		/// <summary>
		/// Returns 0.0 when the code is absent, so a missing code and a stored zero amount give the
		/// same result.
		/// </summary>
		virtual public double getGroundExtraServiceAmount(string code) 
		{
			double returnValue = 0.0;
			GroundExtraService groundData = (GroundExtraService) rawData.get(code);
			if (groundData != null)
			{
				returnValue = groundData.getAmount();
			}
			return returnValue;
		}
		/// <summary>
		/// Returns -1.0 when the factor is absent, which lets callers tell a missing factor apart
		/// from a stored zero.
		/// </summary>
		virtual public double getAkOver70Factor() 
		{
			double returnValue = - 1.0;
			GroundExtraService groundData = (GroundExtraService) rawData.get(ESC_AKAOV70FAC);
			if (groundData != null)
			{
				returnValue = groundData.getAmount();
			}
			return returnValue;
		}
		public virtual void updateGroundExtraService(GroundExtraServiceCollection col, GroundExtraServiceCollection listCol)
		{
			// '\0' marks that no operating company has been found yet. If both collections are
			// null or empty it stays '\0', and none of the company-gated codes below are applied.
			char company = '\0';
			string type;
			GroundExtraService groundData;
			if (col != null && col.size() > 0)
			{
				// The company comes only from the first character of the first record's operating
				// company. An empty operating-company string would throw here.
				company = col.get(0).getOperatingCompany()[0];
				for (int index = 0; index < col.size(); index++)
				{
					groundData = col.get(index);
					type = groundData.getType().Trim();
					// put replaces any earlier entry, so a later record in col with the same
					// trimmed type overwrites an earlier one, as does an entry left from a
					// previous call.
					rawData.put(type, groundData);
				}
			}
			if (listCol != null && listCol.size() > 0)
			{
				// listCol supplies the company only when col was null or empty.
				if (company == '\0')
					company = listCol.get(0).getOperatingCompany()[0];
				for (int index = 0; index < listCol.size(); index++)
				{
					groundData = listCol.get(index);
					type = groundData.getType().Trim();
					// listCol only fills types that are still missing. For example, if col holds
					// RESIDENT at 3.0 and listCol holds RESIDENT at 2.5, the map keeps 3.0.
					if (!(rawData.containsKey(type)))
						rawData.put(type, groundData);
				}
			}
			// Walks the whole map, including entries left from earlier calls, and runs independent
			// ifs for each key. Order only matters where two keys feed the same setter: MWTCDASCAP
			// and MWTDASCAP both call setCommercialDasCap, so whichever the Hashtable yields last
			// wins.
			java.util.Iterator iter=rawData.entrySet().iterator();
			{
				while (iter.hasNext()) 
				{
					java.util.Map.Entry entry = (java.util.Map.Entry) iter.next();
					string key = (string) entry.getKey();
					GroundExtraService gservice = (GroundExtraService) entry.getValue();
					logger.debug("SD type is '" + key + "', amount = " + gservice.getAmount());
					if (key.Equals(ESC_ADDRCORR2))
					{
						this.setAddrCorr2ndRate(gservice.getAmount());
					}
					if (key.Equals(ESC_ADDRCORRM))
					{
						this.setAddrCorrMaxRate(gservice.getAmount());
					}
					if (key.Equals(ESC_ADDRCORR))
					{
						this.setAddrCorrRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTASIGCAP))
					{
						this.setAdultSignatureCap(gservice.getAmount());
					}
					if (key.Equals(ESC_ADULT_SIGN))
					{
						this.setAdultSignatureRate(gservice.getAmount());
					}
					if (key.Equals(ESC_AHS_DIM))
					{
						this.setAhsDim(gservice.getAmount());
					}
					if (key.Equals(ESC_AHS_WGT))
					{
						this.setAhsWeight(gservice.getAmount());
					}
					if (key.Equals(ESC_AKAOVR70))
					{
						this.setAlaskaOver70(gservice.getAmount());
					}
					if (key.Equals(ESC_AKAUND70R))
					{
						this.setAlaskaUnder70r(gservice.getAmount());
					}
					if (key.Equals(ESC_AKAUND70RR))
					{
						this.setAlaskaUnder70rr(gservice.getAmount());
					}
					if (key.Equals(ESC_AOD))
					{
						this.setAodRate(gservice.getAmount());
					}
					// One CALL_TAG_M amount sets both the standard and the residential call tag
					// rate.
					if (key.Equals(ESC_CALL_TAG_M))
					{
						this.setCallTagRate(gservice.getAmount());
						this.setResiCallTagRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTCCODCAP))
					{
						this.setCashCodCap(gservice.getAmount());
					}
					if (key.Equals(ESC_CCOD_PCTM))
					{
						this.setCashCodPctMin(gservice.getAmount());
					}
					if (key.Equals(ESC_CCOD_PCT))
					{
						this.setCashCodPctRate(gservice.getAmount());
					}
					if (key.Equals(ESC_CCOD_ZIP))
					{
						this.setCashCodZipRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTCODCAP))
					{
						this.setCodCap(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTCDASCAP))
					{
						this.setCommercialDasCap(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTDASCAP))
					{
						this.setCommercialDasCap(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_F1))
					{
						this.setConsRtnFillRateA(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_F2))
					{
						this.setConsRtnFillRateB(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_F3))
					{
						this.setConsRtnFillRateC(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_F4))
					{
						this.setConsRtnFillRateD(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_F5))
					{
						this.setConsRtnFillRateE(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_OVS))
					{
						this.setConsRtnOvszRate(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_P1))
					{
						this.setConsRtnPkgRateA(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_P2))
					{
						this.setConsRtnPkgRateB(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_P3))
					{
						this.setConsRtnPkgRateC(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_P4))
					{
						this.setConsRtnPkgRateD(gservice.getAmount());
					}
					if (key.Equals(ESC_CONRTN_P5))
					{
						this.setConsRtnPkgRateE(gservice.getAmount());
					}
					if (key.Equals(ESC_DECVALMIN))
					{
						this.setDecValueMin(gservice.getAmount());
					}
					if (key.Equals(ESC_DECVAL))
					{
						this.setDecValueRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTDSIGCAP))
					{
						this.setDirectSignatureCap(gservice.getAmount());
					}
					if (key.Equals(ESC_DIR_SIGN))
					{
						this.setDirectSignatureRate(gservice.getAmount());
					}
					// One CALL_TAG_E amount sets both the standard and the residential electronic
					// call tag rate.
					if (key.Equals(ESC_CALL_TAG_E))
					{
						this.setElectronicCallTagRate(gservice.getAmount());
						this.setResiElectronicCallTagRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTECODCAP))
					{
						this.setElectronicCodCap(gservice.getAmount());
					}
					if (key.Equals(ESC_HAWAII_RTE))
					{
						this.setHawaiiRate(gservice.getAmount());
					}
					if (key.Equals(ESC_HAZMAT))
					{
						this.setHazMatRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTISIGCAP))
					{
						this.setIndirectSignatureCap(gservice.getAmount());
					}
					if (key.Equals(ESC_INDIR_SIGN))
					{
						this.setIndirectSignatureRate(gservice.getAmount());
					}
					if (key.Equals(ESC_INTRACAN6A))
					{
						this.setIntraCanadaZone6A(gservice.getAmount());
					}
					if (key.Equals(ESC_INTRACAN6B))
					{
						this.setIntraCanadaZone6B(gservice.getAmount());
					}
					if (key.Equals(ESC_INTRACAN6C))
					{
						this.setIntraCanadaZone6C(gservice.getAmount());
					}
					if (key.Equals(ESC_INTRACAN6D))
					{
						this.setIntraCanadaZone6D(gservice.getAmount());
					}
					if (key.Equals(ESC_INTRAOAHU))
					{
						this.setIntraOahu(gservice.getAmount());
					}
					if (key.Equals(ESC_INVACCTR))
					{
						this.setInvalidAccountRate(gservice.getAmount());
					}
					if (key.Equals(ESC_LAB_OVR70))
					{
						this.setLabradorOver70(gservice.getAmount());
					}
					if (key.Equals(ESC_LAB_UND70))
					{
						this.setLabradorUnder70(gservice.getAmount());
					}
					if (key.Equals(ESC_NETR_XMIT))
					{
						this.setNetrXmitRate(gservice.getAmount());
					}
					if (key.Equals(ESC_OVERSIZED))
					{
						this.setOversizedRate(gservice.getAmount());
					}
					if (key.Equals(ESC_150_PLUS))
					{
						this.setOverweightRate(gservice.getAmount());
					}
					if (key.Equals(ESC_MWTRESCAP))
					{
						this.setResidentialCap(gservice.getAmount());
					}
					if (key.Equals(ESC_RESIDENT))
					{
						this.setResidentialRate(gservice.getAmount());
					}
					if (key.Equals(ESC_RES_RURAL))
					{
						this.setResidentialRuralRate(gservice.getAmount());
					}
					if (key.Equals(ESC_RTN_MGR))
					{
						this.setRtnMgrRate(gservice.getAmount());
					}
					if (key.Equals(ESC_SPEC_PKG))
					{
						this.setSpecialPkgRate(gservice.getAmount());
					}
					if (key.Equals(ESC_WKLYPICK))
					{
						this.setWklyPickupRate(gservice.getAmount());
					}
					if (key.Equals(ESC_WKLYPICKM))
					{
						this.setWpuMinInvRate(gservice.getAmount());
					}
					// The same code can route to different setters depending on the company. COD
					// goes to setCodRate when the company is 'G' and to setFhdCod when it is 'H';
					// for any other company character, COD sets nothing.
					if ((company.Equals('G')) && (key.Equals(ESC_COD)))
					{
						this.setCodRate(gservice.getAmount());
					}
					if ((company.Equals('G')) && (key.Equals(ESC_COM_DAS)))
					{
						this.setCommlDasRate(gservice.getAmount());
					}
					if ((company.Equals('G')) && (key.Equals(ESC_ECOD_24)))
					{
						this.setEcod24Rate(gservice.getAmount());
					}
					if ((company.Equals('G')) && (key.Equals(ESC_WK_ECOD_24)))
					{
						this.setWklyEcod24Rate(gservice.getAmount());
					}
					if ((company.Equals('G')) && (key.Equals(ESC_ECOD_48)))
					{
						this.setEcod48Rate(gservice.getAmount());
					}
					if ((company.Equals('G')) && (key.Equals(ESC_WK_ECOD_48)))
					{
						this.setWklyEcod48Rate(gservice.getAmount());
					}
					// These five codes take effect only when the company is 'H'.
					if ((company.Equals('H')) && (key.Equals(ESC_SPEC_TIME)))
					{
						this.setFhdAppointment(gservice.getAmount());
					}
					if ((company.Equals('H')) && (key.Equals(ESC_COD)))
					{
						this.setFhdCod(gservice.getAmount());
					}
					if ((company.Equals('H')) && (key.Equals(ESC_SPEC_DATE)))
					{
						this.setFhdDateCertain(gservice.getAmount());
					}
					if ((company.Equals('H')) && (key.Equals(ESC_EVENING)))
					{
						this.setFhdEveHomDel(gservice.getAmount());
					}
					if ((company.Equals('H')) && (key.Equals(ESC_SIGNATURE)))
					{
						this.setFhdSigHomDel(gservice.getAmount());
					}
				}
			}
		}
		/// <summary>
		/// Any opco other than 'G' gets the FHD prefix, and the tier is appended in decimal. For
		/// example, ('G', true, 2) gives "GRDRES2" and ('X', false, 5) gives "FHDCOM5".
		/// </summary>
		public static string dasAmountCode(char opco, bool isResi, int tier)
		{
			string das;
			if (opco == 'G')
				das = "GRD";
			else
				das = "FHD";
			if (isResi)
				das = das + "RES";
			else
				das = das + "COM";
			das = das + tier;
			return das;
		}
		/// <summary>
		/// Builds the same code as dasAmountCode and then appends "CAP". For example, ('H', false,
		/// 3) gives "FHDCOM3CAP".
		/// </summary>
		public static string dasCapCode(char opco, bool isResi, int tier)
		{
			string das;
			if (opco == 'G')
				das = "GRD";
			else
				das = "FHD";
			if (isResi)
				das = das + "RES";
			else
				das = das + "COM";
			das = das + tier + "CAP";
			return das;
		}
		/// <summary>
		/// Runs before the type is first used, so logger is set before updateGroundExtraService can
		/// log.
		/// </summary>
		static SurchargeData()
		{
			logger = Logger.getLogger("com.priravik.rate.ground.Entities.SurchargeData");
		}
	}
}
