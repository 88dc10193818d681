/*
 * Holds the header values of a DLL file as plain strings, an integer status and a list of found
 * file names; callers fill it through the setters and read it back through the getters. Every
 * string field starts empty and status starts at 0, so an unset header prints as empty quotes and
 * status 0 in ToString.
 */
using System;
using java.util;

namespace com.priravik.rate {
    public class DllHeader {

        String meterNumber = "";
        String fileType = "";
        String dllDate = "";
        String totalPieces = "";
        String softwareVersion = "";
        String resetAll = "";
        int status = 0;
        /// <summary>
        /// Stays null until setFilesFound is called, so getFilesFound can return null.
        /// </summary>
        String[] filesFound = null;

        public String[] getFilesFound() {
            return filesFound;
        }

        public void setFilesFound(ArrayList filesFoundList) {
            // Copies the list's elements into a new String array; toArray with a zero-length
            // String array gives a typed array sized to the list, so an empty list yields an empty
            // array rather than null.
            filesFound = (String[]) filesFoundList.toArray(new String[0]);
        }

        public String getDllDate() {
            return dllDate;
        }

        public void setDllDate(String dllDate) {
            this.dllDate = dllDate;
        }

        public String getFileType() {
            return fileType;
        }

        public void setFileType(String fileType) {
            this.fileType = fileType;
        }

        public String getMeterNumber() {
            return meterNumber;
        }

        public void setMeterNumber(String meterNumber) {
            this.meterNumber = meterNumber;
        }

        public String getResetAll() {
            return resetAll;
        }

        public void setResetAll(String restAll) {
            this.resetAll = restAll;
        }

        public String getSoftwareVersion() {
            return softwareVersion;
        }

        public void setSoftwareVersion(String softwareVersion) {
            this.softwareVersion = softwareVersion;
        }

        public int getStatus() {
            return status;
        }

        public void setStatus(int status) {
            this.status = status;
        }

        public String getTotalPieces() {
            return totalPieces;
        }

        public void setTotalPieces(String totalPieces) {
            this.totalPieces = totalPieces;
        }

        public override String ToString() {

            // Leaves out filesFound; a header with meterNumber 123 and nothing else set prints
            // meterNumber: '123', fileType: '', and so on through status: 0.
            return "meterNumber: '" + meterNumber + "'," +
                " fileType: '" + fileType + "'," +
                " dllDate: '" + dllDate + "'," +
                " totalPieces: '" + totalPieces + "'," +
                " softwareVersion: '" + softwareVersion + "'," +
                " resetAll: '" + resetAll + "'," +
                " status: " + status;
        }
    }
}
