/*
 * Reads a tilde-separated flat file into an OutOfDeliveryPickupAreaTable. The first line becomes
 * the table header through dllImport, after skipping one leading line that starts with "default".
 * Each later line is parsed by OutOfDeliveryPickupAreaTable_dtlDataAccess.dllImport and stored as
 * the next numbered detail record. Failures to open or read the file are rethrown as
 * RatingException code 999, and failures on close are ignored.
 */
using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.priravik.rate.util;

namespace com.priravik.rate.express.DataAccess
{
	using System;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	using RatingException = com.priravik.rate.RatingException;


	public partial class OutOfDeliveryPickupAreaTableDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 3;

		public OutOfDeliveryPickupAreaTableDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual OutOfDeliveryPickupAreaTable load(String filename)
		{
			OutOfDeliveryPickupAreaTable outOfDeliveryPickupAreaTable = null;
			java.io.BufferedReader input = null;
			try
			{
				// The extension check ignores case, so "Area.NEW" is kept as it is, while "area"
				// becomes "area.tbl".
				String lowerName = filename.ToLower();
				if (!lowerName.EndsWith(".tbl") && !lowerName.EndsWith(".new") && !lowerName.EndsWith(".fut"))
					filename = filename + ".tbl";
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException ioe)
			{
			    throw new RatingException(999, ioe.getMessage());
			}
			try
			{
				string line;
				line = input.readLine();
				if (line.StartsWith("default")) line = input.readLine();
				outOfDeliveryPickupAreaTable = dllImport(line);
				// Detail records are numbered from 0 in file order, one per line after the header.
				var record = 0;
				while (input.ready())
				{
				    line = input.readLine();
				    // readLine can still return null at end of file after ready() reported true,
				    // so the loop stops there instead of parsing a null line.
				    if (line == null) {
				        break;
				    }
				    OutOfDeliveryPickupAreaTable_dtl detail = OutOfDeliveryPickupAreaTable_dtlDataAccess.dllImport(line);
					outOfDeliveryPickupAreaTable.setDetailRecord(record++, detail);
				}
			}
			catch (java.io.IOException ioe)
			{
			    throw new RatingException(999, ioe.getMessage());
			}
			try
			{
				input.close();
			}
			catch (java.io.IOException ioe)
			{
			}
			return outOfDeliveryPickupAreaTable;
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.OutOfDeliveryPickupAreaTable dllImport(System.String line)
		{
			// The line is split into at most three fields, so fields[0] to fields[2] hold the
			// account number, start date and end date.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.OutOfDeliveryPickupAreaTable entity = new Entities.OutOfDeliveryPickupAreaTable();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
