namespace com.priravik.rate.express.Entities;

using RateRequest = com.priravik.rate.service.@internal.RateRequest;

using System;

/// <summary>
/// This class provides a translation from a PriraVik service code to an internal
/// representation of a service code (that is used by the rating engine).
/// </summary>
public class ServiceConversionTable
{
	/// <summary>
	/// Returns the internal service code for a domestic service code
	/// </summary>
	/// <param name="inputCode">priravik proprietary code</param>
	/// <returns>engine code</returns>
	public static int getDomestic(int inputCode)
	{
		// Any code outside the table rows maps to 0, which getInternalServiceType treats as an
		// invalid service.
		if (inputCode < 0 || inputCode >= table.Length)
		{
			return 0;
		}
		return table[inputCode][0];
	}

	/// <summary>
	/// Returns the internal service code for an international service code
	/// </summary>
	/// <param name="inputCode">priravik proprietary code</param>
	/// <returns>engine code</returns>
	public static int getInternational(int inputCode)
	{
		if (inputCode < 0 || inputCode >= table.Length)
		{
			return 0;
		}
		return table[inputCode][1];
	}

	/// <summary>
	/// Returns the internal service code for a Canadian service code
	/// </summary>
	/// <param name="inputCode">priravik proprietary code</param>
	/// <returns>engine code</returns>
	public static int getCanada(int inputCode)
	{
		if (inputCode < 0 || inputCode >= table.Length)
		{
			return 0;
		}
		return table[inputCode][2];
	}

	/// <summary>
	/// Returns the internal service code for a Puerto Rico service code
	/// </summary>
	/// <param name="inputCode">priravik proprietary code</param>
	/// <returns>engine code</returns>
	public static int getPuertoRico(int inputCode)
	{
		if (inputCode < 0 || inputCode >= table.Length)
		{
			return 0;
		}
		return table[inputCode][3];
	}

	/// <summary>
	/// Returns the internal service code for a Intra Mexico service code
	/// </summary>
	/// <param name="inputCode">priravik proprietary code</param>
	/// <returns>engine code</returns>
	public static int getIntraMexico(int inputCode)
	{
		if (inputCode < 0 || inputCode >= table.Length)
		{
			return 0;
		}
		return table[inputCode][4];
	}

	/// <summary>
	/// Returns the internal service code based on a transType and
	/// a priravik proprietary code
	/// </summary>
	/// <param name="transType">transation type</param>
	/// <param name="inputCode">service code</param>
	/// <returns>engine code</returns>
	/// <exception cref="RatingException">thrown if inputCode is invalid for transType</exception>
	public static int getInternalServiceType(char transType, int inputCode)
	{
		// An unknown transType leaves this at 0, so it gets the same invalid-service exception as
		// an unmapped code.
		int internalServiceCode = 0;

		switch (transType)
		{
			case 'D': // domestic
				internalServiceCode = getDomestic(inputCode);
				break;

			case 'P': // puerto rico
				internalServiceCode = getPuertoRico(inputCode);
				break;

			case 'I': // international
				internalServiceCode = getInternational(inputCode);
				break;

			case 'C': // canada
				internalServiceCode = getCanada(inputCode);
				break;

			case 'M': // intraMexico
				internalServiceCode = getIntraMexico(inputCode);
				break;
		}

		if (internalServiceCode == 0)
		{
			throw new RatingException(200, "Invalid service." + "Invalid service code");
		}

		return internalServiceCode;
	}

	/// <summary>
	/// Returns the internal service code based on a transType and
	/// a priravik proprietary code
	/// </summary>
	/// <param name="transType">transation type</param>
	/// <param name="inputCode">service code</param>
	/// <returns>engine code</returns>
	/// <exception cref="RatingException">thrown if inputCode is invalid for transType</exception>
	public static int getInternalServiceType(char transType, string inputCode)
	{
		// The string is parsed with Text.parseInt, and the resulting int goes through the same
		// range and zero checks.
		return getInternalServiceType(transType, (com.priravik.rate.util.Text.parseInt(inputCode)));
	}

	/// <summary>
	/// Determines the TransactionType based on the RateRequest.
	/// </summary>
	/// <param name="request">user's request</param>
	/// <returns>transType</returns>
	public static char getTransType(RateRequest request)
	{
		// Returns one of 'D', 'P', 'C', 'M' or 'I', which are the codes getInternalServiceType
		// switches on.
		char transType = '\0';

		bool isItClubPakShipment = false;
		string clubPakCode = "5000";
		// Only the first package's special services decide whether this is a ClubPak shipment. A
		// null array means it is not one.
		for (int i = 0; request.userPackages[0].specialServices != null && i < request.userPackages[0].specialServices.Length; ++i)
		{
			if (request.userPackages[0].specialServices[i].Equals(clubPakCode))
			{
				isItClubPakShipment = true;
				break;
			}
		}

		// US to US traffic is Puerto Rico ('P') when either end has the state code PR, and
		// domestic ('D') otherwise.
		if (request.origin.countryCode.Equals("US") && request.destination.countryCode.Equals("US"))
		{
			if (request.origin.stateOrProvinceCode.Equals("PR") || request.destination.stateOrProvinceCode.Equals("PR"))
			{
				transType = 'P';
			}
			else
			{
				transType = 'D';
			}
		}
		else
		{
			// ClubPak from Canada or Mexico into the US is rated as domestic. Without ClubPak the
			// same lanes fall through to international.
			if ((request.origin.countryCode.Equals("CA") && request.destination.countryCode.Equals("US")) || (request.origin.countryCode.Equals("MX") && request.destination.countryCode.Equals("US")))
			{
				if (isItClubPakShipment)
				{
					transType = 'D';
					return transType;
				}
			}
			if (request.origin.countryCode.Equals("CA") && request.destination.countryCode.Equals("CA"))
			{
				transType = 'C';
			}
			else if (request.origin.countryCode.Equals("MX") && request.destination.countryCode.Equals("MX"))
			{
				transType = 'M';
			}
			else
			{
				transType = 'I';
			}
		}
		return transType;
	}

	/// <summary>
	/// Performs a request-based internal translation
	/// </summary>
	/// <param name="request">user's request</param>
	/// <returns>engine code</returns>
	/// <exception cref="RatingException">thrown if inputCode is invalid for user's
	/// request</exception>
	public static int getInternalServiceType(RateRequest request)
	{
		char transType = getTransType(request);

		return getInternalServiceType(transType, request.service);
	}

	/// <summary>
	/// Determines if a service type is a FreightService
	/// </summary>
	/// <param name="transType">transactionType</param>
	/// <param name="svcCode">service code</param>
	/// <returns>true if service type is a FreightService, false otherwise</returns>
	public static bool isFreight(char transType, int svcCode)
	{
		// Transaction type 'M', and any code not listed for its type, is never freight.
		switch (transType)
			{
				case 'D':
					if (svcCode == 11 || svcCode == 12 || svcCode == 17)
					{
						return true;
					}
					break;

				case 'P':
					if (svcCode == 11 || svcCode == 12)
					{
						return true;
					}
					break;

				case 'I':
					if (svcCode == 7 || svcCode == 86)
					{
						return true;
					}
					break;

				case 'C':
					if (svcCode == 70)
					{
						return true;
					}
					break;
			}
		return false;
	}

	/// <summary>
	/// table that holds ServiceCodes
	/// </summary>
	private static int[][] table;

	/// <summary>
	/// Rows of external code and its internal code per column (Domestic, Intl, Canada, PR,
	/// IntraMX); 0 = not offered. External codes are two digits, family then packaging (x1/x0
	/// package, x2 pak, x3/x4 envelope, x6 letter): the codes the raters and surchargers test
	/// on the request. Internal codes are the ones the raters switch on: domestic 1/2 priority
	/// (3/4 rate on the priority scale), 16/18, 5/9 and 7/20 the package/pak pairs of bumpService,
	/// 11/12/17 freight (requests 70/80/83); international 1 IP, 2 CPK, 6 OL, 7 IPF, 5 IES, 15/25
	/// boxes, 41 IE, 61/62/66 FI, 86 IEF (PostalCode_dtl.getRateScaleByService); Canada and Mexico
	/// the rate scale suffixes 0101..7070 (ExpressEngine.createIntraCountryTableList).
	/// </summary>
	static ServiceConversionTable()
	{
		int[][] rows = new int[][]
		{
			//          ext   D   I   C   P   M
			new int[] { 11,   1,  1,  1,  1,  1 },
			new int[] { 12,   2,  2,  2,  2,  2 },
			new int[] { 13,   3,  0,  0,  3,  0 },
			new int[] { 14,   4,  0,  0,  4,  0 },
			new int[] { 15,   0, 15,  0,  0,  0 },
			new int[] { 16,   0,  6,  6,  0,  6 },
			new int[] { 20,  16,  0,  0, 16,  0 },
			new int[] { 22,  18,  0,  0, 18,  0 },
			new int[] { 25,   0, 25,  0,  0,  0 },
			new int[] { 30,   5,  5, 30,  5, 30 },
			new int[] { 31,   5,  5,  0,  5,  0 },
			new int[] { 32,   9,  0, 32,  9, 32 },
			new int[] { 36,   0,  0, 36,  0, 36 },
			new int[] { 41,   0, 41,  0,  0,  0 },
			new int[] { 51,   7,  0, 51,  7, 51 },
			new int[] { 52,  20,  0,  0, 20,  0 },
			new int[] { 56,   0,  0, 56,  0, 56 },
			new int[] { 61,   0, 61, 61,  0,  0 },
			new int[] { 62,   0, 62, 62,  0,  0 },
			new int[] { 66,   0, 66, 66,  0,  0 },
			new int[] { 70,  11,  7, 70, 11, 70 },
			new int[] { 80,  12,  0,  0, 12,  0 },
			new int[] { 83,  17,  0,  0, 17,  0 },
			new int[] { 86,   0, 86,  0,  0,  0 },
		};
		table = new int[rows[rows.Length - 1][0] + 1][];
		for (int i = 0; i < table.Length; i++)
			table[i] = new int[5];
		foreach (int[] row in rows)
			System.Array.Copy(row, 1, table[row[0]], 0, 5);
	}
}
