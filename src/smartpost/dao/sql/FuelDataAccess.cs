using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
namespace com.priravik.rate.smartpost.dao.sql
{
	/// <summary>
	/// This SQL layer implements the interface only to refuse every operation. Callers must use
	/// another data access implementation for import, save or export.
	/// </summary>
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/FuelDataAccessInterface;")]
	public class FuelDataAccess : FuelDataAccessInterface
	{
		private DataAccessHelper dah = null;
		//	Public methods
		public FuelDataAccess(DataAccessHelper dah)
		{
			this.dah = dah;
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual FuelCollection importTextByAccountNumber(System.String accountNumber)
		{
			// Always throws, whatever account number is passed, so no collection is ever returned.
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual void saveByAccountNumber(FuelCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual void exportTextByAccountNumber(FuelCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		[JavaFlags(4227077)]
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
	}
}
