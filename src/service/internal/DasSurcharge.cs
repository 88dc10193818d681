/*
 * Internal counterpart of the public delivery area surcharge, with conversion both ways. The
 * constructor from the public type reads its getters and converts the amount with Wrapper.toImp.
 * toExternal rebuilds a public object and converts the amount back with Wrapper.impToDouble.
 */
using System;
using Wrapper = com.priravik.rate.service.@internal.Wrapper;
namespace com.priravik.rate.service.@internal
{
	
	
	public class DasSurcharge:Surcharge
	{
		public int tier;
		public bool residential = false;
		
		public DasSurcharge()
		{
			residential = false;
		}
		
		public DasSurcharge(com.priravik.rate.DasSurcharge o)
		{
			residential = false;
			tier = o.getTier();
			amount = Wrapper.toImp(o.getAmount());
			if (o.getCode() != null)
				code = (new System.String(o.getCode().ToCharArray()));
			// The public type's getDescription is derived from its tier and residential flag, so
			// the stored text is that derived string.
			if (o.getDescription() != null)
				description = (new System.String(o.getDescription().ToCharArray()));
			residential = o.getResidential();
		}
		
		public DasSurcharge(DasSurcharge o)
		{
			residential = false;
			tier = o.tier;
			amount = o.amount;
			// Unlike the constructor above, this copies code and description without a null check,
			// so both must be non-null on o.
			code = (new System.String(o.code.ToCharArray()));
			description = (new System.String(o.description.ToCharArray()));
			residential = o.residential;
		}
		
		public override com.priravik.rate.Surcharge toExternal()
		{
			com.priravik.rate.DasSurcharge ds = new com.priravik.rate.DasSurcharge();
			ds.setTier(tier);
			ds.setAmount(Wrapper.impToDouble(amount));
			ds.setCode(Wrapper.safeStringCopy(code));
			ds.setDescription(Wrapper.safeStringCopy(description));
			ds.setResidential(residential);
			return ds;
		}
	}
}
