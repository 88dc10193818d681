/*
 * Holds a rate table's values as a mutable set of fields: identifying strings, many long amounts,
 * a set of waiver values, three char fields, and references to weight-break, hub-break and
 * discount objects. Outside code reaches each private field only through a virtual getter and
 * setter pair that stores or returns the value unchanged, with no checks. The no-argument
 * constructor starts every waiver field at 10000 and leaves the rest at their type defaults. The
 * copy constructor ignores those defaults, takes each field from another table and shares its
 * three object references.
 */
namespace com.priravik.rate.express.Entities
{
  /// <summary>
  /// Because every accessor is virtual and both constructors set fields through the setters, a
  /// subclass override of a setter runs during construction, before the subclass's own constructor
  /// body.
  /// </summary>
  public class IntlRateTable : java.io.Serializable
  {
    /// <summary>
    /// offshoreWaiver and saturdayPickupWaiver are int while the other amount fields are long, so
    /// code moving a waiver value between these two and the rest must convert types.
    /// </summary>
    private int offshoreWaiver;
    private int saturdayPickupWaiver;
    /// <summary>
    /// The string fields stay null until a setter assigns them, since neither constructor gives
    /// them a value of its own; the copy constructor only passes along whatever the source holds.
    /// </summary>
    private string tableName;
    private string serviceCode;
    private long listRateDifferencial;
    private long specRateScale;
    /// <summary>
    /// startDate and endDate are stored as plain strings with no parsing, format check or ordering
    /// check, so any comparison of dates has to happen in the caller.
    /// </summary>
    private string startDate;
    private string endDate;
    private string accountNumber;
    private long minimumCharge;
    private long heavyWgtBase;
    /// <summary>
    /// weightCode is a char and reads as '\0' on a table built with the no-argument constructor
    /// until setWeightCode is called.
    /// </summary>
    private char weightCode;
    private string currencyCode;
    private long dropoffDisc;
    private long idgCharge;
    private long adgCharge;
    private long fuelCharge;
    private long offshoreCharge;
    private long satPuChg;
    private long satDlvChg;
    private long iesPerPieceMinimum;
    private long fuelWaiver;
    private long h3Pickup;
    private long odaCharge;
    private long odaRate;
    private long opaRate;
    private long opaMinCharge;
    private long opaWaiver;
    private long maxDiscount;
    private long declValRate;
    private long declValBase;
    private long declValWaiver;
    private long declValMax;
    /// <summary>
    /// maxIntlDiscFlag and maxIntlDiscFlag1 are two independent char fields with their own
    /// accessors; setting one never changes the other, and both are copied by the copy constructor.
    /// </summary>
    private char maxIntlDiscFlag;
    private long declValLb;
    private char maxIntlDiscFlag1;
    /// <summary>
    /// The field name begins with an underscore and digits, so its setter names the parameter
    /// __100_200Minimum to keep the two apart.
    /// </summary>
    private long _100_200Minimum;
    /// <summary>
    /// The ipfs values form a pickup charge plus three Maximum, Flat and UnitAmt triples for Drop,
    /// Hal and Bso; each is stored and copied on its own, with nothing tying the members of a
    /// triple together.
    /// </summary>
    private long ipfsPickupChg;
    private long ipfsDropMaximum;
    private long ipfsDropFlat;
    private long ipfsDropUnitAmt;
    private long ipfsHalMaximum;
    private long ipfsHalFlat;
    private long ipfsHalUnitAmt;
    private long ipfsBsoMaximum;
    private long ipfsBsoFlat;
    private long ipfsBsoUnitAmt;
    private long idgPerLbs;
    private long idgWaiver;
    private long adgPerLbs;
    private long adgWaiver;
    private long owlCharge;
    private long owlWaiver;
    /// <summary>
    /// ratingEnableFlag is a string, unlike the char flags above, so a table that never had it set
    /// returns null from getRatingEnableFlag.
    /// </summary>
    private string ratingEnableFlag;
    /// <summary>
    /// odaWaiver is kept apart from odaCharge and odaRate in the field list, but like every waiver
    /// it starts at 10000 under the no-argument constructor.
    /// </summary>
    private long odaWaiver;
    private long dcvMinimum;
    private long dspSurcharge;
    private long dspWaiver;
    private long deaSurcharge;
    private long deaWaiver;
    private long xptSurcharge;
    private long xptWaiver;
    private long crntSurcharge;
    private long crntWaiver;
    private long nbdSurcharge;
    private long nbdWaiver;
    /// <summary>
    /// ebWaiver has no charge field with the same prefix in this class, yet it is still one of the
    /// waivers the no-argument constructor sets to 10000.
    /// </summary>
    private long ebWaiver;
    private long satDelWaiver;
    private long tpcWaiver;
    private long tpcSurcharge;
    private long dryIceSurcharge;
    private long dryIcewaiver;
    /// <summary>
    /// These three hold references to other entity objects; they are null after the no-argument
    /// constructor, and the copy constructor makes the new table point at the same objects as the
    /// source.
    /// </summary>
    private IntlRateTable_weightBreakCollection weightBreaks;
    private IntlRateTable_hubBreak hubBreak;
    private IntlRateTable_discount discount;

    public virtual int getOffshoreWaiver()
    {
      return offshoreWaiver;
    }

    /// <summary>
    /// The parameter has the field's name, so this. is what directs the assignment to the field;
    /// without it the parameter would be assigned to itself and the field would keep its old value.
    /// </summary>
    public virtual void setOffshoreWaiver(int offshoreWaiver)
    {
      this.offshoreWaiver = offshoreWaiver;
    }

    public virtual int getSaturdayPickupWaiver()
    {
      return saturdayPickupWaiver;
    }

    public virtual void setSaturdayPickupWaiver(int saturdayPickupWaiver)
    {
      this.saturdayPickupWaiver = saturdayPickupWaiver;
    }

    public virtual string getTableName()
    {
      return tableName;
    }

    /// <summary>
    /// Like every setter here, this stores the argument as given, including null or an empty
    /// string; no trimming or validation takes place.
    /// </summary>
    public virtual void setTableName(string _tableName)
    {
      tableName = _tableName;
    }

    public virtual string getServiceCode()
    {
      return serviceCode;
    }

    public virtual void setServiceCode(string _serviceCode)
    {
      serviceCode = _serviceCode;
    }

    /// <summary>
    /// The field and its accessors keep the spelling Differencial, so any lookup by name must use
    /// it exactly as written.
    /// </summary>
    public virtual long getListRateDifferencial()
    {
      return listRateDifferencial;
    }

    public virtual void setListRateDifferencial(long _listRateDifferencial)
    {
      listRateDifferencial = _listRateDifferencial;
    }

    public virtual long getSpecRateScale()
    {
      return specRateScale;
    }

    public virtual void setSpecRateScale(long _specRateScale)
    {
      specRateScale = _specRateScale;
    }

    /// <summary>
    /// Returns the raw stored string, or null if setStartDate was never called.
    /// </summary>
    public virtual string getStartDate()
    {
      return startDate;
    }

    public virtual void setStartDate(string _startDate)
    {
      startDate = _startDate;
    }

    public virtual string getEndDate()
    {
      return endDate;
    }

    public virtual void setEndDate(string _endDate)
    {
      endDate = _endDate;
    }

    public virtual string getAccountNumber()
    {
      return accountNumber;
    }

    public virtual void setAccountNumber(string _accountNumber)
    {
      accountNumber = _accountNumber;
    }

    /// <summary>
    /// Returns 0 on a table built with the no-argument constructor, since only the waivers get a
    /// starting value there.
    /// </summary>
    public virtual long getMinimumCharge()
    {
      return minimumCharge;
    }

    public virtual void setMinimumCharge(long _minimumCharge)
    {
      minimumCharge = _minimumCharge;
    }

    public virtual long getHeavyWgtBase()
    {
      return heavyWgtBase;
    }

    public virtual void setHeavyWgtBase(long _heavyWgtBase)
    {
      heavyWgtBase = _heavyWgtBase;
    }

    public virtual char getWeightCode()
    {
      return weightCode;
    }

    public virtual void setWeightCode(char _weightCode)
    {
      weightCode = _weightCode;
    }

    public virtual string getCurrencyCode()
    {
      return currencyCode;
    }

    public virtual void setCurrencyCode(string _currencyCode)
    {
      currencyCode = _currencyCode;
    }

    public virtual long getDropoffDisc()
    {
      return dropoffDisc;
    }

    public virtual void setDropoffDisc(long _dropoffDisc)
    {
      dropoffDisc = _dropoffDisc;
    }

    /// <summary>
    /// idgCharge, idgPerLbs and idgWaiver are three separate fields; storing one leaves the others
    /// as they were, and only idgWaiver starts at 10000.
    /// </summary>
    public virtual long getIdgCharge()
    {
      return idgCharge;
    }

    public virtual void setIdgCharge(long _idgCharge)
    {
      idgCharge = _idgCharge;
    }

    public virtual long getAdgCharge()
    {
      return adgCharge;
    }

    public virtual void setAdgCharge(long _adgCharge)
    {
      adgCharge = _adgCharge;
    }

    public virtual long getFuelCharge()
    {
      return fuelCharge;
    }

    public virtual void setFuelCharge(long _fuelCharge)
    {
      fuelCharge = _fuelCharge;
    }

    public virtual long getOffshoreCharge()
    {
      return offshoreCharge;
    }

    public virtual void setOffshoreCharge(long _offshoreCharge)
    {
      offshoreCharge = _offshoreCharge;
    }

    public virtual long getSatPuChg()
    {
      return satPuChg;
    }

    public virtual void setSatPuChg(long _satPuChg)
    {
      satPuChg = _satPuChg;
    }

    public virtual long getSatDlvChg()
    {
      return satDlvChg;
    }

    public virtual void setSatDlvChg(long _satDlvChg)
    {
      satDlvChg = _satDlvChg;
    }

    public virtual long getIesPerPieceMinimum()
    {
      return iesPerPieceMinimum;
    }

    public virtual void setIesPerPieceMinimum(long _iesPerPieceMinimum)
    {
      iesPerPieceMinimum = _iesPerPieceMinimum;
    }

    public virtual long getFuelWaiver()
    {
      return fuelWaiver;
    }

    public virtual void setFuelWaiver(long _fuelWaiver)
    {
      fuelWaiver = _fuelWaiver;
    }

    public virtual long getH3Pickup()
    {
      return h3Pickup;
    }

    public virtual void setH3Pickup(long _h3Pickup)
    {
      h3Pickup = _h3Pickup;
    }

    public virtual long getOdaCharge()
    {
      return odaCharge;
    }

    public virtual void setOdaCharge(long _odaCharge)
    {
      odaCharge = _odaCharge;
    }

    public virtual long getOdaRate()
    {
      return odaRate;
    }

    public virtual void setOdaRate(long _odaRate)
    {
      odaRate = _odaRate;
    }

    public virtual long getOpaRate()
    {
      return opaRate;
    }

    /// <summary>
    /// Uses this. for the same reason as setOffshoreWaiver: the parameter shadows the field.
    /// </summary>
    public virtual void setOpaRate(long opaRate)
    {
      this.opaRate = opaRate;
    }

    public virtual long getOpaMinCharge()
    {
      return opaMinCharge;
    }

    public virtual void setOpaMinCharge(long opaMinCharge)
    {
      this.opaMinCharge = opaMinCharge;
    }

    public virtual long getOpaWaiver()
    {
      return opaWaiver;
    }

    public virtual void setOpaWaiver(long opaWaiver)
    {
      this.opaWaiver = opaWaiver;
    }

    public virtual long getMaxDiscount()
    {
      return maxDiscount;
    }

    /// <summary>
    /// Negative values are accepted and stored as well; no setter in this class checks sign or
    /// range.
    /// </summary>
    public virtual void setMaxDiscount(long _maxDiscount)
    {
      maxDiscount = _maxDiscount;
    }

    /// <summary>
    /// declValRate, declValBase, declValWaiver, declValMax and declValLb are independent fields; of
    /// them only declValWaiver is given a starting value, 10000, by the no-argument constructor.
    /// </summary>
    public virtual long getDeclValRate()
    {
      return declValRate;
    }

    public virtual void setDeclValRate(long _declValRate)
    {
      declValRate = _declValRate;
    }

    public virtual long getDeclValBase()
    {
      return declValBase;
    }

    public virtual void setDeclValBase(long _declValBase)
    {
      declValBase = _declValBase;
    }

    public virtual long getDeclValWaiver()
    {
      return declValWaiver;
    }

    public virtual void setDeclValWaiver(long _declValWaiver)
    {
      declValWaiver = _declValWaiver;
    }

    public virtual long getDeclValMax()
    {
      return declValMax;
    }

    public virtual void setDeclValMax(long _declValMax)
    {
      declValMax = _declValMax;
    }

    public virtual char getMaxIntlDiscFlag()
    {
      return maxIntlDiscFlag;
    }

    public virtual void setMaxIntlDiscFlag(char _maxIntlDiscFlag)
    {
      maxIntlDiscFlag = _maxIntlDiscFlag;
    }

    public virtual long getDeclValLb()
    {
      return declValLb;
    }

    public virtual void setDeclValLb(long _declValLb)
    {
      declValLb = _declValLb;
    }

    public virtual char getMaxIntlDiscFlag1()
    {
      return maxIntlDiscFlag1;
    }

    public virtual void setMaxIntlDiscFlag1(char _maxIntlDiscFlag1)
    {
      maxIntlDiscFlag1 = _maxIntlDiscFlag1;
    }

    /// <summary>
    /// The accessor names keep the field's leading underscore, so callers write get_100_200Minimum
    /// and set_100_200Minimum.
    /// </summary>
    public virtual long get_100_200Minimum()
    {
      return _100_200Minimum;
    }

    public virtual void set_100_200Minimum(long __100_200Minimum)
    {
      _100_200Minimum = __100_200Minimum;
    }

    public virtual long getIpfsPickupChg()
    {
      return ipfsPickupChg;
    }

    public virtual void setIpfsPickupChg(long _ipfsPickupChg)
    {
      ipfsPickupChg = _ipfsPickupChg;
    }

    public virtual long getIpfsDropMaximum()
    {
      return ipfsDropMaximum;
    }

    public virtual void setIpfsDropMaximum(long _ipfsDropMaximum)
    {
      ipfsDropMaximum = _ipfsDropMaximum;
    }

    public virtual long getIpfsDropFlat()
    {
      return ipfsDropFlat;
    }

    public virtual void setIpfsDropFlat(long _ipfsDropFlat)
    {
      ipfsDropFlat = _ipfsDropFlat;
    }

    public virtual long getIpfsDropUnitAmt()
    {
      return ipfsDropUnitAmt;
    }

    public virtual void setIpfsDropUnitAmt(long _ipfsDropUnitAmt)
    {
      ipfsDropUnitAmt = _ipfsDropUnitAmt;
    }

    public virtual long getIpfsHalMaximum()
    {
      return ipfsHalMaximum;
    }

    public virtual void setIpfsHalMaximum(long _ipfsHalMaximum)
    {
      ipfsHalMaximum = _ipfsHalMaximum;
    }

    public virtual long getIpfsHalFlat()
    {
      return ipfsHalFlat;
    }

    public virtual void setIpfsHalFlat(long _ipfsHalFlat)
    {
      ipfsHalFlat = _ipfsHalFlat;
    }

    public virtual long getIpfsHalUnitAmt()
    {
      return ipfsHalUnitAmt;
    }

    public virtual void setIpfsHalUnitAmt(long _ipfsHalUnitAmt)
    {
      ipfsHalUnitAmt = _ipfsHalUnitAmt;
    }

    public virtual long getIpfsBsoMaximum()
    {
      return ipfsBsoMaximum;
    }

    public virtual void setIpfsBsoMaximum(long _ipfsBsoMaximum)
    {
      ipfsBsoMaximum = _ipfsBsoMaximum;
    }

    public virtual long getIpfsBsoFlat()
    {
      return ipfsBsoFlat;
    }

    public virtual void setIpfsBsoFlat(long _ipfsBsoFlat)
    {
      ipfsBsoFlat = _ipfsBsoFlat;
    }

    public virtual long getIpfsBsoUnitAmt()
    {
      return ipfsBsoUnitAmt;
    }

    public virtual void setIpfsBsoUnitAmt(long _ipfsBsoUnitAmt)
    {
      ipfsBsoUnitAmt = _ipfsBsoUnitAmt;
    }

    public virtual long getIdgPerLbs()
    {
      return idgPerLbs;
    }

    public virtual void setIdgPerLbs(long _idgPerLbs)
    {
      idgPerLbs = _idgPerLbs;
    }

    public virtual long getIdgWaiver()
    {
      return idgWaiver;
    }

    public virtual void setIdgWaiver(long _idgWaiver)
    {
      idgWaiver = _idgWaiver;
    }

    public virtual long getAdgPerLbs()
    {
      return adgPerLbs;
    }

    public virtual void setAdgPerLbs(long _adgPerLbs)
    {
      adgPerLbs = _adgPerLbs;
    }

    public virtual long getAdgWaiver()
    {
      return adgWaiver;
    }

    public virtual void setAdgWaiver(long _adgWaiver)
    {
      adgWaiver = _adgWaiver;
    }

    public virtual long getOwlCharge()
    {
      return owlCharge;
    }

    public virtual void setOwlCharge(long _owlCharge)
    {
      owlCharge = _owlCharge;
    }

    public virtual long getOwlWaiver()
    {
      return owlWaiver;
    }

    public virtual void setOwlWaiver(long _owlWaiver)
    {
      owlWaiver = _owlWaiver;
    }

    public virtual string getRatingEnableFlag()
    {
      return ratingEnableFlag;
    }

    public virtual void setRatingEnableFlag(string _ratingEnableFlag)
    {
      ratingEnableFlag = _ratingEnableFlag;
    }

    public virtual long getOdaWaiver()
    {
      return odaWaiver;
    }

    public virtual void setOdaWaiver(long _odaWaiver)
    {
      odaWaiver = _odaWaiver;
    }

    public virtual long getDcvMinimum()
    {
      return dcvMinimum;
    }

    public virtual void setDcvMinimum(long _dcvMinimum)
    {
      dcvMinimum = _dcvMinimum;
    }

    public virtual long getDspSurcharge()
    {
      return dspSurcharge;
    }

    public virtual void setDspSurcharge(long _dspSurcharge)
    {
      dspSurcharge = _dspSurcharge;
    }

    public virtual long getDspWaiver()
    {
      return dspWaiver;
    }

    public virtual void setDspWaiver(long _dspWaiver)
    {
      dspWaiver = _dspWaiver;
    }

    public virtual long getDeaSurcharge()
    {
      return deaSurcharge;
    }

    public virtual void setDeaSurcharge(long _deaSurcharge)
    {
      deaSurcharge = _deaSurcharge;
    }

    public virtual long getDeaWaiver()
    {
      return deaWaiver;
    }

    public virtual void setDeaWaiver(long _deaWaiver)
    {
      deaWaiver = _deaWaiver;
    }

    public virtual long getXptSurcharge()
    {
      return xptSurcharge;
    }

    public virtual void setXptSurcharge(long _xptSurcharge)
    {
      xptSurcharge = _xptSurcharge;
    }

    public virtual long getXptWaiver()
    {
      return xptWaiver;
    }

    public virtual void setXptWaiver(long _xptWaiver)
    {
      xptWaiver = _xptWaiver;
    }

    public virtual long getCrntSurcharge()
    {
      return crntSurcharge;
    }

    public virtual void setCrntSurcharge(long _crntSurcharge)
    {
      crntSurcharge = _crntSurcharge;
    }

    public virtual long getCrntWaiver()
    {
      return crntWaiver;
    }

    public virtual void setCrntWaiver(long _crntWaiver)
    {
      crntWaiver = _crntWaiver;
    }

    public virtual long getNbdSurcharge()
    {
      return nbdSurcharge;
    }

    public virtual void setNbdSurcharge(long _nbdSurcharge)
    {
      nbdSurcharge = _nbdSurcharge;
    }

    public virtual long getNbdWaiver()
    {
      return nbdWaiver;
    }

    public virtual void setNbdWaiver(long _nbdWaiver)
    {
      nbdWaiver = _nbdWaiver;
    }

    public virtual long getEbWaiver()
    {
      return ebWaiver;
    }

    public virtual void setEbWaiver(long _ebWaiver)
    {
      ebWaiver = _ebWaiver;
    }

    public virtual long getSatDelWaiver()
    {
      return satDelWaiver;
    }

    public virtual void setSatDelWaiver(long _satDelWaiver)
    {
      satDelWaiver = _satDelWaiver;
    }

    public virtual long getTpcWaiver()
    {
      return tpcWaiver;
    }

    public virtual void setTpcWaiver(long _tpcWaiver)
    {
      tpcWaiver = _tpcWaiver;
    }

    public virtual long getTpcSurcharge()
    {
      return tpcSurcharge;
    }

    public virtual void setTpcSurcharge(long _tpcSurcharge)
    {
      tpcSurcharge = _tpcSurcharge;
    }

    public virtual long getDryIceSurcharge()
    {
      return dryIceSurcharge;
    }

    public virtual void setDryIceSurcharge(long _dryIceSurcharge)
    {
      dryIceSurcharge = _dryIceSurcharge;
    }

    /// <summary>
    /// This accessor pair spells Icewaiver with a lowercase w, unlike the other waiver accessors,
    /// so calls must match that spelling exactly.
    /// </summary>
    public virtual long getDryIcewaiver()
    {
      return dryIcewaiver;
    }

    public virtual void setDryIcewaiver(long _dryIcewaiver)
    {
      dryIcewaiver = _dryIcewaiver;
    }

    /// <summary>
    /// Returns the stored collection reference itself, so changes made through it are seen by this
    /// table and by every copy made from it with the copy constructor, unless one of them later
    /// calls setWeightBreaks.
    /// </summary>
    public virtual IntlRateTable_weightBreakCollection getWeightBreaks()
    {
      return weightBreaks;
    }

    /// <summary>
    /// Replaces only this table's reference; a copy made earlier keeps pointing at the old
    /// collection.
    /// </summary>
    public virtual void setWeightBreaks(IntlRateTable_weightBreakCollection _weightBreaks)
    {
      weightBreaks = _weightBreaks;
    }

    public virtual IntlRateTable_hubBreak getHubBreak()
    {
      return hubBreak;
    }

    /// <summary>
    /// Accepts null and simply replaces the reference; the previous hub-break object is not
    /// touched.
    /// </summary>
    public virtual void setHubBreak(IntlRateTable_hubBreak _hubBreak)
    {
      hubBreak = _hubBreak;
    }

    /// <summary>
    /// Returns the stored discount object, shared with any copy made by the copy constructor, or
    /// null if none was set.
    /// </summary>
    public virtual IntlRateTable_discount getDiscount()
    {
      return discount;
    }

    public virtual void setDiscount(IntlRateTable_discount _discount)
    {
      discount = _discount;
    }

    /// <summary>
    /// Sets each of the 18 waiver fields to 10000 and nothing else, so every other long is 0, each
    /// char is '\0' and each string and object reference is null. For example, new IntlRateTable()
    /// gives getFuelWaiver() == 10000 but getFuelCharge() == 0.
    /// </summary>
    public IntlRateTable()
    {
      // Each setter writes only its own field, so the order of these calls has no effect.
      setAdgWaiver(10000);
      setCrntWaiver(10000);
      setDeaWaiver(10000);
      setDeclValWaiver(10000);
      setDryIcewaiver(10000);
      setDspWaiver(10000);
      setEbWaiver(10000);
      setFuelWaiver(10000);
      setIdgWaiver(10000);
      setNbdWaiver(10000);
      setOdaWaiver(10000);
      setOffshoreWaiver(10000);
      setOpaWaiver(10000);
      setOwlWaiver(10000);
      setSatDelWaiver(10000);
      setSaturdayPickupWaiver(10000);
      setTpcWaiver(10000);
      setXptWaiver(10000);
    }

    /// <summary>
    /// Copies the source field by field and does not chain to the no-argument constructor, so the
    /// 10000 waiver defaults never apply here; each waiver takes the source's value, even 0. A null
    /// source throws NullReferenceException on the first call.
    /// </summary>
    public IntlRateTable(IntlRateTable value)
    {
      // Each setter touches only its own field, so these lines can be reordered; what matters is
      // that every field appears once, or the new table would keep that field's type default
      // instead.
      setTableName(value.getTableName());
      setServiceCode(value.getServiceCode());
      setListRateDifferencial(value.getListRateDifferencial());
      setSpecRateScale(value.getSpecRateScale());
      setStartDate(value.getStartDate());
      setEndDate(value.getEndDate());
      setAccountNumber(value.getAccountNumber());
      setMinimumCharge(value.getMinimumCharge());
      setHeavyWgtBase(value.getHeavyWgtBase());
      setWeightCode(value.getWeightCode());
      setCurrencyCode(value.getCurrencyCode());
      setDropoffDisc(value.getDropoffDisc());
      setIdgCharge(value.getIdgCharge());
      setAdgCharge(value.getAdgCharge());
      setFuelCharge(value.getFuelCharge());
      setOffshoreCharge(value.getOffshoreCharge());
      setOffshoreWaiver(value.getOffshoreWaiver());
      setSaturdayPickupWaiver(value.getSaturdayPickupWaiver());
      setSatPuChg(value.getSatPuChg());
      setSatDlvChg(value.getSatDlvChg());
      setIesPerPieceMinimum(value.getIesPerPieceMinimum());
      setFuelWaiver(value.getFuelWaiver());
      setH3Pickup(value.getH3Pickup());
      setOdaCharge(value.getOdaCharge());
      // opaRate, opaMinCharge and opaWaiver are copied along with the ODA fields.
      setOdaRate(value.getOdaRate());
      setOpaRate(value.getOpaRate());
      setOpaMinCharge(value.getOpaMinCharge());
      setOpaWaiver(value.getOpaWaiver());
      setMaxDiscount(value.getMaxDiscount());
      setDeclValRate(value.getDeclValRate());
      setDeclValBase(value.getDeclValBase());
      setDeclValWaiver(value.getDeclValWaiver());
      setDeclValMax(value.getDeclValMax());
      setMaxIntlDiscFlag(value.getMaxIntlDiscFlag());
      setDeclValLb(value.getDeclValLb());
      setMaxIntlDiscFlag1(value.getMaxIntlDiscFlag1());
      set_100_200Minimum(value.get_100_200Minimum());
      setIpfsPickupChg(value.getIpfsPickupChg());
      setIpfsDropMaximum(value.getIpfsDropMaximum());
      setIpfsDropFlat(value.getIpfsDropFlat());
      setIpfsDropUnitAmt(value.getIpfsDropUnitAmt());
      setIpfsHalMaximum(value.getIpfsHalMaximum());
      setIpfsHalFlat(value.getIpfsHalFlat());
      setIpfsHalUnitAmt(value.getIpfsHalUnitAmt());
      setIpfsBsoMaximum(value.getIpfsBsoMaximum());
      setIpfsBsoFlat(value.getIpfsBsoFlat());
      setIpfsBsoUnitAmt(value.getIpfsBsoUnitAmt());
      setIdgPerLbs(value.getIdgPerLbs());
      setIdgWaiver(value.getIdgWaiver());
      setAdgPerLbs(value.getAdgPerLbs());
      setAdgWaiver(value.getAdgWaiver());
      setOwlCharge(value.getOwlCharge());
      setOwlWaiver(value.getOwlWaiver());
      setRatingEnableFlag(value.getRatingEnableFlag());
      setOdaWaiver(value.getOdaWaiver());
      setDcvMinimum(value.getDcvMinimum());
      setDspSurcharge(value.getDspSurcharge());
      setDspWaiver(value.getDspWaiver());
      setDeaSurcharge(value.getDeaSurcharge());
      setDeaWaiver(value.getDeaWaiver());
      setXptSurcharge(value.getXptSurcharge());
      setXptWaiver(value.getXptWaiver());
      setCrntSurcharge(value.getCrntSurcharge());
      setCrntWaiver(value.getCrntWaiver());
      setNbdSurcharge(value.getNbdSurcharge());
      setNbdWaiver(value.getNbdWaiver());
      setEbWaiver(value.getEbWaiver());
      setSatDelWaiver(value.getSatDelWaiver());
      setTpcWaiver(value.getTpcWaiver());
      setTpcSurcharge(value.getTpcSurcharge());
      setDryIceSurcharge(value.getDryIceSurcharge());
      setDryIcewaiver(value.getDryIcewaiver());
      // weightBreaks, hubBreak and discount are copied as references, so source and copy share the
      // same three objects; a change to a weight break through one table shows in the other.
      setWeightBreaks(value.getWeightBreaks());
      setHubBreak(value.getHubBreak());
      // After this line the new table matches the source in every field, so later setter calls on
      // either one leave the other's plain values untouched.
      setDiscount(value.getDiscount());
    }
  }
}
