/*
 * Internal mutable form of a package with public fields. It can be built empty, from the external
 * com.priravik.rate.UserPackage, or as a copy of another instance, and toExternal converts it
 * back. Strings are duplicated, and declared value and COD amount go through Wrapper converters.
 * internal_package_id is never taken from a source nor exported, so it stays 0.
 */
using System;

namespace com.priravik.rate.service.@internal
{
	public class UserPackage : Wrapper
	{

		public UserPackage()
		{
			id = "";
			dimension = new Dimension();
			weight = new Weight();
			overSize = "";
			type = "";
			specialServices = new String[0];
			internal_package_id = 0;
		}

		/// <summary>
		/// Converts from the external form. Null string, object and array fields keep the defaults
		/// set above; a null specialServices element throws.
		/// </summary>
		public UserPackage(com.priravik.rate.UserPackage o)
		{
			// Every constructor first sets the same defaults, so string, object and array fields
			// start non-null.
			id = "";
			dimension = new Dimension();
			weight = new Weight();
			overSize = "";
			type = "";
			specialServices = new String[0];
			internal_package_id = 0;

			if (o.getId() != null)
				id = o.getId().Clone().ToString();

			if (o.getDimension() != null)
				dimension = new Dimension(o.getDimension());

			if (o.getWeight() != null)
				weight = new Weight(o.getWeight());

			if (o.getOverSize() != null)
				overSize = o.getOverSize().Clone().ToString();

			packageCount = o.getPackageCount();
			declaredValue = Wrapper.toImp(o.getDeclaredValue());

			if (o.getType() != null)
				type = o.getType().Clone().ToString();


			codAmount = Wrapper.toImp(o.getCodAmount());
			if (o.getSpecialServices() != null)
				specialServices = new String[o.getSpecialServices().Length];

			// The loop is bounded by the new array's length, so a null external array leaves
			// specialServices empty.
			for (int i = 0; i < specialServices.Length; i++)
				specialServices[i] = o.getSpecialServices()[i].Clone().ToString();
		}

		/// <summary>
		/// Copies field by field and assumes the source's strings and specialServices array are
		/// non-null; cloning a null one throws.
		/// </summary>
		public UserPackage(UserPackage o)
		{
			id = "";
			dimension = new Dimension();
			weight = new Weight();
			overSize = "";
			type = "";
			specialServices = new String[0];
			internal_package_id = 0;

			id = o.id.Clone().ToString();
			dimension = new Dimension(o.dimension);
			weight = new Weight(o.weight);
			overSize = o.overSize.Clone().ToString();
			packageCount = o.packageCount;
			declaredValue = o.declaredValue;
			type = o.type.Clone().ToString();
			codAmount = o.codAmount;
			specialServices = new String[o.specialServices.Length];

			for (int i = 0; i < o.specialServices.Length; i++)
				specialServices[i] = o.specialServices[i].Clone().ToString();

		}

		/// <summary>
		/// A null dimension or weight is left unset on the result; specialServices must be non-null
		/// because its length is read directly.
		/// </summary>
		public virtual com.priravik.rate.UserPackage toExternal()
		{
			com.priravik.rate.UserPackage userpackage = new com.priravik.rate.UserPackage();
			userpackage.setId(Wrapper.safeStringCopy(id));
			if (dimension != null)
				userpackage.setDimension(dimension.toExternal());
			if (weight != null)
				userpackage.setWeight(weight.toExternal());
			userpackage.setOverSize(Wrapper.safeStringCopy(overSize));
			userpackage.setPackageCount(packageCount);

			// Monetary fields are converted back from the internal long form by
			// Wrapper.impToDouble.
			userpackage.setDeclaredValue(Wrapper.impToDouble(declaredValue));
			userpackage.setType(Wrapper.safeStringCopy(type));

			userpackage.setCodAmount(Wrapper.impToDouble(codAmount));

			String[] services = new String[specialServices.Length];
			for (int i = 0; i < specialServices.Length; i++)
				services[i] = Wrapper.safeStringCopy(specialServices[i]);

			userpackage.setSpecialServices(services);

			return userpackage;
		}

		public String id;
		public Dimension dimension;
		public Weight weight;
		public String overSize;
		public int packageCount;
		public long declaredValue;
		public String type;
		public long codAmount;
		public String[] specialServices;
		public short internal_package_id;
	}
}
