/*
 * Wraps a java.util.ArrayList of RSProvinceService_dtl items, adding typed add, get and toArray
 * calls, while the public theList field and getRSProvinceService_dtlList expose the very list the
 * collection uses.
 */
namespace com.priravik.rate.express.Entities
{
  public class RSProvinceService_dtlCollection : java.io.Serializable
  {
    public java.util.ArrayList theList;

    public RSProvinceService_dtlCollection()
    {
      theList = new java.util.ArrayList();
    }

    /// <summary>
    /// Keeps the given list itself, not a copy; passing null makes size, add, get and the other
    /// list calls throw NullReferenceException.
    /// </summary>
    public RSProvinceService_dtlCollection(java.util.ArrayList value)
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

    public virtual java.util.ArrayList getRSProvinceService_dtlList()
    {
      return theList;
    }

    public virtual void setRSProvinceService_dtlList(java.util.ArrayList value)
    {
      theList = value;
    }

    public virtual void add(RSProvinceService_dtl value)
    {
      theList.add(value);
    }

    public virtual void add(int index, RSProvinceService_dtl value)
    {
      theList.add(index, value);
    }

    public virtual RSProvinceService_dtl get(int index)
    {
      // The cast throws if theList, which is public, holds an item of another type at that index.
      return (RSProvinceService_dtl)theList.get(index);
    }

    public virtual void remove(int index)
    {
      theList.remove(index);
    }

    public virtual RSProvinceService_dtl[] toArray()
    {
      return (RSProvinceService_dtl[])theList.toArray(new RSProvinceService_dtl[size()]);
    }
  }
}
