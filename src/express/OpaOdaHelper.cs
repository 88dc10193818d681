/*
 * Finds surcharge records for a key and ship date in three flat tables under a base path: service,
 * country and postal. Each get...FromTree method upper-cases the key and looks for a cached list
 * in a HashMap kept in the shared Cache. On a miss it loads matching rows through the
 * corresponding get...Collection reader, then returns the first row whose date range and
 * international or intra-country flag fit. The service and country readers scan the whole file per
 * key, while the postal reader keeps one static file handle and a static prefix-to-offset index
 * and seeks straight to a key. The other methods normalise cities and postals and test postal and
 * date ranges.
 */
using System;
using System.Collections.Generic;
using com.priravik.rate.logging;
using com.priravik.rate.cache;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express {
    public class OpaOdaHelper {
        private Logger logger;
        private Cache cache;
        private String opaOdaBasePath;
        private const String serviceTableFilename = "service_tbl.tbl";
        private const String countryTableFilename = "country_tbl.tbl";
        private const String postalTableFilename = "postal_tbl.tbl";

        /// <summary>
        /// Static, so the postal index and handle are shared by every instance and built once,
        /// until a validateOnly postal call resets them.
        /// </summary>
        private static Dictionary<String, Int64> postalHash;
        private static java.io.RandomAccessFile postalFile;

        public OpaOdaHelper(Cache c, Logger l, String baseFilePath) {
            this.logger = l;
            this.cache = c;
            this.opaOdaBasePath = baseFilePath;
        }

        public String getOpaOdaBasePath() {
            return opaOdaBasePath;
        }

        /// <summary>
        /// With validateOnly set, each line other than those starting "default" is only parsed, so
        /// OpaOdaService can throw on a malformed row; nothing is collected, so the result is
        /// always null. Otherwise, rows whose upper-cased text starts with the upper-cased key are
        /// parsed and kept when their internal service type is non-empty. No match returns null
        /// instead of an empty list, and getServiceFromTree treats that as no entry.
        /// </summary>
        public java.util.ArrayList getOpaOdaServiceCollection(String filename, String key, Boolean validateOnly) {
            if (!validateOnly && key == null) return null;

            java.util.ArrayList c = new java.util.ArrayList();

            java.io.BufferedReader f = null;
            try {
                f = new java.io.BufferedReader(new java.io.FileReader(filename));
            } catch (java.io.FileNotFoundException e) {
                // Each table and failure has its own RatingException code: -45/-48 here, -46/-49
                // for the country table, -47/-50 for the postal table.
                throw new RatingException(-45, filename + " doesn't exist");
            }
            String line = null;
            try {
                while ((line = f.readLine()) != null) {
                    if (line.StartsWith("default")) continue;
                    if (validateOnly) {
                        new OpaOdaService(line);
                    } else if (line.ToUpper().StartsWith(key.ToUpper())) {
                        OpaOdaService os = new OpaOdaService(line);
                        if (!os.getInternalServiceType().Equals(""))
                            c.add(os);
                    }
                }
                f.close();
            } catch (java.io.IOException e) {
                throw new RatingException(-48, filename + " threw IOException:" + e.getLocalizedMessage());
            } catch (RatingException re) {
                logger.error("Error creating OpaOdaServiceCollection from: " + filename +
                    ".  Problematic line was: " + line);
                throw;
            }

            if (c.size() == 0) return null;
            else return c;
        }

        /// <summary>
        /// Same scan as getOpaOdaServiceCollection, but every matching row is kept with no check on
        /// its contents, and errors use -46 and -49.
        /// </summary>
        public java.util.ArrayList getOpaOdaCountryCollection(String filename, String key, Boolean validateOnly) {
            if (!validateOnly && key == null) return null;
            
            java.util.ArrayList c = new java.util.ArrayList();

            java.io.BufferedReader f = null;
            try {
                f = new java.io.BufferedReader(new java.io.FileReader(filename));
            } catch (java.io.FileNotFoundException e) {
                throw new RatingException(-46, filename + " doesn't exist");
            }
            String line = null;
            try {
                while ((line = f.readLine()) != null) {
                    if (line.StartsWith("default")) continue;
                    if (validateOnly) {
                        new OpaOdaCountry(line);
                    } else if (line.ToUpper().StartsWith(key.ToUpper())) {
                        OpaOdaCountry os = new OpaOdaCountry(line);
                        c.add(os);
                    }
                }
                f.close();
            } catch (java.io.IOException e) {
                throw new RatingException(-49, filename + " threw IOException:" + e.getLocalizedMessage());
            } catch (RatingException re) {
                logger.error("Error creating OpaOdaCountryCollection from: " + filename +
                    ".  Problematic line was: " + line);
                throw;
            }

            if (c.size() == 0) return null;
            else return c;
        }

        /// <summary>
        /// Unlike the other readers, this one seeks through the static index instead of scanning,
        /// and it returns only rows that start with key exactly as given, case-sensitively.
        /// </summary>
        public java.util.ArrayList getOpaOdaPostalCollection(String filename, String key, Boolean validateOnly) {
            if (!validateOnly && key == null) return null;

            // The file is opened only when no handle is held; later calls reuse that handle and
            // use filename only in error messages.
            if (postalFile == null) {
                try {
                    postalFile = new java.io.RandomAccessFile(filename, "r");
                } catch (java.io.FileNotFoundException e) {
                    throw new RatingException(-47, filename + " doesn't exist");
                } catch (java.io.IOException e) {
                    throw new RatingException(-50, filename + " threw IOException:" + e.getLocalizedMessage());
                }
            }
            if (postalHash == null) {
                // Must come after opening the file, since populatePostalHash reads through
                // postalFile.
                populatePostalHash();
            }

            java.util.ArrayList c = new java.util.ArrayList();
            // Validation rereads from offset 0 and parses every line after the first so
            // OpaOdaPostal can throw. The finally blocks then close the file and drop the index,
            // even when close fails, so the next lookup reopens the file and reindexes it.
            if (validateOnly) {
                try {
                    postalFile.seek(0);
                    postalFile.readLine(); // skip header line
                    String line = null;
                    while ((line = postalFile.readLine()) != null) {
                        new OpaOdaPostal(line);
                    }
                } catch (java.io.IOException e) {
                    throw new RatingException(-50, filename + " threw IOException:" + e.getLocalizedMessage());
                } finally {
                    try {
                        postalFile.close();
                    } catch (java.io.IOException e) {
                        throw new RatingException(-50, filename + " threw IOException:" + e.getLocalizedMessage());
                    } finally {
                        postalFile = null;
                        postalHash.Clear();
                        postalHash = null;
                    }
                }
            } else if (postalHash.ContainsKey(key)) {
                long l = postalHash[key];
                try {
                    // Reading starts at the first row indexed for key and stops at the first row
                    // that doesn't start with it, so only that consecutive run is returned; a
                    // later row with the same prefix after a gap is not.
                    postalFile.seek(l);
                } catch (java.io.IOException e) {
                    throw new RatingException(-50, filename + " threw IOException:" + e.getLocalizedMessage());
                }
                String line = null;
                try {
                    while ((line = postalFile.readLine()) != null && line.StartsWith(key)) {
                        OpaOdaPostal os = new OpaOdaPostal(line);
                        c.add(os);
                    }
                } catch (java.io.IOException e) {
                    throw new RatingException(-50, filename + " threw IOException:" + e.getLocalizedMessage());
                }
            }
            if (c.size() == 0) return null;
            else return c;
        }

        /// <summary>
        /// Indexes each line by three prefixes: the text before its fourth, fifth and sixth tilde.
        /// For "A~B~C~D~E~F~x" the tildes sit at 1, 3, 5, 7, 9 and 11, giving "A~B~C~D",
        /// "A~B~C~D~E" and "A~B~C~D~E~F". The two longer keys are added only when the field just
        /// before their end is non-empty: "A~B~C~D~~F~x" has pos4=7 and pos5=8, so "A~B~C~D~" is
        /// skipped but "A~B~C~D~~F" is kept. Each key maps to the offset of the first line that
        /// produced it.
        /// </summary>
        private static void populatePostalHash() {
            postalHash = new Dictionary<String, Int64>();

            long currentOffset = 0;
            String line = "";
            try {
                postalFile.seek(0);
                while ((line = postalFile.readLine()) != null) {
                    int pos1 = line.IndexOf("~");
                    // Once a separator is missing, every later position becomes 0 or -1, so the
                    // longer prefixes come out empty.
                    int pos2 = pos1 <= 0 ? 0 : line.IndexOf("~", pos1 + 1);
                    int pos3 = pos2 <= 0 ? 0 : line.IndexOf("~", pos2 + 1);
                    int pos4 = pos3 <= 0 ? 0 : line.IndexOf("~", pos3 + 1);
                    int pos5 = pos4 <= 0 ? 0 : line.IndexOf("~", pos4 + 1);
                    int pos6 = pos5 <= 0 ? 0 : line.IndexOf("~", pos5 + 1);

                    String key2 = line.Substring(0, Math.Max(0, pos4));
                    String key3 = line.Substring(0, Math.Max(0, pos5));
                    String key4 = line.Substring(0, Math.Max(0, pos6));
                    if (!key2.Equals("")) {
                        if (!postalHash.ContainsKey(key2)) {
                            postalHash.Add(key2, currentOffset);
                        }
                    }
                    if (!key3.Equals("")) {
                        if (!postalHash.ContainsKey(key3) && (pos5 - pos4) > 1) {
                            postalHash.Add(key3, currentOffset);
                        }
                    }
                    if (!key4.Equals("")) {
                        if (!postalHash.ContainsKey(key4) && (pos6 - pos5) > 1) {
                            postalHash.Add(key4, currentOffset);
                        }
                    }
                    // Read after the line, so it is the start of the next line and becomes the
                    // offset recorded for that line; the first line gets 0.
                    currentOffset = postalFile.getFilePointer();
                }
            } catch (java.io.IOException e) {
                throw new RatingException(-50, "populatePostalHash threw IOException:" + e.getLocalizedMessage());
            }
        }

        /// <summary>
        /// The per-key list is cached without regard to shipDate or isIntl, which are checked on
        /// each call. A key with no rows isn't cached, so each later call for it rereads the file.
        /// </summary>
        public OpaOdaService getServiceFromTree(String key, String shipDate, Boolean isIntl) {
            if (key == null || shipDate == null) return null;

            key = key.ToUpper();
            String mapname = "OASERVICE";

            java.util.HashMap ht = (java.util.HashMap)cache.get(mapname);

            if (ht == null) {
                ht = new java.util.HashMap();
                cache.put(mapname, ht);
            }

            java.util.ArrayList l = (java.util.ArrayList)ht.get(key);
            if (l == null) {
                l = getOpaOdaServiceCollection(opaOdaBasePath + "/" + serviceTableFilename, key, false);

                if (l == null) {
                    logger.debug("No entries in ServiceTreeMap for key: " + key + ". Surcharge not assessed.");
                    return null;
                }
                logger.debug("Adding: " + key + " to " + mapname);
                ht.put(key, l);
            }

            java.util.Iterator it = l.iterator();
            while (it.hasNext()) {
                OpaOdaService os = (OpaOdaService)it.next();
                // Rows are tried in file order and the first fit wins; a row flagged both
                // international and intra-country fits either way.
                if (isWithinDateRange(shipDate, os.getEffectiveDate(), os.getExpirationDate()))
                    if ((os.isInternational() && isIntl) || (os.isIntraCountry() && !isIntl))
                            return os;
            }
            return null;
        }

        /// <summary>
        /// Same cache-then-file lookup as getServiceFromTree, using the "OACOUNTRY" map and the
        /// country table.
        /// </summary>
        public OpaOdaCountry getCountryFromTree(String key, String shipDate, Boolean isIntl) {
            if (key == null || shipDate == null) return null;

            key = key.ToUpper();
            String mapname = "OACOUNTRY";

            java.util.HashMap ht = (java.util.HashMap)cache.get(mapname);

            if (ht == null) {
                ht = new java.util.HashMap();
                cache.put(mapname, ht);
            }

            java.util.ArrayList l = (java.util.ArrayList)ht.get(key);
            if (l == null) {
                l = getOpaOdaCountryCollection(opaOdaBasePath + "/" + countryTableFilename, key, false);

                if (l == null) {
                    logger.debug("No entries in CountryTreeMap for key: " + key + ". Surcharge not assessed.");
                    return null;   
                }
                logger.debug("Adding: " + key + " to " + mapname);
                ht.put(key, l);
            }

            java.util.Iterator it = l.iterator();
            while (it.hasNext()) {
                OpaOdaCountry oc = (OpaOdaCountry)it.next();
                if (isWithinDateRange(shipDate, oc.getEffectiveDate(), oc.getExpirationDate()))
                    if ((oc.isInternational() && isIntl) || (oc.isIntraCountry() && !isIntl))
                            return oc;
            }
            return null;
        }

        /// <summary>
        /// Same lookup pattern on the postal table, with two extra rules when matchPostalRange is
        /// set: postalMatchLen must be at least 1 and postalCode must be present, and the chosen
        /// row must also cover postalCode by isWithinPostalRange. Without it, the first row that
        /// fits date and flag is returned.
        /// </summary>
        public OpaOdaPostal getPostalFromTree(String key, String shipDate,
            Boolean isIntl, Boolean matchPostalRange, int postalMatchLen, String postalCode) {

            if (key == null || shipDate == null) return null;
            if (matchPostalRange && (postalMatchLen < 1 || postalCode == null)) return null;
            if (key.EndsWith("~")) return null; // no country agent specified - don't attempt a lookup

            key = key.ToUpper();
            String mapname = "OAPOSTAL";
            java.util.HashMap ht = (java.util.HashMap)cache.get(mapname);

            if (ht == null) {
                ht = new java.util.HashMap();
                cache.put(mapname, ht);
            }

            java.util.ArrayList l = (java.util.ArrayList)ht.get(key);
            if (l == null) {
                l = getOpaOdaPostalCollection(opaOdaBasePath + "/" + postalTableFilename, key, false);

                if (l == null) {
                    logger.debug("No entries in PostalTreeMap for key: " + key + ". Surcharge not assessed.");
                    return null;
                }
                logger.debug("Adding: " + key + " to " + mapname);
                ht.put(key, l);
            }

            java.util.Iterator it = l.iterator();
            while (it.hasNext()) {
                OpaOdaPostal op = (OpaOdaPostal)it.next();
                if (isWithinDateRange(shipDate, op.getEffectiveDate(), op.getExpirationDate()))
                    if ((op.isInternational() && isIntl) || (op.isIntraCountry() && !isIntl))
                        if (matchPostalRange) {
                            if (isWithinPostalRange(postalCode, postalMatchLen, op.getBeginPostal(), op.getEndPostal())) {
                                return op;
                            }
                        } else {
                            return op;
                        }
            }
            return null;
        }

        /// <summary>
        /// Upper-cases, then keeps only ASCII A–Z and 0–9, dropping spaces, punctuation and other
        /// letters: "St. John's 2" gives "STJOHNS2" and "Zürich" gives "ZRICH". Null gives an empty
        /// string.
        /// </summary>
        public String compressCity(String originalString) {
            if (originalString == null) return "";

            String upper = originalString.ToUpper();
            String compressed = "";
            for (int x = 0; x < upper.Length; x++) {
                int c = upper[x];
                if ((c >= 65 && c <= 90) || (c >= 48 && c <= 57))
                    compressed = compressed + upper[x];
            }
            return compressed;
        }

        /// <summary>
        /// Pads short codes before upper-casing, and lengths count every character since nothing is
        /// trimmed. For "CA", "K1A" becomes "K1A0A0", "K1A0" becomes "K1A0A0" and "K1A0B" becomes
        /// "K1A0B0"; other lengths and other countries are only upper-cased.
        /// </summary>
        public String fixupPostal(String postal, String country) {
            if (postal == null) postal = "";
            if (country == null) return postal.ToUpper();
            if (country.Equals("GB", StringComparison.OrdinalIgnoreCase)) {
                // pad incomplete UK postals with an X: NE1 7PX
                if (postal.Length == 3) postal = postal + "X";
            } else if (country.Equals("CA", StringComparison.OrdinalIgnoreCase)) {
                // add in padding for canadian postals based on length: A2B 2C2
                switch (postal.Length) {
                    case 3: postal = postal + "0A0";
                        break;
                    case 4: postal = postal + "A0";
                        break;
                    case 5: postal = postal + "0";
                        break;
                    default: break;
                }
            }
            return postal.ToUpper();
        }

        /// <summary>
        /// Compares only the first postalMatch characters of each string, ordinal and
        /// case-insensitive, inclusive at both ends. With postalMatch 3, "k1a0a0" against "K0A" to
        /// "K2Z" tests "k1a" and matches. A null, a string shorter than postalMatch, or a
        /// postalMatch of 0 gives false.
        /// </summary>
        public Boolean isWithinPostalRange(String postalCode, int postalMatch, String beginPostal, String endPostal) {
            if (postalMatch == 0) return false;
            if (postalCode == null || beginPostal == null || endPostal == null) return false;
            if (postalCode.Length < postalMatch || beginPostal.Length < postalMatch || endPostal.Length < postalMatch) {
                return false;
            }
            String postalSubstr = postalCode.Substring(0, postalMatch);
            String beginSubstr = beginPostal.Substring(0, postalMatch);
            String endSubstr = endPostal.Substring(0, postalMatch);
            if (String.Compare(postalSubstr, beginSubstr, StringComparison.OrdinalIgnoreCase) >= 0 &&
                String.Compare(postalSubstr, endSubstr, StringComparison.OrdinalIgnoreCase) <= 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dates are compared as strings, which orders them correctly only because shipDate and
        /// effectiveDate must be exactly eight characters in YYYYMMDD form. Both bounds are
        /// inclusive, and an empty expirationDate means no end. The length of expirationDate isn't
        /// checked, so it is compared as given.
        /// </summary>
        public Boolean isWithinDateRange(String shipDate, String effectiveDate, String expirationDate) {
            if (shipDate == null || effectiveDate == null || expirationDate == null) return false;

            if (shipDate.Length != 8 || effectiveDate.Length != 8) {
                logger.warn("Warning: date not 8 chars YYYYMMDD format. refusing to match");
                return false; //expirationDate optional as indicates open ended time range
            }

            // if shipDate >= effectiveDate
            if (String.Compare(shipDate, effectiveDate) >= 0) {
                // if expiration empty, match it
                if (expirationDate.Equals("")) return true;
                // if shipDate <= expirationDate, match it
                if (String.Compare(shipDate, expirationDate) <= 0) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Formats with at least two digits: 7 gives "07", 123 stays "123", and -5 gives "-05".
        /// </summary>
        public String padInternalServiceCode(int serviceCode) {
            return serviceCode.ToString("00");
        }
    }
}
