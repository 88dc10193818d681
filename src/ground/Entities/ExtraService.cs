/*
 * Stores one record of extra-service charges: four string keys (extraServiceCode,
 * operatingCompany, origin and destination country codes) and 80 double rates, minimums and caps,
 * for 84 fields in all. Each field is reached only through a virtual get/set pair that stores the
 * value without any check, and no method here computes a charge. The equals overload walks all 84
 * fields in declaration order and stops at the first difference. The copy constructor transfers
 * the same 84 fields in the same order, so a new field must be added to both or copies and
 * comparisons will silently ignore it. The class is marked java.io.Serializable through a J#
 * runtime attribute and offers a public MemberwiseClone and a runtime-supplied ToString.
 */
using System;

namespace com.priravik.rate.ground.Entities
{

    /// <summary>
    /// Class ExtraService.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class ExtraService : java.io.Serializable
    {
        /// <summary>
        /// Returns the stored reference unchanged, which is null after the default constructor
        /// until the setter runs. equals reads this value through the virtual getter, not the
        /// field, so a subclass override here also changes how records compare.
        /// </summary>
        public virtual string getExtraServiceCode()
        {
            return extraServiceCode;
        }

        /// <summary>
        /// Stores the reference without trimming, case folding or a null check. equals later
        /// compares exactly the characters given here, ordinally and case-sensitively.
        /// </summary>
        public virtual void setExtraServiceCode(string _extraServiceCode)
        {
            extraServiceCode = _extraServiceCode;
        }

        /// <summary>
        /// First of the four string keys. equals checks all four keys before any rate, so records
        /// whose keys differ are rejected without reading any of the 80 doubles.
        /// </summary>
        private string extraServiceCode;

        /// <summary>
        /// Same contract as the other code getters: null until set, and read by equals and the copy
        /// constructor only through this virtual method.
        /// </summary>
        public virtual string getOperatingCompany()
        {
            return operatingCompany;
        }

        /// <summary>
        /// No format is enforced. Any string, including null or an empty one, is accepted and later
        /// compared character for character.
        /// </summary>
        public virtual void setOperatingCompany(string _operatingCompany)
        {
            operatingCompany = _operatingCompany;
        }

        /// <summary>
        /// Second key checked in equals. The copy constructor copies it by reference, which needs
        /// no deep copy because .NET strings are immutable.
        /// </summary>
        private string operatingCompany;

        public virtual string getOriginCountryCode()
        {
            return originCountryCode;
        }

        /// <summary>
        /// Stored as given. The class does not validate country codes, so a value in lower case
        /// will not match an upper-case value on another record.
        /// </summary>
        public virtual void setOriginCountryCode(string _originCountryCode)
        {
            originCountryCode = _originCountryCode;
        }

        /// <summary>
        /// Third key checked in equals, after extraServiceCode and operatingCompany.
        /// </summary>
        private string originCountryCode;

        public virtual string getDestinationCountryCode()
        {
            return destinationCountryCode;
        }

        /// <summary>
        /// Stored as given, with no check against originCountryCode; origin and destination may
        /// hold the same value.
        /// </summary>
        public virtual void setDestinationCountryCode(string _destinationCountryCode)
        {
            destinationCountryCode = _destinationCountryCode;
        }

        /// <summary>
        /// Last of the four string keys. After it, every field in the class is a double.
        /// </summary>
        private string destinationCountryCode;

        /// <summary>
        /// Every double getter returns its field directly. After the default constructor each one
        /// reads 0.0, the CLR default, until its setter is called.
        /// </summary>
        public virtual double getCallTagRate()
        {
            return callTagRate;
        }

        /// <summary>
        /// Rate setters accept any double, including negative values, NaN and infinities. Nothing
        /// in this class limits the range, so validation has to happen before these calls.
        /// </summary>
        public virtual void setCallTagRate(double _callTagRate)
        {
            callTagRate = _callTagRate;
        }

        /// <summary>
        /// First double compared in equals. From here on equals uses != with no tolerance, so a
        /// stored 0.3 does not match 0.1 + 0.2, which evaluates to 0.30000000000000004.
        /// </summary>
        private double callTagRate;

        public virtual double getElectronicCallTagRate()
        {
            return electronicCallTagRate;
        }

        public virtual void setElectronicCallTagRate(double _electronicCallTagRate)
        {
            electronicCallTagRate = _electronicCallTagRate;
        }

        /// <summary>
        /// Independent of callTagRate: setting one leaves the other unchanged, and no method here
        /// derives either from the other.
        /// </summary>
        private double electronicCallTagRate;

        public virtual double getCodRate()
        {
            return codRate;
        }

        public virtual void setCodRate(double _codRate)
        {
            codRate = _codRate;
        }

        /// <summary>
        /// Kept separately from codCap further down. This class never compares a rate with its cap;
        /// the two are only stored side by side.
        /// </summary>
        private double codRate;

        public virtual double getEcod24Rate()
        {
            return ecod24Rate;
        }

        public virtual void setEcod24Rate(double _ecod24Rate)
        {
            ecod24Rate = _ecod24Rate;
        }

        /// <summary>
        /// The 24 and 48 in these field names are part of the identifiers only. No code in the
        /// class reads or interprets those numbers.
        /// </summary>
        private double ecod24Rate;

        public virtual double getEcod48Rate()
        {
            return ecod48Rate;
        }

        public virtual void setEcod48Rate(double _ecod48Rate)
        {
            ecod48Rate = _ecod48Rate;
        }

        private double ecod48Rate;

        public virtual double getWklyEcod24Rate()
        {
            return wklyEcod24Rate;
        }

        public virtual void setWklyEcod24Rate(double _wklyEcod24Rate)
        {
            wklyEcod24Rate = _wklyEcod24Rate;
        }

        /// <summary>
        /// The wkly-prefixed variants are separate fields from ecod24Rate and ecod48Rate, with
        /// their own equals checks and copy lines.
        /// </summary>
        private double wklyEcod24Rate;

        public virtual double getWklyEcod48Rate()
        {
            return wklyEcod48Rate;
        }

        public virtual void setWklyEcod48Rate(double _wklyEcod48Rate)
        {
            wklyEcod48Rate = _wklyEcod48Rate;
        }

        private double wklyEcod48Rate;

        public virtual double getAodRate()
        {
            return aodRate;
        }

        public virtual void setAodRate(double _aodRate)
        {
            aodRate = _aodRate;
        }

        private double aodRate;

        public virtual double getDecValueRate()
        {
            return decValueRate;
        }

        public virtual void setDecValueRate(double _decValueRate)
        {
            decValueRate = _decValueRate;
        }

        /// <summary>
        /// Related by name to decValueMin near the end of the class, but no method here combines
        /// them, so no minimum is applied to this rate.
        /// </summary>
        private double decValueRate;

        public virtual double getAddrCorrRate()
        {
            return addrCorrRate;
        }

        public virtual void setAddrCorrRate(double _addrCorrRate)
        {
            addrCorrRate = _addrCorrRate;
        }

        /// <summary>
        /// addrCorrRate, addrCorr2ndRate and addrCorrMaxRate are three independent fields. None is
        /// computed from another, and nothing here keeps the max value at or above the other two.
        /// </summary>
        private double addrCorrRate;

        public virtual double getAddrCorr2ndRate()
        {
            return addrCorr2ndRate;
        }

        public virtual void setAddrCorr2ndRate(double _addrCorr2ndRate)
        {
            addrCorr2ndRate = _addrCorr2ndRate;
        }

        private double addrCorr2ndRate;

        public virtual double getAddrCorrMaxRate()
        {
            return addrCorrMaxRate;
        }

        public virtual void setAddrCorrMaxRate(double _addrCorrMaxRate)
        {
            addrCorrMaxRate = _addrCorrMaxRate;
        }

        /// <summary>
        /// Despite its name, this value is never used to limit addrCorrRate or addrCorr2ndRate
        /// inside this class.
        /// </summary>
        private double addrCorrMaxRate;

        public virtual double getWklyPickupRate()
        {
            return wklyPickupRate;
        }

        public virtual void setWklyPickupRate(double _wklyPickupRate)
        {
            wklyPickupRate = _wklyPickupRate;
        }

        private double wklyPickupRate;

        public virtual double getWpuMinInvRate()
        {
            return wpuMinInvRate;
        }

        public virtual void setWpuMinInvRate(double _wpuMinInvRate)
        {
            wpuMinInvRate = _wpuMinInvRate;
        }

        /// <summary>
        /// Stored alongside wklyPickupRate with no relation enforced between them.
        /// </summary>
        private double wpuMinInvRate;

        public virtual double getResidentialRate()
        {
            return residentialRate;
        }

        public virtual void setResidentialRate(double _residentialRate)
        {
            residentialRate = _residentialRate;
        }

        /// <summary>
        /// Paired by name with residentialCap, which is stored separately and never applied to this
        /// value here.
        /// </summary>
        private double residentialRate;

        public virtual double getResidentialRuralRate()
        {
            return residentialRuralRate;
        }

        public virtual void setResidentialRuralRate(double _residentialRuralRate)
        {
            residentialRuralRate = _residentialRuralRate;
        }

        /// <summary>
        /// Independent of residentialRate: setting this does not add to or replace that value.
        /// </summary>
        private double residentialRuralRate;

        public virtual double getHazMatRate()
        {
            return hazMatRate;
        }

        public virtual void setHazMatRate(double _hazMatRate)
        {
            hazMatRate = _hazMatRate;
        }

        private double hazMatRate;

        public virtual double getOverweightRate()
        {
            return overweightRate;
        }

        public virtual void setOverweightRate(double _overweightRate)
        {
            overweightRate = _overweightRate;
        }

        private double overweightRate;

        public virtual double getOversizedRate()
        {
            return oversizedRate;
        }

        public virtual void setOversizedRate(double _oversizedRate)
        {
            oversizedRate = _oversizedRate;
        }

        /// <summary>
        /// overweightRate, oversizedRate and specialPkgRate are compared and copied in that order,
        /// matching their declaration order.
        /// </summary>
        private double oversizedRate;

        public virtual double getSpecialPkgRate()
        {
            return specialPkgRate;
        }

        public virtual void setSpecialPkgRate(double _specialPkgRate)
        {
            specialPkgRate = _specialPkgRate;
        }

        private double specialPkgRate;

        public virtual double getCashCodPctRate()
        {
            return cashCodPctRate;
        }

        public virtual void setCashCodPctRate(double _cashCodPctRate)
        {
            cashCodPctRate = _cashCodPctRate;
        }

        /// <summary>
        /// Stored exactly as given. The class does not fix whether a percentage is held as 5 or
        /// 0.05, so every setter caller and getter reader must use the same scale.
        /// </summary>
        private double cashCodPctRate;

        public virtual double getCashCodPctMin()
        {
            return cashCodPctMin;
        }

        public virtual void setCashCodPctMin(double _cashCodPctMin)
        {
            cashCodPctMin = _cashCodPctMin;
        }

        /// <summary>
        /// Held apart from cashCodPctRate. No method here takes the larger of the percentage result
        /// and this minimum.
        /// </summary>
        private double cashCodPctMin;

        public virtual double getNetrXmitRate()
        {
            return netrXmitRate;
        }

        public virtual void setNetrXmitRate(double _netrXmitRate)
        {
            netrXmitRate = _netrXmitRate;
        }

        private double netrXmitRate;

        public virtual double getRtnMgrRate()
        {
            return rtnMgrRate;
        }

        public virtual void setRtnMgrRate(double _rtnMgrRate)
        {
            rtnMgrRate = _rtnMgrRate;
        }

        private double rtnMgrRate;

        public virtual double getFhdSigHomDel()
        {
            return fhdSigHomDel;
        }

        public virtual void setFhdSigHomDel(double _fhdSigHomDel)
        {
            fhdSigHomDel = _fhdSigHomDel;
        }

        /// <summary>
        /// The fhd-prefixed fields, fhdSigHomDel through fhdEveHomDel plus fhdApodRate, are plain
        /// doubles like the rest. The prefix carries no behavior in this class.
        /// </summary>
        private double fhdSigHomDel;

        public virtual double getFhdDateCertain()
        {
            return fhdDateCertain;
        }

        public virtual void setFhdDateCertain(double _fhdDateCertain)
        {
            fhdDateCertain = _fhdDateCertain;
        }

        private double fhdDateCertain;

        public virtual double getFhdAppointment()
        {
            return fhdAppointment;
        }

        public virtual void setFhdAppointment(double _fhdAppointment)
        {
            fhdAppointment = _fhdAppointment;
        }

        private double fhdAppointment;

        public virtual double getFhdCod()
        {
            return fhdCod;
        }

        public virtual void setFhdCod(double _fhdCod)
        {
            fhdCod = _fhdCod;
        }

        private double fhdCod;

        public virtual double getFhdHazMat()
        {
            return fhdHazMat;
        }

        public virtual void setFhdHazMat(double _fhdHazMat)
        {
            fhdHazMat = _fhdHazMat;
        }

        private double fhdHazMat;

        public virtual double getFhdPkgOver70Lbs()
        {
            return fhdPkgOver70Lbs;
        }

        public virtual void setFhdPkgOver70Lbs(double _fhdPkgOver70Lbs)
        {
            fhdPkgOver70Lbs = _fhdPkgOver70Lbs;
        }

        /// <summary>
        /// The Over70Lbs suffix is part of the name only. No weight is stored or tested anywhere in
        /// the class.
        /// </summary>
        private double fhdPkgOver70Lbs;

        public virtual double getFhdEveHomDel()
        {
            return fhdEveHomDel;
        }

        public virtual void setFhdEveHomDel(double _fhdEveHomDel)
        {
            fhdEveHomDel = _fhdEveHomDel;
        }

        private double fhdEveHomDel;

        public virtual double getApodRate()
        {
            return apodRate;
        }

        public virtual void setApodRate(double _apodRate)
        {
            apodRate = _apodRate;
        }

        private double apodRate;

        public virtual double getFhdApodRate()
        {
            return fhdApodRate;
        }

        public virtual void setFhdApodRate(double _fhdApodRate)
        {
            fhdApodRate = _fhdApodRate;
        }

        /// <summary>
        /// Separate from apodRate. equals checks apodRate first, then this field.
        /// </summary>
        private double fhdApodRate;

        public virtual double getDirectSignatureRate()
        {
            return directSignatureRate;
        }

        public virtual void setDirectSignatureRate(double _directSignatureRate)
        {
            directSignatureRate = _directSignatureRate;
        }

        private double directSignatureRate;

        public virtual double getIndirectSignatureRate()
        {
            return indirectSignatureRate;
        }

        public virtual void setIndirectSignatureRate(double _indirectSignatureRate)
        {
            indirectSignatureRate = _indirectSignatureRate;
        }

        private double indirectSignatureRate;

        public virtual double getAdultSignatureRate()
        {
            return adultSignatureRate;
        }

        public virtual void setAdultSignatureRate(double _adultSignatureRate)
        {
            adultSignatureRate = _adultSignatureRate;
        }

        /// <summary>
        /// The direct, indirect and adult signature rates each have a matching cap field later in
        /// the class, but the class never applies those caps.
        /// </summary>
        private double adultSignatureRate;

        public virtual double getCashCodZipRate()
        {
            return cashCodZipRate;
        }

        public virtual void setCashCodZipRate(double _cashCodZipRate)
        {
            cashCodZipRate = _cashCodZipRate;
        }

        private double cashCodZipRate;

        public virtual double getConsRtnPkgRateA()
        {
            return consRtnPkgRateA;
        }

        public virtual void setConsRtnPkgRateA(double _consRtnPkgRateA)
        {
            consRtnPkgRateA = _consRtnPkgRateA;
        }

        /// <summary>
        /// The five package rates A to E are separate fields rather than an array. Each letter has
        /// its own getter, setter, equals check and copy line, so adding a sixth letter means
        /// editing all four places.
        /// </summary>
        private double consRtnPkgRateA;

        public virtual double getConsRtnPkgRateB()
        {
            return consRtnPkgRateB;
        }

        public virtual void setConsRtnPkgRateB(double _consRtnPkgRateB)
        {
            consRtnPkgRateB = _consRtnPkgRateB;
        }

        private double consRtnPkgRateB;

        public virtual double getConsRtnPkgRateC()
        {
            return consRtnPkgRateC;
        }

        public virtual void setConsRtnPkgRateC(double _consRtnPkgRateC)
        {
            consRtnPkgRateC = _consRtnPkgRateC;
        }

        private double consRtnPkgRateC;

        public virtual double getConsRtnPkgRateD()
        {
            return consRtnPkgRateD;
        }

        public virtual void setConsRtnPkgRateD(double _consRtnPkgRateD)
        {
            consRtnPkgRateD = _consRtnPkgRateD;
        }

        private double consRtnPkgRateD;

        public virtual double getConsRtnPkgRateE()
        {
            return consRtnPkgRateE;
        }

        public virtual void setConsRtnPkgRateE(double _consRtnPkgRateE)
        {
            consRtnPkgRateE = _consRtnPkgRateE;
        }

        private double consRtnPkgRateE;

        public virtual double getConsRtnFillRateA()
        {
            return consRtnFillRateA;
        }

        public virtual void setConsRtnFillRateA(double _consRtnFillRateA)
        {
            consRtnFillRateA = _consRtnFillRateA;
        }

        /// <summary>
        /// Fill rates A to E follow the same five-field pattern as the package rates and are
        /// checked in equals immediately after them.
        /// </summary>
        private double consRtnFillRateA;

        public virtual double getConsRtnFillRateB()
        {
            return consRtnFillRateB;
        }

        public virtual void setConsRtnFillRateB(double _consRtnFillRateB)
        {
            consRtnFillRateB = _consRtnFillRateB;
        }

        private double consRtnFillRateB;

        public virtual double getConsRtnFillRateC()
        {
            return consRtnFillRateC;
        }

        public virtual void setConsRtnFillRateC(double _consRtnFillRateC)
        {
            consRtnFillRateC = _consRtnFillRateC;
        }

        private double consRtnFillRateC;

        public virtual double getConsRtnFillRateD()
        {
            return consRtnFillRateD;
        }

        public virtual void setConsRtnFillRateD(double _consRtnFillRateD)
        {
            consRtnFillRateD = _consRtnFillRateD;
        }

        private double consRtnFillRateD;

        public virtual double getConsRtnFillRateE()
        {
            return consRtnFillRateE;
        }

        public virtual void setConsRtnFillRateE(double _consRtnFillRateE)
        {
            consRtnFillRateE = _consRtnFillRateE;
        }

        private double consRtnFillRateE;

        public virtual double getConsRtnOvszRate()
        {
            return consRtnOvszRate;
        }

        public virtual void setConsRtnOvszRate(double _consRtnOvszRate)
        {
            consRtnOvszRate = _consRtnOvszRate;
        }

        private double consRtnOvszRate;

        public virtual double getCommlDasRate()
        {
            return commlDasRate;
        }

        public virtual void setCommlDasRate(double _commlDasRate)
        {
            commlDasRate = _commlDasRate;
        }

        /// <summary>
        /// Related by name to commercialDasCap, which is stored separately and not applied to this
        /// value here.
        /// </summary>
        private double commlDasRate;

        public virtual double getLabradorOver70()
        {
            return labradorOver70;
        }

        public virtual void setLabradorOver70(double _labradorOver70)
        {
            labradorOver70 = _labradorOver70;
        }

        /// <summary>
        /// The Over70 and Under70 variants are separate values. Nothing here chooses between them
        /// by weight, so the caller decides which getter applies.
        /// </summary>
        private double labradorOver70;

        public virtual double getLabradorUnder70()
        {
            return labradorUnder70;
        }

        public virtual void setLabradorUnder70(double _labradorUnder70)
        {
            labradorUnder70 = _labradorUnder70;
        }

        private double labradorUnder70;

        public virtual double getHawaiiRate()
        {
            return hawaiiRate;
        }

        public virtual void setHawaiiRate(double _hawaiiRate)
        {
            hawaiiRate = _hawaiiRate;
        }

        private double hawaiiRate;

        public virtual double getAlaskaOver70()
        {
            return alaskaOver70;
        }

        public virtual void setAlaskaOver70(double _alaskaOver70)
        {
            alaskaOver70 = _alaskaOver70;
        }

        private double alaskaOver70;

        public virtual double getAlaskaUnder70r()
        {
            return alaskaUnder70r;
        }

        public virtual void setAlaskaUnder70r(double _alaskaUnder70r)
        {
            alaskaUnder70r = _alaskaUnder70r;
        }

        /// <summary>
        /// The r and rr suffixes only tell two stored values apart. No code in this class ties
        /// either one to a rule.
        /// </summary>
        private double alaskaUnder70r;

        public virtual double getAlaskaUnder70rr()
        {
            return alaskaUnder70rr;
        }

        public virtual void setAlaskaUnder70rr(double _alaskaUnder70rr)
        {
            alaskaUnder70rr = _alaskaUnder70rr;
        }

        private double alaskaUnder70rr;

        public virtual double getIntraOahu()
        {
            return intraOahu;
        }

        public virtual void setIntraOahu(double _intraOahu)
        {
            intraOahu = _intraOahu;
        }

        private double intraOahu;

        public virtual double getIntraCanadaZone6A()
        {
            return intraCanadaZone6A;
        }

        public virtual void setIntraCanadaZone6A(double _intraCanadaZone6A)
        {
            intraCanadaZone6A = _intraCanadaZone6A;
        }

        /// <summary>
        /// Zones 6A to 6D are four independent fields, checked and copied in letter order.
        /// </summary>
        private double intraCanadaZone6A;

        public virtual double getIntraCanadaZone6B()
        {
            return intraCanadaZone6B;
        }

        public virtual void setIntraCanadaZone6B(double _intraCanadaZone6B)
        {
            intraCanadaZone6B = _intraCanadaZone6B;
        }

        private double intraCanadaZone6B;

        public virtual double getIntraCanadaZone6C()
        {
            return intraCanadaZone6C;
        }

        public virtual void setIntraCanadaZone6C(double _intraCanadaZone6C)
        {
            intraCanadaZone6C = _intraCanadaZone6C;
        }

        private double intraCanadaZone6C;

        public virtual double getIntraCanadaZone6D()
        {
            return intraCanadaZone6D;
        }

        public virtual void setIntraCanadaZone6D(double _intraCanadaZone6D)
        {
            intraCanadaZone6D = _intraCanadaZone6D;
        }

        private double intraCanadaZone6D;

        public virtual double getUnauthOverRate()
        {
            return unauthOverRate;
        }

        public virtual void setUnauthOverRate(double _unauthOverRate)
        {
            unauthOverRate = _unauthOverRate;
        }

        private double unauthOverRate;

        public virtual double getDecValueMin()
        {
            return decValueMin;
        }

        public virtual void setDecValueMin(double _decValueMin)
        {
            decValueMin = _decValueMin;
        }

        /// <summary>
        /// Stored separately from decValueRate and never compared with it here.
        /// </summary>
        private double decValueMin;

        public virtual double getInvalidAccountRate()
        {
            return invalidAccountRate;
        }

        public virtual void setInvalidAccountRate(double _invalidAccountRate)
        {
            invalidAccountRate = _invalidAccountRate;
        }

        private double invalidAccountRate;

        public virtual double getResiCallTagRate()
        {
            return resiCallTagRate;
        }

        public virtual void setResiCallTagRate(double _resiCallTagRate)
        {
            resiCallTagRate = _resiCallTagRate;
        }

        /// <summary>
        /// Kept apart from callTagRate, and resiElectronicCallTagRate is kept apart from
        /// electronicCallTagRate; setting one of a pair leaves the other unchanged.
        /// </summary>
        private double resiCallTagRate;

        public virtual double getResiElectronicCallTagRate()
        {
            return resiElectronicCallTagRate;
        }

        public virtual void setResiElectronicCallTagRate(double _resiElectronicCallTagRate)
        {
            resiElectronicCallTagRate = _resiElectronicCallTagRate;
        }

        private double resiElectronicCallTagRate;

        public virtual double getResidentialCap()
        {
            return residentialCap;
        }

        public virtual void setResidentialCap(double _residentialCap)
        {
            residentialCap = _residentialCap;
        }

        /// <summary>
        /// The cap fields from here through adultSignatureCap are only stored, never applied. No
        /// method in the class limits a rate by its cap, so a rate of 12.0 with a cap of 10.0 is
        /// kept as 12.0.
        /// </summary>
        private double residentialCap;

        public virtual double getCommercialDasCap()
        {
            return commercialDasCap;
        }

        public virtual void setCommercialDasCap(double _commercialDasCap)
        {
            commercialDasCap = _commercialDasCap;
        }

        private double commercialDasCap;

        public virtual double getResidentialDasCap()
        {
            return residentialDasCap;
        }

        public virtual void setResidentialDasCap(double _residentialDasCap)
        {
            residentialDasCap = _residentialDasCap;
        }

        private double residentialDasCap;

        public virtual double getCodCap()
        {
            return codCap;
        }

        public virtual void setCodCap(double _codCap)
        {
            codCap = _codCap;
        }

        private double codCap;

        public virtual double getCashCodCap()
        {
            return cashCodCap;
        }

        public virtual void setCashCodCap(double _cashCodCap)
        {
            cashCodCap = _cashCodCap;
        }

        private double cashCodCap;

        public virtual double getElectronicCodCap()
        {
            return electronicCodCap;
        }

        public virtual void setElectronicCodCap(double _electronicCodCap)
        {
            electronicCodCap = _electronicCodCap;
        }

        /// <summary>
        /// The cod, cashCod and electronicCod caps are three separate values with no ordering
        /// enforced between them.
        /// </summary>
        private double electronicCodCap;

        public virtual double getDirectSignatureCap()
        {
            return directSignatureCap;
        }

        public virtual void setDirectSignatureCap(double _directSignatureCap)
        {
            directSignatureCap = _directSignatureCap;
        }

        private double directSignatureCap;

        public virtual double getIndirectSignatureCap()
        {
            return indirectSignatureCap;
        }

        public virtual void setIndirectSignatureCap(double _indirectSignatureCap)
        {
            indirectSignatureCap = _indirectSignatureCap;
        }

        private double indirectSignatureCap;

        public virtual double getAdultSignatureCap()
        {
            return adultSignatureCap;
        }

        public virtual void setAdultSignatureCap(double _adultSignatureCap)
        {
            adultSignatureCap = _adultSignatureCap;
        }

        private double adultSignatureCap;

        public virtual double getOncallPickupFutureDayAutomation()
        {
            return oncallPickupFutureDayAutomation;
        }

        public virtual void setOncallPickupFutureDayAutomation(double _oncallPickupFutureDayAutomation)
        {
            oncallPickupFutureDayAutomation = _oncallPickupFutureDayAutomation;
        }

        /// <summary>
        /// The four on-call pickup fields cover the combinations of future or same day with
        /// Automation or CustSvc, and each combination is a separate double.
        /// </summary>
        private double oncallPickupFutureDayAutomation;

        public virtual double getOncallPickupSameDayAutomation()
        {
            return oncallPickupSameDayAutomation;
        }

        public virtual void setOncallPickupSameDayAutomation(double _oncallPickupSameDayAutomation)
        {
            oncallPickupSameDayAutomation = _oncallPickupSameDayAutomation;
        }

        private double oncallPickupSameDayAutomation;

        public virtual double getOncallPickupFutureDayCustSvc()
        {
            return oncallPickupFutureDayCustSvc;
        }

        public virtual void setOncallPickupFutureDayCustSvc(double _oncallPickupFutureDayCustSvc)
        {
            oncallPickupFutureDayCustSvc = _oncallPickupFutureDayCustSvc;
        }

        private double oncallPickupFutureDayCustSvc;

        public virtual double getOncallPickupSameDayCustSvc()
        {
            return oncallPickupSameDayCustSvc;
        }

        public virtual void setOncallPickupSameDayCustSvc(double _oncallPickupSameDayCustSvc)
        {
            oncallPickupSameDayCustSvc = _oncallPickupSameDayCustSvc;
        }

        private double oncallPickupSameDayCustSvc;

        public virtual double getAhsWeight()
        {
            return ahsWeight;
        }

        public virtual void setAhsWeight(double _ahsWeight)
        {
            ahsWeight = _ahsWeight;
        }

        /// <summary>
        /// ahsWeight and ahsDim are the last two fields in both equals and the copy constructor.
        /// They carry no unit in this class.
        /// </summary>
        private double ahsWeight;

        public virtual double getAhsDim()
        {
            return ahsDim;
        }

        public virtual void setAhsDim(double _ahsDim)
        {
            ahsDim = _ahsDim;
        }

        private double ahsDim;
        /// <summary>
        /// Version constant for the java.io.Serializable contract. equals, the copy constructor and
        /// ToString do not read it.
        /// </summary>
        private const long serialVersionUID = 1L;
        /// <summary>
        /// Public virtual method with the same name as the protected Object.MemberwiseClone, which
        /// it hides so that code outside the class can copy an instance. The attribute declares
        /// CloneNotSupportedException for Java-style callers.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // Any exception thrown by this runtime call propagates, and no copy is returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy. All 80 doubles are duplicated by value
            // and the four strings are shared references, which is enough because strings cannot
            // change. The result is typed object and needs a cast back to ExtraService.
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Field-by-field comparison with another ExtraService, returning false at the first
        /// mismatch. value must be non-null, because the first check dereferences it. This is an
        /// overload taking ExtraService, not an override of Object.Equals(object), so Dictionary,
        /// HashSet and List.Contains, which use Equals and GetHashCode, never call it.
        /// </summary>
        public virtual bool equals(ExtraService value)
        {
            // Convert.ToString on the object form turns a null code on this instance into
            // String.Empty, so a null on this side does not throw. The comparison that follows is
            // ordinal and case-sensitive, so "US" against "us" returns false.
            if (!System.Convert.ToString((object)getExtraServiceCode()).Equals(value.getExtraServiceCode()))
                return false;
            if (!System.Convert.ToString((object)getOperatingCompany()).Equals(value.getOperatingCompany()))
                return false;
            if (!System.Convert.ToString((object)getOriginCountryCode()).Equals(value.getOriginCountryCode()))
                return false;
            if (!System.Convert.ToString((object)getDestinationCountryCode()).Equals(value.getDestinationCountryCode()))
                return false;
            // Doubles are compared with != and no epsilon. A NaN in any field makes this kind of
            // test true and the method return false, even when both sides hold NaN. 0.0 and -0.0
            // compare equal.
            if (getCallTagRate() != value.getCallTagRate())
                return false;
            if (getElectronicCallTagRate() != value.getElectronicCallTagRate())
                return false;
            if (getCodRate() != value.getCodRate())
                return false;
            if (getEcod24Rate() != value.getEcod24Rate())
                return false;
            if (getEcod48Rate() != value.getEcod48Rate())
                return false;
            if (getWklyEcod24Rate() != value.getWklyEcod24Rate())
                return false;
            if (getWklyEcod48Rate() != value.getWklyEcod48Rate())
                return false;
            if (getAodRate() != value.getAodRate())
                return false;
            if (getDecValueRate() != value.getDecValueRate())
                return false;
            if (getAddrCorrRate() != value.getAddrCorrRate())
                return false;
            if (getAddrCorr2ndRate() != value.getAddrCorr2ndRate())
                return false;
            if (getAddrCorrMaxRate() != value.getAddrCorrMaxRate())
                return false;
            if (getWklyPickupRate() != value.getWklyPickupRate())
                return false;
            if (getWpuMinInvRate() != value.getWpuMinInvRate())
                return false;
            // Checks run in declaration order, so a mismatch costs as many calls as there are
            // fields before it. A difference in residentialRate is found at the 19th check.
            if (getResidentialRate() != value.getResidentialRate())
                return false;
            if (getResidentialRuralRate() != value.getResidentialRuralRate())
                return false;
            if (getHazMatRate() != value.getHazMatRate())
                return false;
            if (getOverweightRate() != value.getOverweightRate())
                return false;
            if (getOversizedRate() != value.getOversizedRate())
                return false;
            if (getSpecialPkgRate() != value.getSpecialPkgRate())
                return false;
            if (getCashCodPctRate() != value.getCashCodPctRate())
                return false;
            if (getCashCodPctMin() != value.getCashCodPctMin())
                return false;
            if (getNetrXmitRate() != value.getNetrXmitRate())
                return false;
            if (getRtnMgrRate() != value.getRtnMgrRate())
                return false;
            if (getFhdSigHomDel() != value.getFhdSigHomDel())
                return false;
            if (getFhdDateCertain() != value.getFhdDateCertain())
                return false;
            if (getFhdAppointment() != value.getFhdAppointment())
                return false;
            if (getFhdCod() != value.getFhdCod())
                return false;
            if (getFhdHazMat() != value.getFhdHazMat())
                return false;
            if (getFhdPkgOver70Lbs() != value.getFhdPkgOver70Lbs())
                return false;
            if (getFhdEveHomDel() != value.getFhdEveHomDel())
                return false;
            if (getApodRate() != value.getApodRate())
                return false;
            if (getFhdApodRate() != value.getFhdApodRate())
                return false;
            if (getDirectSignatureRate() != value.getDirectSignatureRate())
                return false;
            if (getIndirectSignatureRate() != value.getIndirectSignatureRate())
                return false;
            if (getAdultSignatureRate() != value.getAdultSignatureRate())
                return false;
            if (getCashCodZipRate() != value.getCashCodZipRate())
                return false;
            if (getConsRtnPkgRateA() != value.getConsRtnPkgRateA())
                return false;
            if (getConsRtnPkgRateB() != value.getConsRtnPkgRateB())
                return false;
            if (getConsRtnPkgRateC() != value.getConsRtnPkgRateC())
                return false;
            if (getConsRtnPkgRateD() != value.getConsRtnPkgRateD())
                return false;
            if (getConsRtnPkgRateE() != value.getConsRtnPkgRateE())
                return false;
            if (getConsRtnFillRateA() != value.getConsRtnFillRateA())
                return false;
            if (getConsRtnFillRateB() != value.getConsRtnFillRateB())
                return false;
            if (getConsRtnFillRateC() != value.getConsRtnFillRateC())
                return false;
            if (getConsRtnFillRateD() != value.getConsRtnFillRateD())
                return false;
            if (getConsRtnFillRateE() != value.getConsRtnFillRateE())
                return false;
            if (getConsRtnOvszRate() != value.getConsRtnOvszRate())
                return false;
            // Getters are virtual, so a subclass that overrides any of them changes what equals
            // compares without touching this method.
            if (getCommlDasRate() != value.getCommlDasRate())
                return false;
            if (getLabradorOver70() != value.getLabradorOver70())
                return false;
            if (getLabradorUnder70() != value.getLabradorUnder70())
                return false;
            if (getHawaiiRate() != value.getHawaiiRate())
                return false;
            if (getAlaskaOver70() != value.getAlaskaOver70())
                return false;
            if (getAlaskaUnder70r() != value.getAlaskaUnder70r())
                return false;
            if (getAlaskaUnder70rr() != value.getAlaskaUnder70rr())
                return false;
            if (getIntraOahu() != value.getIntraOahu())
                return false;
            if (getIntraCanadaZone6A() != value.getIntraCanadaZone6A())
                return false;
            if (getIntraCanadaZone6B() != value.getIntraCanadaZone6B())
                return false;
            if (getIntraCanadaZone6C() != value.getIntraCanadaZone6C())
                return false;
            if (getIntraCanadaZone6D() != value.getIntraCanadaZone6D())
                return false;
            if (getUnauthOverRate() != value.getUnauthOverRate())
                return false;
            if (getDecValueMin() != value.getDecValueMin())
                return false;
            if (getInvalidAccountRate() != value.getInvalidAccountRate())
                return false;
            if (getResiCallTagRate() != value.getResiCallTagRate())
                return false;
            if (getResiElectronicCallTagRate() != value.getResiElectronicCallTagRate())
                return false;
            if (getResidentialCap() != value.getResidentialCap())
                return false;
            if (getCommercialDasCap() != value.getCommercialDasCap())
                return false;
            if (getResidentialDasCap() != value.getResidentialDasCap())
                return false;
            if (getCodCap() != value.getCodCap())
                return false;
            if (getCashCodCap() != value.getCashCodCap())
                return false;
            if (getElectronicCodCap() != value.getElectronicCodCap())
                return false;
            if (getDirectSignatureCap() != value.getDirectSignatureCap())
                return false;
            if (getIndirectSignatureCap() != value.getIndirectSignatureCap())
                return false;
            if (getAdultSignatureCap() != value.getAdultSignatureCap())
                return false;
            if (getOncallPickupFutureDayAutomation() != value.getOncallPickupFutureDayAutomation())
                return false;
            if (getOncallPickupSameDayAutomation() != value.getOncallPickupSameDayAutomation())
                return false;
            if (getOncallPickupFutureDayCustSvc() != value.getOncallPickupFutureDayCustSvc())
                return false;
            if (getOncallPickupSameDayCustSvc() != value.getOncallPickupSameDayCustSvc())
                return false;
            if (getAhsWeight() != value.getAhsWeight())
                return false;
            // Last of the 84 checks. Two records that differ only in ahsDim pass all 83 tests
            // above before this one returns false.
            if (getAhsDim() != value.getAhsDim())
                return false;
            // Reached only when all four codes and all 80 rates matched.
            return true;
        } //equals

        /// <summary>
        /// Leaves the four codes null and all 80 rates at 0.0. Fields are then filled one by one
        /// through the setters.
        /// </summary>
        public ExtraService()
        {
        } // Constructor

        /// <summary>
        /// Copies all 84 fields from value through its getters and this object's setters, in the
        /// same order equals checks them. value must be non-null or the first line throws. The
        /// setters are virtual, so a subclass override runs during base construction, before the
        /// subclass constructor body. Afterwards this.equals(value) returns true when every code is
        /// non-null and no rate is NaN.
        /// </summary>
        public ExtraService(ExtraService value)
        {
            // Strings are assigned by reference. No separate copy is made, and none is needed
            // because strings are immutable.
            setExtraServiceCode(value.getExtraServiceCode());
            setOperatingCompany(value.getOperatingCompany());
            setOriginCountryCode(value.getOriginCountryCode());
            setDestinationCountryCode(value.getDestinationCountryCode());
            // The 80 doubles start here. A field left out of this list would stay at 0.0 in the
            // copy and make equals report a difference.
            setCallTagRate(value.getCallTagRate());
            setElectronicCallTagRate(value.getElectronicCallTagRate());
            setCodRate(value.getCodRate());
            setEcod24Rate(value.getEcod24Rate());
            setEcod48Rate(value.getEcod48Rate());
            setWklyEcod24Rate(value.getWklyEcod24Rate());
            setWklyEcod48Rate(value.getWklyEcod48Rate());
            setAodRate(value.getAodRate());
            setDecValueRate(value.getDecValueRate());
            setAddrCorrRate(value.getAddrCorrRate());
            setAddrCorr2ndRate(value.getAddrCorr2ndRate());
            setAddrCorrMaxRate(value.getAddrCorrMaxRate());
            setWklyPickupRate(value.getWklyPickupRate());
            setWpuMinInvRate(value.getWpuMinInvRate());
            setResidentialRate(value.getResidentialRate());
            setResidentialRuralRate(value.getResidentialRuralRate());
            setHazMatRate(value.getHazMatRate());
            setOverweightRate(value.getOverweightRate());
            setOversizedRate(value.getOversizedRate());
            setSpecialPkgRate(value.getSpecialPkgRate());
            setCashCodPctRate(value.getCashCodPctRate());
            setCashCodPctMin(value.getCashCodPctMin());
            setNetrXmitRate(value.getNetrXmitRate());
            setRtnMgrRate(value.getRtnMgrRate());
            setFhdSigHomDel(value.getFhdSigHomDel());
            setFhdDateCertain(value.getFhdDateCertain());
            setFhdAppointment(value.getFhdAppointment());
            setFhdCod(value.getFhdCod());
            setFhdHazMat(value.getFhdHazMat());
            setFhdPkgOver70Lbs(value.getFhdPkgOver70Lbs());
            setFhdEveHomDel(value.getFhdEveHomDel());
            setApodRate(value.getApodRate());
            setFhdApodRate(value.getFhdApodRate());
            setDirectSignatureRate(value.getDirectSignatureRate());
            setIndirectSignatureRate(value.getIndirectSignatureRate());
            setAdultSignatureRate(value.getAdultSignatureRate());
            setCashCodZipRate(value.getCashCodZipRate());
            // The A to E package and fill rates are copied letter by letter, mirroring their order
            // in equals.
            setConsRtnPkgRateA(value.getConsRtnPkgRateA());
            setConsRtnPkgRateB(value.getConsRtnPkgRateB());
            setConsRtnPkgRateC(value.getConsRtnPkgRateC());
            setConsRtnPkgRateD(value.getConsRtnPkgRateD());
            setConsRtnPkgRateE(value.getConsRtnPkgRateE());
            setConsRtnFillRateA(value.getConsRtnFillRateA());
            setConsRtnFillRateB(value.getConsRtnFillRateB());
            setConsRtnFillRateC(value.getConsRtnFillRateC());
            setConsRtnFillRateD(value.getConsRtnFillRateD());
            setConsRtnFillRateE(value.getConsRtnFillRateE());
            setConsRtnOvszRate(value.getConsRtnOvszRate());
            setCommlDasRate(value.getCommlDasRate());
            setLabradorOver70(value.getLabradorOver70());
            setLabradorUnder70(value.getLabradorUnder70());
            setHawaiiRate(value.getHawaiiRate());
            setAlaskaOver70(value.getAlaskaOver70());
            setAlaskaUnder70r(value.getAlaskaUnder70r());
            setAlaskaUnder70rr(value.getAlaskaUnder70rr());
            setIntraOahu(value.getIntraOahu());
            setIntraCanadaZone6A(value.getIntraCanadaZone6A());
            setIntraCanadaZone6B(value.getIntraCanadaZone6B());
            setIntraCanadaZone6C(value.getIntraCanadaZone6C());
            setIntraCanadaZone6D(value.getIntraCanadaZone6D());
            setUnauthOverRate(value.getUnauthOverRate());
            setDecValueMin(value.getDecValueMin());
            setInvalidAccountRate(value.getInvalidAccountRate());
            setResiCallTagRate(value.getResiCallTagRate());
            setResiElectronicCallTagRate(value.getResiElectronicCallTagRate());
            setResidentialCap(value.getResidentialCap());
            setCommercialDasCap(value.getCommercialDasCap());
            setResidentialDasCap(value.getResidentialDasCap());
            setCodCap(value.getCodCap());
            setCashCodCap(value.getCashCodCap());
            setElectronicCodCap(value.getElectronicCodCap());
            setDirectSignatureCap(value.getDirectSignatureCap());
            setIndirectSignatureCap(value.getIndirectSignatureCap());
            setAdultSignatureCap(value.getAdultSignatureCap());
            // The four on-call pickup values are copied in declaration order, like every other
            // field.
            setOncallPickupFutureDayAutomation(value.getOncallPickupFutureDayAutomation());
            setOncallPickupSameDayAutomation(value.getOncallPickupSameDayAutomation());
            setOncallPickupFutureDayCustSvc(value.getOncallPickupFutureDayCustSvc());
            setOncallPickupSameDayCustSvc(value.getOncallPickupSameDayCustSvc());
            setAhsWeight(value.getAhsWeight());
            // Last field copied, matching the last check in equals, so the copy constructor and
            // equals cover the same 84 fields.
            setAhsDim(value.getAhsDim());
        } // Constructor

        /// <summary>
        /// Overrides .NET ToString by handing the whole job to the J# runtime helper jloToString.
        /// This method itself reads none of the codes or rates.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
