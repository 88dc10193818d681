/*
 * Loads an intra-country rate scale from a text table file. load resolves the file name and opens
 * it, then hands the first data line to dllImport, which splits it on '~' into positional fields
 * and fills an IntraCountryRateScale entity. Every later line is gathered in file order and
 * passed, with that entity, to SpecialTables.handleIntraCanadaRateTableDetails. Errors while
 * opening or reading become a RatingException with code 999.
 */
namespace com.priravik.rate.express.DataAccess
{	
	using IOException = java.io.IOException;
	using ArrayList = java.util.ArrayList;
	using IntraCountryRateScale = com.priravik.rate.express.Entities.IntraCountryRateScale;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	public partial class IntraCountryRateScaleDataAccess
    {
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 20;
		
		//-------- Constructor --------//
		public IntraCountryRateScaleDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		/// <param name="">filename
		/// </param>
		/// <throws>  RatingException When an error occurs accessing the file.  </throws>
		/// <returns> IntraCountryRateScale The scale. 
		/// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual IntraCountryRateScale load(System.String filename)
		{
			IntraCountryRateScale value = null;
			java.io.BufferedReader reader = null;
			try
			{
				// The extension test is case-insensitive because it runs on a lowered copy, while
				// the name used to open the file keeps its own case. For example, "Scale1" becomes
				// "Scale1.tbl", but "SCALE1.NEW" and "x.fut" are opened unchanged.
				System.String lower = filename.ToLower();
				if ((!lower.EndsWith(".tbl")) && (!lower.EndsWith(".new")) && (!lower.EndsWith(".fut")))
					filename = filename + ".tbl";
				 
                // Opening sits in its own try, so a missing or unreadable file fails here with
                // code 999 before any parsing starts.
                reader = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
            catch (IOException e)
			{
                throw new RatingException(999, e.getMessage());
			}
			
			try
			{
                // A first line starting with "default" is skipped by an ordinal, case-sensitive
                // test. In that case the scale record comes from the second line; otherwise it
                // comes from the first.
                System.String line = reader.readLine();
                if (line.StartsWith("default", System.StringComparison.Ordinal))
                    line = reader.readLine();
				
				// Only this one header line is parsed here; the lines that follow are passed on as
				// raw text.
				value = dllImport(line);
				
				ArrayList lines = new ArrayList();
				// Reading stops when the reader reports it is not ready or when readLine returns
				// null at end of file, whichever comes first. Lines are kept in file order, empty
				// ones included.
				while (reader.ready())
				{
					line = reader.readLine();
					if (line == null)
					{
						break;
					}
					
					lines.add(line);
				}

				// The details are applied to the same entity object that is returned below, so
				// whatever that call sets on it shows up in the result.
				SpecialTables.handleIntraCanadaRateTableDetails(value, (System.String[]) (System.Object[]) lines.toArray(new System.String[0]));
			}
			catch (IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			// Close failures are ignored; the scale has already been built, so a failed close does
			// not turn a successful load into an error.
			try
			{
				reader.close();
			}
			catch (IOException e)
			{
			}
			return value;
		}

		// Record fields: rateScale~unused~discountFlag~hwDiscountFlag~startDate~endDate~accountNumber~ratingEnableFlag~minimumCharge~heavyWeightBase~weightCode~currencyCode~idgUnitRate~idgSurcharge~idgFreeWeight~fuelChargePercent~fuelWaiver~saturdayPickup~saturdayDelivery~nonAcct~addrCorrction~opaBase~odaBase~odaRatePerWeight~maximumDiscount~declaredValueRate~declaredValueBase~declaredValueWaiver~declaredValueMax~unused2~declaredValuePerLbs~cpk1Rate~cpk1Minimum~cpk2Rate~cpk2Minimum~olRate~olMinmum~opaPerUnit~opaFreeWeight~odaFreeWeight~dcvBreak~unused6~gstPercent~pstPercent~pstMaxRate~odaWaiver~opaWaiver~PCVAmount~PCVMinimumCharge~PCVWaiver~ADGSurcharge~ADGUnitRate~ADGFreeWeight~saturdayPickupUnitRate~saturdayPickupFreeWeight~saturdayDeliveryUnitRate~saturdayDeliveryFreeWeight~resiFee~resiWaiver~oversizeFee~oversizeWaiver~overweightMinimumFee~overweightWaiver~overweightUnitRate~idgWaiver~adgWaiver~saturdayPickupWaiver~saturdayDeliveryWaiver
		public virtual Entities.IntraCountryRateScale dllImport(System.String line)
		{
			// Each index below is fixed to a position in the record layout described above, so
			// adding or removing a field in the file shifts every later value.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntraCountryRateScale entity = new Entities.IntraCountryRateScale();
			// String fields (scale, dates, account, currency) are stored as read. Single-character
			// flags keep only what Text.getFirstChar returns, and numeric fields go through
			// Text.parseInt.
			entity.setRateScale(fields[0]);
			entity.setUnused(com.priravik.rate.util.Text.getFirstChar(fields[1]));
			entity.setDiscountFlag(com.priravik.rate.util.Text.getFirstChar(fields[2]));
			entity.setHwDiscountFlag(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setStartDate(fields[4]);
			entity.setEndDate(fields[5]);
			entity.setAccountNumber(fields[6]);
			entity.setRatingEnableFlag(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			entity.setMinimumCharge(com.priravik.rate.util.Text.parseInt(fields[8]));
			entity.setHeavyWeightBase(com.priravik.rate.util.Text.parseInt(fields[9]));
			entity.setWeightCode(com.priravik.rate.util.Text.getFirstChar(fields[10]));
			entity.setCurrencyCode(fields[11]);
			entity.setIdgUnitRate(com.priravik.rate.util.Text.parseInt(fields[12]));
			entity.setIdgSurcharge(com.priravik.rate.util.Text.parseInt(fields[13]));
			entity.setIdgFreeWeight(com.priravik.rate.util.Text.parseInt(fields[14]));
			entity.setFuelChargePercent(com.priravik.rate.util.Text.parseInt(fields[15]));
			entity.setFuelWaiver(com.priravik.rate.util.Text.parseInt(fields[16]));
			entity.setSaturdayPickup(com.priravik.rate.util.Text.parseInt(fields[17]));
			entity.setSaturdayDelivery(com.priravik.rate.util.Text.parseInt(fields[18]));
			entity.setNonAcct(com.priravik.rate.util.Text.parseInt(fields[19]));
			entity.setAddrCorrction(com.priravik.rate.util.Text.parseInt(fields[20]));
			entity.setOpaBase(com.priravik.rate.util.Text.parseInt(fields[21]));
			entity.setOdaBase(com.priravik.rate.util.Text.parseInt(fields[22]));
			entity.setOdaRatePerWeight(com.priravik.rate.util.Text.parseInt(fields[23]));
			entity.setMaximumDiscount(com.priravik.rate.util.Text.parseInt(fields[24]));
			entity.setDeclaredValueRate(com.priravik.rate.util.Text.parseInt(fields[25]));
			entity.setDeclaredValueBase(com.priravik.rate.util.Text.parseInt(fields[26]));
			entity.setDeclaredValueWaiver(com.priravik.rate.util.Text.parseInt(fields[27]));
			entity.setDeclaredValueMax(com.priravik.rate.util.Text.parseInt(fields[28]));
			entity.setUnused2(com.priravik.rate.util.Text.getFirstChar(fields[29]));
			entity.setDeclaredValuePerLbs(com.priravik.rate.util.Text.parseInt(fields[30]));
			entity.setCpk1Rate(com.priravik.rate.util.Text.parseInt(fields[31]));
			entity.setCpk1Minimum(com.priravik.rate.util.Text.parseInt(fields[32]));
			entity.setCpk2Rate(com.priravik.rate.util.Text.parseInt(fields[33]));
			entity.setCpk2Minimum(com.priravik.rate.util.Text.parseInt(fields[34]));
			entity.setOlRate(com.priravik.rate.util.Text.parseInt(fields[35]));
			entity.setOlMinmum(com.priravik.rate.util.Text.parseInt(fields[36]));
			entity.setOpaPerUnit(com.priravik.rate.util.Text.parseInt(fields[37]));
			entity.setOpaFreeWeight(com.priravik.rate.util.Text.parseInt(fields[38]));
			entity.setOdaFreeWeight(com.priravik.rate.util.Text.parseInt(fields[39]));
			entity.setDcvBreak(com.priravik.rate.util.Text.parseInt(fields[40]));
			entity.setUnused6(com.priravik.rate.util.Text.getFirstChar(fields[41]));
			entity.setGstPercent(com.priravik.rate.util.Text.parseInt(fields[42]));
			entity.setPstPercent(com.priravik.rate.util.Text.parseInt(fields[43]));
			entity.setPstMaxRate(com.priravik.rate.util.Text.parseInt(fields[44]));
			entity.setOdaWaiver(com.priravik.rate.util.Text.parseInt(fields[45]));
			entity.setOpaWaiver(com.priravik.rate.util.Text.parseInt(fields[46]));
			entity.setPCVAmount(com.priravik.rate.util.Text.parseInt(fields[47]));
			entity.setPCVMinimumCharge(com.priravik.rate.util.Text.parseInt(fields[48]));
			entity.setPCVWaiver(com.priravik.rate.util.Text.parseInt(fields[49]));
			entity.setADGSurcharge(com.priravik.rate.util.Text.parseInt(fields[50]));
			entity.setADGUnitRate(com.priravik.rate.util.Text.parseInt(fields[51]));
			entity.setADGFreeWeight(com.priravik.rate.util.Text.parseInt(fields[52]));
			entity.setSaturdayPickupUnitRate(com.priravik.rate.util.Text.parseInt(fields[53]));
			entity.setSaturdayPickupFreeWeight(com.priravik.rate.util.Text.parseInt(fields[54]));
			entity.setSaturdayDeliveryUnitRate(com.priravik.rate.util.Text.parseInt(fields[55]));
			entity.setSaturdayDeliveryFreeWeight(com.priravik.rate.util.Text.parseInt(fields[56]));
			entity.setResiFee(com.priravik.rate.util.Text.parseInt(fields[57]));
			entity.setResiWaiver(com.priravik.rate.util.Text.parseInt(fields[58]));
			entity.setOversizeFee(com.priravik.rate.util.Text.parseInt(fields[59]));
			entity.setOversizeWaiver(com.priravik.rate.util.Text.parseInt(fields[60]));
			entity.setOverweightMinimumFee(com.priravik.rate.util.Text.parseInt(fields[61]));
			entity.setOverweightWaiver(com.priravik.rate.util.Text.parseInt(fields[62]));
			entity.setOverweightUnitRate(com.priravik.rate.util.Text.parseInt(fields[63]));
			entity.setIdgWaiver(com.priravik.rate.util.Text.parseInt(fields[64]));
			entity.setAdgWaiver(com.priravik.rate.util.Text.parseInt(fields[65]));
			entity.setSaturdayPickupWaiver(com.priravik.rate.util.Text.parseInt(fields[66]));
			entity.setSaturdayDeliveryWaiver(com.priravik.rate.util.Text.parseInt(fields[67]));
			return entity;
		}
	}
}
