/*
 * Serializable response type with no data of its own; it has an empty constructor, the clone and
 * text members, and a fixed serialVersionUID.
 */
using System;
using java.lang;

namespace com.priravik.rate.chronos
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ChronosRateResponse : java.io.Serializable
	{
		public ChronosRateResponse()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The copy that is returned comes from
			// base.MemberwiseClone, a shallow copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID = 314159265358979323L;
	}
}
