/*
 * Builds one IntlRateTable_weightBreak entity from a single tilde-separated text record through
 * the static dllImport, which reads no instance state; the helper given to the constructor is
 * stored and nothing here reads it.
 */
using System;
using com.priravik.rate.service;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds a helper; dllImport pads each record to MAX_NUMBER_OF_FIELDS fields.
	/// </summary>
	public class IntlRateTable_weightBreakDataAccess
	{
		public IntlRateTable_weightBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		private DataAccessHelper helper;
		/// <summary>
		/// Limit passed to the split; it matches the four indices, 0 to 3, that dllImport reads, so
		/// adding a record field means raising this and adding a setter call.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 4;

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: wgtBreak~accumAmt~increment~incrUnit (an empty line gives null)
		public static Entities.IntlRateTable_weightBreak dllImport(System.String line)
		{
			if (line.Trim().Length == 0)
				return null;
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntlRateTable_weightBreak entity = new Entities.IntlRateTable_weightBreak();
			entity.setWgtBreak(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setAccumAmt(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setIncrement(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setIncrUnit(com.priravik.rate.util.Text.parseLong(fields[3]));
			return entity;
		}
	}
}
