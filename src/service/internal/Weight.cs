/*
 * Internal weight form that converts to and from com.priravik.rate.Weight. The external amount
 * goes through Wrapper.toImp into a long, and Wrapper.impToDouble turns it back. The unit string
 * is copied in both directions.
 */
using System;
using java.lang;

namespace com.priravik.rate.service.@internal
{

	public  class Weight : Wrapper
	{
		public long amount;
		public System.String unitOfMeasure;
		
		public Weight()
		{
			unitOfMeasure = "";
		}
		
		public Weight(com.priravik.rate.Weight o)
		{
			unitOfMeasure = "";
			amount = Wrapper.toImp(o.getAmount());
			// A null external unit leaves unitOfMeasure as "", so the internal form never holds a
			// null unit from this path.
			if (o.getUnitOfMeasure() != null)
				unitOfMeasure = com.ms.vjsharp.lang.StringImpl.createString(o.getUnitOfMeasure());
		}
		
		public Weight(Weight o)
		{
			unitOfMeasure = "";
			amount = o.amount;
			unitOfMeasure = com.ms.vjsharp.lang.StringImpl.createString(o.unitOfMeasure);
		}
		
		public virtual com.priravik.rate.Weight toExternal()
		{
			com.priravik.rate.Weight o = new com.priravik.rate.Weight();
			o.setAmount(Wrapper.impToDouble(amount));
			// The unit is passed through Wrapper.safeStringCopy on the way out, while the amount
			// is rebuilt from the long by Wrapper.impToDouble.
			o.setUnitOfMeasure(Wrapper.safeStringCopy(unitOfMeasure));
			return o;
		}
	}
}
