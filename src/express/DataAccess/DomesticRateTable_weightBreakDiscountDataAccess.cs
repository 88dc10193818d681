/*
 * Reads one weight-break discount table file into a single DomesticRateTable_weightBreakDiscount
 * entity. load opens the file and takes the discount id from the first data line through
 * dllImport. It then collects that line and every later one and hands them all to
 * SpecialTables.handleDiscountMinMaxWeightBreak to fill in the weight-break data. Open and read
 * failures surface as RatingException code 999.
 */
using System;
using System.Text;
using System.Collections;
using System.Timers;
using System.IO;
namespace com.priravik.rate.express.DataAccess
{
	public partial class DomesticRateTable_weightBreakDiscountDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;
		public DomesticRateTable_weightBreakDiscountDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount  load(System.String filename)
		{
			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount srv = null;
			
			java.io.BufferedReader input = null;
			try
			{
				System.String ext = filename.ToLower();
                // The check runs on the lowercased name, so .tbl, .new or .fut in any letter case
                // is kept as given; any other name gets .tbl appended, e.g. 0208753 becomes
                // 0208753.tbl.
                if (!(ext != null && ext.EndsWith(".tbl")) && !(ext != null && ext.EndsWith(".new")) && !(ext != null && ext.EndsWith(".fut")))
					filename = new System.Text.StringBuilder().Append(filename).Append(".tbl").ToString();
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException ioException2)
			{
				throw new RatingException(999, ioException2.getMessage());
			}
			try
			{
				System.String buff = input.readLine();
				// Only one leading line that starts with default is skipped; the line after it is
				// treated as the first data record.
				if (buff.StartsWith("default"))
					buff = input.readLine();
				srv = dllImport(buff);
				java.util.ArrayList lines = new java.util.ArrayList();
				// The first record is added as well, so handleDiscountMinMaxWeightBreak receives
				// every data line and not only those after it.
				lines.add(buff);
				while (input.ready())
				{
					buff = input.readLine();
					if (buff == null)
					{
						break;
					}
					lines.add(buff);
				}
				SpecialTables.handleDiscountMinMaxWeightBreak(srv, (System.String[]) lines.toArray(new System.String[0]));
			}
			catch (java.io.IOException ioException2)
			{
				throw new RatingException(999, ioException2.getMessage());
			}
			try
			{
				// A failure while closing is ignored, because the entity is already built at this
				// point.
				input.close();
			}
			catch (java.io.IOException ioException3)
			{
			}
			return srv;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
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

		// Record fields: discountId~min1~max1~min2~max2... (SpecialTables.handleDiscountMinMaxWeightBreak reads the pairs)
		public static Entities.DomesticRateTable_weightBreakDiscount dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable_weightBreakDiscount entity = new Entities.DomesticRateTable_weightBreakDiscount();
			entity.setDiscountId(fields[0]);
			return entity;
		}
	}
}
