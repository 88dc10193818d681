/*
 * Serializable holder for four long amounts, dollDisc, percentDisc, dollReb and pctReb, each read
 * and written through a virtual getter and setter.
 */
namespace com.priravik.rate.express.Entities;

public class IntlRateTable_hubBreak : java.io.Serializable
{
	public virtual long getDollDisc()
	{
		return dollDisc;
	}

	public virtual void setDollDisc(long _dollDisc)
	{
		dollDisc = _dollDisc;
	}

	public virtual long getPercentDisc()
	{
		return percentDisc;
	}

	public virtual void setPercentDisc(long _percentDisc)
	{
		percentDisc = _percentDisc;
	}

	public virtual long getDollReb()
	{
		return dollReb;
	}

	public virtual void setDollReb(long _dollReb)
	{
		dollReb = _dollReb;
	}

	public virtual long getPctReb()
	{
		return pctReb;
	}

	public virtual void setPctReb(long _pctReb)
	{
		pctReb = _pctReb;
	}

	public IntlRateTable_hubBreak()
	{
	}

	/// <summary>
	/// copy constructor 
	/// </summary>
	public IntlRateTable_hubBreak(IntlRateTable_hubBreak value)
	{
		// Copying goes through the virtual accessors, so a subclass that overrides any getter or
		// setter also affects what the copy constructor stores.
		this.setDollDisc(value.getDollDisc());
		this.setPercentDisc(value.getPercentDisc());
		this.setDollReb(value.getDollReb());
		this.setPctReb(value.getPctReb());
	}

	private long dollDisc;
	private long percentDisc;
	private long dollReb;
	private long pctReb;
}
