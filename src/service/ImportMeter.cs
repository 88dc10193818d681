/*
 * Imports one data-component file by splitting it into named tables and writing each table to its
 * own file under a data directory. importMeter first builds a DllHeader. For types S, O and W it
 * fills fixed values. For other types it reads a fixed-width header, switches the field offsets
 * between a nine- and a seven-digit meter layout, and resolves the file suffix through tableType.
 * It then parses the body into Entry objects held in entries, chooses each table's output path by
 * type letter and table name, checks that the path stays under the data directory, and writes the
 * rows. The constructor's type letter picks which DataAccessHelper init stores in dah, and
 * importMeter casts dah by its own type argument, so both letters must come from the same group.
 */
using System;
using System.IO;
using System.Text;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.rewrite.foreign;
using com.priravik.rate.ground.dao;
using com.priravik.rate.logging;
using com.priravik.rate.cache;
using com.priravik.rate.service;
using com.priravik.rate.util;
using ArrayList = java.util.ArrayList;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using Logger = com.priravik.rate.logging.Logger;
namespace com.priravik.rate.service
{
    public class ImportMeter
    {
        /// <summary>
        /// One parsed table: its trimmed, lowercased name and its rows, one string per
        /// ';'-terminated row.
        /// </summary>
        public class Entry
        {  
            public string name;
            public ArrayList data;
        }
        public const int TYPE_GROUND_RATE = 71;
        public const int TYPE_GROUND_FUEL = 70;
        public const int TYPE_SP_RATE = 83;
        public const int TYPE_SP_STATIC_DATA = 87;
        public const int TYPE_SP_EARNED_DISCOUNT_DATA = 65;
        private static Logger logger = Logger.getLogger(typeof(ImportMeter).FullName);
        /// <summary>
        /// Header field offsets and lengths, starting in the nine-digit layout; importMeter
        /// overwrites them for every header it parses, so a layout left by an earlier call on the
        /// same instance is not carried over.
        /// </summary>
        private short DLL_HEADER_LEN = 32;
        private short DLL_METER_LEN = 9;
        private short DLL_FILE_TYPE_START = 9;
        private short DLL_FILE_TYPE_LEN = 3;
        private short DLL_DATE_START = 12;
        private short DLL_DATE_LEN = 8;
        private short DLL_TOT_PIECES_START = 20;
        private short DLL_TOT_PIECES_LEN = 3;
        private short DLL_SWVER_START = 23;
        private short DLL_SWVER_LEN = 8;
        private short DLL_RESETALL_START = 31;
        private short DLL_RESETALL_LEN = 1;
        /// <summary>
        /// Number of characters read from the start of the file as the header block; anything after
        /// the header fields, up to the first '|', is skipped by the loop below.
        /// </summary>
        private short DLL_TOTAL_HEADER_LENGTH = 40;
        public virtual DllHeader importMeter(String meter, String account, String date, char type,
            String dllComponentFilename)
        {
            DllHeader header = new DllHeader();
            var fileTypeList = new ArrayList();
            entries = new ArrayList();
            char[] hdrBytes = null;
            StreamReader reader = null;
            StreamReader fr = null;
            try
            {
                fr = new StreamReader(dllComponentFilename);
                reader = fr;
                // Suffix appended to every written table file; types S, O and W keep ".new", while
                // other types take theirs from tableType.
                var suffix = ".new";
                if (type == 'S')
                {
                    header.setDllDate("");
                    header.setFileType("ground-static");
                    header.setMeterNumber("");
                    header.setResetAll("");
                    header.setStatus(0);
                    header.setTotalPieces("");
                }
                else if (type == 'O')
                {
                    header.setDllDate("");
                    header.setFileType("express-opaoda");
                    header.setMeterNumber("");
                    header.setResetAll("");
                    header.setStatus(0);
                    header.setTotalPieces("");
                }
                else if (type == 'W')
                {
                    header.setDllDate("");
                    header.setFileType("smartpost-static");
                    header.setMeterNumber("");
                    header.setResetAll("");
                    header.setStatus(0);
                    header.setTotalPieces("");
                }
                else
                {
                    var nineDigitHeader = false;
                    hdrBytes = new char[DLL_TOTAL_HEADER_LENGTH];
                    reader.Read(hdrBytes, 0, DLL_TOTAL_HEADER_LENGTH);
                    for (var i = 0; i < DLL_HEADER_LEN; i++)
                        logger.debug(i + " = '" + hdrBytes[i] + "' (" + (short) hdrBytes[i] + ")");
                    var hdr = new String(hdrBytes);
                    // The position of the first space in the header block decides which offset
                    // layout the Substring calls below use.
                    nineDigitHeader = isNineDigitMeterHeader(hdr);
                    if (nineDigitHeader)
                        setForNineDigitMeters();
                    else
                        setForSevenDigitMeters();
                    logger.debug("header length is " + hdr.Length);
                    // Fields are cut using the offsets just set; in the nine-digit layout the
                    // meter is characters 0 to 8, file type 9 to 11, date 12 to 19, pieces 20 to
                    // 22, software version 23 to 30 and the reset flag 31.
                    header.setMeterNumber(hdr.Substring(0, DLL_METER_LEN));
                    header.setFileType(hdr.Substring(DLL_FILE_TYPE_START,
                        DLL_FILE_TYPE_LEN));
                    header.setResetAll(hdr.Substring(DLL_RESETALL_START,
                        DLL_RESETALL_LEN));
                    header.setSoftwareVersion(hdr.Substring(DLL_SWVER_START,
                        DLL_SWVER_LEN));
                    header.setTotalPieces(hdr.Substring(DLL_TOT_PIECES_START,
                        DLL_TOT_PIECES_LEN));
                    header.setDllDate(hdr.Substring(DLL_DATE_START, DLL_DATE_LEN));
                    // A component type missing from supportedComponents is refused before any table
                    // is written.
                    suffix = tableType(header.getFileType());
                    if (suffix == null)
                        throw new RatingException(927, "Data component '" + header.getFileType() + "' not recognized.");
                }
                var c = '\0';
                // Everything before the first '|' is discarded; for S, O and W files that is all
                // leading text, since no header was read.
                while (reader.Peek() > -1)
                {
                    c = (char) reader.Read();
                    if (c == '|')
                        break;
                }
                var name = "";
                ArrayList list = new ArrayList();
                var sb = new StringBuilder();
                // Parser state: text up to a '|' is a table name while isName is true; after that,
                // each ';' ends a row and the next '|' closes the table. Any other character, line
                // breaks included, joins the current name or row. For example, a body of
                // "|rates|a;b;|" yields a table "rates" with the rows "a" and "b".
                var isName = true;
                while (reader.Peek() > -1)
                {
                    c = (char) reader.Read();
                    if (c == ';')
                    {
                        list.add(sb.ToString());
                        sb.Length = 0;
                    }
                    else if (c == '|')
                    {
                        if (isName)
                        {
                            name = sb.ToString().Trim().ToLower();
                            // For O files the header's meter number is overwritten by each table
                            // name in turn, so after parsing it holds the last table's name, with
                            // das_postal_tier mapped to postal_tbl.
                            if (type == 'O')
                            {
                                header.setMeterNumber(name);
                                if (name.Equals("das_postal_tier"))
                                    header.setMeterNumber("postal_tbl");
                            }
                            sb.Length = 0;
                            isName = false;
                        }
                        else
                        {
                            var e = new Entry {data = list, name = name};
                            entries.add(e);
                            name = "";
                            list = new ArrayList();
                            // Text after a table's last ';' is cleared here without becoming a
                            // row.
                            sb.Length = 0;
                            isName = true;
                        }
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                // A body whose final character is '@' closes the table still open, keeping the
                // rows already ended by ';'; if the body ends any other way, an unclosed table is
                // dropped.
                if (c == '@')
                {
                    var e = new Entry{data = list, name = name};
                    entries.add(e);
                }
                logger.debug("There are " + entries.size() + " tables in the DLL file.");
                logger.debug("listing of tables:");
                logger.debug("-----------------------------------------------------------");
                for (var i = 0; i < entries.size(); i++)
                {
                    var e = (Entry) entries.get(i);
                    logger.debug("[" + e.name + "]: " + e.data.size() + " lines.");
                }
                // Each table's name is recorded in the files-found list before its output path is
                // chosen.
                for (var i = 0; i < entries.size(); i++)
                {
                    var e = (Entry) entries.get(i);
                    string path = null;
                    string baseDir = null;
                    fileTypeList.add(e.name);
                    if (type == 'G' || type == 'S')
                    {
                        var h = (com.priravik.rate.ground.dao.DataAccessHelper) dah;
                        var dir = (string) null;
                        // These prefixes go to the common "shared" folder, as do clrnc_entr_fee
                        // tables other than the waiver table. Other tables go to "000000000" for
                        // file type 070 and to the account folder otherwise. For type S the file
                        // type is "ground-static", so the 070 case can only apply to G.
                        if (e.name.StartsWith("base_rate") || e.name.StartsWith("canadian_tax") ||
                            e.name.StartsWith("country_state_zip") || e.name.StartsWith("extra_service") ||
                            e.name.StartsWith("ground_extra_service") ||
                            e.name.StartsWith("ground_list_fuel") || e.name.StartsWith("ground_postal_info") ||
                            e.name.StartsWith("ground_tax") || e.name.StartsWith("international_zip_to_zone") ||
                            e.name.StartsWith("service_level_info") || e.name.StartsWith("zip_to_zone") ||
                            (e.name.StartsWith("clrnc_entr_fee") &&
                             !e.name.StartsWith("clrnc_entr_fee_waiver")))
                            dir = "shared";
                        else if (header.getFileType().Equals("070"))
                            dir = "000000000";
                        else
                            dir = account;
                        baseDir = h.getDataDirectory();
                        // Example: a base_rate table with suffix .new is written to
                        // <dataDir>/shared/base_rate.txt.new.
                        path = h.getDataDirectory() + "/" + dir + "/" + e.name + ".txt" + suffix;
                    }
                    else if (type == 'P' || type == 'W' || type =='A')
                    {
                        var h = (com.priravik.rate.ground.dao.DataAccessHelper) dah;
                        var dir = (string) null;
                        // Same rule for the SmartPost letters, with their own shared prefixes and
                        // file type 126 in place of 070.
                        if (e.name.StartsWith("smartpost_base_rate") || e.name.StartsWith("smartpost_das_postal") ||
                            e.name.StartsWith("smartpost_extra_service") ||
                            e.name.StartsWith("smartpost_zip_zone") || e.name.StartsWith("smartpost_master_hub"))
                        {
                            dir = "shared";
                        }
                        else if (header.getFileType().Equals("126"))
                        {
                            dir = "000000000";
                        }
                        else
                        {
                            dir = account;
                        }
                        baseDir = h.getDataDirectory();
                        path = h.getDataDirectory() + "/" + dir + "/" + e.name + ".txt" + suffix;
                    }
                    else
                    {
                        var h = (DataAccessHelper) dah;
                        baseDir = h.getDataDirectory();
                        // O tables are written directly in the data directory with no .txt part;
                        // other letters go under the folder built by getPath.
                        if (type == 'O')
                            path = h.getDataDirectory() + "/" + e.name + suffix;
                        else
                            path = getPath(header.getFileType(), h.getDataDirectory(), header.getMeterNumber()) + "/" + e.name +
                                   suffix;
                    }
                    // Table names come from the file, so a name that resolves outside the data
                    // directory, for example through '..' segments, fails the import before that
                    // table is written; tables written earlier stay on disk.
                    if (!isWithinDirectory(path, baseDir))
                        throw new RatingException("Invalid table file path: " + path);
                    logger.debug("Writing file: '" + path + "'");
                    // The parent folder is everything before the path's last '/', and it is
                    // created when missing.
                    var parentDirectory = new DirectoryInfo(path.Substring(0, path.LastIndexOf('/')));
                    if (!(parentDirectory.Exists))
                    {
                        try
                        {
                            parentDirectory.Create();
                        }
                        catch (Exception)
                        {
                            throw new RatingException("Couldn't create directory: " + path);
                        }
                    }
                    var stream = new StreamWriter(path);
                    // Files for letters outside the ground and SmartPost groups start with a
                    // default line carrying the header's software version, ahead of the rows.
                    if (type != 'G' && type != 'S' && type != 'P' && type != 'W' && type != 'A')
                        stream.WriteLine("default~" + header.getSoftwareVersion() + "~");
                    for (var j = 0; j < e.data.size(); j++) stream.WriteLine(e.data.get(j));
                    stream.Close();
                }
            }
            catch (IOException e)
            {
                // I/O failures surface as RatingException code 999; RatingExceptions raised above
                // are rethrown with extra text appended to their message.
                throw new RatingException(999, (e).Message);
            }
            catch (RatingException e)
            {
                throw new RatingException((e).Message + " (dllComponentFilename)");
            }
            finally
            {
                // Only the reader is closed here; a failing Close is ignored so it cannot replace
                // an exception already in flight.
                if (reader != null)
                {
                    try
                    {
                        reader.Close();
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            // The files-found list is attached only when the whole import succeeds.
            header.setFilesFound(fileTypeList);
            return header;
        }
        /// <summary>
        /// Command-line entry; arguments are dest-directory, meter, account, date, type and
        /// filename, and the first character of the type argument is used both to build the
        /// importer and to run the import.
        /// </summary>
        public static void main(String[] args)
        {
            if (args.Length != 6)
            {
                Console.WriteLine("need to specify: ");
                Console.WriteLine("dest-directory meter account date type filename");
            }
            else
            {
                var importer = new ImportMeter(args[4][0], args[0]);
                DllHeader header = importer.importMeter(args[1], args[2], args[3], args[4][0], args[5]);
                Console.WriteLine("header is:");
                Console.WriteLine(header);
            }
        }
        /// <summary>
        /// Picks the layout from the position of the first space: 31 or 32 means nine-digit, 29 or
        /// 30 means seven-digit, and anything else throws, including a space inside an earlier
        /// field or no space at all. A nine-digit header's reset flag sits at index 31, so its
        /// first space falls at 32, or at 31 when the flag itself is a space.
        /// </summary>
        private bool isNineDigitMeterHeader(String header)
        {
            var meterInd = header.IndexOf(" ");
            if (meterInd == 32 || meterInd == 31)
                return true;
            if (meterInd == 30 || meterInd == 29)
                return false;
            logger.error("Header is not formatted correctly: " + header);
            throw new RatingException("Header not formated correctly: " + header);
        }
        /// <summary>
        /// Seven-digit layout: every field after the meter starts two characters earlier than in
        /// the nine-digit layout.
        /// </summary>
        private void setForSevenDigitMeters()
        {
            DLL_HEADER_LEN = 30;
            DLL_METER_LEN = 7;
            DLL_FILE_TYPE_START = 7;
            DLL_FILE_TYPE_LEN = 3;
            DLL_DATE_START = 10;
            DLL_DATE_LEN = 8;
            // Total pieces follows the date field, which runs 10 to 17 here and 12 to 19 in the
            // nine-digit layout.
            DLL_TOT_PIECES_START = 18;
            DLL_TOT_PIECES_LEN = 3;
            DLL_SWVER_START = 21;
            DLL_SWVER_LEN = 8;
            DLL_RESETALL_START = 29;
            DLL_RESETALL_LEN = 1;
        }
        /// <summary>
        /// Restores the default offsets, which an earlier seven-digit header on the same instance
        /// may have changed.
        /// </summary>
        private void setForNineDigitMeters()
        {
            DLL_HEADER_LEN = 32;
            DLL_METER_LEN = 9;
            DLL_FILE_TYPE_START = 9;
            DLL_FILE_TYPE_LEN = 3;
            DLL_DATE_START = 12;
            DLL_DATE_LEN = 8;
            DLL_TOT_PIECES_START = 20;
            DLL_TOT_PIECES_LEN = 3;
            DLL_SWVER_START = 23;
            DLL_SWVER_LEN = 8;
            DLL_RESETALL_START = 31;
            DLL_RESETALL_LEN = 1;
        }
        /// <summary>
        /// Finds the first position of componentType in supportedComponents: an absent type gives
        /// null, an even index ".new" and an odd index ".fut". For example, "000" sits at index 0
        /// and maps to ".new". Later repeats of a value never change the result, because
        /// Array.IndexOf stops at the first match.
        /// </summary>
        public static String tableType(String componentType)
        {
            var tableIndex = Array.IndexOf(supportedComponents, componentType);
            if (tableIndex == -1) return null;
            logger.debug(componentType + " index is " + tableIndex);
            return tableIndex%2 == 0 ? ".new" : ".fut";
        }
        private static readonly String[] supportedComponents =
        {
            "000", ".base_rate", "001", "001", "002",
            "002", "010", "010", "011", "011", "012",
            "012", "013", "013", "014", "014", "020",
            "020", "021", "021", "022", ".packaging_type", "029",
            ".country_state_zip", "030", ".new_addr_corr_to_delete_al"
            , "031", ".delivery_range", "032", "032", "033",
            ".extra_service", "034", ".currency_exchange", "035", ".oda_tiered_list", "040", ".new_fsc_dm_ec_list",
            "040",
            ".id_dt_sl_or_srvc_typ", "041", "041", "042",
            ".fuel_surchg_list_lastupdated", "043", ".oda_lookup", "050", ".special_service", "051", "051", "052",
            ".ground_tax", "053", ".ground_post_cd_to_location_info", "053",
            ".ground_post_cd_to_location_info", "054", ".ground_int_cntry_to_del_zone_inf", "054",
            ".ground_int_cntry_to_del_zone_inf", "055", ".ground_service_level_info", "055",
            ".ground_service_level_info", "090", "090", "091",
            ".intra_country", "092", ".zip_to_zone_routing_type", "092", ".zip_to_zone_routing_type", "120",
            ".freight_base_charges", "121", ".freight_dscnt_per_lb", "122", "122", "123",
            ".freight_dscnts_volume", "013", ".hundredweight_breaks", "120", "120", "121", "121", "124",
            ".freight_dscsnt_per_lb", "125",
            ".freight_discount_weight_breaks", "126",
            ".freight_oda_charges_lookup", "210",
            ".fuel_surcharge_lastupdated_date", "020", ".oda_charges", "211", ".oda_routing_zip_area",
            "212", ".weekend_service", "226", ".intra_country_dom", "228", ".intra_mexico", "129",
            ".bestever_tier", "127", ".das_min_charge", "006", ".discount_reward_lastupdated_date",
            "110", ".discount_reward_sweden_extra", "050", ".discount_reward_relevant_sweden", "062", ".delivery_lattitude_longitute", "063", ".weather_event_details", "229", ".intra_uk", "500",
            ".uk_priority_delivery_time_cutoffs", "501",
            ".uk_economy_delivery_service_date_values", "cshipreg", ".cpress_surcharges", "cshiplis", ".rrate",
            "pship", ".resid", "oship", ".crs_priority_post_charges_table", "ivatax", ".ivatax",
            "smartpost_extra_service", "smartpost_base_rate", "smartpost_hub_to_hub", "smartpost_list_fuel", "smartpost_das_postal", "smartpost_zip_zone",
            "065", "065", "070", "070", "071", "071", "080", "080", "082", "082", "083", "083", "087", "087", "130", "131", "230", "231"
        };
        /// <summary>
        /// Stores the cache and picks the ground package's DataAccessHelper for G, S, P, W and A,
        /// or the service one for any other letter. It also starts an empty table list.
        /// </summary>
        private void init(char type, String dataDirectory, Cache cache)
        {
            this.cache = cache;
            if (type == 'G' || type == 'S' || type == 'P' || type == 'W' || type == 'A')
                dah = new com.priravik.rate.ground.dao.DataAccessHelper(dataDirectory, cache);
            else
                dah = new DataAccessHelper(dataDirectory, cache);
            entries = new ArrayList();
        }

        public ImportMeter(char type, String dataDirectory, Cache cache)
        {
            init(type, dataDirectory, cache);
        }

        public ImportMeter(char type, String dataDirectory)
        {
            init(type, dataDirectory, new Cache("ImportMeter"));
        }

        /// <summary>
        /// Builds the folder for express component types. Leading zeros are stripped from the
        /// meter; 030 and 031 share a fixed folder, 130, 131, 230 and 231 use the meter with _list
        /// appended, and all others use the meter alone. Example: meter 001234567 with type 010
        /// gives &lt;outputDirectory&gt;/1234567.
        /// </summary>
        private static String getPath(String componentType, String outputDirectory, String meter)
        {
            var path = outputDirectory;
            meter = stripLeadingZeros(meter);
            if (componentType.Equals("030") || componentType.Equals("031"))
                path = path + "/" + "9999999";
            else if (componentType.Equals("130") || componentType.Equals("131"))
                path = path + "/" + meter + "_list";
            else if (componentType.Equals("230") || componentType.Equals("231"))
                path = path + "/" + meter + "_list";
            else
                path = path + "/" + meter;
            return path;
        }
        /// <summary>
        /// Resolves both paths to full form and requires the file path to start with the base
        /// directory plus a trailing separator, ignoring case, so a sibling folder whose name
        /// merely begins with the base's name does not match.
        /// </summary>
        private static bool isWithinDirectory(string path, string baseDir)
        {
            var root = Path.GetFullPath((baseDir ?? "") + "/");
            var full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Drops leading '0' characters one at a time; "000123" becomes "123".
        /// </summary>
        private static String stripLeadingZeros(String meter)
        {
            while (meter.StartsWith("0")) meter = meter.Substring(1);
            return meter;
        }
        /// <summary>
        /// Holds either the ground package's or the service DataAccessHelper, chosen in init;
        /// importMeter casts it according to its own type letter.
        /// </summary>
        private Object dah;
        private Cache cache;
        /// <summary>
        /// Tables parsed by the latest importMeter call, replaced at the start of each call.
        /// </summary>
        private ArrayList entries;
    }
}
