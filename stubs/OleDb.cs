// Stand-in for the Jet OLE DB engine (Provider=Microsoft.Jet.OLEDB.4.0), which exists only on Windows.
// DraroMex.csproj compiles it only off Windows. It holds just the System.Data.OleDb members that
// BazaDanych calls and hands each query on to SQLite through Mono.Data.Sqlite, after translating
// the Jet dialect that the given SQL uses. On Windows the real OleDb and Jet are used.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string connectionString;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Opens the file named by Data Source as an SQLite database. Like Jet, it creates no file.
        /// </summary>
        public void Open()
        {
            string plik = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            if (!File.Exists(plik))
                throw new FileNotFoundException("Could not find file '" + Path.GetFullPath(plik) + "'.", plik);
            Sqlite = new SqliteConnection("Data Source=" + plik);
            Sqlite.Open();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>
    /// Positional parameters: they are bound to the "?" marks in the order in which they were added.
    /// </summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parametr = new OleDbParameter(name, value);
            Add(parametr);
            return parametr;
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        internal string CommandText;

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand = new OleDbCommand();
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            selectCommand.CommandText = selectCommandText;
            connection = selectConnection;
        }

        public OleDbCommand SelectCommand
        {
            get { return selectCommand; }
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand polecenie = new SqliteCommand(NaSqlite(selectCommand.CommandText), connection.Sqlite))
            {
                foreach (OleDbParameter p in selectCommand.Parameters)
                    polecenie.Parameters.Add(new SqliteParameter { Value = p.Value });
                return new SqliteDataAdapter(polecenie).Fill(dataTable);
            }
        }

        /// <summary>
        /// Translates the Jet dialect outside the quoted texts: + between texts, #MM/DD/YYYY#
        /// dates, ISNULL(x), MID and DATEPART("yyyy",DATE()).
        /// </summary>
        internal static string NaSqlite(string jet)
        {
            string[] czesci = Regex.Split(jet, "('(?:[^']|'')*')");
            for (int i = 0; i < czesci.Length; i += 2)
            {
                string s = czesci[i].Replace("+", "||");
                s = Regex.Replace(s, "#(\\d{1,2})/(\\d{1,2})/(\\d{4})#", m =>
                    "'" + m.Groups[3].Value + "-" + m.Groups[1].Value.PadLeft(2, '0') + "-" + m.Groups[2].Value.PadLeft(2, '0') + "'");
                s = Regex.Replace(s, "\\bISNULL\\(([^()]*)\\)", "(($1) IS NULL)", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, "\\bMID\\(", "substr(", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, "DATEPART\\(\\s*\"yyyy\"\\s*,\\s*DATE\\(\\)\\s*\\)", DateTime.Today.Year.ToString(), RegexOptions.IgnoreCase);
                czesci[i] = s;
            }
            return string.Concat(czesci);
        }
    }
}
