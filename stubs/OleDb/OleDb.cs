// Stand-in for the Access engine behind System.Data.OleDb (no Jet / OLE DB provider here, and Mono's OleDb cannot
// connect): the OleDb* classes and members that the content plug-in's HelpSql.cs calls, compiled into the plug-in
// (these source types win over System.Data's, warning CS0436). They hand on to SQLite through Mono.Data.Sqlite:
// the connection string's "Data Source" names the database file (a SQLite file, made from the plug-in's
// App_Data/Obsalia.sql), and each command's Access SQL is turned into SQLite's by AccessSql.Translate.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Boolean = 11,
        DBDate = 133,
        VarChar = 200,
        LongVarChar = 201
    }

    public sealed class OleDbException : DbException
    {
        internal OleDbException(Exception inner) : base(inner.Message, inner)
        {
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder access = new DbConnectionStringBuilder();
            access.ConnectionString = connectionString;
            object file;
            if (!access.TryGetValue("Data Source", out file))
                throw new ArgumentException("The connection string names no Data Source.");
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = Convert.ToString(file);
            sqlite.FailIfMissing = true;
            Inner = new SqliteConnection(sqlite.ConnectionString);
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    // OLE DB binds parameters by position, so the name only documents the SQL; the size is not enforced
    public sealed class OleDbParameter
    {
        private readonly OleDbType? type;

        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            type = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
        }

        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        // the parameter goes to SQLite unnamed (bound by position), typed after its OleDbType, else after its value
        internal SqliteParameter ToSqlite()
        {
            SqliteParameter p = new SqliteParameter();
            switch (type)
            {
                case OleDbType.Integer: p.DbType = DbType.Int32; break;
                case OleDbType.Boolean: p.DbType = DbType.Boolean; break;
                case OleDbType.DBDate: p.DbType = DbType.DateTime; break;
                case OleDbType.VarChar:
                case OleDbType.LongVarChar: p.DbType = DbType.String; break;
            }
            p.Value = Value ?? DBNull.Value;
            return p;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            Items.Add(value);
            return value;
        }

        public void AddRange(OleDbParameter[] values)
        {
            Items.AddRange(values);
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
                return Run(() => cmd.ExecuteScalar());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return Run(() => cmd.ExecuteNonQuery());
        }

        public void Dispose()
        {
        }

        internal SqliteCommand ToSqlite()
        {
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("The Access stand-in runs text commands only.");
            SqliteCommand cmd = new SqliteCommand(AccessSql.Translate(CommandText), Connection.Inner);
            foreach (OleDbParameter p in parameters.Items)
                cmd.Parameters.Add(p.ToSqlite());
            return cmd;
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand cmd = SelectCommand.ToSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                return OleDbCommand.Run(() => adapter.Fill(dataSet));
        }

        public void Dispose()
        {
        }
    }

    // HelpSql.AddCodes only builds one over its adapter; the commands a builder makes serve the adapter's Update,
    // which the current version never calls (and so the stand-in's adapter has none)
    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }

    // Access SQL -> SQLite SQL, for what the plug-in sends: "select top N" (at any depth) becomes "limit N" at the end
    // of that select, Now() the local date and time, datediff('d', a, b) the days between the two dates,
    // "text" string literals 'text', true / false 1 / 0, and named parameters (@name) positional ones (?).
    internal static class AccessSql
    {
        internal static string Translate(string sql)
        {
            List<string> tokens = Tokenize(sql);
            int pos = 0;
            string result = Scope(tokens, ref pos, false, false);
            if (pos < tokens.Count)
                throw new ArgumentException("Unbalanced ')' in: " + sql);
            return result;
        }

        // one select scope (the whole text, a parenthesis, or a function argument); stops before ')' or, for an argument, ','
        private static string Scope(List<string> t, ref int pos, bool nested, bool argument)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string limit = null;
            while (pos < t.Count)
            {
                string tok = t[pos];
                if ((tok == ")" && nested) || (tok == "," && argument))
                    break;
                pos++;
                if (tok == "(")
                {
                    sb.Append("(").Append(Scope(t, ref pos, true, false)).Append(Expect(t, ref pos, ")"));
                }
                else if (Is(tok, "select") && Is(Next(t, pos, 0), "top") && IsNumber(Next(t, pos, 1)))
                {
                    limit = Next(t, pos, 1);
                    sb.Append(tok);
                    pos = Skip(t, pos, 2);
                }
                else if (Is(tok, "now") && Next(t, pos, 0) == "(" && Next(t, pos, 1) == ")")
                {
                    sb.Append("datetime('now','localtime')");
                    pos = Skip(t, pos, 2);
                }
                else if (Is(tok, "datediff") && Next(t, pos, 0) == "(")
                {
                    pos = Skip(t, pos, 1);
                    List<string> args = new List<string>();
                    do
                    {
                        args.Add(Scope(t, ref pos, true, true).Trim());
                    } while (pos < t.Count && t[pos++] == ",");
                    if (args.Count != 3 || args[0].ToLowerInvariant() != "'d'")
                        throw new NotSupportedException("The Access stand-in knows datediff('d', date1, date2) only.");
                    sb.Append("CAST(julianday(date(").Append(args[2]).Append(")) - julianday(date(").Append(args[1]).Append(")) AS INTEGER)");
                }
                else if (tok.StartsWith("@"))
                    sb.Append("?");
                else if (tok.StartsWith("\""))
                    sb.Append("'").Append(tok.Substring(1, tok.Length - 2).Replace("\"\"", "\"").Replace("'", "''")).Append("'");
                else if (Is(tok, "true") || Is(tok, "false"))
                    sb.Append(Is(tok, "true") ? "1" : "0");
                else
                    sb.Append(tok);
            }
            if (limit != null)
                sb.Append(" limit ").Append(limit);
            return sb.ToString();
        }

        // words, numbers, 'strings', "strings", [names], @parameters, single white space runs, else one character each
        private static List<string> Tokenize(string sql)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int j = i + 1;
                if (c == '\'' || c == '"')
                {
                    while (j < sql.Length && (sql[j] != c || (j + 1 < sql.Length && sql[j + 1] == c)))
                        j += sql[j] == c ? 2 : 1;
                    j = Math.Min(j + 1, sql.Length);
                }
                else if (c == '[')
                {
                    j = sql.IndexOf(']', i);
                    j = j < 0 ? sql.Length : j + 1;
                }
                else if (char.IsWhiteSpace(c))
                {
                    while (j < sql.Length && char.IsWhiteSpace(sql[j]))
                        j++;
                }
                else if (c == '@' || c == '_' || char.IsLetterOrDigit(c))
                {
                    while (j < sql.Length && (sql[j] == '_' || char.IsLetterOrDigit(sql[j])))
                        j++;
                }
                tokens.Add(sql.Substring(i, j - i));
                i = j;
            }
            return tokens;
        }

        private static bool Is(string token, string word)
        {
            return string.Equals(token, word, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsNumber(string token)
        {
            int n;
            return int.TryParse(token, out n) && n >= 0;
        }

        // the n-th token after pos that is not white space
        private static string Next(List<string> t, int pos, int n)
        {
            int at = Skip(t, pos, n);
            while (at < t.Count && t[at].Trim().Length == 0)
                at++;
            return at < t.Count ? t[at] : "";
        }

        // the position just after the n-th token (not white space) from pos on
        private static int Skip(List<string> t, int pos, int n)
        {
            for (int k = 0; k < n; k++)
            {
                while (pos < t.Count && t[pos].Trim().Length == 0)
                    pos++;
                pos++;
            }
            return pos;
        }

        private static string Expect(List<string> t, ref int pos, string token)
        {
            if (pos >= t.Count || t[pos] != token)
                throw new ArgumentException("Missing '" + token + "' in the SQL.");
            pos++;
            return token;
        }
    }
}
