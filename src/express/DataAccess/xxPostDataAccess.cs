/*
 * Reads a tilde-separated table file into an xxPost entity. load opens the file, parses one header
 * line with dllImport and hands each later line to xxPostal_dtlDataAccess.dllImport, storing the
 * details by position. I/O failures come out as RatingException code 999.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.io;
using System;

namespace com.priravik.rate.express.DataAccess
{
    public partial class xxPostDataAccess
    {
        private DataAccessHelper helper = null;
	    private static int MAX_NUMBER_OF_FIELDS = 8;	
	
	    public xxPostDataAccess(DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }
	
	    public virtual xxPost load(String filename)
	    {
	        xxPost xxPost= null;
				
			BufferedReader br = null;
			String lowerName;

			try 
			{
                lowerName = filename.ToLower();
				// The suffix test is case-insensitive through lowerName. A name without .tbl, .new
				// or .fut gets .tbl appended, so rates/acct opens rates/acct.tbl while RATES.NEW
				// is kept.
				if (!lowerName.EndsWith(".tbl") && !lowerName.EndsWith(".new") && !lowerName.EndsWith(".fut"))
				    filename = filename +".tbl";
				   
				br=new BufferedReader(new FileReader(filename));
			} 
			catch (IOException e) 
			{ 
				throw new RatingException(999, e.getMessage());
			}
			
		    try
		    { 
                String line;

                line = br.readLine();

                // A first line starting with default is skipped, making the next line the header.
                if(line.StartsWith("default"))
                    line = br.readLine();	

	            xxPost = dllImport(line);
	
				int i=0;
				while (br.ready()) 
				{				
					line = br.readLine();
			
					if (line == null) break;
				
					xxPostal_dtl dtl = xxPostal_dtlDataAccess.dllImport(line);
					// Details get consecutive indices from 0 in file order, one per line after the
					// header.
					xxPost.setDetailRecord(i++, dtl);
				}
            }
			catch (IOException e) 
			{ 
				throw new RatingException(999, e.getMessage());
			}			
				
			// Failures while closing are ignored, since the entity is already built.
			try {br.close();}catch (IOException e) {};
	
            return xxPost;
	    }

		// Record fields: startDate~endDate~accountNumber~customerPackingEnabled~envelopEnabled~pakEnabled~box10KgEnabled~box25KgEnabled
		public virtual Entities.xxPost dllImport(System.String line)
		{
			// Positions 0 to 7 match the eight-field layout; fields 3 to 7 keep only their first
			// character via Text.getFirstChar.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.xxPost entity = new Entities.xxPost();
			entity.setStartDate(fields[0]);
			entity.setEndDate(fields[1]);
			entity.setAccountNumber(fields[2]);
			entity.setCustomerPackingEnabled(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setEnvelopEnabled(com.priravik.rate.util.Text.getFirstChar(fields[4]));
			entity.setPakEnabled(com.priravik.rate.util.Text.getFirstChar(fields[5]));
			entity.setBox10KgEnabled(com.priravik.rate.util.Text.getFirstChar(fields[6]));
			entity.setBox25KgEnabled(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			return entity;
		}
    }
}
