/*
 * Reads extra service rate rows from the extra_service table, filtered by origin country,
 * destination country, operating company and extra service code, and maps each row to an
 * ExtraService with 84 values. load and lookUpExtraServices run the same select list and mapping.
 * They differ in the order of their parameters and WHERE terms, and in where the result collection
 * is built and returned. Both borrow a connection from the helper and wrap any SQLException as
 * RatingException 208 with the driver's message. In finally, both close the result set and
 * statement before handing the connection back with putConnection.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.ground.dao.sybase
{
	public class ExtraServiceDataAccess : com.priravik.rate.ground.dao.ExtraServiceDataAccessInterface
	{
		/// <summary>
		/// Only stores the helper; no connection is taken until a query runs.
		/// </summary>
		public ExtraServiceDataAccess(com.priravik.rate.ground.dao.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		/// <summary>
		/// Parameters are bound by position to the WHERE clause: 1 is the origin country, 2 the
		/// destination country, 3 the operating company and 4 the extra service code. All four
		/// terms are equalities joined by AND, so only rows matching every value come back. If the
		/// table holds several rows for the same four values, each becomes its own entry.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.ExtraServiceCollection load(string originCountryCode, string destinationCountryCode, string operatingCompany, string extraServiceCode)
		{
			global::java.sql.Connection connection = null;
			global::java.sql.PreparedStatement preparedStatement = null;
			global::java.sql.ResultSet resultSet = null;
			try
			{
				// If getConnection fails, connection stays null and finally skips putConnection,
				// since there is nothing to hand back.
				connection = helper.getConnection();
				// The select list fixes the read positions below: columns 1 to 4 are keys read as
				// strings, and columns 5 to 84 are amounts read as doubles. Adding, removing or
				// moving a column here without renumbering every getter call after it would shift
				// values into the wrong setters.
				preparedStatement = connection.prepareStatement("select extra_service_code,operating_company,origin_country_code,destination_country_code,call_tag_rate,electronic_call_tag_rate,cod_rate,ecod_24_rate,ecod_48_rate,wkly_ecod_24_rate,wkly_ecod_48_rate,aod_rate,dec_value_rate,addr_corr_rate,addr_corr_2nd_rate,addr_corr_max_rate,wkly_pickup_rate,wpu_min_inv_rate,residential_rate,residential_rural_rate,haz_mat_rate,overweight_rate,oversized_rate,special_pkg_rate,cash_cod_pct_rate,cash_cod_pct_min,netr_xmit_rate,rtn_mgr_rate,fhd_sig_hom_del,fhd_date_certain,fhd_appointment,fhd_cod,fhd_haz_mat,fhd_pkg_over_70_lbs,fhd_eve_hom_del,apod_rate,fhd_apod_rate,direct_signature_rate,indirect_signature_rate,adult_signature_rate,cash_cod_zip_rate,cons_rtn_pkg_rate_a,cons_rtn_pkg_rate_b,cons_rtn_pkg_rate_c,cons_rtn_pkg_rate_d,cons_rtn_pkg_rate_e,cons_rtn_fill_rate_a,cons_rtn_fill_rate_b,cons_rtn_fill_rate_c,cons_rtn_fill_rate_d,cons_rtn_fill_rate_e,cons_rtn_ovsz_rate,comml_das_rate,labrador_over_70,labrador_under_70,hawaii_rate,alaska_over_70,alaska_under_70_r,alaska_under_70_rr,intra_oahu,intra_canada_zone6_a,intra_canada_zone6_b,intra_canada_zone6_c,intra_canada_zone6_d,unauth_over_rate,dec_value_min,invalid_account_rate,res_call_tag_rate,res_elec_call_tag_rate,res_cap_amt,comml_das_cap_amt,res_das_cap_amt,cod_cap_amt,cash_cod_cap_amt,elect_cod_cap_amt,dir_sig_cap_amt,indirect_sig_cap_amt,adult_sig_cap_amt,ocl_pu_fut_day_auto_amt,ocl_pu_smda_auto_amt,ocl_pu_fut_day_cus_svc_amt,ocl_pu_smda_cus_svc_amt,ahs_weight_amt,ahs_dim_amt from extra_service WHERE origin_country_code = ? AND destination_country_code = ? AND operating_company = ? AND extra_service_code = ?");
				preparedStatement.setString(1, originCountryCode);
				preparedStatement.setString(2, destinationCountryCode);
				preparedStatement.setString(3, operatingCompany);
				preparedStatement.setString(4, extraServiceCode);
				// A fresh collection for each call; when no row matches, the loop never runs and
				// this empty collection, not null, is returned.
				com.priravik.rate.ground.Entities.ExtraServiceCollection extraServiceCollection = new com.priravik.rate.ground.Entities.ExtraServiceCollection();
				resultSet = preparedStatement.executeQuery();
				com.priravik.rate.ground.Entities.ExtraService extraService = null;
				// Each row gets its own new ExtraService, so no two entries in the collection
				// share an instance.
				while (resultSet.next())
				{
				    extraService = new com.priravik.rate.ground.Entities.ExtraService();
					// Key columns come back through getString, which under JDBC gives null for a
					// SQL NULL.
					extraService.setExtraServiceCode(resultSet.getString(1));
				    extraService.setOperatingCompany(resultSet.getString(2));
				    extraService.setOriginCountryCode(resultSet.getString(3));
				    extraService.setDestinationCountryCode(resultSet.getString(4));
				    // Under JDBC, getDouble returns 0 for a SQL NULL, so from here on an amount
				    // missing in the table cannot be told apart from a stored 0.
				    extraService.setCallTagRate(resultSet.getDouble(5));
				    extraService.setElectronicCallTagRate(resultSet.getDouble(6));
				    extraService.setCodRate(resultSet.getDouble(7));
				    extraService.setEcod24Rate(resultSet.getDouble(8));
				    extraService.setEcod48Rate(resultSet.getDouble(9));
				    extraService.setWklyEcod24Rate(resultSet.getDouble(10));
				    extraService.setWklyEcod48Rate(resultSet.getDouble(11));
				    extraService.setAodRate(resultSet.getDouble(12));
				    extraService.setDecValueRate(resultSet.getDouble(13));
				    extraService.setAddrCorrRate(resultSet.getDouble(14));
				    extraService.setAddrCorr2ndRate(resultSet.getDouble(15));
				    extraService.setAddrCorrMaxRate(resultSet.getDouble(16));
				    extraService.setWklyPickupRate(resultSet.getDouble(17));
				    extraService.setWpuMinInvRate(resultSet.getDouble(18));
				    extraService.setResidentialRate(resultSet.getDouble(19));
				    extraService.setResidentialRuralRate(resultSet.getDouble(20));
				    extraService.setHazMatRate(resultSet.getDouble(21));
				    extraService.setOverweightRate(resultSet.getDouble(22));
				    extraService.setOversizedRate(resultSet.getDouble(23));
				    extraService.setSpecialPkgRate(resultSet.getDouble(24));
				    extraService.setCashCodPctRate(resultSet.getDouble(25));
				    extraService.setCashCodPctMin(resultSet.getDouble(26));
				    extraService.setNetrXmitRate(resultSet.getDouble(27));
				    extraService.setRtnMgrRate(resultSet.getDouble(28));
				    extraService.setFhdSigHomDel(resultSet.getDouble(29));
				    extraService.setFhdDateCertain(resultSet.getDouble(30));
				    extraService.setFhdAppointment(resultSet.getDouble(31));
				    extraService.setFhdCod(resultSet.getDouble(32));
				    extraService.setFhdHazMat(resultSet.getDouble(33));
				    extraService.setFhdPkgOver70Lbs(resultSet.getDouble(34));
				    extraService.setFhdEveHomDel(resultSet.getDouble(35));
				    extraService.setApodRate(resultSet.getDouble(36));
				    extraService.setFhdApodRate(resultSet.getDouble(37));
				    extraService.setDirectSignatureRate(resultSet.getDouble(38));
				    extraService.setIndirectSignatureRate(resultSet.getDouble(39));
				    extraService.setAdultSignatureRate(resultSet.getDouble(40));
				    extraService.setCashCodZipRate(resultSet.getDouble(41));
				    // Columns 42 to 46 and 47 to 51 are two runs of five lettered variants, A to
				    // E, and each letter goes to the setter with the same letter; the letters must
				    // stay aligned, because a swap would raise no error.
				    extraService.setConsRtnPkgRateA(resultSet.getDouble(42));
				    extraService.setConsRtnPkgRateB(resultSet.getDouble(43));
				    extraService.setConsRtnPkgRateC(resultSet.getDouble(44));
				    extraService.setConsRtnPkgRateD(resultSet.getDouble(45));
				    extraService.setConsRtnPkgRateE(resultSet.getDouble(46));
				    extraService.setConsRtnFillRateA(resultSet.getDouble(47));
				    extraService.setConsRtnFillRateB(resultSet.getDouble(48));
				    extraService.setConsRtnFillRateC(resultSet.getDouble(49));
				    extraService.setConsRtnFillRateD(resultSet.getDouble(50));
				    extraService.setConsRtnFillRateE(resultSet.getDouble(51));
				    extraService.setConsRtnOvszRate(resultSet.getDouble(52));
				    extraService.setCommlDasRate(resultSet.getDouble(53));
				    extraService.setLabradorOver70(resultSet.getDouble(54));
				    extraService.setLabradorUnder70(resultSet.getDouble(55));
				    extraService.setHawaiiRate(resultSet.getDouble(56));
				    // Column names and setter names differ in places, as alaska_under_70_r going
				    // to setAlaskaUnder70r here; when renumbering, match by position in the select
				    // list, not by name.
				    extraService.setAlaskaOver70(resultSet.getDouble(57));
				    extraService.setAlaskaUnder70r(resultSet.getDouble(58));
				    extraService.setAlaskaUnder70rr(resultSet.getDouble(59));
				    extraService.setIntraOahu(resultSet.getDouble(60));
				    extraService.setIntraCanadaZone6A(resultSet.getDouble(61));
				    extraService.setIntraCanadaZone6B(resultSet.getDouble(62));
				    extraService.setIntraCanadaZone6C(resultSet.getDouble(63));
				    extraService.setIntraCanadaZone6D(resultSet.getDouble(64));
				    extraService.setUnauthOverRate(resultSet.getDouble(65));
				    extraService.setDecValueMin(resultSet.getDouble(66));
				    extraService.setInvalidAccountRate(resultSet.getDouble(67));
				    // Columns 68 and 69, res_call_tag_rate and res_elec_call_tag_rate, feed
				    // setResiCallTagRate and setResiElectronicCallTagRate.
				    extraService.setResiCallTagRate(resultSet.getDouble(68));
				    extraService.setResiElectronicCallTagRate(resultSet.getDouble(69));
				    // Columns 70 to 78 are the columns ending in _cap_amt, and they go to setters
				    // ending in Cap, one per column, in the same order as the select list.
				    extraService.setResidentialCap(resultSet.getDouble(70));
				    extraService.setCommercialDasCap(resultSet.getDouble(71));
				    extraService.setResidentialDasCap(resultSet.getDouble(72));
				    extraService.setCodCap(resultSet.getDouble(73));
				    extraService.setCashCodCap(resultSet.getDouble(74));
				    extraService.setElectronicCodCap(resultSet.getDouble(75));
				    extraService.setDirectSignatureCap(resultSet.getDouble(76));
				    extraService.setIndirectSignatureCap(resultSet.getDouble(77));
				    extraService.setAdultSignatureCap(resultSet.getDouble(78));
				    // Columns 79 to 82 are the four ocl_pu amounts, and 83 and 84 are the two ahs
				    // amounts, the last positions in the select list.
				    extraService.setOncallPickupFutureDayAutomation(resultSet.getDouble(79));
				    extraService.setOncallPickupSameDayAutomation(resultSet.getDouble(80));
				    extraService.setOncallPickupFutureDayCustSvc(resultSet.getDouble(81));
				    extraService.setOncallPickupSameDayCustSvc(resultSet.getDouble(82));
				    extraService.setAhsWeight(resultSet.getDouble(83));
				    extraService.setAhsDim(resultSet.getDouble(84));
				    extraServiceCollection.add(extraService);
				}
				// Returning inside try still runs finally, so the result set, the statement and
				// the connection are released before the caller receives the collection.
				return extraServiceCollection;
			}
			catch (global::java.sql.SQLException sql_Exception)
			{
				// The SQLException itself is not kept; only its message text travels in the
				// RatingException, with code 208 shared by both queries here and by
				// ClearanceEntryFeeDataAccess.
				throw new com.priravik.rate.RatingException(208, sql_Exception.getMessage());
			}
			finally
			{
				// Release runs in reverse order of opening: the result set first, then the
				// statement, then the connection goes back to the helper. Each close swallows its
				// own SQLException, so one failure neither hides the exception already thrown nor
				// keeps the later steps from running.
				if (resultSet != null)
				{
					try
					{
						resultSet.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (preparedStatement != null)
				{
					try
					{
						preparedStatement.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				// The connection is handed back through putConnection instead of being closed,
				// which leaves its reuse to the helper.
				if (connection != null)
					helper.putConnection(connection);
			}
		}

		/// <summary>
		/// Same query as load, but with the WHERE terms in a different order, so the arguments bind
		/// differently: 1 is the extra service code, 2 the operating company, 3 the origin country
		/// and 4 the destination country. A caller moving from load to this method must reorder its
		/// arguments. Passing them as for load compares each value against the wrong column and
		/// will usually match no row.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.ExtraServiceCollection lookUpExtraServices(string extraServiceCode, string operatingCompany, string originCountryCode, string destinationCountryCode)
		{
			// Created before try so that the method can return it after finally; on any SQL error
			// the catch throws first, and the caller never sees this collection.
			com.priravik.rate.ground.Entities.ExtraServiceCollection extraServiceCollection = new com.priravik.rate.ground.Entities.ExtraServiceCollection();
			global::java.sql.Connection connection = null;
			global::java.sql.PreparedStatement preparedStatement = null;
			global::java.sql.ResultSet resultSet = null;
			try
			{
				connection = helper.getConnection();
				// This select list must stay identical to the one in load, because both methods
				// read the same 84 positions into the same setters; a change made to one query
				// alone would make the two methods fill ExtraService differently.
				preparedStatement = connection.prepareStatement("select extra_service_code,operating_company,origin_country_code,destination_country_code,call_tag_rate,electronic_call_tag_rate,cod_rate,ecod_24_rate,ecod_48_rate,wkly_ecod_24_rate,wkly_ecod_48_rate,aod_rate,dec_value_rate,addr_corr_rate,addr_corr_2nd_rate,addr_corr_max_rate,wkly_pickup_rate,wpu_min_inv_rate,residential_rate,residential_rural_rate,haz_mat_rate,overweight_rate,oversized_rate,special_pkg_rate,cash_cod_pct_rate,cash_cod_pct_min,netr_xmit_rate,rtn_mgr_rate,fhd_sig_hom_del,fhd_date_certain,fhd_appointment,fhd_cod,fhd_haz_mat,fhd_pkg_over_70_lbs,fhd_eve_hom_del,apod_rate,fhd_apod_rate,direct_signature_rate,indirect_signature_rate,adult_signature_rate,cash_cod_zip_rate,cons_rtn_pkg_rate_a,cons_rtn_pkg_rate_b,cons_rtn_pkg_rate_c,cons_rtn_pkg_rate_d,cons_rtn_pkg_rate_e,cons_rtn_fill_rate_a,cons_rtn_fill_rate_b,cons_rtn_fill_rate_c,cons_rtn_fill_rate_d,cons_rtn_fill_rate_e,cons_rtn_ovsz_rate,comml_das_rate,labrador_over_70,labrador_under_70,hawaii_rate,alaska_over_70,alaska_under_70_r,alaska_under_70_rr,intra_oahu,intra_canada_zone6_a,intra_canada_zone6_b,intra_canada_zone6_c,intra_canada_zone6_d,unauth_over_rate,dec_value_min,invalid_account_rate,res_call_tag_rate,res_elec_call_tag_rate,res_cap_amt,comml_das_cap_amt,res_das_cap_amt,cod_cap_amt,cash_cod_cap_amt,elect_cod_cap_amt,dir_sig_cap_amt,indirect_sig_cap_amt,adult_sig_cap_amt,ocl_pu_fut_day_auto_amt,ocl_pu_smda_auto_amt,ocl_pu_fut_day_cus_svc_amt,ocl_pu_smda_cus_svc_amt,ahs_weight_amt,ahs_dim_amt from extra_service WHERE extra_service_code = ? AND operating_company = ? AND origin_country_code = ? AND destination_country_code = ?");
				// The binding order here follows the WHERE clause of this query, not the one in
				// load.
				preparedStatement.setString(1, extraServiceCode);
				preparedStatement.setString(2, operatingCompany);
				preparedStatement.setString(3, originCountryCode);
				preparedStatement.setString(4, destinationCountryCode);
				extraServiceCollection = new com.priravik.rate.ground.Entities.ExtraServiceCollection();
				resultSet = preparedStatement.executeQuery();
				com.priravik.rate.ground.Entities.ExtraService extraService = null;
				// With no matching row, the loop never runs and the empty collection goes back to
				// the caller; with duplicate rows for the same four keys, each row becomes its own
				// entry.
				while (resultSet.next())
				{
				    extraService = new com.priravik.rate.ground.Entities.ExtraService();
					extraService.setExtraServiceCode(resultSet.getString(1));
				    extraService.setOperatingCompany(resultSet.getString(2));
				    extraService.setOriginCountryCode(resultSet.getString(3));
				    extraService.setDestinationCountryCode(resultSet.getString(4));
				    // As in load, getDouble turns a SQL NULL into 0 for every amount from column 5
				    // on.
				    extraService.setCallTagRate(resultSet.getDouble(5));
				    extraService.setElectronicCallTagRate(resultSet.getDouble(6));
				    extraService.setCodRate(resultSet.getDouble(7));
				    extraService.setEcod24Rate(resultSet.getDouble(8));
				    extraService.setEcod48Rate(resultSet.getDouble(9));
				    extraService.setWklyEcod24Rate(resultSet.getDouble(10));
				    extraService.setWklyEcod48Rate(resultSet.getDouble(11));
				    extraService.setAodRate(resultSet.getDouble(12));
				    extraService.setDecValueRate(resultSet.getDouble(13));
				    extraService.setAddrCorrRate(resultSet.getDouble(14));
				    extraService.setAddrCorr2ndRate(resultSet.getDouble(15));
				    extraService.setAddrCorrMaxRate(resultSet.getDouble(16));
				    extraService.setWklyPickupRate(resultSet.getDouble(17));
				    extraService.setWpuMinInvRate(resultSet.getDouble(18));
				    extraService.setResidentialRate(resultSet.getDouble(19));
				    extraService.setResidentialRuralRate(resultSet.getDouble(20));
				    extraService.setHazMatRate(resultSet.getDouble(21));
				    extraService.setOverweightRate(resultSet.getDouble(22));
				    extraService.setOversizedRate(resultSet.getDouble(23));
				    extraService.setSpecialPkgRate(resultSet.getDouble(24));
				    extraService.setCashCodPctRate(resultSet.getDouble(25));
				    extraService.setCashCodPctMin(resultSet.getDouble(26));
				    extraService.setNetrXmitRate(resultSet.getDouble(27));
				    extraService.setRtnMgrRate(resultSet.getDouble(28));
				    extraService.setFhdSigHomDel(resultSet.getDouble(29));
				    extraService.setFhdDateCertain(resultSet.getDouble(30));
				    extraService.setFhdAppointment(resultSet.getDouble(31));
				    extraService.setFhdCod(resultSet.getDouble(32));
				    extraService.setFhdHazMat(resultSet.getDouble(33));
				    extraService.setFhdPkgOver70Lbs(resultSet.getDouble(34));
				    extraService.setFhdEveHomDel(resultSet.getDouble(35));
				    extraService.setApodRate(resultSet.getDouble(36));
				    extraService.setFhdApodRate(resultSet.getDouble(37));
				    extraService.setDirectSignatureRate(resultSet.getDouble(38));
				    extraService.setIndirectSignatureRate(resultSet.getDouble(39));
				    extraService.setAdultSignatureRate(resultSet.getDouble(40));
				    extraService.setCashCodZipRate(resultSet.getDouble(41));
				    // The A to E runs at columns 42 to 51 must stay letter-aligned with their
				    // setters here, exactly as in load.
				    extraService.setConsRtnPkgRateA(resultSet.getDouble(42));
				    extraService.setConsRtnPkgRateB(resultSet.getDouble(43));
				    extraService.setConsRtnPkgRateC(resultSet.getDouble(44));
				    extraService.setConsRtnPkgRateD(resultSet.getDouble(45));
				    extraService.setConsRtnPkgRateE(resultSet.getDouble(46));
				    extraService.setConsRtnFillRateA(resultSet.getDouble(47));
				    extraService.setConsRtnFillRateB(resultSet.getDouble(48));
				    extraService.setConsRtnFillRateC(resultSet.getDouble(49));
				    extraService.setConsRtnFillRateD(resultSet.getDouble(50));
				    extraService.setConsRtnFillRateE(resultSet.getDouble(51));
				    extraService.setConsRtnOvszRate(resultSet.getDouble(52));
				    extraService.setCommlDasRate(resultSet.getDouble(53));
				    extraService.setLabradorOver70(resultSet.getDouble(54));
				    extraService.setLabradorUnder70(resultSet.getDouble(55));
				    extraService.setHawaiiRate(resultSet.getDouble(56));
				    extraService.setAlaskaOver70(resultSet.getDouble(57));
				    extraService.setAlaskaUnder70r(resultSet.getDouble(58));
				    extraService.setAlaskaUnder70rr(resultSet.getDouble(59));
				    extraService.setIntraOahu(resultSet.getDouble(60));
				    extraService.setIntraCanadaZone6A(resultSet.getDouble(61));
				    extraService.setIntraCanadaZone6B(resultSet.getDouble(62));
				    extraService.setIntraCanadaZone6C(resultSet.getDouble(63));
				    extraService.setIntraCanadaZone6D(resultSet.getDouble(64));
				    extraService.setUnauthOverRate(resultSet.getDouble(65));
				    extraService.setDecValueMin(resultSet.getDouble(66));
				    extraService.setInvalidAccountRate(resultSet.getDouble(67));
				    extraService.setResiCallTagRate(resultSet.getDouble(68));
				    extraService.setResiElectronicCallTagRate(resultSet.getDouble(69));
				    // Columns 70 to 84, the cap, ocl_pu and ahs amounts, close the mapping in the
				    // same order as load.
				    extraService.setResidentialCap(resultSet.getDouble(70));
				    extraService.setCommercialDasCap(resultSet.getDouble(71));
				    extraService.setResidentialDasCap(resultSet.getDouble(72));
				    extraService.setCodCap(resultSet.getDouble(73));
				    extraService.setCashCodCap(resultSet.getDouble(74));
				    extraService.setElectronicCodCap(resultSet.getDouble(75));
				    extraService.setDirectSignatureCap(resultSet.getDouble(76));
				    extraService.setIndirectSignatureCap(resultSet.getDouble(77));
				    extraService.setAdultSignatureCap(resultSet.getDouble(78));
				    extraService.setOncallPickupFutureDayAutomation(resultSet.getDouble(79));
				    extraService.setOncallPickupSameDayAutomation(resultSet.getDouble(80));
				    extraService.setOncallPickupFutureDayCustSvc(resultSet.getDouble(81));
				    extraService.setOncallPickupSameDayCustSvc(resultSet.getDouble(82));
				    extraService.setAhsWeight(resultSet.getDouble(83));
				    extraService.setAhsDim(resultSet.getDouble(84));
				    extraServiceCollection.add(extraService);
				}
			}
			catch (global::java.sql.SQLException sql_Exception)
			{
				// Wrapped the same way as in load, so the code 208 alone does not say which of the
				// two queries failed.
				throw new com.priravik.rate.RatingException(208, sql_Exception.getMessage());
			}
			finally
			{
				// Same release order as load: the result set, then the statement, then the
				// connection, with close failures swallowed.
				if (resultSet != null)
				{
					try
					{
						resultSet.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (preparedStatement != null)
				{
					try
					{
						preparedStatement.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				// A null connection means getConnection never returned one, so there is nothing to
				// hand back.
				if (connection != null)
					helper.putConnection(connection);
			}
			// Reached only when no exception escaped; the finally block has already released the
			// database resources.
			return extraServiceCollection;
		}

		/// <summary>
		/// Returns the shallow field copy from base.MemberwiseClone, so the copy shares the same
		/// helper and with it the same connection source.
		/// </summary>
		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Source of every connection used by both queries; it is set once in the constructor.
		/// </summary>
		private DataAccessHelper helper;
	}
}
