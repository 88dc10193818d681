/*
 * Loads a country rate table file into a Country entity. The first record, after skipping one
 * leading line that starts with "default", is parsed by dllImport into the country header, and
 * each later line is parsed by Country_dtlDataAccess.dllImport and stored as a detail record at
 * indexes 0, 1, 2 and on. An IOException while opening or reading is rethrown as RatingException
 * code 999 with the original message.
 */
using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public partial class CountryDataAccess
	{
		/// <summary>
		/// Passed to Text.split as the field limit; dllImport reads exactly these four positions,
		/// so a split result with fewer entries makes indexing throw.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 4;
		
		private DataAccessHelper helper = null;
		
		public CountryDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		public virtual com.priravik.rate.express.Entities.Country load(System.String filename)
		{
			com.priravik.rate.express.Entities.Country country = null;
            System.IO.StreamReader reader = null;
            // The extension test runs on a lower-cased copy, so "rates.NEW" keeps its name while
            // "rates" becomes "rates.tbl"; the file opened keeps the caller's casing.
            System.String name = System.Convert.ToString(filename).ToLower();
            if (! name.EndsWith(".tbl") && ! name.EndsWith(".new") && ! name.EndsWith(".fut"))
                filename = filename + ".tbl";
            {
                try
                {
                    reader = new System.IO.StreamReader(filename, System.Text.Encoding.Default);
                }
                catch (System.IO.IOException ex)
                {
                    throw new RatingException(999, System.Convert.ToString(ex.Message));
                }
            }
            {
                try
                {
                    System.String line = reader.ReadLine();
                    // Only one such line is skipped; the next line is taken as the header record
                    // whatever it holds.
                    if (line.StartsWith("default"))
                        line = reader.ReadLine();
                    country = dllImport(line);
                    int countryDtlIndex = 0;
                    while (! reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        if (line == null)
                        {
                            break;
                        }
                        com.priravik.rate.express.Entities.Country_dtl countryDetail = Country_dtlDataAccess.dllImport(line);
                        // The post-increment gives the first detail line index 0, the second index
                        // 1, and so on, in file order.
                        country.setDetailRecord((countryDtlIndex++), countryDetail);
                    }
                }
                catch (System.IO.IOException ex)
                {
                    throw new RatingException(999, System.Convert.ToString(ex.Message));
                }
            }
            {
                try
                {
                    // An error while closing is swallowed, so the already-built country is still
                    // returned.
                    reader.Close();
                }
                catch (System.IO.IOException ex)
                {
                }
            }
            return country;
        }

        virtual public System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: startDate~endDate~accountNumber~regionCode
		public virtual Entities.Country dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Country entity = new Entities.Country();
			entity.setStartDate(fields[0]);
			entity.setEndDate(fields[1]);
			entity.setAccountNumber(fields[2]);
			entity.setRegionCode(fields[3]);
			return entity;
		}
	}
}
