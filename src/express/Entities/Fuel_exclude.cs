/*
 * Carries a country string and a whole-number fuel percent, with accessors for both. The copy
 * constructor reads both values through the other instance's getters, so passing null throws.
 */
using System;
namespace com.priravik.rate.express.Entities
{
	public class Fuel_exclude : java.io.Serializable
	{
		private string excludeCountry;
		private long fuelPercent;
		virtual public string getExcludeCountry()
		{
			return excludeCountry;
		}
		virtual public void setExcludeCountry(string _excludeCountry)
		{
			excludeCountry = _excludeCountry;
		}
		virtual public long getFuelPercent()
		{
			return fuelPercent;
		}
		virtual public void setFuelPercent(long _fuelPercent)
		{
			fuelPercent = _fuelPercent;
		}
		public Fuel_exclude()
		{
		}
		public Fuel_exclude(Fuel_exclude value)
		{
			setExcludeCountry(value.getExcludeCountry());
			setFuelPercent(value.getFuelPercent());
		}
	}
}
