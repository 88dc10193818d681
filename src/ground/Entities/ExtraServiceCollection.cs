/*
 * Holds ExtraService entries in a java.util.ArrayList and lets callers filter them:
 * lookUpExtraServices walks the list and returns the entries whose code, operating company, origin
 * country and destination country all match. Unlike the other collection wrappers it has no
 * constructor that takes a list; an array can instead be loaded with setArray, which replaces the
 * contents.
 */
using System;
using com.priravik.rate.ground.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.util;
namespace com.priravik.rate.ground.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class ExtraServiceCollection : Serializable
	{
		[JavaFlags(0)]
		public ArrayList theList = null;
		private const long serialVersionUID = 1L;
		public ExtraServiceCollection()
		{
			theList = new ArrayList();
		}
		public virtual Iterator iterator()
		{
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual ArrayList getExtraServiceList()
		{
			return theList;
		}
		public virtual void setExtraServiceList(ArrayList value)
		{
			theList = value;
		}
		public virtual void add(ExtraService value)
		{
			theList.add(value);
		}
		public virtual ExtraService get(int index)
		{
			return (ExtraService)theList.get(index);
		}
		public virtual void remove(int index)
		{
			theList.remove(index);
		}
		public virtual ExtraService[] toArray()
		{
			return (ExtraService[])theList.toArray(new ExtraService[0]);
		}
		public virtual ExtraService[] getArray()
		{
			return (ExtraService[])theList.toArray(new ExtraService[0]);
		}
		public virtual void setArray(ExtraService[] value)
		{
			// Clears first, so a null or empty array leaves the collection empty rather than
			// keeping the old entries.
			theList.clear();
			if ((value != null) && (value.Length > 0))
			{
				for (int x = 0; x < value.Length; x++)
					theList.add(value[x]);
			}
		}
		/// <summary>
		/// Returns a new collection that shares the matching ExtraService objects in list order;
		/// with no match it is empty, never null. All four keys must be equal through
		/// StringImpl.equals.
		/// </summary>
		public virtual ExtraServiceCollection lookUpExtraServices(System.String extraServiceCode, System.String operatingCompany, System.String originCountryCode, System.String destinationCountryCode)
		{
			ExtraServiceCollection col = new ExtraServiceCollection();
			Iterator it = iterator();
			while (it.hasNext())
			{
				ExtraService es = (ExtraService)it.next();
				if (StringImpl.equals(es.getExtraServiceCode(), extraServiceCode) && StringImpl.equals(es.getOperatingCompany(), operatingCompany) && StringImpl.equals(es.getOriginCountryCode(), originCountryCode) && StringImpl.equals(es.getDestinationCountryCode(), destinationCountryCode))
					col.add(es);
			}
			return col;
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
