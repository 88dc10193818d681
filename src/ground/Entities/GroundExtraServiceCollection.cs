/*
 * Typed list of GroundExtraService items over a public java.util.ArrayList that starts empty. It
 * has no list-taking constructor and no positional insert, so items go in through add or by
 * replacing the whole list with setGroundExtraServiceList.
 */
using System;

namespace com.priravik.rate.ground.Entities
{
	using com.priravik.rate.util;
	using java.io;
	public class GroundExtraServiceCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;
		private const long serialVersionUID = 1L;

		public GroundExtraServiceCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getGroundExtraServiceList()
		{
			return theList;
		}

		/// <summary>
		/// Stores the caller's list itself, so later changes by either side show in both. A null
		/// value makes every other method throw.
		/// </summary>
		public virtual void  setGroundExtraServiceList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(com.priravik.rate.ground.Entities.GroundExtraService value)
		{
			theList.add(value);
		}

		/// <summary>
		/// The cast happens on the way out, so a foreign item placed through the setter fails here
		/// rather than when it was stored.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.GroundExtraService get(int index)
		{
			return (com.priravik.rate.ground.Entities.GroundExtraService) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}

		/// <summary>
		/// The typed zero-length array fixes the result's element type; the returned array is
		/// separate from the list.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.GroundExtraService[] toArray()
		{
			return (com.priravik.rate.ground.Entities.GroundExtraService[]) theList.toArray(new com.priravik.rate.ground.Entities.GroundExtraService[0]);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
