/*
 * Reports the build identity as one comma-joined string of product version, build number and build
 * date, in that order; all three are compile-time constants, so every call returns the same
 * string.
 */
using System;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
namespace com.priravik.rate.service
{
	public class Version
	{
		private const System.String buildNumber = "1031";
		private const System.String buildDate = "20100607-12:47";
		private const System.String productVersion = "crsv1310";
		public static System.String getVersion()
		{
			return productVersion + "," + buildNumber + "," + buildDate;
		}
		public Version()
		{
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
	}
}
