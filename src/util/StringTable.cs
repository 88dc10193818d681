/*
 * Holds a Hashtable t created empty in the constructor. As written, both get overloads return null
 * for any name, including the overload given a default value. put and both load overloads have
 * empty bodies, so nothing is stored in or read from t.
 */
using System;
using System.Collections;
using System.Timers;
using System.IO;
namespace com.priravik.rate.util
{
	public class StringTable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.Hashtable t;
		public StringTable()
		{
			t = new java.util.Hashtable();
		}
		public virtual System.String get(System.String name)
		{
			return null;
		}
		/// <summary>
		/// The defaultValue argument is not returned; callers get null.
		/// </summary>
		public virtual System.String get(System.String name, System.String defaultValue)
		{
			return null;
		}
		public virtual void  put(System.String name, System.String value)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  load(java.io.FileInputStream fstream)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  load(System.String filename)
		{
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
