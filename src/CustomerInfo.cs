/*
 * Carries one Customer and one smartpost HubConfig together as a mutable pair, each with a plain
 * setter and getter and both null until set. ToString delegates to ObjectImpl.jloToString, and
 * MemberwiseClone calls ObjectImpl.clone before returning the shallow base copy.
 */
using System;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
namespace com.priravik.rate
{
	public class CustomerInfo
	{
		private Customer customer = null;
		private com.priravik.rate.smartpost.Entities.HubConfig hubconfig = null;
		public virtual void setCustomer(Customer c)
		{
			customer = c;
		}
		public virtual Customer getCustomer()
		{
			return customer;
		}
		public virtual void setHubConfig(com.priravik.rate.smartpost.Entities.HubConfig hc)
		{
			hubconfig = hc;
		}
		public virtual com.priravik.rate.smartpost.Entities.HubConfig getHubConfig()
		{
			return hubconfig;
		}
		/// <summary>
		/// The constructor only repeats the field initialisers, so a new instance holds two null
		/// references.
		/// </summary>
		public CustomerInfo()
		{
			customer = null;
			hubconfig = null;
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
