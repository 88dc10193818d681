/*
 * Turns one tilde-separated detail line into an xxPostal_dtl entity through the static dllImport,
 * which needs no instance; the constructor only stores the helper.
 */
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
    public class xxPostal_dtlDataAccess
    {
        private DataAccessHelper helper = null;
        private static int MAX_NUMBER_OF_FIELDS = 3;

        public xxPostal_dtlDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }

        // Record fields: beginPostalCode~endPostalCode~startDate~endDate~bandNumber
        public static Entities.xxPostal_dtl dllImport(System.String line)
        {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.xxPostal_dtl entity = new Entities.xxPostal_dtl();
            entity.setBeginPostalCode(fields[0]);
            entity.setEndPostalCode(fields[1]);
            entity.setStartDate(fields[2]);
            entity.setEndDate(fields[3]);
            // The fifth field becomes an integer band number via Text.parseInt; the other four go
            // to their setters as strings.
            entity.setBandNumber(com.priravik.rate.util.Text.parseInt(fields[4]));
            return entity;
        }
    }
}
