/*
 * Typed wrapper over a java.util.ArrayList holding xxPostal_dtl items. Each method forwards to
 * theList, and get and toArray cast the stored objects back to xxPostal_dtl.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class xxPostal_dtlCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;

		public xxPostal_dtlCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public xxPostal_dtlCollection(java.util.ArrayList value)
		{
			// Stores the caller's list without copying it, so both sides observe later changes.
			this.theList = value;
		}

		public virtual java.util.Iterator iterator()
		{
			return this.theList.listIterator();
		}

		public virtual int size()
		{
			return this.theList.size();
		}

		public virtual java.util.ArrayList getxxPostal_dtlList()
		{
			return this.theList;
		}

		public virtual void  setxxPostal_dtlList(java.util.ArrayList value)
		{
			this.theList = value;
		}

		public virtual void  add(xxPostal_dtl value)
		{
			this.theList.add(value);
		}

		public virtual void  add(int index, xxPostal_dtl value)
		{
			this.theList.add(index, value);
		}

		public virtual xxPostal_dtl get(int index)
		{
			// The public theList can hold any object, and an element that is not an xxPostal_dtl
			// fails this cast.
			return (xxPostal_dtl) this.theList.get(index);
		}

		public virtual void  remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual xxPostal_dtl[] toArray()
		{
			// The empty typed array argument makes the result an xxPostal_dtl[] containing every
			// current element.
			return (xxPostal_dtl[]) this.theList.toArray(new xxPostal_dtl[0]);
		}
	}
}
