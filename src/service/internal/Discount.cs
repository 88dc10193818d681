/*
 * Converts a discount between the public Discount type and this internal form. In the internal
 * form, amount and percent are longs produced by Wrapper.toImp and turned back into doubles by
 * Wrapper.impToDouble.
 */
namespace com.priravik.rate.service.@internal
{
	using com.priravik.rate;
	public class Discount : com.priravik.rate.service.@internal.Wrapper
	{
		public string currencyCode;

		public long amount;

		public string type;

		public long percent;

		public Discount()
		{
			this.currencyCode = "";
			this.type = "";
		}

		public Discount(com.priravik.rate.Discount o)
		{
			this.currencyCode = "";
			this.type = "";
			// A null currency code or type from the public object leaves the empty-string default
			// in place.
			if (o.getCurrencyCode() != null)
				this.currencyCode = string.Copy(o.getCurrencyCode());
			this.amount = com.priravik.rate.service.@internal.Wrapper.toImp(o.getAmount());
			if (o.getType() != null)
				this.type = string.Copy(o.getType());
			this.percent = com.priravik.rate.service.@internal.Wrapper.toImp(o.getPercent());
		}

		public Discount(com.priravik.rate.service.@internal.Discount o)
		{
			this.currencyCode = "";
			this.type = "";
			// string.Copy gives a new string instance with the same text.
			this.currencyCode = string.Copy(o.currencyCode);
			this.amount = o.amount;
			this.type = string.Copy(o.type);
			this.percent = o.percent;
		}

		public virtual com.priravik.rate.Discount toExternal()
		{
			com.priravik.rate.Discount o = new com.priravik.rate.Discount();
			o.setCurrencyCode(com.priravik.rate.service.@internal.Wrapper.safeStringCopy(this.currencyCode
				));
			o.setAmount(com.priravik.rate.service.@internal.Wrapper.impToDouble(this.amount));
			o.setType(com.priravik.rate.service.@internal.Wrapper.safeStringCopy(this.type));
			o.setPercent(com.priravik.rate.service.@internal.Wrapper.impToDouble(this.percent));
			return o;
		}
	}
}
