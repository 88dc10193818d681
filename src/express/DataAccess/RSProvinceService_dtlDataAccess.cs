namespace com.priravik.rate.express.DataAccess {
        public class RSProvinceService_dtlDataAccess {
            private com.priravik.rate.service.DataAccessHelper helper;
        
        private static int MAX_NUMBER_OF_FIELDS;

                public RSProvinceService_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper) {
                        this.helper = null;
                this.helper = helper;
        }
                }
}
