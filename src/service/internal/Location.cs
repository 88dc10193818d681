/*
 * Internal form of a location, with public string fields for country, location id, state or
 * province, postal code, city and commit code, each starting as an empty string. It is built from
 * the external com.priravik.rate.Location or from another internal one, converts back through
 * toExternal, and answers region questions from the country and state codes without regard to
 * case.
 */
using com.ms.vjsharp.lang;

namespace com.priravik.rate.service.@internal
{
    public class Location : Wrapper
    {
        public string countryCode;
        public string locationId;
        public string stateOrProvinceCode;
        public string postalCode;
        public string city;
        public string commitCode;

        public Location()
        {
            this.countryCode = "";
            this.locationId = "";
            this.stateOrProvinceCode = "";
            this.postalCode = "";
            this.city = "";
            this.commitCode = "";
        }

        /// <summary>
        /// A field whose external value is null keeps its empty string instead of becoming null;
        /// the last check returns early rather than wrapping the assignment in an if body.
        /// </summary>
        public Location(com.priravik.rate.Location o)
        {
            this.countryCode = "";
            this.locationId = "";
            this.stateOrProvinceCode = "";
            this.postalCode = "";
            this.city = "";
            this.commitCode = "";
            if (o.getCountryCode() != null)
                this.countryCode = StringImpl.createString(o.getCountryCode());
            if (o.getLocationId() != null)
                this.locationId = StringImpl.createString(o.getLocationId());
            if (o.getStateOrProvinceCode() != null)
                this.stateOrProvinceCode = StringImpl.createString(o.getStateOrProvinceCode());
            if (o.getPostalCode() != null)
                this.postalCode = StringImpl.createString(o.getPostalCode());
            if (o.getCity() != null)
                this.city = StringImpl.createString(o.getCity());
            if (o.getCommitCode() == null)
                return;
            this.commitCode = StringImpl.createString(o.getCommitCode());
        }

        /// <summary>
        /// Unlike the external-source constructor, this one copies every field through
        /// StringImpl.createString without a null check.
        /// </summary>
        public Location(Location o)
        {
            this.countryCode = "";
            this.locationId = "";
            this.stateOrProvinceCode = "";
            this.postalCode = "";
            this.city = "";
            this.commitCode = "";
            this.countryCode = StringImpl.createString(o.countryCode);
            this.locationId = StringImpl.createString(o.locationId);
            this.stateOrProvinceCode = StringImpl.createString(o.stateOrProvinceCode);
            this.postalCode = StringImpl.createString(o.postalCode);
            this.city = StringImpl.createString(o.city);
            this.commitCode = StringImpl.createString(o.commitCode);
        }

        /// <summary>
        /// Each field goes through Wrapper.safeStringCopy into a newly created external Location
        /// object.
        /// </summary>
        public virtual com.priravik.rate.Location toExternal()
        {
            com.priravik.rate.Location location = new com.priravik.rate.Location();
            location.setCountryCode(Wrapper.safeStringCopy(this.countryCode));
            location.setLocationId(Wrapper.safeStringCopy(this.locationId));
            location.setStateOrProvinceCode(Wrapper.safeStringCopy(this.stateOrProvinceCode));
            location.setPostalCode(Wrapper.safeStringCopy(this.postalCode));
            location.setCity(Wrapper.safeStringCopy(this.city));
            location.setCommitCode(Wrapper.safeStringCopy(this.commitCode));
            return location;
        }

        public virtual bool isUS48()
        {
            // True for country US with any state code other than AK, PR or HI, an empty one
            // included; e.g. US/ca gives true, while us/HI and CA/ON give false.
            return StringImpl.equalsIgnoreCase(this.countryCode, "US") && !StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "AK") && (!StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "PR") && !StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "HI"));
        }

        /// <summary>
        /// Each of these three checks also needs country US, so a state code of AK under another
        /// country gives false.
        /// </summary>
        public virtual bool isAlaska() => StringImpl.equalsIgnoreCase(this.countryCode, "US") && StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "AK");

        public virtual bool isHawaii() => StringImpl.equalsIgnoreCase(this.countryCode, "US") && StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "HI");

        public virtual bool isPuertoRico() => StringImpl.equalsIgnoreCase(this.countryCode, "US") && StringImpl.equalsIgnoreCase(this.stateOrProvinceCode, "PR");
    }
}
