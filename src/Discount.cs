/*
 * Holds one discount as a type string, a flat amount, a percent and a currency code. The
 * constructors fill more of these fields in turn, and any field a constructor skips keeps its
 * default: 0.0 for percent, null for the strings. Equality compares all four fields, so two
 * discounts match only if their defaults agree too. ToString hands formatting to ObjectPrinter.
 */
using System;
using VJLANG = com.ms.vjsharp.lang;
using com.priravik.rate.util;

namespace com.priravik.rate
{
public class Discount : java.io.Serializable
{

    private System.String type;
    private double amount;
    private double percent;
    private System.String currencyCode;
    const long serialVersionUID = 1L;

    /// <summary>
    /// Percent stays 0.0 and currencyCode stays null with this constructor, and Equals counts both.
    /// </summary>
    public Discount(double amount, System.String type)
    {
        this.type = type;
        this.amount = amount;
    }

    public Discount(double amount, System.String type, double percent)
    {
        this.type = type;
        this.amount = amount;
        this.percent = percent;
    }

    public Discount(double amount, System.String type, double percent, System.String currency)
    {
        this.type = type;
        this.amount = amount;
        this.percent = percent;
        this.currencyCode = currency;
    }

    /// <summary>
    /// Reads through the virtual getters, so a subclass that overrides them decides what gets
    /// copied. A null d throws before any field is set.
    /// </summary>
    public Discount(Discount d)
    {
        this.type = d.getType();
        this.amount = d.getAmount();
        this.percent = d.getPercent();
        this.currencyCode = d.getCurrencyCode();
    }

    public Discount()
    {
    }

    public virtual System.String getType()
    {
        return type;
    }

    public virtual System.String getCurrencyCode()
    {
        return currencyCode;
    }

    public virtual void  setType(System.String type)
    {
        this.type = type;
    }

    public virtual double getAmount()
    {
        return amount;
    }

    public virtual void  setAmount(double amount)
    {
        this.amount = amount;
    }

    public virtual void  setCurrencyCode(System.String currency)
    {
        this.currencyCode = currency;
    }

    public virtual double getPercent()
    {
        return percent;
    }

    public virtual void  setPercent(double percent)
    {
        this.percent = percent;
    }

    public override System.String ToString()
    {
        return ObjectPrinter.convertDiscountToString(this, "Discount", 0);
    }

    /// <summary>
    /// Checks amount, currency, percent and type in that order and returns false at the first
    /// difference. A null or non-Discount argument gives false. Because doubles are compared with
    /// !=, a NaN amount or percent never matches, not even on the same object.
    /// </summary>
    public override Boolean Equals(System.Object o)
    {
        {
            Discount other = o as Discount;
            if (other == null)
                return false;

            if (this.amount != other.amount)
                return false;

            if (!VJLANG.StringImpl.equals(this.currencyCode, other.currencyCode))
                return false;

            if (this.percent != other.percent)
                return false;

            if (!VJLANG.StringImpl.equals(this.type, other.type))
                return false;

            return true;
        }
    }
    /// <summary>
    /// Calls the clone helper first, then returns the base shallow copy. The string fields are
    /// shared with the original, which is harmless since strings are immutable.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
