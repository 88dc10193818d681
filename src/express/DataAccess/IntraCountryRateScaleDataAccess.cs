namespace com.priravik.rate.express.DataAccess
{	
	using IOException = java.io.IOException;
	using ArrayList = java.util.ArrayList;
	using IntraCountryRateScale = com.priravik.rate.express.Entities.IntraCountryRateScale;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	public partial class IntraCountryRateScaleDataAccess
    {
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 20;
		
		//-------- Constructor --------//
		public IntraCountryRateScaleDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		/// <param name="">filename
		/// </param>
		/// <throws>  RatingException When an error occurs accessing the file.  </throws>
		/// <returns> IntraCountryRateScale The scale. 
		/// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual IntraCountryRateScale load(System.String filename)
		{
			IntraCountryRateScale value = null;
			java.io.BufferedReader reader = null;
			try
			{
				System.String lower = filename.ToLower();
				// The extension check ignores case. A name with no .tbl, .new or .fut ending gets
				// .tbl appended.
				if ((!lower.EndsWith(".tbl")) && (!lower.EndsWith(".new")) && (!lower.EndsWith(".fut")))
					filename = filename + ".tbl";
				 
                reader = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
            catch (IOException e)
			{
                // A file that cannot be opened is reported as RatingException code 999.
                throw new RatingException(999, e.getMessage());
			}
			
			try
			{
                System.String line = reader.readLine();
                // An optional first line starting with "default" is skipped, so the header is
                // always taken from the next line.
                if (line.StartsWith("default", System.StringComparison.Ordinal))
                    line = reader.readLine();
				
				// The first data line builds the scale, and all remaining lines go to the
				// special-table handler as details.
				value = dllImport(line);
				
				ArrayList lines = new ArrayList();
				// Reading stops when ready() is false or readLine returns null, whichever comes
				// first.
				while (reader.ready())
				{
					line = reader.readLine();
					if (line == null)
					{
						break;
					}
					
					lines.add(line);
				}

				SpecialTables.handleIntraCanadaRateTableDetails(value, (System.String[]) (System.Object[]) lines.toArray(new System.String[0]));
			}
			catch (IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				// A failure while closing is ignored, because the scale has already been fully
				// read.
				reader.close();
			}
			catch (IOException e)
			{
			}
			return value;
		}
	}
}
