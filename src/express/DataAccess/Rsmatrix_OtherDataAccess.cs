using com.priravik.rate.service;
namespace com.priravik.rate.express.DataAccess
{
    //
    // Source File Name:   Rsmatrix_OtherDataAccess.java
    //
    public class Rsmatrix_OtherDataAccess
    {
        private DataAccessHelper helper = null;

        /// <summary>
        /// Never assigned here, so it stays 0.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS;

        /// <summary>
        /// the Rsmatrix_OtherDataAccess constructor
        /// param - DataAccessHelper helper
        /// </summary>
        public Rsmatrix_OtherDataAccess(DataAccessHelper helper)
        {
            // The field is set to null before the assignment, so it ends up holding the helper
            // passed in.
            this.helper = null;
            this.helper = helper;
        }
    }
}
