/*
 * Loads a rounding table from a text file into a Round. The first record, read after an optional
 * line starting with "default", is parsed by dllImport into the Round header. Each later line is
 * parsed by Round_dtlDataAccess.dllImport and stored as a detail record, numbered in file order
 * from 0. Failures while opening or reading the file become RatingException code 999.
 */
using System;
using System.IO;

namespace com.priravik.rate.express.DataAccess
{

    public partial class RoundDataAccess
    {
        private com.priravik.rate.service.DataAccessHelper helper;
        /// <summary>
        /// Passed to Text.split as the field limit for a header record; dllImport then reads fields
        /// 0 to 3.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 4;

        public RoundDataAccess(com.priravik.rate.service.DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }

        public virtual com.priravik.rate.express.Entities.Round load(String filename)
        {
            com.priravik.rate.express.Entities.Round round = null;
            StreamReader bufferedreader = null;
            String lowerName;
            String line;
            int j;
            com.priravik.rate.express.Entities.Round_dtl round_dtl;
            try
            {
                lowerName = filename.ToLower();
                // The suffix check ignores case. A name without .tbl, .new or .fut gets ".tbl"
                // appended, so "round" opens "round.tbl" while "round.FUT" opens as given.
                if (!(lowerName.EndsWith(".tbl")) && !(lowerName.EndsWith(".new")) && !(lowerName.EndsWith(".fut")))
                {
                    filename = new System.Text.StringBuilder().Append(filename).Append(".tbl").ToString();
                }
                bufferedreader = new StreamReader((String)filename);
            }
            catch (IOException ioexception)
            {
                throw new RatingException(999, ioexception.Message);
            }
            try
            {
                line = bufferedreader.ReadLine();
                // Skipping a leading "default" line makes the following line the header record
                // that dllImport parses.
                if (line.StartsWith("default"))
                {
                    line = bufferedreader.ReadLine();
                }
                round = dllImport(line);
                // j is the next detail index. Peek stops the loop at end of stream, and the null
                // check stops it if a read returns nothing.
                for (j = 0; bufferedreader.Peek() >= 0;)
                {
                    line = bufferedreader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    round_dtl = Round_dtlDataAccess.dllImport(line);
                    round.setDetailRecord(j++, round_dtl);
                }
            }
            catch (IOException ioexception)
            {
                throw new RatingException(999, ioexception.Message);
            }
            // A failure while closing is swallowed so the table already parsed is still returned.
            try
            {
                bufferedreader.Close();
            }
            catch (IOException)
            {
            }
            return round;
        }

        // Record fields: decimalPos~returnDecimalPlaces~roundingMethod~decimalPosAfterRounding
        public virtual Entities.Round dllImport(System.String line)
        {
            // Fields 0, 1 and 3 are parsed as shorts, while field 2 contributes only its first
            // character as the rounding method.
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.Round entity = new Entities.Round();
            entity.setDecimalPos(com.priravik.rate.util.Text.parseShort(fields[0]));
            entity.setReturnDecimalPlaces(com.priravik.rate.util.Text.parseShort(fields[1]));
            entity.setRoundingMethod(com.priravik.rate.util.Text.getFirstChar(fields[2]));
            entity.setDecimalPosAfterRounding(com.priravik.rate.util.Text.parseShort(fields[3]));
            return entity;
        }
    }
}
