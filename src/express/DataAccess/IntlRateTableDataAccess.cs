/*
 * Reads an international rate table file into an IntlRateTable. load works out the file name,
 * opens the file and skips an optional first line that starts with "default". It parses the next
 * line as the table header through dllImport and collects every later line as a detail record. The
 * detail lines go as a string array to SpecialTables.handleIntlRateTableDetails together with the
 * header entity, which load then returns. Open and read failures surface as RatingException 999,
 * and the helper passed to the constructor is not kept.
 */
namespace com.priravik.rate.express.DataAccess
{

using IntlRateTable = com.priravik.rate.express.Entities.IntlRateTable;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using BufferedReader = java.io.BufferedReader;
using FileReader = java.io.FileReader;
using IOException = java.io.IOException;
using ArrayList = java.util.ArrayList;

public partial class IntlRateTableDataAccess
{
	/// <summary>
	/// This is the number of '~'-separated pieces dllImport splits a header into. dllImport reads
	/// every index from 0 to 71, so the value must equal the last index used plus one.
	/// </summary>
	private static int MAX_NUMBER_OF_FIELDS = 72;

	/// <summary>
	/// The constructor keeps nothing, so each call to load depends only on its filename argument.
	/// </summary>
	public IntlRateTableDataAccess(DataAccessHelper helper)
	{
	}

	public virtual IntlRateTable load(string filename)
	{
		IntlRateTable returnTable = null;
		BufferedReader bReader = null;
		// The extension test ignores case, but the name that is opened keeps the caller's case.
		// For example, "RATES.FUT" is used as given, while "rates" becomes "rates.tbl".
		string toLowerFileName = filename.ToLower();

		if (!toLowerFileName.EndsWith(".tbl") && !toLowerFileName.EndsWith(".new") 
			&& !toLowerFileName.EndsWith(".fut"))
		{
			filename = filename + ".tbl";
		}

		try
		{
			// A failure to open the file, such as a missing file, is rethrown as RatingException
			// 999 carrying the I/O message.
			bReader = new BufferedReader(new FileReader(filename));
		}
		catch (IOException fioe)
		{
			throw new RatingException(999, fioe.Message);
		}
		try
		{
			// The first line is either the header or a "default" marker. When it is the marker,
			// the following line is parsed as the header instead, so at most one marker line is
			// skipped.
			string line = bReader.readLine();

			// check for the default header line    
			if (line.StartsWith("default"))
			{
				line = bReader.readLine() ; // skip the default header line
			}
			// The header line is consumed here, so the loop below sees only detail records.
			returnTable = dllImport(line) ;
			ArrayList recordsList = new ArrayList();

			// The loop stops when the reader reports nothing ready or when readLine returns null
			// at end of file. Every line read, blank ones included, becomes one detail record,
			// kept in file order.
			while (bReader.ready())
			{
				line = bReader.readLine();
				if (line == null)
				{
					break;
				}
				recordsList.add(line);
			}//while

			// The list is copied into an array of exactly its size, in file order, and handed over
			// together with the header entity.
			SpecialTables.handleIntlRateTableDetails(returnTable, (string[]) recordsList.toArray(new string[recordsList.size()]));
		}
		catch (IOException fioe)
		{
			throw new RatingException(999, fioe.Message);
		}
		try
		{
			// Errors from close are swallowed, so a table that was fully read and processed is
			// still returned.
			bReader.close();
		}
		catch (IOException fioe)
		{
		}
		// On success this is the entity built by dllImport, after the detail handler has been
		// given it.
		return returnTable;
	}

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}

	// Record fields: tableName~serviceCode~listRateDifferencial~specRateScale~startDate~endDate~accountNumber~minimumCharge~heavyWgtBase~weightCode~currencyCode~dropoffDisc~idgCharge~adgCharge~fuelCharge~offshoreCharge~satPuChg~satDlvChg~iesPerPieceMinimum~fuelWaiver~h3Pickup~odaCharge~odaRate~opaRate~opaMinCharge~opaWaiver~maxDiscount~declValRate~declValBase~declValWaiver~declValMax~maxIntlDiscFlag~declValLb~maxIntlDiscFlag1~_100_200Minimum~ipfsPickupChg~ipfsDropMaximum~ipfsDropFlat~ipfsDropUnitAmt~ipfsHalMaximum~ipfsHalFlat~ipfsHalUnitAmt~ipfsBsoMaximum~ipfsBsoFlat~ipfsBsoUnitAmt~idgPerLbs~idgWaiver~adgPerLbs~adgWaiver~owlCharge~owlWaiver~ratingEnableFlag~odaWaiver~dcvMinimum~dspSurcharge~dspWaiver~deaSurcharge~deaWaiver~xptSurcharge~xptWaiver~crntSurcharge~crntWaiver~nbdSurcharge~nbdWaiver~ebWaiver~satDelWaiver~tpcWaiver~tpcSurcharge~dryIceSurcharge~dryIcewaiver~offshoreWaiver~saturdayPickupWaiver
	public virtual Entities.IntlRateTable dllImport(System.String line)
	{
		// Fields are mapped by position, in the order given in the record comment above. For
		// example, fields[0] is the table name and fields[71] is the Saturday pickup waiver, so
		// inserting a field shifts every later index. Text.split is capped at MAX_NUMBER_OF_FIELDS
		// pieces.
		System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
		Entities.IntlRateTable entity = new Entities.IntlRateTable();
		// Indices 0, 1, 4, 5, 6 and 10, and later 51, are stored as raw strings. No date or code
		// parsing happens here.
		entity.setTableName(fields[0]);
		entity.setServiceCode(fields[1]);
		// Amount fields go through Text.parseLong and are stored as longs.
		entity.setListRateDifferencial(com.priravik.rate.util.Text.parseLong(fields[2]));
		entity.setSpecRateScale(com.priravik.rate.util.Text.parseLong(fields[3]));
		entity.setStartDate(fields[4]);
		entity.setEndDate(fields[5]);
		entity.setAccountNumber(fields[6]);
		entity.setMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[7]));
		entity.setHeavyWgtBase(com.priravik.rate.util.Text.parseLong(fields[8]));
		// This single-character code, like the ones at indices 31 and 33, keeps only what
		// Text.getFirstChar returns.
		entity.setWeightCode(com.priravik.rate.util.Text.getFirstChar(fields[9]));
		entity.setCurrencyCode(fields[10]);
		entity.setDropoffDisc(com.priravik.rate.util.Text.parseLong(fields[11]));
		entity.setIdgCharge(com.priravik.rate.util.Text.parseLong(fields[12]));
		entity.setAdgCharge(com.priravik.rate.util.Text.parseLong(fields[13]));
		entity.setFuelCharge(com.priravik.rate.util.Text.parseLong(fields[14]));
		entity.setOffshoreCharge(com.priravik.rate.util.Text.parseLong(fields[15]));
		entity.setSatPuChg(com.priravik.rate.util.Text.parseLong(fields[16]));
		entity.setSatDlvChg(com.priravik.rate.util.Text.parseLong(fields[17]));
		entity.setIesPerPieceMinimum(com.priravik.rate.util.Text.parseLong(fields[18]));
		entity.setFuelWaiver(com.priravik.rate.util.Text.parseLong(fields[19]));
		entity.setH3Pickup(com.priravik.rate.util.Text.parseLong(fields[20]));
		entity.setOdaCharge(com.priravik.rate.util.Text.parseLong(fields[21]));
		entity.setOdaRate(com.priravik.rate.util.Text.parseLong(fields[22]));
		entity.setOpaRate(com.priravik.rate.util.Text.parseLong(fields[23]));
		entity.setOpaMinCharge(com.priravik.rate.util.Text.parseLong(fields[24]));
		entity.setOpaWaiver(com.priravik.rate.util.Text.parseLong(fields[25]));
		entity.setMaxDiscount(com.priravik.rate.util.Text.parseLong(fields[26]));
		entity.setDeclValRate(com.priravik.rate.util.Text.parseLong(fields[27]));
		entity.setDeclValBase(com.priravik.rate.util.Text.parseLong(fields[28]));
		entity.setDeclValWaiver(com.priravik.rate.util.Text.parseLong(fields[29]));
		entity.setDeclValMax(com.priravik.rate.util.Text.parseLong(fields[30]));
		entity.setMaxIntlDiscFlag(com.priravik.rate.util.Text.getFirstChar(fields[31]));
		entity.setDeclValLb(com.priravik.rate.util.Text.parseLong(fields[32]));
		entity.setMaxIntlDiscFlag1(com.priravik.rate.util.Text.getFirstChar(fields[33]));
		entity.set_100_200Minimum(com.priravik.rate.util.Text.parseLong(fields[34]));
		entity.setIpfsPickupChg(com.priravik.rate.util.Text.parseLong(fields[35]));
		entity.setIpfsDropMaximum(com.priravik.rate.util.Text.parseLong(fields[36]));
		entity.setIpfsDropFlat(com.priravik.rate.util.Text.parseLong(fields[37]));
		entity.setIpfsDropUnitAmt(com.priravik.rate.util.Text.parseLong(fields[38]));
		entity.setIpfsHalMaximum(com.priravik.rate.util.Text.parseLong(fields[39]));
		entity.setIpfsHalFlat(com.priravik.rate.util.Text.parseLong(fields[40]));
		entity.setIpfsHalUnitAmt(com.priravik.rate.util.Text.parseLong(fields[41]));
		entity.setIpfsBsoMaximum(com.priravik.rate.util.Text.parseLong(fields[42]));
		entity.setIpfsBsoFlat(com.priravik.rate.util.Text.parseLong(fields[43]));
		entity.setIpfsBsoUnitAmt(com.priravik.rate.util.Text.parseLong(fields[44]));
		entity.setIdgPerLbs(com.priravik.rate.util.Text.parseLong(fields[45]));
		entity.setIdgWaiver(com.priravik.rate.util.Text.parseLong(fields[46]));
		entity.setAdgPerLbs(com.priravik.rate.util.Text.parseLong(fields[47]));
		entity.setAdgWaiver(com.priravik.rate.util.Text.parseLong(fields[48]));
		entity.setOwlCharge(com.priravik.rate.util.Text.parseLong(fields[49]));
		entity.setOwlWaiver(com.priravik.rate.util.Text.parseLong(fields[50]));
		entity.setRatingEnableFlag(fields[51]);
		entity.setOdaWaiver(com.priravik.rate.util.Text.parseLong(fields[52]));
		entity.setDcvMinimum(com.priravik.rate.util.Text.parseLong(fields[53]));
		entity.setDspSurcharge(com.priravik.rate.util.Text.parseLong(fields[54]));
		entity.setDspWaiver(com.priravik.rate.util.Text.parseLong(fields[55]));
		entity.setDeaSurcharge(com.priravik.rate.util.Text.parseLong(fields[56]));
		entity.setDeaWaiver(com.priravik.rate.util.Text.parseLong(fields[57]));
		entity.setXptSurcharge(com.priravik.rate.util.Text.parseLong(fields[58]));
		entity.setXptWaiver(com.priravik.rate.util.Text.parseLong(fields[59]));
		entity.setCrntSurcharge(com.priravik.rate.util.Text.parseLong(fields[60]));
		entity.setCrntWaiver(com.priravik.rate.util.Text.parseLong(fields[61]));
		entity.setNbdSurcharge(com.priravik.rate.util.Text.parseLong(fields[62]));
		entity.setNbdWaiver(com.priravik.rate.util.Text.parseLong(fields[63]));
		entity.setEbWaiver(com.priravik.rate.util.Text.parseLong(fields[64]));
		entity.setSatDelWaiver(com.priravik.rate.util.Text.parseLong(fields[65]));
		entity.setTpcWaiver(com.priravik.rate.util.Text.parseLong(fields[66]));
		entity.setTpcSurcharge(com.priravik.rate.util.Text.parseLong(fields[67]));
		entity.setDryIceSurcharge(com.priravik.rate.util.Text.parseLong(fields[68]));
		entity.setDryIcewaiver(com.priravik.rate.util.Text.parseLong(fields[69]));
		// The last two fields are parsed with Text.parseInt rather than parseLong.
		entity.setOffshoreWaiver(com.priravik.rate.util.Text.parseInt(fields[70]));
		entity.setSaturdayPickupWaiver(com.priravik.rate.util.Text.parseInt(fields[71]));
		// A new entity is built on every call; nothing is cached here.
		return entity;
	}
}
}
