/*
 * Turns one tilde-delimited hub-break record into an IntlRateTable_hubBreak entity through the
 * static dllImport, which needs no instance; an instance only keeps the DataAccessHelper it was
 * given.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataAccess
{
	public class IntlRateTable_hubBreakDataAccess
	{
		private DataAccessHelper helper = null;
		/// <summary>
		/// Passed to Text.split as the field count; the indexes 1 to 4 read below depend on it.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 5;
		
		public IntlRateTable_hubBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns the CLR shallow copy made after the runtime's Java clone step.
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

		// Record fields: HUB~dollDisc~percentDisc~dollReb~pctReb
		public static Entities.IntlRateTable_hubBreak dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntlRateTable_hubBreak entity = new Entities.IntlRateTable_hubBreak();
			// Positions 1 to 4 go in order to dollDisc, percentDisc, dollReb and pctReb, each
			// parsed as a long by Text.parseLong; position 0 is not set on the entity.
			entity.setDollDisc(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setPercentDisc(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setDollReb(com.priravik.rate.util.Text.parseLong(fields[3]));
			entity.setPctReb(com.priravik.rate.util.Text.parseLong(fields[4]));
			return entity;
		}
	} //End of class definition 'IntlRateTable_hubBreakDataAccess'
} //End of package definition 'com.priravik.rate.express.DataAccess'
