/*
 * Describes one ZIP-to-zone rule: an origin ZIP, a destination ZIP range from low to high, the
 * zone number that applies, a surcharge code and a type string. Every field starts as "" or 0. The
 * copy constructor duplicates all six fields, and equals compares all six. The class only stores
 * values and checks no range itself.
 */
using System;
using vjLang = com.ms.vjsharp.lang;

namespace com.priravik.rate.smartpost.Entities
{
public class ZipToZone : System.Object, java.io.Serializable
{
    const long serialVersionUID = 1L;
    private System.String type;
    private int originZip;
    /// <summary>
    /// The range bounds are stored as given, and no setter checks them against each other.
    /// </summary>
    private int destinationZipHigh;
    private int destinationZipLow;
    private int zoneNum;
    private int surchargeCode;

    public ZipToZone()
    {
        this.type = "";
        this.originZip = 0;
        this.destinationZipHigh = 0;
        this.destinationZipLow = 0;
        this.zoneNum = 0;
        this.surchargeCode = 0;
    }

    /// <summary>
    /// Sets the defaults and then overwrites each field from o, so o must not be null.
    /// </summary>
    public ZipToZone(ZipToZone o)
    {
        this.type = "";
        this.originZip = 0;
        this.destinationZipHigh = 0;
        this.destinationZipLow = 0;
        this.zoneNum = 0;
        this.surchargeCode = 0;
        this.type = o.type;
        this.originZip = o.originZip;
        this.destinationZipHigh = o.destinationZipHigh;
        this.destinationZipLow = o.destinationZipLow;
        this.zoneNum = o.zoneNum;
        this.surchargeCode = o.surchargeCode;
    }

    /// <summary>
    /// Overloads rather than overrides Equals, so Object.Equals and hash-based collections still
    /// use reference equality. A null o throws on its first field access. The type string is
    /// compared first, followed by the five ints.
    /// </summary>
    public virtual bool equals(ZipToZone o)
    {
        if (!vjLang.StringImpl.equals(this.type, o.type)) return false;
        if (this.originZip != o.originZip) return false;
        if (this.destinationZipHigh != o.destinationZipHigh) return false;
        if (this.destinationZipLow != o.destinationZipLow) return false;
        if (this.zoneNum != o.zoneNum) return false;
        if (this.surchargeCode != o.surchargeCode) return false;
        return true;
    }

    public virtual System.String getType()
    {
        return type;
    }

    public virtual void setType(System.String _type)
    {
        this.type = _type;
    }

    public virtual int getOriginZip()
    {
        return originZip;
    }

    public virtual void setOriginZip(int _originZip)
    {
        this.originZip = _originZip;
    }

    public virtual int getDestinationZipHigh()
    {
        return destinationZipHigh;
    }

    public virtual void setDestinationZipHigh(int _destinationZipHigh)
    {
        this.destinationZipHigh = _destinationZipHigh;
    }

    public virtual int getDestinationZipLow()
    {
        return destinationZipLow;
    }

    public virtual void setDestinationZipLow(int _destinationZipLow)
    {
        this.destinationZipLow = _destinationZipLow;
    }

    public virtual int getZoneNum()
    {
        return zoneNum;
    }

    public virtual void setZoneNum(int _zoneNum)
    {
        this.zoneNum = _zoneNum;
    }

    public virtual int getSurchargeCode()
    {
        return surchargeCode;
    }

    public virtual void setSurchargeCode(int _surchargeCode)
    {
        this.surchargeCode = _surchargeCode;
    }

    /// <summary>
    /// A shallow copy is fully independent here because every field is an int or an immutable
    /// string.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override System.String ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
}
