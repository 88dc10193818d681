/*
 * Reads and writes the extra-service rate records for one origin country, destination country,
 * operating company and service code. They are kept as a '~'-delimited text table, with an
 * optional binary copy beside it. load is the entry point: it caches each result under a key built
 * from the four values and, on a miss, calls fileload. fileload uses the '.txt.bin' copy when it
 * is newer than the text; otherwise it parses the text and then writes a fresh binary copy through
 * saveBinary. The text path finds fields by column name and the binary path by position, so
 * saveBinary and loadBinary must write and read slots in the same order.
 */
using com.priravik.rate;
using com.priravik.rate.util;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.ground.dao;
using System;
using java.io;

namespace com.priravik.rate.ground.dao.file
{
	/// <summary>
	/// load takes the data directory and the result cache from the helper held by the base class.
	/// The other methods work on whatever file name or stream they are given.
	/// </summary>
	public class ExtraServiceDataAccess : FileDataAccessBase, ExtraServiceDataAccessInterface
	{

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="helper">DataAccessHelper</param>
		public ExtraServiceDataAccess(DataAccessHelper helper) : base(helper)
		{
		}
	
		/// <summary>
		/// Load data
		/// </summary>
		public virtual ExtraServiceCollection load(String originCountryCode, String destinationCountryCode, String operatingCompany, String extraServiceCode)
			  
		{
			// Builds both the cache key and the base file name by joining the four values with
			// '-', with no extension; fileload adds '.txt' later. Example: origin US, destination
			// CA, company C and code X give <dataDir>/shared/extra_service-US-CA-C-X, read from
			// ...X.txt or ...X.txt.bin. C# concatenation turns a null argument into an empty part,
			// as in ...-US-CA--X.
			String filename = helper.getDataDirectory() + "/shared/extra_service" + "-" + originCountryCode + "-" + destinationCountryCode + "-" + operatingCompany + "-" + extraServiceCode;
			// On a hit no file is touched, so edits made to the text or binary file after the
			// first load are not seen through this method while the entry stays cached.
			ExtraServiceCollection c = (ExtraServiceCollection)helper.getCache().get(filename);
			if (c == null)
			{
				// A missing text file gives an empty collection, and that is cached too. Later
				// calls for the same key return it empty without looking at the disk again.
				c = fileload(filename);
				helper.getCache().put(filename, c);
			}
			return c;
		}
		
		/// <summary>
		/// Loads the text data into an ExtraServiceCollection.
		/// </summary>
		public virtual ExtraServiceCollection fileload(String filename)
			  
		{
			// The one-argument form uses the binary copy when it is the fresher file, and writes a
			// new one after parsing the text.
			return fileload(filename, true); // default to saving/loading binary versions of items
		}
			
		/// <summary>
		/// Loads the text data into an ExtraServiceCollection.
		/// </summary>
		public virtual ExtraServiceCollection fileload(String filename, bool binary)
			  
		{
			ExtraService o = null;
			// Returned in every outcome except an I/O failure. It stays empty when the text file
			// is missing or holds only a header line.
			ExtraServiceCollection c = new ExtraServiceCollection();

			// Normalises the name so that 'x' and 'x.txt' (extension in any case) both mean x.txt;
			// the binary copy is that name plus '.bin'.
			if (!filename.ToLower().EndsWith(".txt"))
				filename = filename + ".txt";

			if (binary) 
			{
				File binFileInfo = new File(filename + ".bin");
				if (binFileInfo.exists()) 
				{
					File txtFileInfo = new File(filename);
					// The binary copy is taken only when it is strictly newer than the text file;
					// equal timestamps fall through to parsing the text. java.io.File.lastModified
					// gives 0 for a file that does not exist, so a .bin with no text file beside
					// it is still loaded.
					if (txtFileInfo.lastModified() < binFileInfo.lastModified()) {
						// The name already ends in '.txt' here, so loadBinary keeps it and only
						// appends '.bin', reaching the same file checked above.
						return loadBinary(filename);
					}
				}
			}

			BufferedReader r = null;
			String[] columns = null;
			try
			{
				// A missing text file throws FileNotFoundException here. It is caught below and
				// the empty collection is returned before any binary copy is written.
				r = new BufferedReader(new FileReader(filename));
				// The first line is the header. Its names are the keys getValueFromFile uses for
				// every later row, so columns may appear in any order, and its length decides
				// which optional fields below are read.
				String entry = r.readLine();             
				columns = Text.split(entry, '~');
				// Each pass consumes one line as one record, until the reader reports no more
				// input ready.
				while (r.ready())
				{
					entry = r.readLine();
					String[] data = Text.split(entry, '~');
					// A fresh object per row. Each field is looked up by its header name, and
					// numeric ones go through Text.parseDouble.
					o = new ExtraService();
					o.setExtraServiceCode(getValueFromFile(columns, data, "extra_service_code"));
					o.setOperatingCompany(getValueFromFile(columns, data, "operating_company"));
					o.setOriginCountryCode(getValueFromFile(columns, data, "origin_country_code"));
					o.setDestinationCountryCode(getValueFromFile(columns, data, "destination_country_code"));
					o.setCallTagRate(Text.parseDouble(getValueFromFile(columns, data, "call_tag_rate")));
					o.setElectronicCallTagRate(Text.parseDouble(getValueFromFile(columns, data, "electronic_call_tag_rate")));
					o.setCodRate(Text.parseDouble(getValueFromFile(columns, data, "cod_rate")));
					o.setEcod24Rate(Text.parseDouble(getValueFromFile(columns, data, "ecod_24_rate")));
					o.setEcod48Rate(Text.parseDouble(getValueFromFile(columns, data, "ecod_48_rate")));
					o.setWklyEcod24Rate(Text.parseDouble(getValueFromFile(columns, data, "wkly_ecod_24_rate")));
					o.setWklyEcod48Rate(Text.parseDouble(getValueFromFile(columns, data, "wkly_ecod_48_rate")));
					o.setAodRate(Text.parseDouble(getValueFromFile(columns, data, "aod_rate")));
					o.setDecValueRate(Text.parseDouble(getValueFromFile(columns, data, "dec_value_rate")));
					o.setAddrCorrRate(Text.parseDouble(getValueFromFile(columns, data, "addr_corr_rate")));
					o.setAddrCorr2ndRate(Text.parseDouble(getValueFromFile(columns, data, "addr_corr_2nd_rate")));
					o.setAddrCorrMaxRate(Text.parseDouble(getValueFromFile(columns, data, "addr_corr_max_rate")));
					o.setWklyPickupRate(Text.parseDouble(getValueFromFile(columns, data, "wkly_pickup_rate")));
					o.setWpuMinInvRate(Text.parseDouble(getValueFromFile(columns, data, "wpu_min_inv_rate")));
					o.setResidentialRate(Text.parseDouble(getValueFromFile(columns, data, "residential_rate")));
					o.setResidentialRuralRate(Text.parseDouble(getValueFromFile(columns, data, "residential_rural_rate")));
					o.setHazMatRate(Text.parseDouble(getValueFromFile(columns, data, "haz_mat_rate")));
					o.setOverweightRate(Text.parseDouble(getValueFromFile(columns, data, "overweight_rate")));
					o.setOversizedRate(Text.parseDouble(getValueFromFile(columns, data, "oversized_rate")));
					o.setSpecialPkgRate(Text.parseDouble(getValueFromFile(columns, data, "special_pkg_rate")));
					o.setCashCodPctRate(Text.parseDouble(getValueFromFile(columns, data, "cash_cod_pct_rate")));
					o.setCashCodPctMin(Text.parseDouble(getValueFromFile(columns, data, "cash_cod_pct_min")));
					o.setNetrXmitRate(Text.parseDouble(getValueFromFile(columns, data, "netr_xmit_rate")));
					o.setRtnMgrRate(Text.parseDouble(getValueFromFile(columns, data, "rtn_mgr_rate")));
					o.setFhdSigHomDel(Text.parseDouble(getValueFromFile(columns, data, "fhd_sig_hom_del")));
					o.setFhdDateCertain(Text.parseDouble(getValueFromFile(columns, data, "fhd_date_certain")));
					o.setFhdAppointment(Text.parseDouble(getValueFromFile(columns, data, "fhd_appointment")));
					o.setFhdCod(Text.parseDouble(getValueFromFile(columns, data, "fhd_cod")));
					o.setFhdHazMat(Text.parseDouble(getValueFromFile(columns, data, "fhd_haz_mat")));
					o.setFhdPkgOver70Lbs(Text.parseDouble(getValueFromFile(columns, data, "fhd_pkg_over_70_lbs")));
					o.setFhdEveHomDel(Text.parseDouble(getValueFromFile(columns, data, "fhd_eve_hom_del")));
					o.setApodRate(Text.parseDouble(getValueFromFile(columns, data, "apod_rate")));
					o.setFhdApodRate(Text.parseDouble(getValueFromFile(columns, data, "fhd_apod_rate")));
					o.setDirectSignatureRate(Text.parseDouble(getValueFromFile(columns, data, "direct_signature_rate")));
					o.setIndirectSignatureRate(Text.parseDouble(getValueFromFile(columns, data, "indirect_signature_rate")));
					o.setAdultSignatureRate(Text.parseDouble(getValueFromFile(columns, data, "adult_signature_rate")));
					o.setCashCodZipRate(Text.parseDouble(getValueFromFile(columns, data, "cash_cod_zip_rate")));
					o.setConsRtnPkgRateA(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_pkg_rate_a")));
					o.setConsRtnPkgRateB(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_pkg_rate_b")));
					o.setConsRtnPkgRateC(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_pkg_rate_c")));
					o.setConsRtnPkgRateD(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_pkg_rate_d")));
					o.setConsRtnPkgRateE(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_pkg_rate_e")));
					o.setConsRtnFillRateA(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_fill_rate_a")));
					o.setConsRtnFillRateB(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_fill_rate_b")));
					o.setConsRtnFillRateC(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_fill_rate_c")));
					o.setConsRtnFillRateD(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_fill_rate_d")));
					o.setConsRtnFillRateE(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_fill_rate_e")));
					o.setConsRtnOvszRate(Text.parseDouble(getValueFromFile(columns, data, "cons_rtn_ovsz_rate")));
					o.setCommlDasRate(Text.parseDouble(getValueFromFile(columns, data, "comml_das_rate")));
					o.setLabradorOver70(Text.parseDouble(getValueFromFile(columns, data, "labrador_over_70")));
					o.setLabradorUnder70(Text.parseDouble(getValueFromFile(columns, data, "labrador_under_70")));
					o.setHawaiiRate(Text.parseDouble(getValueFromFile(columns, data, "hawaii_rate")));
					o.setAlaskaOver70(Text.parseDouble(getValueFromFile(columns, data, "alaska_over_70")));
					o.setAlaskaUnder70r(Text.parseDouble(getValueFromFile(columns, data, "alaska_under_70_r")));
					o.setAlaskaUnder70rr(Text.parseDouble(getValueFromFile(columns, data, "alaska_under_70_rr")));
					o.setIntraOahu(Text.parseDouble(getValueFromFile(columns, data, "intra_oahu")));
					o.setIntraCanadaZone6A(Text.parseDouble(getValueFromFile(columns, data, "intra_canada_zone6_a")));
					o.setIntraCanadaZone6B(Text.parseDouble(getValueFromFile(columns, data, "intra_canada_zone6_b")));
					o.setIntraCanadaZone6C(Text.parseDouble(getValueFromFile(columns, data, "intra_canada_zone6_c")));
					o.setIntraCanadaZone6D(Text.parseDouble(getValueFromFile(columns, data, "intra_canada_zone6_d")));
					o.setUnauthOverRate(Text.parseDouble(getValueFromFile(columns, data, "unauth_over_rate")));
					o.setDecValueMin(Text.parseDouble(getValueFromFile(columns, data, "dec_value_min")));
					o.setInvalidAccountRate(Text.parseDouble(getValueFromFile(columns, data, "invalid_account_rate")));
					o.setResiCallTagRate(Text.parseDouble(getValueFromFile(columns, data, "res_call_tag_rate")));
					o.setResiElectronicCallTagRate(Text.parseDouble(getValueFromFile(columns, data, "res_elec_call_tag_rate")));
					// Cap columns are optional and detected by header length alone. res_cap_amt is
					// the 70th name in the full header, so a file with 69 columns gets 999 for
					// this and every cap below. Each later threshold is one higher, matching that
					// column's position. Example: a 75-column header reads the caps up to
					// elect_cod_cap_amt and sets 999 for the three signature caps.
					if (columns.Length >= 70)
						o.setResidentialCap(Text.parseDouble(getValueFromFile(columns, data, "res_cap_amt")));
					else
						o.setResidentialCap(999);
					if (columns.Length >= 71)
						o.setCommercialDasCap(Text.parseDouble(getValueFromFile(columns, data, "comml_das_cap_amt")));
					else
						o.setCommercialDasCap(999);
					if (columns.Length >= 72)
						o.setResidentialDasCap(Text.parseDouble(getValueFromFile(columns, data, "res_das_cap_amt")));
					else
						o.setResidentialDasCap(999);
					if (columns.Length >= 73)
						o.setCodCap(Text.parseDouble(getValueFromFile(columns, data, "cod_cap_amt")));
					else
						o.setCodCap(999);
					if (columns.Length >= 74)
						o.setCashCodCap(Text.parseDouble(getValueFromFile(columns, data, "cash_cod_cap_amt")));
					else
						o.setCashCodCap(999);
					if (columns.Length >= 75)
						o.setElectronicCodCap(Text.parseDouble(getValueFromFile(columns, data, "elect_cod_cap_amt")));
					else
						o.setElectronicCodCap(999);
					if (columns.Length >= 76)
						o.setDirectSignatureCap(Text.parseDouble(getValueFromFile(columns, data, "dir_sig_cap_amt")));
					else
						o.setDirectSignatureCap(999);
					if (columns.Length >= 77)
						o.setIndirectSignatureCap(Text.parseDouble(getValueFromFile(columns, data, "indirect_sig_cap_amt")));
					else
						o.setIndirectSignatureCap(999);
					if (columns.Length >= 78)
						o.setAdultSignatureCap(Text.parseDouble(getValueFromFile(columns, data, "adult_sig_cap_amt")));
					else
						o.setAdultSignatureCap(999);
					// The four on-call pickup amounts are set to 0 when reading text. Their
					// columns (79th to 82nd in the full header) are never looked up here, though
					// save writes them.
					o.setOncallPickupFutureDayAutomation(0);
					o.setOncallPickupSameDayAutomation(0);
					o.setOncallPickupFutureDayCustSvc(0);
					o.setOncallPickupSameDayCustSvc(0);
					// ahs_weight_amt and ahs_dim_amt are the 83rd and 84th names of the full
					// header. A header too short to reach either gets 7.50 for it.
					if (columns.Length >= 83)
						o.setAhsWeight(Text.parseDouble(getValueFromFile(columns, data, "ahs_weight_amt")));
					else
						o.setAhsWeight(7.50);
					if (columns.Length >= 84)
						o.setAhsDim(Text.parseDouble(getValueFromFile(columns, data, "ahs_dim_amt")));
					else
						o.setAhsDim(7.50);
					c.add(o);
				}
			}
			catch (FileNotFoundException fnfe)
			{
				// Data doesn't exist
				return c;
			}
			catch (IOException ioe)
			{				
				// Any other read failure aborts the load and drops the rows parsed so far. Because
				// the exception propagates, load caches nothing for the key.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// Closing is best effort: a failure to close is swallowed, so it cannot replace
				// the result or an exception already on its way out.
				try
				{
				    if (r != null) r.close();
				}
				catch (IOException ioeIgnored)
				{
				   // nothing to do
				}
			}

			// Reached only after the text was parsed without error, so the binary copy reflects a
			// complete read of the current text. Writing it now gives the .bin a later
			// modification time than the text, so the next fileload takes the binary path until
			// the text changes.
			if (binary)
			{
				try
				{
					saveBinary(c, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}

			return c;
		}

		/// <summary>
		/// Saves a collection of entities to a file
		/// </summary> 
		public virtual void save(ExtraServiceCollection c, String filename) 
			  
		{
			// Defaults to the binary form, so this overload does not write the text file.
			save(c, filename, true); // default to reading/writing in binary version
		}
		
		/// <summary>
		/// Writes the binary form straight into the caller's zip stream, and filename is not used.
		/// The caller must have started a zip entry before calling and closes the stream itself,
		/// because saveBinary leaves a ZipOutputStream open.
		/// </summary>
		public virtual void save(ExtraServiceCollection c, String filename, java.util.zip.ZipOutputStream @out)
			  
		{
			saveBinary(c, @out);
		}

		/// <summary>
		/// Saves a collection of entities to a file
		/// </summary> 
		public virtual void save(ExtraServiceCollection c, String filename, bool binary) 
			  
		{

            // In binary mode the data goes to the ".txt.bin" name that fileload and loadBinary
            // read.
            if (binary)
            {
                try
                {
                    saveBinary(c, filename);
                }
                catch (IOException ioe)
                {
                    throw new RatingException(208, "Unable to access Ground data", ioe);
                }
                return;
            } else {
        	    PrintStream p = null;
				try
				{
					// Uses the same '.txt' normalisation as fileload, so a later fileload reads
					// what this writes.
					if (!filename.ToLower().EndsWith(".txt"))
						filename = filename + ".txt";
					// FileOutputStream replaces any existing text file. A .txt.bin beside it is
					// not rewritten, but it is used only when strictly newer than the text, so
					// fileload will parse this new text instead.
					p = new PrintStream(new FileOutputStream(filename));
					// Header of all 84 column names, in the same order as the values in each
					// record line below. fileload finds values by these names, so a new field
					// needs its name here and its value at the matching position in the line.
					p.println("extra_service_code~operating_company~origin_country_code~destination_country_code~call_tag_rate~electronic_call_tag_rate~cod_rate~ecod_24_rate~ecod_48_rate~wkly_ecod_24_rate~wkly_ecod_48_rate~aod_rate~dec_value_rate~addr_corr_rate~addr_corr_2nd_rate~addr_corr_max_rate~wkly_pickup_rate~wpu_min_inv_rate~residential_rate~residential_rural_rate~haz_mat_rate~overweight_rate~oversized_rate~special_pkg_rate~cash_cod_pct_rate~cash_cod_pct_min~netr_xmit_rate~rtn_mgr_rate~fhd_sig_hom_del~fhd_date_certain~fhd_appointment~fhd_cod~fhd_haz_mat~fhd_pkg_over_70_lbs~fhd_eve_hom_del~apod_rate~fhd_apod_rate~direct_signature_rate~indirect_signature_rate~adult_signature_rate~cash_cod_zip_rate~cons_rtn_pkg_rate_a~cons_rtn_pkg_rate_b~cons_rtn_pkg_rate_c~cons_rtn_pkg_rate_d~cons_rtn_pkg_rate_e~cons_rtn_fill_rate_a~cons_rtn_fill_rate_b~cons_rtn_fill_rate_c~cons_rtn_fill_rate_d~cons_rtn_fill_rate_e~cons_rtn_ovsz_rate~comml_das_rate~labrador_over_70~labrador_under_70~hawaii_rate~alaska_over_70~alaska_under_70_r~alaska_under_70_rr~intra_oahu~intra_canada_zone6_a~intra_canada_zone6_b~intra_canada_zone6_c~intra_canada_zone6_d~unauth_over_rate~dec_value_min~invalid_account_rate~res_call_tag_rate~res_elec_call_tag_rate~res_cap_amt~comml_das_cap_amt~res_das_cap_amt~cod_cap_amt~cash_cod_cap_amt~elect_cod_cap_amt~dir_sig_cap_amt~indirect_sig_cap_amt~adult_sig_cap_amt~ocl_pu_fut_day_auto_amt~ocl_pu_smda_auto_amt~ocl_pu_fut_day_cus_svc_amt~ocl_pu_smda_cus_svc_amt~ahs_weight_amt~ahs_dim_amt");
					// Each record becomes one line: the four strings go through safeString, then
					// each number through Java's Double.toString, which writes 2.5 as "2.5" and 0
					// as "0.0".
					java.util.Iterator angler = c.iterator();
					String entry = "";
					while (angler.hasNext())
					{
						ExtraService o = (ExtraService)angler.next();
						entry += safeString(o.getExtraServiceCode());
						entry += "~" + safeString(o.getOperatingCompany());
						entry += "~" + safeString(o.getOriginCountryCode());
						entry += "~" + safeString(o.getDestinationCountryCode());
						entry += "~" + java.lang.Double.toString(o.getCallTagRate());
						entry += "~" + java.lang.Double.toString(o.getElectronicCallTagRate());
						entry += "~" + java.lang.Double.toString(o.getCodRate());
						entry += "~" + java.lang.Double.toString(o.getEcod24Rate());
						entry += "~" + java.lang.Double.toString(o.getEcod48Rate());
						entry += "~" + java.lang.Double.toString(o.getWklyEcod24Rate());
						entry += "~" + java.lang.Double.toString(o.getWklyEcod48Rate());
						entry += "~" + java.lang.Double.toString(o.getAodRate());
						entry += "~" + java.lang.Double.toString(o.getDecValueRate());
						entry += "~" + java.lang.Double.toString(o.getAddrCorrRate());
						entry += "~" + java.lang.Double.toString(o.getAddrCorr2ndRate());
						entry += "~" + java.lang.Double.toString(o.getAddrCorrMaxRate());
						entry += "~" + java.lang.Double.toString(o.getWklyPickupRate());
						entry += "~" + java.lang.Double.toString(o.getWpuMinInvRate());
						entry += "~" + java.lang.Double.toString(o.getResidentialRate());
						entry += "~" + java.lang.Double.toString(o.getResidentialRuralRate());
						entry += "~" + java.lang.Double.toString(o.getHazMatRate());
						entry += "~" + java.lang.Double.toString(o.getOverweightRate());
						entry += "~" + java.lang.Double.toString(o.getOversizedRate());
						entry += "~" + java.lang.Double.toString(o.getSpecialPkgRate());
						entry += "~" + java.lang.Double.toString(o.getCashCodPctRate());
						entry += "~" + java.lang.Double.toString(o.getCashCodPctMin());
						entry += "~" + java.lang.Double.toString(o.getNetrXmitRate());
						entry += "~" + java.lang.Double.toString(o.getRtnMgrRate());
						entry += "~" + java.lang.Double.toString(o.getFhdSigHomDel());
						entry += "~" + java.lang.Double.toString(o.getFhdDateCertain());
						entry += "~" + java.lang.Double.toString(o.getFhdAppointment());
						entry += "~" + java.lang.Double.toString(o.getFhdCod());
						entry += "~" + java.lang.Double.toString(o.getFhdHazMat());
						entry += "~" + java.lang.Double.toString(o.getFhdPkgOver70Lbs());
						entry += "~" + java.lang.Double.toString(o.getFhdEveHomDel());
						entry += "~" + java.lang.Double.toString(o.getApodRate());
						entry += "~" + java.lang.Double.toString(o.getFhdApodRate());
						entry += "~" + java.lang.Double.toString(o.getDirectSignatureRate());
						entry += "~" + java.lang.Double.toString(o.getIndirectSignatureRate());
						entry += "~" + java.lang.Double.toString(o.getAdultSignatureRate());
						entry += "~" + java.lang.Double.toString(o.getCashCodZipRate());
						entry += "~" + java.lang.Double.toString(o.getConsRtnPkgRateA());
						entry += "~" + java.lang.Double.toString(o.getConsRtnPkgRateB());
						entry += "~" + java.lang.Double.toString(o.getConsRtnPkgRateC());
						entry += "~" + java.lang.Double.toString(o.getConsRtnPkgRateD());
						entry += "~" + java.lang.Double.toString(o.getConsRtnPkgRateE());
						entry += "~" + java.lang.Double.toString(o.getConsRtnFillRateA());
						entry += "~" + java.lang.Double.toString(o.getConsRtnFillRateB());
						entry += "~" + java.lang.Double.toString(o.getConsRtnFillRateC());
						entry += "~" + java.lang.Double.toString(o.getConsRtnFillRateD());
						entry += "~" + java.lang.Double.toString(o.getConsRtnFillRateE());
						entry += "~" + java.lang.Double.toString(o.getConsRtnOvszRate());
						entry += "~" + java.lang.Double.toString(o.getCommlDasRate());
						entry += "~" + java.lang.Double.toString(o.getLabradorOver70());
						entry += "~" + java.lang.Double.toString(o.getLabradorUnder70());
						entry += "~" + java.lang.Double.toString(o.getHawaiiRate());
						entry += "~" + java.lang.Double.toString(o.getAlaskaOver70());
						entry += "~" + java.lang.Double.toString(o.getAlaskaUnder70r());
						entry += "~" + java.lang.Double.toString(o.getAlaskaUnder70rr());
						entry += "~" + java.lang.Double.toString(o.getIntraOahu());
						entry += "~" + java.lang.Double.toString(o.getIntraCanadaZone6A());
						entry += "~" + java.lang.Double.toString(o.getIntraCanadaZone6B());
						entry += "~" + java.lang.Double.toString(o.getIntraCanadaZone6C());
						entry += "~" + java.lang.Double.toString(o.getIntraCanadaZone6D());
						entry += "~" + java.lang.Double.toString(o.getUnauthOverRate());
						entry += "~" + java.lang.Double.toString(o.getDecValueMin());
						entry += "~" + java.lang.Double.toString(o.getInvalidAccountRate());
						entry += "~" + java.lang.Double.toString(o.getResiCallTagRate());
						entry += "~" + java.lang.Double.toString(o.getResiElectronicCallTagRate());
						entry += "~" + java.lang.Double.toString(o.getResidentialCap());
						entry += "~" + java.lang.Double.toString(o.getCommercialDasCap());
						entry += "~" + java.lang.Double.toString(o.getResidentialDasCap());
						entry += "~" + java.lang.Double.toString(o.getCodCap());
						entry += "~" + java.lang.Double.toString(o.getCashCodCap());
						entry += "~" + java.lang.Double.toString(o.getElectronicCodCap());
						entry += "~" + java.lang.Double.toString(o.getDirectSignatureCap());
						entry += "~" + java.lang.Double.toString(o.getIndirectSignatureCap());
						entry += "~" + java.lang.Double.toString(o.getAdultSignatureCap());
						entry += "~" + java.lang.Double.toString(o.getOncallPickupFutureDayAutomation());
						entry += "~" + java.lang.Double.toString(o.getOncallPickupSameDayAutomation());
						entry += "~" + java.lang.Double.toString(o.getOncallPickupFutureDayCustSvc());
						entry += "~" + java.lang.Double.toString(o.getOncallPickupSameDayCustSvc());
						entry += "~" + java.lang.Double.toString(o.getAhsWeight());
						entry += "~" + java.lang.Double.toString(o.getAhsDim());
						p.println(entry);
						// Resets the accumulator so that each printed line holds one record only.
						entry = "";
					}
					return;
				}
				catch (IOException ioe)
				{				
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
				finally
				{
					// Closes the file on every path out of the try. The null check covers the case
					// where the file could not be opened.
					if (p != null) p.close();
				}
			}
		}

		/// <summary>
		/// Slot for packing boolean fields into one long. ExtraService has none, so 0 is written,
		/// but the long stays in every record because loadBinary reads it back and the header's
		/// first code describes it.
		/// </summary>
		private long encodeBooleans (ExtraService o)
		{
			// No booleans on this object yet
			return 0;
		}
		/// <summary>
		/// Counterpart of encodeBooleans. The caller still reads the long from the stream, which
		/// keeps the following fields aligned even though nothing is set.
		/// </summary>
		private void decodeBooleans (long packedBooleans, ExtraService o)
		{

		}

		/// <summary>
		/// Saves a collection of entities to a binary file
		/// </summary> 
		public virtual void saveBinary(ExtraServiceCollection c, String filename) 
			  
		{
			try
			{
				// Maps the name to the same .txt.bin path that fileload checks; 'a' and 'a.txt'
				// both become 'a.txt.bin'.
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				// This stream is not a ZipOutputStream, so the other overload closes it when it
				// finishes or fails.
				BufferedOutputStream os = new BufferedOutputStream(new FileOutputStream(filename));
				saveBinary(c, os);
			}
			catch (IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}

		/// <summary>
		/// Saves a collection of entities to a binary file
		/// </summary> 
		public virtual void saveBinary (ExtraServiceCollection c, OutputStream os)
			  
		{
			DataOutputStream p = null;
			try
			{
				p = new DataOutputStream(os);
				// Header of type codes, one per slot in each record, read by loadBinary's switch
				// as 2 for a long, 4 for a string and 3 for a double. The order is the booleans
				// long, then the four strings, then the numbers in write order. A new field means
				// appending a code here and a write at the end of the record, so loadBinary's
				// trailing loop can skip slots it has no setter for.
				p.writeUTF("02,04,04,04,04,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03,03");
				// Record count as a long. loadBinary reads exactly this many records, so it must
				// equal the number of records written below.
				p.writeLong((long)c.size());
				java.util.Iterator angler = c.iterator();
				while (angler.hasNext())
				{
					ExtraService o = (ExtraService)angler.next();
					// The record layout is positional, with no names or separators: these writes
					// must stay in the same order as the header codes and as the reads in
					// loadBinary.
					p.writeLong(encodeBooleans(o));
					// writeUTF writes Java's modified UTF-8 with a two-byte length prefix, so a
					// string longer than 65535 encoded bytes throws an IOException, which becomes
					// a RatingException below.
					p.writeUTF(safeString(o.getExtraServiceCode()));
					p.writeUTF(safeString(o.getOperatingCompany()));
					p.writeUTF(safeString(o.getOriginCountryCode()));
					p.writeUTF(safeString(o.getDestinationCountryCode()));
					p.writeDouble(o.getCallTagRate());
					p.writeDouble(o.getElectronicCallTagRate());
					p.writeDouble(o.getCodRate());
					p.writeDouble(o.getEcod24Rate());
					p.writeDouble(o.getEcod48Rate());
					p.writeDouble(o.getWklyEcod24Rate());
					p.writeDouble(o.getWklyEcod48Rate());
					p.writeDouble(o.getAodRate());
					p.writeDouble(o.getDecValueRate());
					p.writeDouble(o.getAddrCorrRate());
					p.writeDouble(o.getAddrCorr2ndRate());
					p.writeDouble(o.getAddrCorrMaxRate());
					p.writeDouble(o.getWklyPickupRate());
					p.writeDouble(o.getWpuMinInvRate());
					p.writeDouble(o.getResidentialRate());
					p.writeDouble(o.getResidentialRuralRate());
					p.writeDouble(o.getHazMatRate());
					p.writeDouble(o.getOverweightRate());
					p.writeDouble(o.getOversizedRate());
					p.writeDouble(o.getSpecialPkgRate());
					p.writeDouble(o.getCashCodPctRate());
					p.writeDouble(o.getCashCodPctMin());
					p.writeDouble(o.getNetrXmitRate());
					p.writeDouble(o.getRtnMgrRate());
					p.writeDouble(o.getFhdSigHomDel());
					p.writeDouble(o.getFhdDateCertain());
					p.writeDouble(o.getFhdAppointment());
					p.writeDouble(o.getFhdCod());
					p.writeDouble(o.getFhdHazMat());
					p.writeDouble(o.getFhdPkgOver70Lbs());
					p.writeDouble(o.getFhdEveHomDel());
					p.writeDouble(o.getApodRate());
					p.writeDouble(o.getFhdApodRate());
					p.writeDouble(o.getDirectSignatureRate());
					p.writeDouble(o.getIndirectSignatureRate());
					p.writeDouble(o.getAdultSignatureRate());
					p.writeDouble(o.getCashCodZipRate());
					p.writeDouble(o.getConsRtnPkgRateA());
					p.writeDouble(o.getConsRtnPkgRateB());
					p.writeDouble(o.getConsRtnPkgRateC());
					p.writeDouble(o.getConsRtnPkgRateD());
					p.writeDouble(o.getConsRtnPkgRateE());
					p.writeDouble(o.getConsRtnFillRateA());
					p.writeDouble(o.getConsRtnFillRateB());
					p.writeDouble(o.getConsRtnFillRateC());
					p.writeDouble(o.getConsRtnFillRateD());
					p.writeDouble(o.getConsRtnFillRateE());
					p.writeDouble(o.getConsRtnOvszRate());
					p.writeDouble(o.getCommlDasRate());
					p.writeDouble(o.getLabradorOver70());
					p.writeDouble(o.getLabradorUnder70());
					p.writeDouble(o.getHawaiiRate());
					p.writeDouble(o.getAlaskaOver70());
					p.writeDouble(o.getAlaskaUnder70r());
					p.writeDouble(o.getAlaskaUnder70rr());
					p.writeDouble(o.getIntraOahu());
					p.writeDouble(o.getIntraCanadaZone6A());
					p.writeDouble(o.getIntraCanadaZone6B());
					p.writeDouble(o.getIntraCanadaZone6C());
					p.writeDouble(o.getIntraCanadaZone6D());
					p.writeDouble(o.getUnauthOverRate());
					p.writeDouble(o.getDecValueMin());
					p.writeDouble(o.getInvalidAccountRate());
					p.writeDouble(o.getResiCallTagRate());
					p.writeDouble(o.getResiElectronicCallTagRate());
					p.writeDouble(o.getResidentialCap());
					p.writeDouble(o.getCommercialDasCap());
					p.writeDouble(o.getResidentialDasCap());
					p.writeDouble(o.getCodCap());
					p.writeDouble(o.getCashCodCap());
					p.writeDouble(o.getElectronicCodCap());
					p.writeDouble(o.getDirectSignatureCap());
					p.writeDouble(o.getIndirectSignatureCap());
					p.writeDouble(o.getAdultSignatureCap());
					// The on-call pickup amounts are written here even though both loaders set
					// them to 0 when reading.
					p.writeDouble(o.getOncallPickupFutureDayAutomation());
					p.writeDouble(o.getOncallPickupSameDayAutomation());
					p.writeDouble(o.getOncallPickupFutureDayCustSvc());
					p.writeDouble(o.getOncallPickupSameDayCustSvc());
					p.writeDouble(o.getAhsWeight());
					p.writeDouble(o.getAhsDim());
					
				}
				return;
			}
			catch (IOException ioe)
			{	
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// Leaves a zip stream open so the caller can keep writing entries. Any other
				// stream is closed, and closing p also closes the stream passed in. The test
				// compares the exact runtime type name, so a subclass of ZipOutputStream would be
				// closed.
				if (p != null && !os.GetType().FullName.Equals("java.util.zip.ZipOutputStream"))
				{
					try
					{
						p.close();
					}
					catch (IOException ioeIgnored) {}
				}
			}
		}

		/// <summary>
		/// Loads the binary data into an ExtraServiceCollection.
		/// </summary>
		public virtual ExtraServiceCollection loadBinary(String filename)
			  
		{
			// Stays empty when the file records a count of 0.
			ExtraServiceCollection c = new ExtraServiceCollection();

            DataInputStream p = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				// A missing .bin file throws FileNotFoundException, an IOException, so here it
				// becomes a RatingException rather than an empty result as on the text path.
				p = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));
				// The header string determines columnCount, the slot count. Every optional field below
				// depends on it, so it must be read before any record.
				String[] columnTypeCodes = Text.split(p.readUTF(), ',');
				int columnCount = columnTypeCodes.Length;
				int[] colType = new int[columnCount];
				// Each code is parsed from its two-digit text; for example, '03' becomes 3.
				for (int i = 0; i < columnCount; i++)
					colType[i] = Text.parseInt(columnTypeCodes[i]);
				// Record count written by saveBinary. Every record below is read in full before
				// the next one starts.
				long loopTo = p.readLong();
				for (long i = 0; i < loopTo; i++)
				{
					ExtraService o = new ExtraService();
					// The booleans long is read even though nothing is decoded from it, so the
					// strings that follow start at the right byte.
					decodeBooleans(p.readLong(), o);
					o.setExtraServiceCode(p.readUTF());
					o.setOperatingCompany(p.readUTF());
					o.setOriginCountryCode(p.readUTF());
					o.setDestinationCountryCode(p.readUTF());
					o.setCallTagRate(p.readDouble());
					o.setElectronicCallTagRate(p.readDouble());
					o.setCodRate(p.readDouble());
					o.setEcod24Rate(p.readDouble());
					o.setEcod48Rate(p.readDouble());
					o.setWklyEcod24Rate(p.readDouble());
					o.setWklyEcod48Rate(p.readDouble());
					o.setAodRate(p.readDouble());
					o.setDecValueRate(p.readDouble());
					o.setAddrCorrRate(p.readDouble());
					o.setAddrCorr2ndRate(p.readDouble());
					o.setAddrCorrMaxRate(p.readDouble());
					o.setWklyPickupRate(p.readDouble());
					o.setWpuMinInvRate(p.readDouble());
					o.setResidentialRate(p.readDouble());
					o.setResidentialRuralRate(p.readDouble());
					o.setHazMatRate(p.readDouble());
					o.setOverweightRate(p.readDouble());
					o.setOversizedRate(p.readDouble());
					o.setSpecialPkgRate(p.readDouble());
					o.setCashCodPctRate(p.readDouble());
					o.setCashCodPctMin(p.readDouble());
					o.setNetrXmitRate(p.readDouble());
					o.setRtnMgrRate(p.readDouble());
					o.setFhdSigHomDel(p.readDouble());
					o.setFhdDateCertain(p.readDouble());
					o.setFhdAppointment(p.readDouble());
					o.setFhdCod(p.readDouble());
					o.setFhdHazMat(p.readDouble());
					o.setFhdPkgOver70Lbs(p.readDouble());
					o.setFhdEveHomDel(p.readDouble());
					o.setApodRate(p.readDouble());
					o.setFhdApodRate(p.readDouble());
					o.setDirectSignatureRate(p.readDouble());
					o.setIndirectSignatureRate(p.readDouble());
					o.setAdultSignatureRate(p.readDouble());
					o.setCashCodZipRate(p.readDouble());
					o.setConsRtnPkgRateA(p.readDouble());
					o.setConsRtnPkgRateB(p.readDouble());
					o.setConsRtnPkgRateC(p.readDouble());
					o.setConsRtnPkgRateD(p.readDouble());
					o.setConsRtnPkgRateE(p.readDouble());
					o.setConsRtnFillRateA(p.readDouble());
					o.setConsRtnFillRateB(p.readDouble());
					o.setConsRtnFillRateC(p.readDouble());
					o.setConsRtnFillRateD(p.readDouble());
					o.setConsRtnFillRateE(p.readDouble());
					o.setConsRtnOvszRate(p.readDouble());
					o.setCommlDasRate(p.readDouble());
					o.setLabradorOver70(p.readDouble());
					o.setLabradorUnder70(p.readDouble());
					o.setHawaiiRate(p.readDouble());
					o.setAlaskaOver70(p.readDouble());
					o.setAlaskaUnder70r(p.readDouble());
					o.setAlaskaUnder70rr(p.readDouble());
					o.setIntraOahu(p.readDouble());
					o.setIntraCanadaZone6A(p.readDouble());
					o.setIntraCanadaZone6B(p.readDouble());
					o.setIntraCanadaZone6C(p.readDouble());
					o.setIntraCanadaZone6D(p.readDouble());
					o.setUnauthOverRate(p.readDouble());
					o.setDecValueMin(p.readDouble());
					o.setInvalidAccountRate(p.readDouble());
					o.setResiCallTagRate(p.readDouble());
					o.setResiElectronicCallTagRate(p.readDouble());
					// Slot indices run one ahead of text column positions because slot 0 is the
					// booleans long. So res_cap_amt (text column 70) is slot 70 and exists only
					// when the header has more than 70 codes. With a shorter header the slot was
					// never written, so nothing is read and 999 is set; the same holds for each
					// cap below.
					if (columnCount > 70)
						o.setResidentialCap(p.readDouble());
					else
						o.setResidentialCap(999);
					if (columnCount > 71)
						o.setCommercialDasCap(p.readDouble());
					else
						o.setCommercialDasCap(999);
					if (columnCount > 72)
						o.setResidentialDasCap(p.readDouble());
					else
						o.setResidentialDasCap(999);
					if (columnCount > 73)
						o.setCodCap(p.readDouble());
					else
						o.setCodCap(999);
					if (columnCount > 74)
						o.setCashCodCap(p.readDouble());
					else
						o.setCashCodCap(999);
					if (columnCount > 75)
						o.setElectronicCodCap(p.readDouble());
					else
						o.setElectronicCodCap(999);
					if (columnCount > 76)
						o.setDirectSignatureCap(p.readDouble());
					else
						o.setDirectSignatureCap(999);
					if (columnCount > 77)
						o.setIndirectSignatureCap(p.readDouble());
					else
						o.setIndirectSignatureCap(999);
					if (columnCount > 78)
						o.setAdultSignatureCap(p.readDouble());
					else
						o.setAdultSignatureCap(999);
					// Each on-call value is consumed when its slot exists, to keep the stream
					// aligned, but the field is always set to 0, matching the text loader.
					o.setOncallPickupFutureDayAutomation(0);
					if (columnCount > 79)
						p.readDouble();
					o.setOncallPickupSameDayAutomation(0);
					if (columnCount > 80)
						p.readDouble();
					o.setOncallPickupFutureDayCustSvc(0);
					if (columnCount > 81)
						p.readDouble();
					o.setOncallPickupSameDayCustSvc(0);
					if (columnCount > 82)
						p.readDouble();
					// The AHS values sit in slots 83 and 84. A header of exactly 84 codes reads
					// the weight but defaults the dim; one of 83 codes or fewer defaults both to
					// 7.50.
					if (columnCount > 83)
						o.setAhsWeight(p.readDouble());
					else
						o.setAhsWeight(7.50);
					if (columnCount > 84)
						o.setAhsDim(p.readDouble());
					else
						o.setAhsDim(7.50);
					// Slots from index 85 onward have no setter. Each is read by its type code and
					// discarded so the next record starts at the right byte; for example, a header
					// ending in one extra '04' skips one string per record.
					for (int j = 85; j < columnCount; j++)
					{
						switch (colType[j])
						{
							case 0: // Short
								p.readShort();
								break;
							case 1: // int
								p.readInt();
								break;
							case 2: // long
								p.readLong();
								break;
							case 3: // double
								p.readDouble();
								break;
							case 4: // String
								p.readUTF();
								break;
						}
					}
					c.add(o);
				}
			}
			catch (IOException ioe)
			{				
				// Any read failure aborts the whole load, including a missing file or a stream
				// that ends early. fileload does not catch this, so it reaches load and nothing is
				// cached.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if (p != null)
				{
					try
					{
						p.close();
					}
					catch (IOException ioeIgnored) {}
				}
			}
			// Reached only after every counted record has been read and the stream closed.
			return c;
		}
	
		/// <summary>
		/// Look up extra services by their key fields. This method has the same signature as the
		/// analagous method in the database version.
		/// </summary>
		public virtual ExtraServiceCollection lookUpExtraServices(String extraServiceCode, String operatingCompany, String originCountryCode, String destinationCountryCode)  
		{
			// Reorders the arguments to load's order: the service code comes first here but last
			// in load and in the file name.
			return load(originCountryCode, destinationCountryCode, operatingCompany, extraServiceCode);
		}
	}
}
