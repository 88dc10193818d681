/*
 * Turns one tilde-delimited text record into a ProvinceServiceTable_dtl entity. The static
 * dllImport splits the line into at most twenty fields and copies them by position into the
 * entity's setters, converting two of them on the way. An instance keeps only the DataAccessHelper
 * it is built with, and dllImport does not touch it, so parsing needs no instance.
 */
using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds the helper and has no query methods; dllImport parses one detail row.
	/// </summary>
	public class ProvinceServiceTable_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		/// <summary>
		/// Limit passed to the split and matched by the reads below, which use indices 0 through
		/// 19; adding a record field means raising this and adding a read.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 20;
		public ProvinceServiceTable_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: provinceCode~provinceName~p1RateScaleName~cpkRateScaleName~olRateScaleName~foRateScaleName~fpRateScaleName~flRateScaleName~hstEligibleFlag~hstPercentage~rateRegion~esRateScaleName~epRateScaleName~elRateScaleName~f1AARateScaleName~flDDRateScaleName~flADRateScaleName~flDARateScaleName~standardOvernightRatescaleName~standardOvernightLetterRatescaleName
		public static Entities.ProvinceServiceTable_dtl dllImport(System.String line)
		{
			// Fields are positional: index n here must match position n in the record layout
			// described above, so a reordered record shifts every later value into the wrong
			// setter.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.ProvinceServiceTable_dtl entity = new Entities.ProvinceServiceTable_dtl();
			entity.setProvinceCode(fields[0]);
			entity.setProvinceName(fields[1]);
			entity.setP1RateScaleName(fields[2]);
			entity.setCpkRateScaleName(fields[3]);
			entity.setOlRateScaleName(fields[4]);
			entity.setFoRateScaleName(fields[5]);
			entity.setFpRateScaleName(fields[6]);
			entity.setFlRateScaleName(fields[7]);
			// Field 8 goes through Text.getFirstChar and field 9 through Text.parseShort; every
			// other field is stored as the raw split string.
			entity.setHstEligibleFlag(com.priravik.rate.util.Text.getFirstChar(fields[8]));
			entity.setHstPercentage(com.priravik.rate.util.Text.parseShort(fields[9]));
			entity.setRateRegion(fields[10]);
			entity.setEsRateScaleName(fields[11]);
			entity.setEpRateScaleName(fields[12]);
			entity.setElRateScaleName(fields[13]);
			entity.setF1AARateScaleName(fields[14]);
			entity.setFlDDRateScaleName(fields[15]);
			entity.setFlADRateScaleName(fields[16]);
			entity.setFlDARateScaleName(fields[17]);
			entity.setStandardOvernightRatescaleName(fields[18]);
			entity.setStandardOvernightLetterRatescaleName(fields[19]);
			return entity;
		}
	}
}
