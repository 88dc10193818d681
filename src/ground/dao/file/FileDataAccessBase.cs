/*
 * A base class for file-backed data access. It holds the data access helper and the field type
 * codes 0 to 5, and it offers two string helpers: looking up a row value by its column name, and
 * turning null into an empty string.
 */
using System;

namespace com.priravik.rate.ground.dao.@file {
    
        public class FileDataAccessBase  {
        public DataAccessHelper helper;
        public const int FIELD_TYPE_SHORT = 0;
        public const int FIELD_TYPE_INT = 1;
        public const int FIELD_TYPE_LONG = 2;
        public const int FIELD_TYPE_DOUBLE = 3;
        public const int FIELD_TYPE_STRING = 4;
        public const int FIELD_TYPE_BOOLEAN = 5;

        public FileDataAccessBase() {
                        helper = null;    
        }

        public FileDataAccessBase(DataAccessHelper helper) {
            this.helper = null;
                       
        this.helper = helper;
        }


        public virtual System.String getValueFromFile(string[] columns, string[] fields, string fieldName) {
            int index = com.priravik.rate.util.Text.findInArray(columns, fieldName);
            // If the column is missing, or the row is shorter than the column list, the result is
            // an empty string. For example, columns {"A","B","C"} and fields {"1","2"} give "" for
            // "C", because index 2 is not less than 2.
            if (index >= 0 && index < fields.Length) return fields[index];
            return "";
        }


        public virtual System.String safeString(string s) {
            if (s == null) return "";
            return s;
        }

        }
}
