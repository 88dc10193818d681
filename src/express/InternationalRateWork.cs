/*
 * Obsolete holder for the state of one international rate calculation: the request, its meter and
 * shipper account numbers, currency codes, a rate table and service flags, exposed as public
 * fields.
 */
using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.util;

namespace com.priravik.rate.express
{
	[Obsolete()]
	public class InternationalRateWork
	{
		public IntlRateTable irt;
		public string userEnteredCurrencyCode;
		public string meterNumber;
		public int internalSvcType;
		public RateRequest request;
		public bool isHoldAtLocation;
		public bool isMPS;
		public bool isNATB;
		public bool isBSO;
		public string accountNumber;
		public string rateTableCurrencyCode;

		public InternationalRateWork(RateRequest request)
		{
			irt = null;
			userEnteredCurrencyCode = null;
			meterNumber = null;
			this.request = null;
			isHoldAtLocation = false;
			isMPS = false;
			isNATB = false;
			isBSO = false;
			accountNumber = null;
			rateTableCurrencyCode = null;
			this.request = request;
			// Stores the decimal text of the parsed meter number rather than the raw request text,
			// so a meter sent with leading zeros is kept without them.
			meterNumber = Text.parseInt(request.getMeterNumber()).ToString();
			accountNumber = request.getShipperAccountNumber();
		}

	}
}
