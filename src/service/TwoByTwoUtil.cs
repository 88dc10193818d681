using System;
namespace com.priravik.rate.service
{
	/// <summary>
	/// Two-way lookup between a combined code and its base service code and packaging type, using
	/// one static table.
	/// </summary>
	public class TwoByTwoUtil
	{
		/// <summary>
		/// Each row holds the combined code, base service code, packaging type and description, in
		/// that order; the lookups depend on that column order.
		/// </summary>
		private static readonly String[][] twoByTwoToCombo;

		/// <summary>
		/// The combined codes the code itself names: the priority service "01" with its packagings,
		/// package 01, pak 02 (CPK), box 03, tube 04 (the box/tube minimum billing weights of
		/// InternalPackageRate; services 3 and 4 rate on the tables of service 1) and letter 06 (OL).
		/// </summary>
		static TwoByTwoUtil()
		{
			twoByTwoToCombo = new String[][]
			{
				new String[] { "01", "01", "01", "Priority Overnight" },
				new String[] { "02", "01", "02", "Priority Pak" },
				new String[] { "03", "01", "03", "Priority Overnight Box" },
				new String[] { "04", "01", "04", "Priority Overnight Tube" },
				new String[] { "06", "01", "06", "Priority Overnight Letter" }
			};
		}

		// this is the main interface method to get combocd for a comboCd
		// returns null, if the comboCd is not valid
		public static String[] get2X2(String comboCd)
		{
			// Linear scan; when codes repeat, the first matching row wins.
			for (int i = 0; i < twoByTwoToCombo.Length; ++i)
				if (com.ms.vjsharp.lang.StringImpl.equals(twoByTwoToCombo[i][0], comboCd))
				{
					// A new array is returned on each call, so callers can change it without
					// touching the table.
					String[] baseCode = new String[2];
					baseCode[0] = twoByTwoToCombo[i][1];
					baseCode[1] = twoByTwoToCombo[i][2];
					return baseCode;
				}
			return null;
		}

		// this is the main interface method to get Combo Code
		// returns null, if the valid combo is not found
		public static String getComboCd(String baseServiceCd, String packagingType)
		{
			// Both parts must match the same row; matching only one part never returns a code.
			for (int i = 0; i < twoByTwoToCombo.Length; ++i)
				if (com.ms.vjsharp.lang.StringImpl.equals(twoByTwoToCombo[i][1], baseServiceCd) && com.ms.vjsharp.lang.StringImpl.equals(twoByTwoToCombo[i][2], packagingType))
					return twoByTwoToCombo[i][0];
			return null;
		}

		/// <summary>
		/// Prints each table row as comma-separated code, service, packaging and description.
		/// </summary>
		public static void  main(String[] args)
		{
            for (int i = 0; i < twoByTwoToCombo.Length; ++i)
			{
				System.String twoByTwoCd = twoByTwoToCombo[i][0];
				System.String serviceCd = twoByTwoToCombo[i][1];
				System.String pkgType = twoByTwoToCombo[i][2];
				System.String description = twoByTwoToCombo[i][3];
				
				java.lang.System.@out.println(new java.lang.StringBuffer().append(twoByTwoCd).append(",").append(serviceCd).append(",").append(pkgType).append(",").append(description).ToString());
			}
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
	} //End of class definition 'TwoByTwoUtil'
} //End of package definition 'com.priravik.rate.service'
