using System;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
using com.priravik.rate;

namespace com.priravik.rate.smartpost.Entities
{
	/// <summary>
	/// A container to hold a list of HubConfig objects
	/// given information about the complete Hub Configuration.
	/// Methods can be used to insert, delete, retrieve, and modify the list.
  /// </summary>

	[JavaInterfaces("1;java/io/Serializable;")]
	public class HubConfigCollection : java.io.Serializable
	{
		/// <summary>
		/// Wraps a java.util.ArrayList; the list can be swapped out through setHubConfigList.
		/// </summary>
		[JavaFlags(0)]
        public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;
		
		public HubConfigCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		/// <summary>
		/// Gets an Iterator on the list of HubConfigs.
    /// </summary>
    /// <returns> Iterator of Hub Configs.</returns>
		public virtual Iterator iterator()
		{
			// Returns a list iterator over the live list, so removing through it changes the
			// collection.
			return ((java.util.AbstractList)theList).listIterator();
		}
		
		/// <summary>
		///  Returns number of Hub Config objects.
    /// </summary>
    /// <returns> Size of Hub Config list.</returns>
		public virtual int size()
		{
			return theList.size();
		}
		
		/// <summary>
		/// Returns array of HubConfigs for this HubConfigCollection.
    /// </summary>
    /// <returns> Hub Config list.</returns>
		public virtual java.util.ArrayList getHubConfigList()
		{
			// Returns the internal list itself, not a copy; changes made by callers show here.
			return theList;
		}
		
		public virtual void setHubConfigList(java.util.ArrayList value)
		{
			theList = value;
		}

    /// <summary>
    /// Adds Hub Config to collection.
    /// </summary>
    /// <param name="value">Hub Config to add to Hub Config collection.
    /// </param>
		public virtual void add(HubConfig value)
		{
			theList.add(value);
		}
		
		/// <summary>
		/// Returns Hub Config object at index in Hub Config collection.
    /// </summary>
    /// <param name="index"> index in HubConfig collection to get Hub Config.
    /// </param>
    /// <returns> Hub Config.</returns>
		public virtual HubConfig get(int index)
		{
			return (HubConfig) theList.get(index);
		}
		
		/// <summary>
		/// Removes Hub Config object from Hub Config collection.
    /// </summary>
    /// <param name="index"> index of Hub Config in collection to remove.
    /// </param>
		public virtual void remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary>
		/// Returns an array of all Hub Configs in the Hub Config collection.
    /// </summary>
    /// <returns> array of HubConfigs. </returns>
		public virtual HubConfig[] toArray()
		{
			// The typed empty array makes toArray return HubConfig[], not Object[].
			return (HubConfig[]) theList.toArray(new HubConfig[0]);
		}

		[JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]		
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
