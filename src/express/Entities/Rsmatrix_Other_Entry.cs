/*
 * Holds a mileage, a one-character zone and a ratescale string, with a copy constructor that
 * carries all three across through the virtual accessors.
 */
namespace com.priravik.rate.express.Entities
{
    public class Rsmatrix_Other_Entry : java.io.Serializable
    {
        private int mileage;
        private char zone;
        private string ratescale;

        public virtual int getMileage() { return mileage ; }
        public virtual void setMileage( int _mileage ) { this.mileage = _mileage ; }
        public virtual char getZone() { return zone ; }
        public virtual void setZone( char _zone ) { this.zone = _zone ; }
        public virtual string getRatescale() { return ratescale ; }
        public virtual void setRatescale( string _ratescale ) { ratescale = _ratescale ; }

        /// <summary>
        /// Leaves mileage at 0, zone at '\0' and ratescale null.
        /// </summary>
        public Rsmatrix_Other_Entry() {
        }

        public Rsmatrix_Other_Entry( Rsmatrix_Other_Entry value ) {
            this.setMileage( value.getMileage() ) ;
            this.setZone( value.getZone() ) ;
            // The string is shared by reference, which cannot carry later changes across because
            // strings are immutable.
            this.setRatescale( value.getRatescale() ) ;
        }
    }
}
