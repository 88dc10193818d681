/*
 * Wraps an untyped list of Surcharge_DecVal objects and gives typed add, get, remove, array and
 * iterator access to it. The list constructor and the setter keep the caller's list object itself,
 * so later changes made through either side show up in both.
 */
using System;
namespace com.priravik.rate.express.Entities
{
    //
    // Source File Name:   Surcharge_DecValCollection.java
    //
    public class Surcharge_DecValCollection : java.io.Serializable
    {
    	public java.util.ArrayList theList;
    
    	public Surcharge_DecValCollection()
    	{
    		theList = new java.util.ArrayList();
    	}
    
    	public  Surcharge_DecValCollection(java.util.ArrayList value)
    	{
    		theList = value;
    	}
    
    	public  int size()
    	{
    		return theList.size();
    	}
    
    	public  java.util.ArrayList getSurcharge_DecValList()
    	{
    		return theList;
    	}
    
    	public  void setSurcharge_DecValList(java.util.ArrayList value)
    	{
    		theList = value;
    	}
    
    	public  void add(Surcharge_DecVal value)
    	{
    		theList.add(value);
    	}
    
    	public  void add(int index, Surcharge_DecVal value)
    	{
    		theList.add(index, value);
    	}
    
    	public  Surcharge_DecVal get(int index)
    	{
    		// The stored element is cast here, so an object of another type placed in the list
    		// through the constructor or setter fails at this point.
    		return (Surcharge_DecVal)theList.get(index);
    	}
    
    	public  void remove(int index)
    	{
    		theList.remove(index);
    	}
    
    	public  Surcharge_DecVal[] toArray()
    	{
            // References are copied in list order into a new array sized to the current count; an
            // empty list gives a zero-length array.
            Surcharge_DecVal[] decVals = new Surcharge_DecVal[theList.size()];
            for (int i = 0; i < theList.size(); i++)
            {
                decVals[i] = (Surcharge_DecVal) theList.get(i);
            }
            return decVals;
		}
    
    	public  java.util.Iterator iterator()
    	{
    		return theList.listIterator();
    	}
    }
}
