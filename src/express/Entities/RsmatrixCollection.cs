/*
 * Wraps a java.util.ArrayList of Rsmatrix objects and passes each list operation through to it,
 * casting elements back to Rsmatrix on read. The constructor and setRsmatrixList can both install
 * a caller's list, and getRsmatrixList returns that same instance, so changes made through either
 * side are shared.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{

	[JavaInterfaces("1;java/io/Serializable;")]
	public class RsmatrixCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;

		public RsmatrixCollection()
		{
			theList = new java.util.ArrayList();
		}

		public RsmatrixCollection(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getRsmatrixList()
		{
			return theList;
		}

		public virtual void  setRsmatrixList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(Rsmatrix value)
		{
			theList.add(value);
		}

		public virtual void  add(int index, Rsmatrix value)
		{
			theList.add(index, value);
		}

		public virtual Rsmatrix get(int index)
		{
			// The cast fails if a list installed through the constructor or setter holds anything
			// other than Rsmatrix.
			return (Rsmatrix) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}

		public virtual Rsmatrix[] toArray()
		{
			// The zero-length Rsmatrix array only supplies the element type; toArray allocates a
			// new array sized to the list.
			return (Rsmatrix[]) theList.toArray(new Rsmatrix[0]);
		}


		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
