/*
 * Holds one service level's limits and attributes as twenty-two fields, five strings and seventeen
 * ints, each behind a virtual getter and setter that store values unchecked. The copy constructor
 * rebuilds every field from another instance. equals compares all twenty-two in declaration order
 * and returns false at the first mismatch. equals is a separate overload, not an override of
 * object.Equals, so hashed collections and default equality do not use it and still compare by
 * reference.
 */
namespace com.priravik.rate.ground.Entities
{
    public class ServiceLevelInfo : java.io.Serializable
    {

        private const long serialVersionUID = 1L;

        /// <summary>
        /// equals compares this with string.Equals, which is ordinal and case-sensitive, so "abc"
        /// and "ABC" differ.
        /// </summary>
        private string serviceCode;

        /// <summary>
        /// The size and weight limits below are plain ints with no unit fixed here; the setters
        /// accept any value, including zero and negatives.
        /// </summary>
        private int maxPkgSize;

        private int maxPkg1Side;

        /// <summary>
        /// os1 through os3 each pair with the matching Wt field; the three pairs are independent,
        /// and nothing keeps their values ordered.
        /// </summary>
        private int os1;

        private int os1Wt;

        private int os2;

        private int os2Wt;

        private int os3;

        private int os3Wt;

        private int maxPkgWt;

        /// <summary>
        /// maxPkgXYWt is a separate limit from maxPkgWt; neither is derived from the other or from
        /// the dimension fields.
        /// </summary>
        private int maxPkgXYWt;

        /// <summary>
        /// addlHandlingSize, addlHandlingWeight and addlHandlingSecondDim are three separate ints
        /// spread through the field list; equals and the copy constructor handle each at its own
        /// position.
        /// </summary>
        private int addlHandlingSize;

        /// <summary>
        /// originCountry, destCountry, operatingCompany and serviceDesc are the other strings. Like
        /// serviceCode they start as null, and equals calls Equals on the receiver's copy, so that
        /// copy must be non-null before comparing.
        /// </summary>
        private string originCountry;

        private string destCountry;

        private string operatingCompany;

        private string serviceDesc;

        /// <summary>
        /// An int kept apart from the string serviceCode; equals checks both.
        /// </summary>
        private int groundServiceCode;

        /// <summary>
        /// maxCodAmount, maxCodCashAmount and maxDecValAmount are ints, so only whole numbers can
        /// be stored.
        /// </summary>
        private int maxCodAmount;

        private int maxCodCashAmount;

        private int maxDecValAmount;

        private int addlHandlingWeight;

        private int addlHandlingSecondDim;

        /// <summary>
        /// All accessors below are plain reads and writes with no validation or side effects;
        /// because they are virtual, overrides also change what the copy constructor and equals
        /// see.
        /// </summary>
        public virtual string getServiceCode()
        {
            return serviceCode;
        }

        public virtual void setServiceCode( string _serviceCode )
        {
            serviceCode = _serviceCode;
        }

        public virtual int getMaxPkgSize()
        {
            return maxPkgSize;
        }

        public virtual void setMaxPkgSize( int _maxPkgSize )
        {
            maxPkgSize = _maxPkgSize;
        }

        public virtual int getMaxPkg1Side()
        {
            return maxPkg1Side;
        }

        public virtual void setMaxPkg1Side( int _maxPkg1Side )
        {
            maxPkg1Side = _maxPkg1Side;
        }

        public virtual int getOs1()
        {
            return os1;
        }

        public virtual void setOs1( int _os1 )
        {
            os1 = _os1;
        }

        public virtual int getOs1Wt()
        {
            return os1Wt;
        }

        public virtual void setOs1Wt( int _os1Wt )
        {
            os1Wt = _os1Wt;
        }

        public virtual int getOs2()
        {
            return os2;
        }

        public virtual void setOs2( int _os2 )
        {
            os2 = _os2;
        }

        public virtual int getOs2Wt()
        {
            return os2Wt;
        }

        public virtual void setOs2Wt( int _os2Wt )
        {
            os2Wt = _os2Wt;
        }

        public virtual int getOs3()
        {
            return os3;
        }

        public virtual void setOs3( int _os3 )
        {
            os3 = _os3;
        }

        public virtual int getOs3Wt()
        {
            return os3Wt;
        }

        public virtual void setOs3Wt( int _os3Wt )
        {
            os3Wt = _os3Wt;
        }

        public virtual int getMaxPkgWt()
        {
            return maxPkgWt;
        }

        public virtual void setMaxPkgWt( int _maxPkgWt )
        {
            maxPkgWt = _maxPkgWt;
        }

        public virtual int getMaxPkgXYWt()
        {
            return maxPkgXYWt;
        }

        public virtual void setMaxPkgXYWt( int _maxPkgXYWt )
        {
            maxPkgXYWt = _maxPkgXYWt;
        }

        public virtual int getAddlHandlingSize()
        {
            return addlHandlingSize;
        }

        public virtual void setAddlHandlingSize( int _addlHandlingSize )
        {
            addlHandlingSize = _addlHandlingSize;
        }

        public virtual string getOriginCountry()
        {
            return originCountry;
        }

        public virtual void setOriginCountry( string _originCountry )
        {
            originCountry = _originCountry;
        }

        public virtual string getDestCountry()
        {
            return destCountry;
        }

        public virtual void setDestCountry( string _destCountry )
        {
            destCountry = _destCountry;
        }

        public virtual string getOperatingCompany()
        {
            return operatingCompany;
        }

        public virtual void setOperatingCompany( string _operatingCompany )
        {
            operatingCompany = _operatingCompany;
        }

        public virtual string getServiceDesc()
        {
            return serviceDesc;
        }

        public virtual void setServiceDesc( string _serviceDesc )
        {
            serviceDesc = _serviceDesc;
        }

        public virtual int getGroundServiceCode()
        {
            return groundServiceCode;
        }

        public virtual void setGroundServiceCode( int _groundServiceCode )
        {
            groundServiceCode = _groundServiceCode;
        }

        public virtual int getMaxCodAmount()
        {
            return maxCodAmount;
        }

        public virtual void setMaxCodAmount( int _maxCodAmount )
        {
            maxCodAmount = _maxCodAmount;
        }

        public virtual int getMaxCodCashAmount()
        {
            return maxCodCashAmount;
        }

        public virtual void setMaxCodCashAmount( int _maxCodCashAmount )
        {
            maxCodCashAmount = _maxCodCashAmount;
        }

        public virtual int getMaxDecValAmount()
        {
            return maxDecValAmount;
        }

        public virtual void setMaxDecValAmount( int _maxDecValAmount )
        {
            maxDecValAmount = _maxDecValAmount;
        }

        public virtual int getAddlHandlingWeight()
        {
            return addlHandlingWeight;
        }

        public virtual void setAddlHandlingWeight( int _addlHandlingWeight )
        {
            addlHandlingWeight = _addlHandlingWeight;
        }

        public virtual int getAddlHandlingSecondDim()
        {
            return addlHandlingSecondDim;
        }

        public virtual void setAddlHandlingSecondDim( int _addlHandlingSecondDim )
        {
            addlHandlingSecondDim = _addlHandlingSecondDim;
        }

        /**
         * Constructor for class ServiceLevelInfo
         * 
         */
        public ServiceLevelInfo()
        {
        }

        /**
         * Constructor for class ServiceLevelInfo
         * 
         */
        public ServiceLevelInfo( ServiceLevelInfo value )
        {
            // Copies field by field through value's getters and this object's setters, in
            // declaration order. Ints are copied by value and strings by reference, which is
            // harmless since strings are immutable. A null value throws at the first getter.
            this.setServiceCode( value.getServiceCode() );
            this.setMaxPkgSize( value.getMaxPkgSize() );
            this.setMaxPkg1Side( value.getMaxPkg1Side() );
            this.setOs1( value.getOs1() );
            this.setOs1Wt( value.getOs1Wt() );
            this.setOs2( value.getOs2() );
            this.setOs2Wt( value.getOs2Wt() );
            this.setOs3( value.getOs3() );
            this.setOs3Wt( value.getOs3Wt() );
            this.setMaxPkgWt( value.getMaxPkgWt() );
            this.setMaxPkgXYWt( value.getMaxPkgXYWt() );
            this.setAddlHandlingSize( value.getAddlHandlingSize() );
            this.setOriginCountry( value.getOriginCountry() );
            this.setDestCountry( value.getDestCountry() );
            this.setOperatingCompany( value.getOperatingCompany() );
            this.setServiceDesc( value.getServiceDesc() );
            this.setGroundServiceCode( value.getGroundServiceCode() );
            this.setMaxCodAmount( value.getMaxCodAmount() );
            this.setMaxCodCashAmount( value.getMaxCodCashAmount() );
            this.setMaxDecValAmount( value.getMaxDecValAmount() );
            this.setAddlHandlingWeight( value.getAddlHandlingWeight() );
            this.setAddlHandlingSecondDim( value.getAddlHandlingSecondDim() );
        }

        /// <summary>
        /// Checks run in declaration order and stop at the first difference: two objects that
        /// differ only in maxPkgWt pass nine comparisons and return false at the tenth. Passing
        /// null throws NullReferenceException at the first getter call.
        /// </summary>
        public virtual bool equals( ServiceLevelInfo value )
        {
            // String fields call Equals on the receiver's value, so that value must be non-null; a
            // null on value's side simply makes the result false.
            if ( !( ( this.getServiceCode().Equals( value.getServiceCode() ) ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxPkgSize() == value.getMaxPkgSize() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxPkg1Side() == value.getMaxPkg1Side() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs1() == value.getOs1() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs1Wt() == value.getOs1Wt() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs2() == value.getOs2() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs2Wt() == value.getOs2Wt() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs3() == value.getOs3() ) ) ) {
                return false;
            }
            if ( !( ( this.getOs3Wt() == value.getOs3Wt() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxPkgWt() == value.getMaxPkgWt() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxPkgXYWt() == value.getMaxPkgXYWt() ) ) ) {
                return false;
            }
            if ( !( ( this.getAddlHandlingSize() == value.getAddlHandlingSize() ) ) ) {
                return false;
            }
            // Ordinal comparison, so "US" and "us" count as different countries here.
            if ( !( ( this.getOriginCountry().Equals( value.getOriginCountry() ) ) ) ) {
                return false;
            }
            if ( !( ( this.getDestCountry().Equals( value.getDestCountry() ) ) ) ) {
                return false;
            }
            if ( !( ( this.getOperatingCompany().Equals( value.getOperatingCompany() ) ) ) ) {
                return false;
            }
            if ( !( ( this.getServiceDesc().Equals( value.getServiceDesc() ) ) ) ) {
                return false;
            }
            // The remaining six checks are all int equality; any difference among them returns
            // false.
            if ( !( ( this.getGroundServiceCode() == value.getGroundServiceCode() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxCodAmount() == value.getMaxCodAmount() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxCodCashAmount() == value.getMaxCodCashAmount() ) ) ) {
                return false;
            }
            if ( !( ( this.getMaxDecValAmount() == value.getMaxDecValAmount() ) ) ) {
                return false;
            }
            if ( !( ( this.getAddlHandlingWeight() == value.getAddlHandlingWeight() ) ) ) {
                return false;
            }
            if ( !( ( this.getAddlHandlingSecondDim() == value.getAddlHandlingSecondDim() ) ) ) {
                return false;
            }
            // Reached only when all twenty-two fields match.
            return true;
        }
    }
}
