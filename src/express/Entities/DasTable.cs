/*
 * Holds integer zip codes and answers whether a postal code, parsed to an integer, equals one of
 * them by a linear scan.
 */
namespace com.priravik.rate.express.Entities
{
	
	using System;
	
	using Text				    = com.priravik.rate.util.Text;
	
	public class DasTable:java.io.Serializable
	{
		
		
		private int [] zipCodeList; //get/set
		
		public virtual int [] getZipCodeList()
		{
			return zipCodeList;
		}
		public virtual void  setZipCodeList(int [] _zipCodeList)
		{
			zipCodeList = _zipCodeList;
		}
		
		public virtual bool isDas(System.String postalCode)
		{
			int postalCodeTest = Text.parseInt(postalCode);
			for (int i = 0; i < zipCodeList.Length; i++)
			{
				if (zipCodeList[i] == postalCodeTest)
				{
					return true;
				}
			}
			return false;
		}
		
		public DasTable()
		{
		}
		
		public DasTable(DasTable value)
		{
			// Assigns the same array reference, so element changes show in both instances.
			setZipCodeList(value.getZipCodeList());
		}
	}
}
