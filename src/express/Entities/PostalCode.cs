/*
 * Serializable rate-table header holding dates, an account, a weight limit, a weight-type char, a
 * currency and a collection of PostalCode_dtl rows. The constructor creates an empty detail
 * collection, and the setDetailRecord overloads append or insert into it. getDetailByZip finds the
 * first detail row for a country whose begpst to endpst range contains the destination zip. The
 * copy constructor copies the header fields and keeps the same detail collection object.
 */
namespace com.priravik.rate.express.Entities
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class PostalCode : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		private String startDate;
		private String endDate;
		private String accountNumber;
		private long cpWeightLimit;
		private char cpkWeightTypeLbKg;
		private String ratingCurrency;
		private PostalCode_dtlCollection dtlRecords;

		public virtual String getStartDate()
		{
			return startDate;
		}

		public virtual void  setStartDate(String _startDate)
		{
			startDate = _startDate;
		}

		public virtual String getEndDate()
		{
			return endDate;
		}

		public virtual void  setEndDate(String _endDate)
		{
			endDate = _endDate;
		}

		public virtual String getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void  setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual long getCpWeightLimit()
		{
			return cpWeightLimit;
		}

		public virtual void setCpWeightLimit(long _cpWeightLimit)
		{
			cpWeightLimit = _cpWeightLimit;
		}

		public virtual char getCpkWeightTypeLbKg()
		{
			return cpkWeightTypeLbKg;
		}

		public virtual void setCpkWeightTypeLbKg(char _cpkWeightTypeLbKg)
		{
			cpkWeightTypeLbKg = _cpkWeightTypeLbKg;
		}

		public virtual String getRatingCurrency()
		{
			return ratingCurrency;
		}

		public virtual void setRatingCurrency(String _ratingCurrency)
		{
			ratingCurrency = _ratingCurrency;
		}

		public virtual PostalCode_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}

		public virtual void setDetailRecords(PostalCode_dtlCollection value)
		{
			dtlRecords = value;
		}

		public virtual PostalCode_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}

		/// <summary>
		/// Inserts at the index and shifts later rows up; it does not replace the row already
		/// there.
		/// </summary>
		public virtual void setDetailRecord(int index, PostalCode_dtl value)
		{
			dtlRecords.add(index, value);
		}

		public virtual void setDetailRecord(PostalCode_dtl value)
		{
			dtlRecords.add(value);
		}

		public PostalCode()
		{
			dtlRecords = new PostalCode_dtlCollection();
		}

		/// <summary>
		/// Returns null if either argument is null or if no row matches; otherwise it returns the
		/// first match in list order.
		/// </summary>
		public virtual PostalCode_dtl getDetailByZip(String destCountry, String destZip)
		{
			if (destCountry == null || destZip == null)
				return null;

			PostalCode_dtl val = null;
			bool foundFlag = false;

			java.util.Iterator it = dtlRecords.iterator();
			while (it.hasNext())
			{
				val = (PostalCode_dtl) it.next();
				// The country is compared without regard to case, so "us" matches "US".
				if (StringImpl.equalsIgnoreCase(destCountry, val.getCountryCode()))
				{
					String startZip = val.getBegpst();
					String stopZip = val.getEndpst();
					String zip = destZip;
					// A zip longer than the row's pstdig is cut to that many characters. For
					// example, with pstdig 3, "38118" becomes "381". That value is at least "380"
					// and at most "385", so a row for the range 380 to 385 matches.
					if (StringImpl.length(destZip) > val.getPstdig())
						zip = StringImpl.substring(destZip, 0, (System.Int32) val.getPstdig());

					// The comparison is on strings, character by character, not on numbers, and
					// both ends of the range are inclusive.
					int val1 = StringImpl.compareTo(zip, startZip);
					int val2 = StringImpl.compareTo(zip, stopZip);

					if (val1 >= 0 && val2 <= 0)
					{
						foundFlag = true;
						break;
					}
				}
			}
			// When the loop ends without a match, val still holds the last row examined, so it
			// must be cleared here.
			if (!foundFlag)
				val = null;
			return val;
		}

		public PostalCode(PostalCode value)
		{
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setAccountNumber(value.getAccountNumber());
			setCpWeightLimit(value.getCpWeightLimit());
			setCpkWeightTypeLbKg(value.getCpkWeightTypeLbKg());
			setRatingCurrency(value.getRatingCurrency());
			// The detail collection object is shared, so rows added through the copy also appear
			// in the original.
			setDetailRecords(value.getDetailRecords());
		}
	}
}
