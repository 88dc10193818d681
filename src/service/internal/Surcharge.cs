/*
 * Internal form of com.priravik.rate.Surcharge that holds the amount as a long, converting from
 * the external type with toImp and back with impToDouble from Wrapper.
 */
namespace com.priravik.rate.service.@internal {
	using System;
	using com.priravik.rate;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class Surcharge : Wrapper
	{
		//------------------------------------------------------------
		// Fields
		//------------------------------------------------------------
		public long amount;
		public System.String description;
		public System.String code;
		/// <summary>
		/// capped is copied only between internal instances; neither the external constructor nor
		/// toExternal carries it.
		/// </summary>
		public bool capped;
		

		public Surcharge()
		{
			description = "";
			code = "";
			capped = false;
		}

		public Surcharge(com.priravik.rate.Surcharge o)
		{
			description = "";
			code = "";
			capped = false;
			amount = toImp(o.getAmount());
			// A null description or code from the external object leaves the empty default in
			// place.
			if (o.getDescription() != null)
				description = com.ms.vjsharp.lang.StringImpl.createString(o.getDescription());
			if (o.getCode() != null)
				code = com.ms.vjsharp.lang.StringImpl.createString(o.getCode());
		}
			
		public Surcharge(Surcharge o)
		{
			description = "";
			code = "";
			capped = false;
			amount = o.amount;
			description = com.ms.vjsharp.lang.StringImpl.createString(o.description);
			code = com.ms.vjsharp.lang.StringImpl.createString(o.code);
			capped = o.capped;
		}
		
		public virtual com.priravik.rate.Surcharge toExternal()
		{
			com.priravik.rate.Surcharge o = new com.priravik.rate.Surcharge();
			o.setAmount(impToDouble(amount));
			o.setDescription(safeStringCopy(description));
			o.setCode(safeStringCopy(code));
			return o;
		}
	}
}
