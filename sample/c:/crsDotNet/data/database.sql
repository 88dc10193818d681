-- Ground and SmartPost rate tables for the database mode (helper.type other than ascii): the
-- tables and columns that the ground/dao/sybase and smartpost/dao/sql queries name, typed as the
-- code binds and reads them (text where it binds setString, so dates are yyyyMMdd text; integer
-- where it binds setInt or reads getInt; float8 where it reads getDouble). The rows are the file
-- sample's rows for TestClass's FXG request and the SmartPost SPPS request, and one multi_weight
-- row. Load with: psql -v ON_ERROR_STOP=1 -f database.sql

-- Ground
CREATE TABLE zip_to_zone (orig_zip int, dest_zip_low int, dest_zip_high int, zone int);
CREATE TABLE country_state_zip (cntry_cd text, eff_cntry_cd text, from_zip text, to_zip text, st_cd text, st_dscrp_ text);
CREATE TABLE service_level_info (svc_cd text, max_pkg_size int, max_pkg_1_side int, os1 int, os1_wgt int,
  os2 int, os2_wgt int, os3 int, os3_wgt int, max_pkg_wgt int, max_pkg_xy_wgt int, addl_hndlg_size int,
  orig_cntry_cd text, dest_cntry_cd text, opco text, svc_desc text, grnd_svc_cd int, max_cod_amt int,
  max_cod_cash_amt int, max_dec_val_amt int, ahs_weight int, ahs_width_dim int);
CREATE TABLE base_rate (rating_table_code text, origin_country_code text, destination_country_code text,
  zone_num int, weight int, base_rate float8, effective_date text, end_date text);
CREATE TABLE extra_service (extra_service_code text, operating_company text, origin_country_code text,
  destination_country_code text,
  call_tag_rate float8, electronic_call_tag_rate float8, cod_rate float8, ecod_24_rate float8,
  ecod_48_rate float8, wkly_ecod_24_rate float8, wkly_ecod_48_rate float8, aod_rate float8,
  dec_value_rate float8, addr_corr_rate float8, addr_corr_2nd_rate float8,
  addr_corr_max_rate float8, wkly_pickup_rate float8, wpu_min_inv_rate float8,
  residential_rate float8, residential_rural_rate float8, haz_mat_rate float8,
  overweight_rate float8, oversized_rate float8, special_pkg_rate float8, cash_cod_pct_rate float8,
  cash_cod_pct_min float8, netr_xmit_rate float8, rtn_mgr_rate float8, fhd_sig_hom_del float8,
  fhd_date_certain float8, fhd_appointment float8, fhd_cod float8, fhd_haz_mat float8,
  fhd_pkg_over_70_lbs float8, fhd_eve_hom_del float8, apod_rate float8, fhd_apod_rate float8,
  direct_signature_rate float8, indirect_signature_rate float8, adult_signature_rate float8,
  cash_cod_zip_rate float8, cons_rtn_pkg_rate_a float8, cons_rtn_pkg_rate_b float8,
  cons_rtn_pkg_rate_c float8, cons_rtn_pkg_rate_d float8, cons_rtn_pkg_rate_e float8,
  cons_rtn_fill_rate_a float8, cons_rtn_fill_rate_b float8, cons_rtn_fill_rate_c float8,
  cons_rtn_fill_rate_d float8, cons_rtn_fill_rate_e float8, cons_rtn_ovsz_rate float8,
  comml_das_rate float8, labrador_over_70 float8, labrador_under_70 float8, hawaii_rate float8,
  alaska_over_70 float8, alaska_under_70_r float8, alaska_under_70_rr float8, intra_oahu float8,
  intra_canada_zone6_a float8, intra_canada_zone6_b float8, intra_canada_zone6_c float8,
  intra_canada_zone6_d float8, unauth_over_rate float8, dec_value_min float8,
  invalid_account_rate float8, res_call_tag_rate float8, res_elec_call_tag_rate float8,
  res_cap_amt float8, comml_das_cap_amt float8, res_das_cap_amt float8, cod_cap_amt float8,
  cash_cod_cap_amt float8, elect_cod_cap_amt float8, dir_sig_cap_amt float8,
  indirect_sig_cap_amt float8, adult_sig_cap_amt float8, ocl_pu_fut_day_auto_amt float8,
  ocl_pu_smda_auto_amt float8, ocl_pu_fut_day_cus_svc_amt float8, ocl_pu_smda_cus_svc_amt float8,
  ahs_weight_amt float8, ahs_dim_amt float8
);
CREATE TABLE clrnc_entr_fee (dest_cntry_cd text, cstms_curr_type text, cstms_min_amt float8, cstms_max_amt float8,
  clrnc_entr_fee_chrg_amt float8, cstms_incre_amt float8, clrnc_entr_fee_addl_chrg_amt float8);
CREATE TABLE ground_customer_profile (account_number text, customer_type text, ship_country_code text,
  bill_country_code text, national_country_code text, rating_table_code text, extra_service_code text,
  fhd_extra_service_code text, dom_dim_divsr int, intl_dim_divsr int, os_dim_flg text, dom_dim_thrsh int,
  intl_dim_thrsh int);
CREATE TABLE ground_postal_info (cntry_cd text, pstl_cd int, ads_elig_flg boolean, cartage_elig_flg boolean,
  rural_flg boolean, sat_del_elig_flg boolean, usps_elig_flg boolean, mbg_elig_flg boolean,
  fhd_prem_svc_flg boolean, ak_urban_flg boolean, hi_urban_flg boolean, intra_oahu_flg boolean);
CREATE TABLE international_zip_to_zone (orig_cntry_cd text, dest_cntry_cd text, orig_zip_low int,
  orig_zip_high int, dest_zip_low int, dest_zip_high int, zone int, srchg_cd int);
CREATE TABLE canadian_tax (province text, tax_type text, tax_percent float8);
CREATE TABLE ground_tax (orig_cntry_cd text, orig_st_or_prov_cd text, dest_cntry_cd text, dest_st_or_prov_cd text,
  chrg_min_amt float8, chrg_max_amt float8, tax_type_cd text, tax_sub_type_cd int, tax_pct float8,
  start_dt text, end_dt text);
CREATE TABLE ground_list_fuel (operating_company_cd text, start_dt text, end_dt text, fuel_pct int);
CREATE TABLE ground_fuel_surcharge (account_nbr text, fuel_pct int, operating_company_cd text, action_cd text,
  cap_amt int, start_dt text, end_dt text);
CREATE TABLE base_discount (account_number text, service_code int, country_code text, zone_num int,
  discount_percent float8);
CREATE TABLE matrix_discount (account_number text, service_code int, country_code text, zone_num int,
  unit_of_measure text, from_weight int, to_weight int, discount_percent float8);
CREATE TABLE minimum_charge (account_number text, unit_of_measure text, zone_num int, country_code text,
  service_code int, min_pkg_weight int, min_rate float8);
CREATE TABLE earned_discount (account_number text, customer_type text, discount_cd text, service_code int,
  grace_disc_pct float8, earned_disc_pct float8, us_disc_amt float8, can_disc_amt float8,
  earned_disc_start_dt text, earned_disc_end_dt text, grace_disc_start_dt text, grace_disc_end_dt text,
  rate_expr_dt text);
CREATE TABLE multi_weight (account_number text, service_code int, country_code text, zone_num int, tier int,
  low_weight int, high_weight int, deficit_weight int, base_rate_amt float8, discount_percent float8,
  net_rate float8, min_ship_weight int, avg_pkg_weight int, min_ship_charge float8);
CREATE TABLE oversize_exceptions (account_number text, oversize_type text, oversize_lbs int, oversize_kg int);
-- The accounts that have multiweight rates.
CREATE VIEW vw_multi_weight_distinct AS SELECT DISTINCT account_number FROM multi_weight;

-- SmartPost
CREATE TABLE smartpost_base_rate (rate_tbl_cd int, origin_country_cd text, destination_country_cd text,
  zone_nbr int, unit_of_measure_cd text, wgt int, base_rate_amt int, start_dt text, end_dt text,
  last_update_tmstp text);
CREATE TABLE smartpost_das_postal (country_cd text, postal_cd int);
CREATE TABLE smartpost_extra_service (extra_svc_tbl_cd int, origin_country_cd text, destination_country_cd text,
  extra_svc_cd text, extra_svc_amt int, start_dt text, end_dt text, last_update_tmstp text);
CREATE TABLE smartpost_zip_zone (postal_type_cd text, origin_postal_cd int, max_destination_postal_cd int,
  min_destination_postal_cd int, zone_nbr int, surcharge_cd int);
CREATE TABLE smartpost_base_discount (account_nbr text, product_cd text, country_cd text, zone_nbr int,
  discount_pct int, start_dt text, end_dt text, last_update_tmstp text);
CREATE TABLE smartpost_customer_profile (account_nbr text, ship_country_cd text, origin_postal_cd int,
  rate_from_flg text, sub_lb_flg text, rate_tbl_cd int, extra_svc_tbl_cd int, last_update_tmstp text);
CREATE TABLE smartpost_earned_discount (account_nbr text, product_cd text, discount_cd text, discount_pct int,
  discount_amt int, start_dt text, end_dt text, last_update_tmstp text);
CREATE TABLE smartpost_fuel_surcharge (account_nbr text, discount_pct int, start_dt text, end_dt text,
  last_update_tmstp text);
CREATE TABLE smartpost_master_hub (hub_nm text, state_cd text, hub_id_cd text, hub_postal_cd int, hub_nbr int,
  location_id_cd text, abbr_hub_nm text, start_dt text, end_dt text, last_update_tmstp text);
CREATE TABLE smartpost_matrix_discount (account_nbr text, product_cd text, country_cd text, zone_nbr int,
  unit_of_measure_cd text, minimum_wgt int, maximum_wgt int, discount_pct int, start_dt text, end_dt text,
  last_update_tmstp text);
CREATE TABLE smartpost_minimum_charge (account_nbr text, product_cd text, country_cd text, zone_nbr int,
  minimum_rate_amt int, start_dt text, end_dt text, last_update_tmstp text);
CREATE TABLE smartpost_bal_ovr_exception (account_nbr text, oversize_type_cd text, oversize_wgt int,
  start_dt text, end_dt text, last_update_tmstp text);

-- Ground rows: TestClass's FXG 44130 US to 90210 US for account 000000000 (ground/ files).
INSERT INTO zip_to_zone VALUES (441, 430, 459, 2), (441, 100, 149, 5), (441, 900, 961, 8), (443, 430, 459, 2);
INSERT INTO country_state_zip VALUES ('US', 'US', '10000', '14999', 'NY', 'NEW YORK'),
  ('US', 'US', '43000', '45999', 'OH', 'OHIO'), ('US', 'US', '90000', '96199', 'CA', 'CALIFORNIA');
INSERT INTO service_level_info VALUES ('FXG', 165, 108, 84, 30, 108, 70, 130, 90, 150, 150, 60, 'US', 'US', 'G',
  'PRIRAVIK GROUND', 1, 25000, 5000, 50000, 70, 30);
INSERT INTO base_rate VALUES ('2010', 'US', 'US', 2, 1, 5.61, '20100101', '20991231'),
  ('2010', 'US', 'US', 5, 1, 7.02, '20100101', '20991231'), ('2010', 'US', 'US', 8, 1, 9.86, '20100101', '20991231'),
  ('2010', 'US', 'US', 8, 2, 10.54, '20100101', '20991231'), ('2010', 'US', 'US', 8, 3, 11.47, '20100101', '20991231');
INSERT INTO ground_customer_profile VALUES ('000000000', 'L', 'US', 'US', 'US', '2010', '2010', '2010', 194, 166, 'D', 5184, 5184),
  ('322235003', 'R', 'US', 'US', 'US', '2010', '2010', '2010', 194, 166, 'D', 5184, 5184);
INSERT INTO ground_list_fuel VALUES ('G', '20100101', '20991231', 725);
-- Account 123456789 has multiweight rates (FXG, zone 8, 1 to 99 lbs).
INSERT INTO multi_weight VALUES ('123456789', 1, 'US', 8, 1, 1, 99, 0, 300, 15, 255, 1, 1, 20.00);

-- SmartPost rows: SPPS 44130 US to 90210 US for shipper 123456789, rated from hub 5379 (smartpost/ files).
INSERT INTO smartpost_customer_profile VALUES ('000000000', 'US', 0, 'H', 'Y', 5, 1, ''),
  ('123456789', 'US', 0, 'H', 'Y', 5, 1, '');
INSERT INTO smartpost_fuel_surcharge VALUES ('000000000', 1250, '20240101', '20291231', '');
INSERT INTO smartpost_base_discount VALUES ('123456789', '006', 'US', 8, 1000, '20240101', '20291231', '');
INSERT INTO smartpost_master_hub VALUES ('Columbus', 'OH', '', 43217, 5185, '', '', '20200101', '20201231', ''),
  ('Cleveland', 'OH', '', 44130, 5379, '', '', '20240101', '20291231', '');
INSERT INTO smartpost_zip_zone VALUES ('600', 44130, 44999, 44000, 2, 0), ('600', 44130, 90299, 90001, 8, 0);
INSERT INTO smartpost_base_rate VALUES (5, 'US', 'US', 2, 'B', 100, 650, '20240101', '20291231', ''),
  (5, 'US', 'US', 2, 'B', 200, 725, '20240101', '20291231', ''), (5, 'US', 'US', 8, 'B', 100, 980, '20240101', '20291231', ''),
  (5, 'US', 'US', 8, 'B', 200, 1140, '20240101', '20291231', '');
