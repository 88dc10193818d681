/*
 * Turns one '~'-separated text record into a postal service table detail entity: dllImport splits
 * the line into a fixed count of fields and hands each position, in order, to one setter. The
 * instance side only holds the DataAccessHelper given to its constructor, while dllImport is
 * static and needs no instance.
 */
using java.lang;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Wraps a DataAccessHelper for postal service table detail rows.
	/// </summary>
	public class PostalServiceTable_dtlDataAccess
	{
		DataAccessHelper helper = null;

		/// <summary>
		/// dllImport pads each record to this many fields.
		/// </summary>
		static int MAX_NUMBER_OF_FIELDS = 17;
		
		public PostalServiceTable_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The returned copy is the shallow one from base.MemberwiseClone, so it shares the
			// helper reference with the original.
			return base.MemberwiseClone();
		}

		// Record fields: beginningPostalCode~endPostalCode~p1RateScaleName~cpkRateScaleName~olRateScaleName~foRateScaleName~fpRateScaleName~flRateScaleName~esRateScaleName~epRateScaleName~elRateScaleName~f1AARateScaleName~flDDRateScaleName~flADRateScaleName~flDARateScaleName~standardOvernightRatescaleName~standardOvernightLetterRatescaleName
		public static Entities.PostalServiceTable_dtl dllImport(System.String line)
		{
			// Every index from 0 to 16 is read below, so the array must hold MAX_NUMBER_OF_FIELDS
			// entries, and the setter order must match the field order listed above.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.PostalServiceTable_dtl entity = new Entities.PostalServiceTable_dtl();
			entity.setBeginningPostalCode(fields[0]);
			entity.setEndPostalCode(fields[1]);
			entity.setP1RateScaleName(fields[2]);
			entity.setCpkRateScaleName(fields[3]);
			entity.setOlRateScaleName(fields[4]);
			entity.setFoRateScaleName(fields[5]);
			entity.setFpRateScaleName(fields[6]);
			entity.setFlRateScaleName(fields[7]);
			entity.setEsRateScaleName(fields[8]);
			entity.setEpRateScaleName(fields[9]);
			entity.setElRateScaleName(fields[10]);
			entity.setF1AARateScaleName(fields[11]);
			entity.setFlDDRateScaleName(fields[12]);
			entity.setFlADRateScaleName(fields[13]);
			entity.setFlDARateScaleName(fields[14]);
			entity.setStandardOvernightRatescaleName(fields[15]);
			entity.setStandardOvernightLetterRatescaleName(fields[16]);
			return entity;
		}
	}
}
