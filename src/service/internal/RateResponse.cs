/*
 * Carries a rate response inside the service layer and converts it to and from
 * com.priravik.rate.RateResponse. All three constructors first give every field a non-null
 * starting value: an empty string, an empty array or a new Rate. The wrapping constructor then
 * fills the fields from an external object, and the copy constructor fills them from another
 * wrapper. toExternal builds a fresh external object from the current fields. Nested rates go
 * through Rate's own constructors and toExternal, one element at a time.
 */
namespace com.priravik.rate.service.@internal
{

public class RateResponse : Wrapper
{
	public System.String service;
	public Rate[] rateList;
	public System.String actualRateIndicator;
	public System.String[] messages;
	public Rate actualRate;
	public System.String packagingType;
	public System.String declaredValueRateType;
	/// <summary>
	/// Default Constructor.
	/// </summary>
	public RateResponse()
	{
		service = "";
		rateList = new Rate[0];
		actualRateIndicator = "";
		messages = new System.String[0];
		actualRate = new Rate();
		packagingType = "";
		declaredValueRateType = "";
	}

	/// <summary>
	/// Wrapping Constructor.
	/// </summary>
	public RateResponse(com.priravik.rate.RateResponse o)
	{
		service = "";
		rateList = new Rate[0];
		actualRateIndicator = "";
		messages = new System.String[0];
		actualRate = new Rate();
		packagingType = "";
		declaredValueRateType = "";
		// A null string on the external object leaves the empty-string default in place.
		if (o.getService() != null)
			this.service = com.ms.vjsharp.lang.StringImpl.createString(o.getService());
		// The list is rebuilt at the external list's length, with each entry wrapped in a new
		// Rate. Three external rates give three wrapped rates in the same order.
		rateList = new Rate[o.getRateList().Length];
		for (int i = 0; i < o.getRateList().Length; i++)
			rateList[i] = new Rate(o.getRateList()[i]);
		if (o.getActualRateIndicator() != null)
			actualRateIndicator = com.ms.vjsharp.lang.StringImpl.createString(o.getActualRateIndicator());
		messages = new System.String[o.getMessages().Length];
		for (int i = 0; i < o.getMessages().Length; i++)
			messages[i] = com.ms.vjsharp.lang.StringImpl.createString(o.getMessages()[i]);
		// A missing actual rate keeps the empty Rate set above.
		if (o.getActualRate() != null)
			actualRate = new Rate(o.getActualRate());
		if (o.getPackagingType() != null)
			packagingType = com.ms.vjsharp.lang.StringImpl.createString(o.getPackagingType());
		if (o.getDeclaredValueRateType() != null)
			declaredValueRateType = com.ms.vjsharp.lang.StringImpl.createString(o.getDeclaredValueRateType());
	}

	/// <summary>
	/// Copy Constructor.
	/// </summary>
	/// <param name="o">Object to be copied.</param>
	public RateResponse(RateResponse o)
	{
		service = "";
		rateList = new Rate[0];
		actualRateIndicator = "";
		messages = new System.String[0];
		actualRate = new Rate();
		packagingType = "";
		declaredValueRateType = "";
		// Unlike the wrapping constructor, this constructor copies each field without null checks.
		// It puts the rates in a new array and wraps each rate and the actual rate in a new Rate,
		// so the copy does not share array or Rate objects with the source.
		this.service = com.ms.vjsharp.lang.StringImpl.createString(o.service);
		rateList = new Rate[o.rateList.Length];
		for (int i = 0; i < o.rateList.Length; i++)
			rateList[i] = new Rate(o.rateList[i]);
		this.actualRateIndicator = com.ms.vjsharp.lang.StringImpl.createString(o.actualRateIndicator);
		this.messages = new System.String[o.messages.Length];
		for (int i = 0; i < o.messages.Length; i++)
			messages[i] = com.ms.vjsharp.lang.StringImpl.createString(o.messages[i]);
		this.actualRate = new Rate(o.actualRate);
		this.packagingType = com.ms.vjsharp.lang.StringImpl.createString(o.packagingType);
		this.declaredValueRateType = com.ms.vjsharp.lang.StringImpl.createString(o.declaredValueRateType);
	}

	/// <summary>
	/// Converts to external data type.
	/// </summary>
	public virtual com.priravik.rate.RateResponse toExternal()
	{
		com.priravik.rate.RateResponse o = new com.priravik.rate.RateResponse();
		o.setService(safeStringCopy(this.service));
		// The setter is only called when the list is present, so with a null list the external
		// object keeps the list it was created with.
		if (rateList != null)
		{
			com.priravik.rate.Rate[] localRateList = new com.priravik.rate.Rate[rateList.Length];
			for (int i = 0; i < rateList.Length; i++)
				localRateList[i] = rateList[i].toExternal();
			o.setRateList(localRateList);
		}
		o.setActualRateIndicator(safeStringCopy(actualRateIndicator));
		// The messages keep their order, and each one goes through safeStringCopy.
		System.String[] localMessages = new System.String[messages.Length];
		for (int i = 0; i < messages.Length; i++)
			localMessages[i] = safeStringCopy(messages[i]);
		o.setMessages(localMessages);
		// A null actual rate is skipped, so the external default stays in place.
		if (actualRate != null)
			o.setActualRate(actualRate.toExternal());
		o.setPackagingType(safeStringCopy(packagingType));
		o.setDeclaredValueRateType(safeStringCopy(declaredValueRateType));
		return o;
	}
}
}
