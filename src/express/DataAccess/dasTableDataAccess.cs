/*
 * Loads a table file into a DasTable entity. load fixes up the filename and reads every line after
 * an optional leading "default" line. It creates the entity through dllImport from the first of
 * those lines, then passes the entity and the full line array to SpecialTables.handleDasTable. An
 * IOException while opening or reading surfaces as RatingException with code 999, and one while
 * closing is swallowed.
 */
using System;

namespace com.priravik.rate.express.DataAccess
{
    using System.Collections;
    using System.IO;
    using com.priravik.rate.express.Entities;
    using com.priravik.rate.service;

    public partial class DasTableDataAccess
    {
        private DataAccessHelper helper = null;
        public DasTableDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }

        public virtual DasTable load(String filename)
        {
            DasTable dt = null;
            StreamReader file = null;
            try
            {
                String lowerName = filename.ToLower();
                // The suffix test ignores case, but the name keeps its own casing and any added
                // suffix is lowercase: "Zips.TBL" stays as it is, "zips" becomes "zips.tbl" and
                // "zips.dat" becomes "zips.dat.tbl".
                if (!lowerName.EndsWith(".tbl") && !lowerName.EndsWith(".new") && !lowerName.EndsWith(".fut"))
                    filename += ".tbl";
                file = new StreamReader(filename);
            }
            catch (IOException e)
            {
                throw new RatingException(999, e.Message);
            }
            try
            {
                String line = file.ReadLine();
                // Only the very first line is checked, so a "default" line anywhere else is passed
                // on as data.
                if (line.StartsWith("default"))
                    line = file.ReadLine();
                dt = dllImport(line);
                ArrayList lineList = new ArrayList();
                lineList.Add(line);
                // Peek returns -1 at the end of the stream, so the loop reads to the end, and the
                // null check is a second stop.
                while (file.Peek() > -1)
                {
                    line = file.ReadLine();
                    if (line == null)
                        break;
                    lineList.Add(line);
                }
                // The array starts with the line given to dllImport, so the handler gets every
                // line except a skipped "default" line.
                SpecialTables.handleDasTable(dt, (String[])lineList.ToArray(typeof(String)));
            }
            catch (IOException e)
            {
                throw new RatingException(999, e.Message);
            }
            try
            {
                // A close error is ignored, so a table that is already built is still returned.
                file.Close();
            }
            catch (IOException)
            {
            }
            return dt;
        }

        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        // Record fields: one zip code per line, read by SpecialTables.handleDasTable
        public virtual Entities.DasTable dllImport(System.String line)
        {
            // The line argument is not read, and each call returns a new, empty entity.
            Entities.DasTable entity = new Entities.DasTable();
            return entity;
        }
    }
}
