// Replacement of the Visual J# runtime (vjslib): java.sql over Npgsql (PostgreSQL).
using System;
using System.Globalization;
using System.Text;
using Npgsql;

namespace java.sql
{
    public class SQLException : java.lang.Exception
    {
        public SQLException(string reason) : base(reason) { }
    }

    public interface Connection
    {
        PreparedStatement prepareStatement(string sql);
    }

    public interface Statement
    {
        void close();
    }

    public interface PreparedStatement : Statement
    {
        void setString(int index, string x);
        void setInt(int index, int x);
        void setDouble(int index, double x);
        ResultSet executeQuery();
    }

    public interface ResultSet
    {
        bool next();
        string getString(int column);
        int getInt(int column);
        double getDouble(int column);
        bool getBoolean(int column);
        void close();
    }

    public sealed class DriverManager
    {
        // jdbc:postgresql://host[:port]/database[?key=value&...]; any other url is taken as an Npgsql connection string.
        public static Connection getConnection(string url, string user, string password)
        {
            var b = new NpgsqlConnectionStringBuilder();
            const string prefix = "jdbc:postgresql:";
            try
            {
                // Only the user and password keys of the URL's query are read, and only when the
                // matching argument is null. The PostgreSQL JDBC driver also applies its other
                // keys, such as ssl, as connection properties; this stub drops them.
                if (url != null && url.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    string rest = url.Substring(prefix.Length);
                    string query = null;
                    int q = rest.IndexOf('?');
                    if (q >= 0) { query = rest.Substring(q + 1); rest = rest.Substring(0, q); }
                    if (rest.StartsWith("//"))
                    {
                        rest = rest.Substring(2);
                        int slash = rest.IndexOf('/');
                        string hostPort = slash < 0 ? rest : rest.Substring(0, slash);
                        rest = slash < 0 ? "" : rest.Substring(slash + 1);
                        int colon = hostPort.LastIndexOf(':');
                        if (colon > 0 && hostPort.IndexOf(']') < colon)
                        {
                            b.Port = int.Parse(hostPort.Substring(colon + 1), CultureInfo.InvariantCulture);
                            hostPort = hostPort.Substring(0, colon);
                        }
                        b.Host = hostPort.Length == 0 ? "localhost" : hostPort;
                    }
                    else b.Host = "localhost";
                    if (rest.Length > 0) b.Database = Uri.UnescapeDataString(rest);
                    if (query != null)
                        foreach (string kv in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
                        {
                            int eq = kv.IndexOf('=');
                            string k = Uri.UnescapeDataString(eq < 0 ? kv : kv.Substring(0, eq));
                            string v = eq < 0 ? "" : Uri.UnescapeDataString(kv.Substring(eq + 1));
                            if (k == "user") user ??= v;
                            else if (k == "password") password ??= v;
                        }
                }
                else b.ConnectionString = url ?? "";
                if (user != null) b.Username = user;
                if (password != null) b.Password = password;
                var c = new NpgsqlConnection(b.ConnectionString);
                c.Open();
                return new PgConnection(c);
            }
            catch (System.Exception e) when (!(e is SQLException))
            {
                throw new SQLException(e.Message);
            }
        }
    }

    internal static class Sql
    {
        internal static T Do<T>(Func<T> f)
        {
            try { return f(); }
            catch (System.Exception e) when (e is NpgsqlException || e is InvalidOperationException || e is InvalidCastException || e is IndexOutOfRangeException || e is ArgumentException || e is FormatException)
            { throw new SQLException(e.Message); }
        }

        internal static void Do(Action f) { Do(() => { f(); return 0; }); }

        // JDBC '?' placeholders become $1, $2, ... outside quoted text.
        internal static string Positional(string sql)
        {
            var sb = new StringBuilder(sql.Length + 8);
            int n = 0;
            char quote = '\0';
            // Only single- and double-quoted text is skipped. The PostgreSQL JDBC driver's parser
            // also skips comments and dollar-quoted strings, so a '?' inside those would still
            // become a numbered parameter here.
            foreach (char c in sql)
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; sb.Append(c); }
                else if (c == '\'' || c == '"') { quote = c; sb.Append(c); }
                else if (c == '?') sb.Append('$').Append(++n);
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    internal sealed class PgConnection : Connection
    {
        private readonly NpgsqlConnection c;
        internal PgConnection(NpgsqlConnection c) { this.c = c; }
        public PreparedStatement prepareStatement(string sql) { return new PgStatement(c, Sql.Positional(sql)); }
    }

    internal sealed class PgStatement : PreparedStatement
    {
        private readonly NpgsqlCommand cmd;
        private PgResultSet open;
        internal PgStatement(NpgsqlConnection c, string sql) { cmd = new NpgsqlCommand(sql, c); }

        private void Set(int index, object value)
        {
            if (index < 1) throw new SQLException("parameter index out of range: " + index);
            while (cmd.Parameters.Count < index) cmd.Parameters.Add(new NpgsqlParameter { Value = DBNull.Value });
            cmd.Parameters[index - 1].Value = value ?? DBNull.Value;
        }
        public void setString(int index, string x) { Set(index, x); }
        public void setInt(int index, int x) { Set(index, x); }
        public void setDouble(int index, double x) { Set(index, x); }
        public ResultSet executeQuery()
        {
            open?.close();
            open = new PgResultSet(Sql.Do(() => cmd.ExecuteReader()));
            return open;
        }
        public void close()
        {
            open?.close();
            open = null;
            cmd.Dispose();
        }
    }

    internal sealed class PgResultSet : ResultSet
    {
        private readonly NpgsqlDataReader r;
        internal PgResultSet(NpgsqlDataReader r) { this.r = r; }
        public bool next() { return Sql.Do(() => r.Read()); }
        private object Value(int column) { return Sql.Do(() => r.GetValue(column - 1)); }
        public string getString(int column)
        {
            object v = Value(column);
            if (v is DBNull) return null;
            if (v is double d) return java.lang.Double.toString(d);
            if (v is float f) return java.lang.Double.toString(f);
            if (v is bool b) return b ? "true" : "false";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
        public int getInt(int column)
        {
            object v = Value(column);
            if (v is DBNull) return 0;
            return Sql.Do(() => v is string s ? int.Parse(s.Trim(), CultureInfo.InvariantCulture) : Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }
        public double getDouble(int column)
        {
            object v = Value(column);
            if (v is DBNull) return 0;
            return Sql.Do(() => v is string s ? double.Parse(s.Trim(), CultureInfo.InvariantCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }
        // As the PostgreSQL JDBC driver: NULL is false, numbers are true unless zero, text is true for 1/t/true/y/yes/on.
        public bool getBoolean(int column)
        {
            object v = Value(column);
            if (v is DBNull) return false;
            if (v is bool b) return b;
            if (v is string s)
            {
                switch (s.Trim().ToLowerInvariant())
                {
                    case "1": case "t": case "true": case "y": case "yes": case "on": return true;
                    case "0": case "f": case "false": case "n": case "no": case "off": return false;
                    default: throw new SQLException("Cannot cast to boolean: \"" + s + "\"");
                }
            }
            if (v is char c) return c == '1' || c == 't' || c == 'T' || c == 'y' || c == 'Y';
            return Sql.Do(() => Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0);
        }
        public void close() { Sql.Do(() => r.Dispose()); }
    }
}
