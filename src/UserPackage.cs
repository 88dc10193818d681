using System;
using com.priravik.rate.util;

namespace com.priravik.rate
{
	/// <summary>
	/// Package data used for rating: size, weight, services, declared value, COD amount and count.
	/// </summary>
	public class UserPackage : java.io.Serializable
	{
		private Dimension dimension;
		private Weight weight;
		/// <summary>
		/// May stay null when no special services are set.
		/// </summary>
		private System.String[] specialServices;
		private double declaredValue;
		private System.String type;
		private System.String id;
		private int packageCount;
		private System.String overSize;
		private double codAmount;
		/// <summary>
		/// Fixed serialization version; changing the fields without keeping this value in step can
		/// break reading of stored packages.
		/// </summary>
		private const long serialVersionUID = 1L;
		
		public UserPackage()
		{
		}
		
        public UserPackage(Weight weight, Dimension dim)
		{
			this.weight = weight;
			dimension = dim;
		}
		
		/// <context>
		/// <function name="UserPackage" type="ctor">
		/// </function>
		/// <behavior>Copy Constructor</behavior>
		/// <param name="up">The UserPackage object to copy.</param>
		/// </context>
		public UserPackage(UserPackage up)
		{
			// Throws when the source has no weight set; a package without a dimension copies as one.
			dimension = up.dimension == null ? null : new Dimension(up.dimension);
			weight = new Weight(up.weight);
			// The array is shared, so changing an element in one package changes it in the copy as
			// well.
			specialServices = up.specialServices;
			declaredValue = up.declaredValue;
			type = up.type;
			id = up.id;
			packageCount = up.packageCount;
			overSize = up.overSize;
			codAmount = up.codAmount;
		}
		
		/// <context>
		/// <function name="getDimension" type="get">
		/// </function>
		/// <behavior>Getter for client variable dimension</behavior>
		/// <return>The dimension.</return>
		/// </context>
		public virtual Dimension getDimension()
		{
			return dimension;
		}
		
		/// <context>
		/// <function name="setDimension" type="set">
		/// </function>
		/// <behavior>Setter for client variable dimension</behavior>
		/// <param name="dimension">User package dimension</param>
		/// </context>
		public virtual void  setDimension(Dimension dimension)
		{
			this.dimension = dimension;
		}
		
		/// <context>
		/// <function name="setWeight" type="set">
		/// </function>
		/// <behavior>Setter for client variable weight</behavior>
		/// <param name="weight">User package weight</param>
		/// </context>
		public virtual void  setWeight(Weight weight)
		{
			this.weight = weight;
		}
		
		/// <context>
		/// <function name="getWeight" type="get">
		/// </function>
		/// <behavior>Getter for client variable weight</behavior>
		/// <return>The package weight.</return>
		/// </context>
		public virtual Weight getWeight()
		{
			return weight;
		}
		
		/// <context>
		/// <function name="setSpecialServices" type="set">
		/// </function>
		/// <behavior>Setter for client variable SpecialServices</behavior>
		/// <param name="specialServices">special services array</param>
		/// </context>
		public virtual void  setSpecialServices(System.String[] specialServices)
		{
			this.specialServices = specialServices;
		}
		
		/// <context>
		/// <function name="getSpecialServices" type="get">
		/// </function>
		/// <behavior>Getter for client variable SpecialServices</behavior>
		/// <return>The SpecialServices string array.</return>
		/// </context>
		public virtual System.String[] getSpecialServices()
		{
			return specialServices;
		}
		
		/// <context>
		/// <function name="setDeclaredValue" type="set">
		/// </function>
		/// <behavior>Setter for client variable declaredValue</behavior>
		/// <param name="declaredValue">declared value</param>
		/// </context>
		public virtual void  setDeclaredValue(double declaredValue)
		{
			this.declaredValue = declaredValue;
		}
		
		/// <context>
		/// <function name="getDeclaredValue" type="get">
		/// </function>
		/// <behavior>Getter for client variable declaredValue</behavior>
		/// <return>The double declaredValue.</return>
		/// </context>
		public virtual double getDeclaredValue()
		{
			return declaredValue;
		}
		
		/// <context>
		/// <function name="setType" type="set">
		/// </function>
		/// <behavior>Setter for client variable type</behavior>
		/// <param name="type">package type</param>
		/// </context>
		public virtual void  setType(System.String type)
		{
			this.type = type;
		}

		/// <context>
		/// <function name="getType" type="get">
		/// </function>
		/// <behavior>Getter for client variable type</behavior>
		/// <return>The type String.</return>
		/// </context>
		public virtual System.String getType()
		{
			return type;
		}
		
		/// <context>
		/// <function name="setId" type="set">
		/// </function>
		/// <behavior>Setter for client variable id</behavior>
		/// <param name="id">package id</param>
		/// </context>
		public virtual void  setId(System.String id)
		{
			this.id = id;
		}
		
		/// <context>
		/// <function name="getId" type="get">
		/// </function>
		/// <behavior>Getter for client variable id</behavior>
		/// <return>The id String.</return>
		/// </context>
		public virtual System.String getId()
		{
			return id;
		}

		/// <summary>
		/// Writes the fields with default serialization; readObject must read them back in the same
		/// way.
		/// </summary>
		private void  writeObject(java.io.ObjectOutputStream oos)
		{
			oos.defaultWriteObject();
		}

		private void  readObject(java.io.ObjectInputStream ois)
		{
			ois.defaultReadObject();
		}

		/// <context>
		/// <function name="setPackageCount" type="set">
		/// </function>
		/// <behavior>Setter for client variable packageCount</behavior>
		/// <param name="packageCount">package count</param>
		/// </context>
		public virtual void  setPackageCount(int packageCount)
		{
			this.packageCount = packageCount;
		}
		
		/// <context>
		/// <function name="getPackageCount" type="get">
		/// </function>
		/// <behavior>Getter for client variable packageCount</behavior>
		/// <return>The package count.</return>
		/// </context>
		public virtual int getPackageCount()
		{
			return packageCount;
		}

        virtual public System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

				
		/// <context>
		/// <function name="toString" type="get">
		/// </function>
		/// <return>The String representation of this UserPackage</return>
		/// </context>
		public override System.String ToString()
		{
			// Formatting is left to ObjectPrinter, with "UserPackage" as the label and 0 as the
			// starting indent argument.
			return ObjectPrinter.convertUserPackageToString(this, "UserPackage", 0);
		}
		
		/// <context>
		/// <function name="getOverSize" type="get">
		/// </function>
		/// <behavior>
		/// Gets the oversize value of the package.
		/// </behavior>
		/// <return>
		/// the oversize value.
		/// </return>
		/// </context>
		public virtual System.String getOverSize()
		{
			return overSize;
		}
		
		/// <context>
		/// <function name="setOverSize" type="set">
		/// </function>
		/// <behavior>
		/// Sets the oversize of the package.
		/// </behavior>
		/// <param name="overSize">
		/// The value to set.
		/// </param>
		/// </context>
		public virtual void  setOverSize(System.String overSize)
		{
			this.overSize = overSize;
		}

		/// <context>
		/// <function name="getCodAmount" type="get">
		/// </function>
		/// <behavior>Getter for client variable codAmount</behavior>
		/// <return>The package codAmount.</return>
		/// </context>
		public virtual double getCodAmount()
		{
			return codAmount;
		}
		
		/// <context>
		/// <function name="setCodAmount" type="set">
		/// </function>
		/// <behavior>Setter for client variable codAmount</behavior>
		/// <param name="value">package COD amount</param>
		/// </context>
		public virtual void  setCodAmount(double value)
		{
			this.codAmount = value;
		}
	}
}
