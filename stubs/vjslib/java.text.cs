// Replacement of the Visual J# runtime (vjslib): java.text date formatting over System.DateTime.
using System;
using System.Globalization;
using System.Text;

namespace java.text
{
    public abstract class DateFormat
    {
        public abstract string format(java.util.Date date);
    }

    public class SimpleDateFormat : DateFormat
    {
        private readonly string pattern;
        public SimpleDateFormat(string pattern) { this.pattern = pattern ?? throw new java.lang.NullPointerException(); }

        // Java pattern letters in local time, English names; text in '...' is literal and '' is a quote.
        public override string format(java.util.Date date)
        {
            DateTime t = date.Local;
            var inv = CultureInfo.InvariantCulture;
            var sb = new StringBuilder();
            for (int i = 0; i < pattern.Length;)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    if (i + 1 < pattern.Length && pattern[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                    int end = pattern.IndexOf('\'', i + 1);
                    if (end < 0) end = pattern.Length;
                    sb.Append(pattern, i + 1, end - i - 1);
                    i = end + 1;
                    continue;
                }
                if (!(c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')) { sb.Append(c); i++; continue; }
                int n = 1;
                while (i + n < pattern.Length && pattern[i + n] == c) n++;
                i += n;
                switch (c)
                {
                    case 'G': sb.Append("AD"); break;
                    case 'y': sb.Append(n == 2 ? (t.Year % 100).ToString("00", inv) : Pad(t.Year, n)); break;
                    case 'M': sb.Append(n >= 4 ? t.ToString("MMMM", inv) : n == 3 ? t.ToString("MMM", inv) : Pad(t.Month, n)); break;
                    case 'd': sb.Append(Pad(t.Day, n)); break;
                    case 'D': sb.Append(Pad(t.DayOfYear, n)); break;
                    case 'E': sb.Append(n >= 4 ? t.ToString("dddd", inv) : t.ToString("ddd", inv)); break;
                    case 'a': sb.Append(t.Hour < 12 ? "AM" : "PM"); break;
                    case 'H': sb.Append(Pad(t.Hour, n)); break;
                    case 'k': sb.Append(Pad(t.Hour == 0 ? 24 : t.Hour, n)); break;
                    case 'K': sb.Append(Pad(t.Hour % 12, n)); break;
                    case 'h': sb.Append(Pad(t.Hour % 12 == 0 ? 12 : t.Hour % 12, n)); break;
                    case 'm': sb.Append(Pad(t.Minute, n)); break;
                    case 's': sb.Append(Pad(t.Second, n)); break;
                    case 'S': sb.Append(Pad(t.Millisecond, n)); break;
                    case 'z': sb.Append(TimeZoneInfo.Local.IsDaylightSavingTime(t) ? TimeZoneInfo.Local.DaylightName : TimeZoneInfo.Local.StandardName); break;
                    case 'Z':
                        TimeSpan off = TimeZoneInfo.Local.GetUtcOffset(t);
                        sb.Append(off < TimeSpan.Zero ? '-' : '+').Append(Math.Abs(off.Hours).ToString("00", inv)).Append(Math.Abs(off.Minutes).ToString("00", inv));
                        break;
                    default: throw new ArgumentException("Illegal pattern character '" + c + "'");
                }
            }
            return sb.ToString();
        }

        private static string Pad(int v, int n) { return v.ToString(CultureInfo.InvariantCulture).PadLeft(n, '0'); }
    }
}
