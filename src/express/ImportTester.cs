/*
 * Loads one domestic rate table as a quick test. main builds a Cache named test and a
 * DataAccessHelper over a fixed data directory, then wraps them in an ImportTester. test passes
 * the meter number, an empty string and the file name 0208753.tbl to
 * DomesticRateTableDataComponent.load.
 */
using System;
using System.Timers;
namespace com.priravik.rate.express
{
	/// <summary>
	/// Small command-line driver that loads one domestic rate table through a DataAccessHelper
	/// rooted at the installation's express data directory (run from the installation root).
	/// </summary>
	public class ImportTester 
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.service.DataAccessHelper dah;
		private long stime;
		public ImportTester(com.priravik.rate.service.DataAccessHelper dah)
		{
			this.dah = null;
			this.dah = dah;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Exception;")]
		public virtual void  test(System.String meter)
		{
			stime = java.lang.System.currentTimeMillis();
			com.priravik.rate.express.DataComponents.DomesticRateTableDataComponent dtc = new com.priravik.rate.express.DataComponents.DomesticRateTableDataComponent(dah);
			dtc.load(meter, "", "0208753.tbl");
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/Exception;")]
		public static void  main(System.String[] args)
		{
			// Runs ObjectImpl's static constructor before any other J# code in this program uses
			// it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
			System.String meter = "750055";
			// Only exactly one argument replaces the default meter; no arguments or several leave
			// 750055 in place.
			if (args.Length == 1)
				meter = args[0];
			com.priravik.rate.cache.Cache cache = new com.priravik.rate.cache.Cache("test");
			System.String dataDirectory = "c:/crsDotNet/data/express";
			com.priravik.rate.service.DataAccessHelper dah = new com.priravik.rate.service.DataAccessHelper(dataDirectory, cache);
			ImportTester tester = new ImportTester(dah);
			tester.test(meter);
			// This cleanup runs only when test returns normally; an exception from load leaves
			// main before reaching it.
			com.ms.vjsharp.util.Utilities.cleanupAfterMainReturns();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
