/*
 * Holds an account's mileage detail records and date range, and in getOffset turns a destination
 * postal code and a rating-matrix detail into a rate-scale index. getOffset reads the detail
 * record for the destination. Depending on the matrix detail's product flag, it then returns the
 * zone digit, matches on zone, or matches on mileage. The detail collection must be filled before
 * getOffset is called.
 */
using System;
using com.priravik.rate.util;
namespace com.priravik.rate.express.Entities{
	/// <summary> Mileage (Remote Area)
	/// </summary>
	[Serializable]
	public class Mileage
	{
      private System.String accountNumber;
		
      private System.String startDate;
		
      private System.String endDate;
		
      private Mileage_dtlCollection dtlRecords;
		
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		public virtual void setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		
		public virtual void setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		
		public virtual void setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		
		public virtual Mileage_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		
		public virtual void setDetailRecords(Mileage_dtlCollection value)
		{
			dtlRecords = value;
		}
		
		public virtual Mileage_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}

		public virtual void  setDetailRecord(int index, Mileage_dtl value)
		{
			dtlRecords.add(index, value);
		}

		public virtual void  setDetailRecord(Mileage_dtl value)
		{
			dtlRecords.add(value);
		}
        /// <summary>
        /// 
        /// </summary>
        /// <param name="destZip"></param>
        /// <param name="rsdtl"></param>
        /// <returns></returns>
        /// <exception cref="RatingException"></exception>
		public virtual int getOffset(System.String destZip, Rsmatrix_dtl rsdtl)
		{
			int indexToReturn = 0;
			// The three-character prefix is parsed as the record index, so destZip "90210" reads
			// detail record 902; destZip must be at least three characters long.
			Mileage_dtl item = getDetailRecord(Text.parseInt(destZip.Substring(0, (3) - (0))));
			char mileageZone = item.getZone();
			char productFlag = rsdtl.getProductFlag();
			
			// mileageZone is in Char format. We do not need the mileage table
			// if the service is Remote Ground.
			
			if (productFlag == 'R')
				return mileageZone - '0';
			// Any flag other than 'R' requires rsdtl to be an Rsmatrix_Other, and the cast fails
			// otherwise.
			Rsmatrix_Other rso = (Rsmatrix_Other) rsdtl;
			Rsmatrix_Other_EntryCollection ratescales = rso.getRatescale_details();
			if (ratescales == null)
				throw new RatingException(502, "Missing Rating Table" + " Rsmatrix_other_entry is null.");
			
			// Returns the first entry whose zone is positive and at least the detail zone; if no
			// entry matches, the result is one past the matrix's scale count.
			if (productFlag == 'P')
			{
				for (indexToReturn = 0; indexToReturn < ratescales.size(); indexToReturn++)
				{
					Rsmatrix_Other_Entry roEntry = ratescales.get(indexToReturn);
					int deliveryZone = roEntry.getZone();
					if (deliveryZone >= mileageZone && deliveryZone > 0)
						return indexToReturn;
				}
				return rso.getScaleCount() + 1;
			}
			
			// Other flags match on mileage: with entry mileages 0, 50 and 100 and a detail mileage
			// of 60, index 0 is skipped as zero, 50 is too small, and 2 is returned; no match
			// returns the scale count.
			for (indexToReturn = 0; indexToReturn < ratescales.size(); indexToReturn++)
			{
				Rsmatrix_Other_Entry roEntry = ratescales.get(indexToReturn);
				int deliveryMiles = roEntry.getMileage();
				if (deliveryMiles >= item.getMileage() && deliveryMiles > 0)
					return indexToReturn;
			}
			return rso.getScaleCount();
		}

        public Mileage()
        {
            dtlRecords = new Mileage_dtlCollection();
        }

        /// <summary>
        /// The detail collection is shared with value rather than copied, so changes made through
        /// either object show in both.
        /// </summary>
        public Mileage(Mileage value)
        {
            this.setAccountNumber(value.getAccountNumber());
            this.setStartDate(value.getStartDate());
            this.setEndDate(value.getEndDate());
            this.setDetailRecords(value.getDetailRecords());
        }
	}
}
