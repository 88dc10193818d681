// Replacement of the Visual J# runtime (vjslib): java.text date formatting over System.DateTime.
namespace java.text
{
    public class SimpleDateFormat
    {
        private readonly string pattern;
        public SimpleDateFormat(string pattern) { this.pattern = pattern; }

        // The code's one pattern, yyyyMMdd, means the same in .NET: the date in local time.
        public string format(java.util.Date date) { return date.Local.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
