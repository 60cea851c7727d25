// Stand-in for the Microsoft DAO COM library (Jet database engine): only the members this code base
// calls. Each .mdb path is an SQLite file, read and written through Mono.Data.Sqlite; values come back
// typed as Jet gives them (Int32, bool, double, string, DateTime, DBNull); Jet's #date# literals are read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace dao
{
    public enum RecordsetTypeEnum { dbOpenTable = 1, dbOpenDynaset = 2, dbOpenSnapshot = 4 }
    public enum UpdateTypeEnum { dbUpdateRegular = 1 }

    public class DBEngine
    {
        public List<Workspace> Workspaces { get; } = new List<Workspace> { new Workspace() };
    }

    public class DBEngineClass : DBEngine { }

    public class Workspace
    {
        /// <summary>
        /// The options (exclusive), readOnly and connect arguments are not read, so the file is
        /// always opened for reading and writing, while DAO opens it read-only when readOnly is
        /// true.
        /// </summary>
        public Database OpenDatabase(string name, object options, object readOnly, object connect)
        {
            string path = DaoPath.Local(name);
            if (!File.Exists(path))
                throw new COMException("Could not find file '" + name + "'.");
            return new Database(path);
        }
    }

    public static class DaoPath
    {
        public static string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        // The path behind "Data Source=" in an OLE DB connection string.
        public static string Source(string connection)
        {
            return Local(Regex.Match(connection, @"Data Source=([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim());
        }
    }

    public class Database
    {
        internal SqliteConnection Connection;

        internal Database(string path)
        {
            Connection = new SqliteConnection("Data Source=" + path);
            Connection.Open();
        }

        /// <summary>
        /// The type, options and lockEdit arguments are not read, so every recordset acts as a
        /// dynaset whose rows are all read at once, and a dbOpenSnapshot recordset can still be
        /// edited here, which DAO refuses.
        /// </summary>
        public Recordset OpenRecordset(string source, object type, object options, object lockEdit)
        {
            return new Recordset(this, source);
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class Field
    {
        internal string Type;
        public string Name { get; internal set; }
        public object Value { get; set; }
    }

    public class Fields
    {
        internal readonly List<Field> List = new List<Field>();

        public Field this[object item]
        {
            get
            {
                if (item is int i)
                    return List[i];
                foreach (Field f in List)
                    if (string.Equals(f.Name, item.ToString(), StringComparison.OrdinalIgnoreCase))
                        return f;
                throw new COMException("Item not found in this collection.");
            }
        }

        public int Count { get { return List.Count; } }
    }

    public class Recordset
    {
        readonly Database db;
        readonly string table;
        readonly List<object[]> rows = new List<object[]>();
        readonly List<long> rowIds = new List<long>();
        readonly List<string> names = new List<string>();
        readonly List<string> types = new List<string>();
        int pos;
        bool adding, editing;

        public Fields Fields { get; } = new Fields();

        internal Recordset(Database db, string source)
        {
            this.db = db;
            string sql = source.Trim();
            if (!sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                sql = "SELECT * FROM [" + sql + "]";
            // Jet's date literals (#MM/dd/yyyy#) become the text a date column holds; a '#' inside a
            // quoted text stays as it is.
            sql = Regex.Replace(sql, "'(?:[^']|'')*'|#([^#']+)#", d => !d.Groups[1].Success ? d.Value
                : "'" + Stored(DateTime.Parse(d.Groups[1].Value, CultureInfo.InvariantCulture)) + "'");
            Match m = Regex.Match(sql, @"^SELECT\s+(?!DISTINCT\b).*?\bFROM\s+\[?(\w+)\]?(?!\s*,)(\s|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // A query that joins tables, groups, unites, uses DISTINCT or names several tables
            // after FROM gets no table here, so Update and Delete on it throw, while Jet can
            // update some joined dynasets.
            if (m.Success && !Regex.IsMatch(sql, @"\b(JOIN|GROUP\s+BY|UNION)\b", RegexOptions.IgnoreCase))
            {
                table = m.Groups[1].Value;
                sql = "SELECT rowid AS __rowid, " + sql.Substring(6).TrimStart();
            }
            using (var cmd = new SqliteCommand(sql, db.Connection))
            using (var reader = cmd.ExecuteReader())
            {
                int first = table != null ? 1 : 0;
                for (int i = first; i < reader.FieldCount; i++)
                {
                    names.Add(reader.GetName(i));
                    types.Add((reader.GetDataTypeName(i) ?? "").ToUpperInvariant());
                }
                while (reader.Read())
                {
                    var row = new object[names.Count];
                    for (int i = 0; i < names.Count; i++)
                        row[i] = Typed(reader.GetValue(i + first), types[i]);
                    rows.Add(row);
                    rowIds.Add(table != null ? Convert.ToInt64(reader.GetValue(0)) : -1);
                }
            }
            for (int i = 0; i < names.Count; i++)
                Fields.List.Add(new Field { Name = names[i], Type = types[i] });
            Load();
        }

        static object Typed(object v, string type)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (type.Contains("BIT") || type.Contains("BOOL") || type.Contains("YESNO"))
                return Convert.ToInt64(v) != 0;
            if (type.Contains("INT") || type.Contains("LONG"))
                return Convert.ToInt32(v);
            if (type.Contains("DOUBLE") || type.Contains("REAL") || type.Contains("FLOAT") || type.Contains("SINGLE"))
                return Convert.ToDouble(v);
            if (type.Contains("CHAR") || type.Contains("TEXT") || type.Contains("MEMO"))
                return Convert.ToString(v);
            if (type.Contains("DATE"))
                return v is string s ? DateTime.Parse(s, s.Contains("-") ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture) : Convert.ToDateTime(v);
            return v;
        }

        // A date column holds its dates as sortable text, so that they compare as dates.
        static string Stored(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        void Load()
        {
            for (int i = 0; i < names.Count; i++)
                Fields.List[i].Value = pos < rows.Count ? rows[pos][i] : DBNull.Value;
        }

        public bool EOF { get { return pos >= rows.Count; } }
        /// <summary>
        /// BOF is true here only for an empty recordset, since no move goes before the first
        /// record; in DAO it marks a position before the first record.
        /// </summary>
        public bool BOF { get { return rows.Count == 0; } }
        /// <summary>
        /// This is the full row count from the start, whereas DAO counts a dynaset or snapshot only
        /// as far as the records reached so far, until MoveLast.
        /// </summary>
        public int RecordCount { get { return rows.Count; } }

        public void MoveNext()
        {
            if (EOF)
                throw new COMException("No current record.");
            pos++;
            Load();
        }

        public void MoveFirst()
        {
            pos = 0;
            Load();
        }

        public void AddNew()
        {
            adding = true;
            foreach (Field f in Fields.List)
                f.Value = DBNull.Value;
        }

        public void Edit()
        {
            if (EOF)
                throw new COMException("No current record.");
            editing = true;
        }

        public void Update(int updateType = 1, bool force = false)
        {
            if (table == null || !(adding || editing))
                throw new COMException("Update without AddNew or Edit.");
            using (var cmd = new SqliteCommand(db.Connection))
            {
                var cols = new List<string>();
                for (int i = 0; i < names.Count; i++)
                {
                    cols.Add("[" + names[i] + "]");
                    object v = Fields.List[i].Value ?? DBNull.Value;
                    if (types[i].Contains("DATE") && !(v is DBNull))
                        v = Stored((DateTime)Typed(v, types[i]));
                    cmd.Parameters.AddWithValue("@p" + i, v is Enum ? Convert.ToInt32(v) : v);
                }
                if (adding)
                {
                    var ps = new List<string>();
                    for (int i = 0; i < names.Count; i++)
                        ps.Add("@p" + i);
                    cmd.CommandText = "INSERT INTO [" + table + "] (" + string.Join(",", cols) + ") VALUES (" + string.Join(",", ps) + ")";
                    cmd.ExecuteNonQuery();
                    var row = new object[names.Count];
                    for (int i = 0; i < names.Count; i++)
                        row[i] = Typed(Fields.List[i].Value, types[i]);
                    rows.Add(row);
                    cmd.CommandText = "SELECT last_insert_rowid()";
                    cmd.Parameters.Clear();
                    rowIds.Add(Convert.ToInt64(cmd.ExecuteScalar()));
                }
                else
                {
                    var sets = new List<string>();
                    for (int i = 0; i < names.Count; i++)
                    {
                        sets.Add(cols[i] + "=@p" + i);
                        rows[pos][i] = Typed(Fields.List[i].Value, types[i]);
                    }
                    cmd.CommandText = "UPDATE [" + table + "] SET " + string.Join(",", sets) + " WHERE rowid=@id";
                    cmd.Parameters.AddWithValue("@id", rowIds[pos]);
                    cmd.ExecuteNonQuery();
                }
            }
            adding = editing = false;
        }

        public void Delete()
        {
            if (table == null || EOF)
                throw new COMException("No current record.");
            using (var cmd = new SqliteCommand("DELETE FROM [" + table + "] WHERE rowid=@id", db.Connection))
            {
                cmd.Parameters.AddWithValue("@id", rowIds[pos]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Close only drops the rows, so EOF turns true and Fields keep their last values; DAO
        /// makes a closed recordset unusable and throws on its members.
        /// </summary>
        public void Close()
        {
            rows.Clear();
        }
    }
}

namespace JRO
{
    // Stand-in for the Jet Replication Objects: CompactDatabase copies an SQLite file compacted.
    public interface JetEngine
    {
        void CompactDatabase(string sourceConnection, string destConnection);
    }

    public class JetEngineClass : JetEngine
    {
        /// <summary>
        /// Only the Data Source of each connection string is read, so other Jet OLEDB properties,
        /// such as an engine type or a database password, have no effect here.
        /// </summary>
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            string src = dao.DaoPath.Source(sourceConnection), dst = dao.DaoPath.Source(destConnection);
            if (System.IO.File.Exists(dst))
                throw new System.Runtime.InteropServices.COMException("Database already exists.");
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + src))
            {
                c.Open();
                using (var cmd = new Mono.Data.Sqlite.SqliteCommand("VACUUM INTO @dst", c))
                {
                    cmd.Parameters.AddWithValue("@dst", dst);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
