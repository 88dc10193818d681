/*
 * Rates a Puerto Rico shipment by reusing DomesticPackageRater. getRate builds a DomesticRateWork,
 * defaults the package count to 1 and normalizes the drop-off type. It maps the service through
 * the Puerto Rico column of ServiceConversionTable, adjusts it with bumpService and marks the work
 * as a PR shipment. It then computes the billed weight over all packages, looks up zone and rate
 * scale, and returns getSinglePieceRate for that weight.
 */
namespace com.priravik.rate.express;

using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using ServiceConversionTable = com.priravik.rate.express.Entities.ServiceConversionTable;
using RatingException = com.priravik.rate.RatingException;
using com.priravik.rate.util;

using System;

using ArrayList = java.util.ArrayList;

public class PuertoRicoRater : DomesticPackageRater
{
	/// <summary>
	/// Constructor. 
	/// </summary>
	public PuertoRicoRater(string accntNumber, string meterNumber, DataAccessHelper dah, ExpressEngine expressEngine) : base(accntNumber, meterNumber, dah, expressEngine)
	{
		
	}

	/// <summary>
	/// Gets the rate. 
	/// </summary>
	public override RateResponse getRate(RateRequest request)
	{

		
		
		
		// Shipper account "999999999" marks a test request; the flag goes to DomesticRateWork and
		// to getZone.
		bool test = request.getShipperAccountNumber().Equals("999999999");
		DomesticRateWork drw = new DomesticRateWork(request, new Util(dah, request.getShipperAccountNumber(), request.getMeterNumber(), logger), test, expressEngine);
		
		// Counts below 1 are raised to 1 on the request itself, so the caller's object is changed.
		if (request.getUserPackages()[0].getPackageCount() < 1)
		{
			request.getUserPackages()[0].setPackageCount(1);
		}

		this.validateRequest(request);
        drw.internalSvcType = getInternalSvcType(request.getService(), drw.meterNumber);
        // bumpService sees only the first package's weight.
        drw.internalSvcType = bumpService(request.getUserPackages()[0].getWeight(), drw.internalSvcType);
        string destState = request.getDestination().getStateOrProvinceCode();
        string origState = request.getOrigin().getStateOrProvinceCode();
        // Must be set before getBilledWeight, which passes it to getDimDivisorFactor.
        drw.isItPRShipment = true;
		
		// Relies on drw.internalSvcType, so it has to follow the two service-type assignments
		// above.
		BilledWeightAndType bwat = this.getBilledWeight(drw);

        string originZip = request.getOrigin().getPostalCode();
        string destZip = request.getDestination().getPostalCode();

        drw.getZone(origState, destState, originZip, destZip, test);
		drw.getRateScale();
		Weight wt = bwat.billedWeight;
		
		drw.bwt = bwat;
		drw.ratedWeight = bwat.billedWeight;
		drw.dimDivisor = bwat.dimDivisor;
		return getSinglePieceRate(wt,drw);
	}

	/// <summary>
	/// Gets the internal service type for a given external service type. 
	/// </summary>
	public virtual int getInternalSvcType(string serviceType, string meterNumber)
	{
		int internalServiceCode = 0;
		int service = Text.parseInt(serviceType);

		// Example: external 70 maps to 11 in the Puerto Rico column, while 15 maps to 0 and is
		// rejected below.
		internalServiceCode = ServiceConversionTable.getPuertoRico(service);

		if (internalServiceCode == 0)
		{
			throw new RatingException(200,"Invalid service." +
									"Detailed Message: Service:" + service + ", not valid as Puerto Rico Svc... Rating for meterNbr:" + meterNumber);
		}

		return internalServiceCode;
	}

	/// <summary>
	/// Gets the billed weight for a pr ship. 
	/// </summary>
	private BilledWeightAndType getBilledWeight(DomesticRateWork drw)
	{
		bool airPak = false;
		bool advanceReservation = false;
		ArrayList dimWts = new ArrayList();
		float actual = 0f;

		// The unit comes from the first package only. After the first KGS package it switches to
		// LBS, while every package is still converted.
		string weightUnitOfMeasure = drw.request.getUserPackages()[0].getWeight().getUnitOfMeasure();
		
		for (int j = 0; j < drw.request.getUserPackages().Length; j++)
		{
			UserPackage up = drw.request.getUserPackages()[j];
			var dim = up.getDimension();

			// When no volume is supplied, it is calculated as height × length × width, for example
			// 10×12×8 = 960. A package without dimensions has no volume.
			long vLen = 0;
			
			// A positive supplied volume is kept as is; only zero or negative triggers the
			// product, and a null dimension leaves vLen at 0.
			if (dim != null && (vLen = dim.getVolume()) <= 0)
			{
				vLen = dim.getHeight();
				vLen *= dim.getLength();
				vLen *= dim.getWidth();			
			}

			Weight packageWeight = up.getWeight();
			if (drw.request.getUserPackages()[0].getWeight().getUnitOfMeasure().Equals("KGS", StringComparison.OrdinalIgnoreCase))
			{
				// Integer division truncates, e.g. volume 960 becomes 960*61/1000 = 58; a 10 kg
				// weight becomes 22 before lbRounding.
				vLen = (vLen * 61) / 1000;
				packageWeight = ExpressRounding.lbRounding((float)(packageWeight.getAmount() * 2.2));
				weightUnitOfMeasure = "LBS";
			} 

            actual = (float)(actual + packageWeight.getAmount());
            // The divisor and dim weight are always computed in LBS, since KGS input was converted
            // above.
            int d = getDimDivisorFactor(vLen, airPak, advanceReservation, "LBS", drw.internalSvcType, drw.isItPRShipment, drw.transType);
            Weight dimWt = ExpressRater.calcDimWeight(vLen, "LBS", d);
            dimWts.add(dimWt);
		}
	
		// Dim weights are summed over all packages and compared with the summed actual weight.
		float dimWeight = 0f;
        Weight[] dimWeigts;
		dimWeigts = (Weight[]) dimWts.toArray(new Weight[0]);
		
		for (int j = 0; j < dimWeigts.Length; j++)
		{
			dimWeight = (float)(dimWeight + dimWeigts[j].getAmount());
		}

		//bill at the greater weight
		String type = null;

		// The unit is "LBS" after a KGS first package, otherwise the first package's own unit.
		Weight billedWeight = new Weight(0,weightUnitOfMeasure);
		
		// Ties bill at dim weight: actual 20 and dim 20 give 20 typed "ED"; actual 21 and dim 20
		// give 21 with an empty type.
		if (dimWeight >= actual)
		{
			billedWeight.setAmount(dimWeight);
			type = "ED";
		}
		else
		{
			billedWeight.setAmount(actual);
			type = "";
		}

		BilledWeightAndType retOval = new BilledWeightAndType();
		retOval.billedWeight = billedWeight;
		retOval.dimWeight = new Weight(dimWeight,weightUnitOfMeasure);
		retOval.typeOfRatedWeight = type;

		return retOval;
	}

	/// <summary>
	/// Normalizes the drop-off type of the request to Y or N.
	/// </summary>
	private void validateRequest(RateRequest request)
	{
		// handle dropoff type
		if (request.getDropOffType() == null)
		{
			// A missing drop-off type defaults to "N".
			request.setDropOffType("N");
		}

		// "y" or "n" in any case passes unchanged; only other values are rewritten.
		if (!"Y".Equals(request.getDropOffType(), StringComparison.OrdinalIgnoreCase) && !"N".Equals(request.getDropOffType(), StringComparison.OrdinalIgnoreCase))
		{
			int doType = Text.parseInt(request.getDropOffType());
			// Numeric codes 4 and above become "Y" and lower ones "N", e.g. "5" gives Y and "2"
			// gives N.
			if (doType >= 4)
			{
				request.setDropOffType("Y"); 
			}
			else
			{
				request.setDropOffType("N");
			}
		}
	}
}
