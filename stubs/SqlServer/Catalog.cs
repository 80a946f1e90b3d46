// Stands in for Microsoft SQL Server: its databases (one SQLite file each, created from the Database/*.sql
// scripts on first use), DDL, catalog views, built-in functions, column typing, errors, BACKUP and RESTORE.
using System.Globalization;
using Convert = System.Convert;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Open builds a missing database by running the scripts into a ".new" file and then renaming it,
/// so a script that throws leaves no half-built database; Connect then registers the T-SQL
/// functions and temporary catalog views on each connection. Decide and Map then turn SQLite
/// results and errors into SQL Server column types and error numbers.
/// </summary>
static class Catalog
{
    static readonly object Gate = new();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly Regex DateText = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
    static readonly Regex GuidText = new(@"^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}$");

    static string FileOf(string db) => Path.Combine(Program.DataDir, db.ToLowerInvariant() + ".db");

    public static SqliteConnection Open(string db, Engine e)
    {
        if (!Regex.IsMatch(db ?? "", @"^[\w\- ]+$"))
            throw new SqlFail(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
        // A database name with no file is created here from the scripts, whereas SQL Server
        // refuses to open an unknown database with error 4060.
        lock (Gate)
            if (!File.Exists(FileOf(db))) Create(db, FileOf(db));
        return Connect(FileOf(db), db, e);
    }

    static void Create(string db, string file)
    {
        string tmp = file + ".new";
        File.Delete(tmp);
        using (var e = new Engine { Db = db })
        {
            e.Conn = Connect(tmp, db, e);
            e.NonQuery("PRAGMA journal_mode=WAL");
            foreach (var script in Program.ScriptFiles())
            {
                Console.WriteLine($"{db}: running {Path.GetFileName(script)}");
                e.Run(File.ReadAllText(script), null, new Reply(log: true));
            }
        }
        File.Move(tmp, file);
    }

    static SqliteConnection Connect(string file, string db, Engine e)
    {
        var c = new SqliteConnection($"Data Source={file};Pooling=False;Foreign Keys=True;Default Timeout=30");
        c.Open();
        Functions(c, db, e);
        string name = db.Replace("'", "''");
        string objects = "FROM main.sqlite_master m WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%'";
        string kind = "(CASE m.type WHEN 'table' THEN 'U' ELSE 'V' END)";
        string columns = "FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%'";
        // These views list only tables and views, all in schema dbo (schema_id 1), whereas SQL
        // Server's catalog also lists constraints, procedures and other objects.
        using var cmd = new SqliteCommand($@"
CREATE TEMP VIEW sysobjects AS SELECT m.name COLLATE NOCASE AS name, objid(m.name) AS id, {kind} COLLATE NOCASE AS xtype, {kind} COLLATE NOCASE AS type, 1 AS uid {objects};
CREATE TEMP VIEW sys_objects AS SELECT m.name COLLATE NOCASE AS name, objid(m.name) AS object_id, 1 AS schema_id, {kind} COLLATE NOCASE AS type,
  (CASE m.type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END) COLLATE NOCASE AS type_desc {objects};
CREATE TEMP VIEW sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';
CREATE TEMP VIEW sys_views AS SELECT * FROM sys_objects WHERE type = 'V';
CREATE TEMP VIEW sys_columns AS SELECT objid(m.name) AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id, 1 - p.""notnull"" AS is_nullable {columns};
CREATE TEMP VIEW information_schema_tables AS SELECT '{name}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME,
  (CASE m.type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END) AS TABLE_TYPE {objects};
CREATE TEMP VIEW information_schema_columns AS SELECT '{name}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME,
  p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, (CASE p.""notnull"" WHEN 0 THEN 'YES' ELSE 'NO' END) AS IS_NULLABLE,
  (CASE WHEN p.type = 'INTEGER' THEN 'int' WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE lower(p.type) END) AS DATA_TYPE {columns};", c);
        cmd.ExecuteNonQuery();
        return c;
    }

    /// <summary>
    /// SQL Server assigns an object's id when the object is created; here the id is a hash of the
    /// lowercased name, so a dropped and recreated object keeps its id and two names can share one.
    /// </summary>
    static int ObjId(string name)
    {
        uint h = 2166136261;
        foreach (char ch in name.ToLowerInvariant()) h = (h ^ ch) * 16777619;
        return (int)(h & 0x3FFFFFFF) + 1;
    }

    static void F(SqliteConnection c, string name, Func<object[], object> f) => c.CreateFunction<object>(name, a => f(a.Select(Clr).ToArray()));

    static void Functions(SqliteConnection c, string db, Engine e)
    {
        F(c, "getdate", a => DateTime.Now.ToString(DateFormat, Inv));
        F(c, "newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        F(c, "db_name", a => e.Db ?? db);
        F(c, "trancount", a => (long)e.TranCount);
        F(c, "objid", a => a[0] == null ? null : (long)ObjId((string)a[0]));
        // Only the first argument is read, so the object type that SQL Server's OBJECT_ID can take
        // as a second argument is ignored, and a schema other than dbo stays in the name and finds
        // nothing.
        F(c, "object_id", a =>
        {
            if (a[0] is not string n) return null;
            n = Regex.Replace(n, @"[\[\]]|^dbo\.", "", RegexOptions.IgnoreCase);
            using var q = new SqliteCommand("SELECT count(*) FROM main.sqlite_master WHERE type IN ('table','view') AND name = $n COLLATE NOCASE", c);
            q.Parameters.AddWithValue("$n", n);
            return (long)q.ExecuteScalar() > 0 ? ObjId(n) : null;
        });
        F(c, "tsql_add", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            // A string on either side makes this a concatenation, so 1 + '2' gives '12', where SQL
            // Server converts the string to int and gives 3.
            if (a[0] is string || a[1] is string) return Convert.ToString(a[0], Inv) + Convert.ToString(a[1], Inv);
            if (a[0] is long x && a[1] is long y) return x + y;
            return Convert.ToDouble(a[0], Inv) + Convert.ToDouble(a[1], Inv);
        });
        F(c, "len", a => a[0] == null ? null : (long)Convert.ToString(a[0], Inv).TrimEnd(' ').Length);
        F(c, "left_", a => a[0] == null ? null : Convert.ToString(a[0], Inv)[..Math.Min(Convert.ToInt32(a[1]), Convert.ToString(a[0], Inv).Length)]);
        F(c, "right_", a =>
        {
            if (a[0] == null) return null;
            string s = Convert.ToString(a[0], Inv);
            return s[Math.Max(0, s.Length - Convert.ToInt32(a[1]))..];
        });
        F(c, "charindex", a => a[0] == null || a[1] == null ? null
            : (long)Convert.ToString(a[1], Inv).IndexOf(Convert.ToString(a[0], Inv), Math.Max(0, a.Length > 2 ? Convert.ToInt32(a[2]) - 1 : 0), StringComparison.OrdinalIgnoreCase) + 1);
        // A negative or NULL count gives an empty string here, whereas SQL Server's REPLICATE
        // returns NULL.
        F(c, "replicate", a => a[0] == null ? null : string.Concat(Enumerable.Repeat(Convert.ToString(a[0], Inv), Math.Max(0, Convert.ToInt32(a[1])))));
        // Text that does not parse as a date gives null here, where SQL Server raises a conversion
        // error.
        F(c, "year", a => Date(a[0]) is DateTime d ? d.Year : null);
        F(c, "month", a => Date(a[0]) is DateTime d ? d.Month : null);
        F(c, "day", a => Date(a[0]) is DateTime d ? d.Day : null);
        F(c, "datepart", a => Date(a[1]) is DateTime d ? Part(Convert.ToString(a[0]), d) : null);
        F(c, "dateadd", a =>
        {
            if (a[1] == null || Date(a[2]) is not DateTime d) return null;
            int n = Convert.ToInt32(a[1], Inv);
            return (Unit(Convert.ToString(a[0])) switch
            {
                "year" => d.AddYears(n), "quarter" => d.AddMonths(3 * n), "month" => d.AddMonths(n), "week" => d.AddDays(7 * n),
                "hour" => d.AddHours(n), "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n),
                _ => d.AddDays(n),
            }).ToString(DateFormat, Inv);
        });
        F(c, "datediff", a =>
        {
            if (Date(a[1]) is not DateTime x || Date(a[2]) is not DateTime y) return null;
            return Unit(Convert.ToString(a[0])) switch
            {
                "year" => y.Year - x.Year, "quarter" => (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3,
                "month" => (y.Year - x.Year) * 12 + y.Month - x.Month, "week" => ((y.Date - x.Date).Days + (int)x.DayOfWeek) / 7,
                "hour" => (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
                "minute" => (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
                "second" => (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
                "millisecond" => (long)(y - x).TotalMilliseconds,
                _ => (long)(y.Date - x.Date).Days,
            };
        });
    }

    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    /// <summary>
    /// Any unrecognized date part maps to day, so a misspelled part counts days instead of raising
    /// an error as SQL Server does.
    /// </summary>
    static string Unit(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "wk" or "ww" or "week" => "week", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", "dw" or "weekday" => "weekday",
        "dy" or "y" or "dayofyear" => "dayofyear", _ => "day",
    };

    /// <summary>
    /// weekday is fixed at Sunday = 1 and week counts Sunday-started weeks, which matches SQL
    /// Server only under its default SET DATEFIRST 7.
    /// </summary>
    static object Part(string p, DateTime d) => Unit(p) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond,
        "weekday" => (int)d.DayOfWeek + 1, "dayofyear" => d.DayOfYear, _ => (object)d.Day,
    };

    static DateTime? Date(object v) => v switch
    {
        string s when DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out var d) => d,
        string s when DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) => d,
        _ => null,
    };

    public static object Clr(object v) => v is DBNull ? null : v;

    /// <summary>
    /// A decimal is stored as a double, so digits beyond a double's precision are rounded, unlike
    /// SQL Server's exact decimal and money.
    /// </summary>
    public static object ToSqlite(object v) => v switch
    {
        null or DBNull => DBNull.Value,
        Guid g => g.ToString().ToUpperInvariant(),
        DateTime d => d.ToString(DateFormat, Inv),
        bool b => b ? 1L : 0L,
        decimal m => (double)m,
        int or short or byte or long => Convert.ToInt64(v),
        float f => (double)f,
        _ => v,
    };

    /// <summary>Chooses each result column's SQL Server type from its declared type and its values, and converts the values.</summary>
    public static Col[] Decide(string[] names, string[] decl, List<object[]> rows)
    {
        var cols = new Col[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            T? t = decl[i] switch
            {
                "uniqueidentifier" => T.Guid,
                "datetime" or "smalldatetime" or "datetime2" or "date" => T.DateTime,
                "bit" => T.Bit, "int" => T.Int, "bigint" => T.BigInt, "smallint" => T.SmallInt, "tinyint" => T.TinyInt,
                "float" or "real" => T.Float,
                "decimal" or "numeric" or "money" or "smallmoney" => T.Decimal,
                "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "sysname" or "xml" => T.NVarChar,
                "varbinary" or "binary" or "image" => T.VarBinary,
                _ => null,
            };
            var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (t == null || !values.All(v => To(t.Value, v, out _))) t = Infer(values);
            byte scale = 0;
            foreach (var row in rows)
            {
                if (row[i] == null) continue;
                To(t.Value, row[i], out row[i]);
                if (row[i] is string s && s.Length > 4000) t = T.NVarCharMax;
                if (row[i] is byte[] b && b.Length > 8000) t = T.VarBinaryMax;
                if (row[i] is decimal m) scale = Math.Max(scale, Math.Min((byte)10, m.Scale));
            }
            cols[i] = new Col(names[i], t.Value, scale);
        }
        return cols;
    }

    static T Infer(List<object> values)
    {
        if (values.Count > 0 && values.All(v => v is long)) return values.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? T.Int : T.BigInt;
        if (values.Count > 0 && values.All(v => v is long or double)) return T.Float;
        if (values.Count > 0 && values.All(v => v is byte[])) return T.VarBinary;
        if (values.Count > 0 && values.All(v => v is string s && DateText.IsMatch(s))) return T.DateTime;
        if (values.Count > 0 && values.All(v => v is string s && GuidText.IsMatch(s))) return T.Guid;
        return T.NVarChar;
    }

    static bool To(T t, object v, out object result)
    {
        result = v;
        string s = v as string;
        long? l = v is long x ? x : v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18 ? (long)d : s != null && long.TryParse(s, NumberStyles.Integer, Inv, out var p) ? p : null;
        switch (t)
        {
            case T.Guid:
                if (s != null && Guid.TryParse(s, out var g)) { result = g; return true; }
                if (v is byte[] { Length: 16 } b) { result = new Guid(b); return true; }
                return false;
            case T.DateTime:
                if (Date(v) is DateTime dt) { result = dt; return true; }
                return false;
            case T.Bit:
                if (l is 0 or 1) { result = l == 1; return true; }
                if (s != null && bool.TryParse(s, out var bo)) { result = bo; return true; }
                return false;
            case T.Int: if (l is >= int.MinValue and <= int.MaxValue) { result = (int)l; return true; } return false;
            case T.BigInt: if (l != null) { result = l.Value; return true; } return false;
            case T.SmallInt: if (l is >= short.MinValue and <= short.MaxValue) { result = (short)l; return true; } return false;
            case T.TinyInt: if (l is >= 0 and <= 255) { result = (byte)l; return true; } return false;
            case T.Float:
                if (v is long or double) { result = Convert.ToDouble(v, Inv); return true; }
                if (double.TryParse(s, NumberStyles.Float, Inv, out var f)) { result = f; return true; }
                return false;
            case T.Decimal:
                try { result = v is string ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv); return v is not byte[]; }
                catch (Exception) { return false; }
            case T.VarBinary or T.VarBinaryMax: return v is byte[];
            default:
                result = v is byte[] bytes ? Convert.ToHexString(bytes) : Convert.ToString(v, Inv);
                return true;
        }
    }

    /// <summary>Maps a failure to SQL Server's error number and text.</summary>
    public static SqlFail Map(Exception e)
    {
        if (e is SqlFail f) return f;
        string m = e.Message;
        var q = Regex.Match(m, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
        if (q.Success) m = q.Groups[1].Value;
        Match x;
        if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(.+)")).Success) return new SqlFail(208, $"Invalid object name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"no such column: (?:[^""]+\.)?""*([^""]+)""*")).Success) return new SqlFail(207, $"Invalid column name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"ambiguous column name: (?:.+\.)?(.+)")).Success) return new SqlFail(209, $"Ambiguous column name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"index (.+) already exists")).Success) return new SqlFail(1913, $"The operation failed because an index or statistics with name '{x.Groups[1].Value}' already exists.");
        if ((x = Regex.Match(m, @"(?:table|view|trigger) ""?([^""]+?)""? already exists")).Success) return new SqlFail(2714, $"There is already an object named '{x.Groups[1].Value}' in the database.");
        if ((x = Regex.Match(m, @"duplicate column name: (.+)")).Success) return new SqlFail(2705, $"Column names in each table must be unique. Column name '{x.Groups[1].Value}' is specified more than once.");
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: (.+)\.(.+)")).Success)
            return new SqlFail(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        // The key is always named PK_ plus the table, not the constraint's own name that SQL
        // Server reports.
        if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            return e is SqliteException { SqliteExtendedErrorCode: 1555 }
                ? new SqlFail(2627, $"Violation of PRIMARY KEY constraint 'PK_{x.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 14)
                : new SqlFail(2601, $"Cannot insert duplicate key row in object 'dbo.{x.Groups[1].Value}' with unique index.", 14);
        if (m.Contains("FOREIGN KEY constraint failed")) return new SqlFail(547, "The statement conflicted with a FOREIGN KEY constraint. The statement has been terminated.");
        if (m.Contains("CHECK constraint failed")) return new SqlFail(547, "The statement conflicted with a CHECK constraint. The statement has been terminated.");
        if ((x = Regex.Match(m, @"Must add values for the following parameters: ?(\S*)")).Success) return new SqlFail(137, $"Must declare the scalar variable \"{x.Groups[1].Value}\".", 15);
        if ((x = Regex.Match(m, @"near ""(.+)"": syntax error")).Success) return new SqlFail(102, $"Incorrect syntax near '{x.Groups[1].Value}'.", 15);
        if (m.Contains("database is locked")) return new SqlFail(1222, "Lock request time out period exceeded.");
        return new SqlFail(50000, m);
    }
}

/// <summary>DDL and database statements, written out as SQLite statements.</summary>
static class Ddl
{
    static readonly string[] TextTypes = { "nvarchar", "varchar", "nchar", "char", "ntext", "text", "uniqueidentifier", "sysname" };

    public static void Run(Engine e, Sql ed, TSqlStatement st)
    {
        switch (st)
        {
            case CreateTableStatement c:
                {
                    string table = Sql.Name(c.SchemaObjectName);
                    bool temp = table.StartsWith('#');
                    var after = new List<string>();
                    var pk = c.Definition.TableConstraints.OfType<UniqueConstraintDefinition>().FirstOrDefault(u => u.IsPrimaryKey);
                    string pkColumn = pk?.Columns.Count == 1 ? pk.Columns[0].Column.MultiPartIdentifier.Identifiers[^1].Value : null;
                    bool pkInline = false;
                    var parts = c.Definition.ColumnDefinitions.Select(col => Column(ed, table, col, pkColumn, after, false, ref pkInline)).ToList();
                    foreach (var k in c.Definition.TableConstraints)
                    {
                        if (k is UniqueConstraintDefinition u && !(u.IsPrimaryKey && pkInline))
                            parts.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", u.Columns.Select(x => Sql.Q(x.Column.MultiPartIdentifier.Identifiers[^1].Value))) + ")");
                        else if (k is ForeignKeyConstraintDefinition fk)
                            parts.Add($"FOREIGN KEY ({Names(fk.Columns)}) REFERENCES {Sql.Q(Sql.Name(fk.ReferenceTableName))} ({Names(fk.ReferencedTableColumns)})");
                        else if (k is CheckConstraintDefinition ck)
                            parts.Add("CHECK (" + ed.Render(ck.CheckCondition) + ")");
                    }
                    e.NonQuery($"CREATE {(temp ? "TEMP " : "")}TABLE {Sql.Q(table)} ({string.Join(", ", parts)})");
                    if (!temp) after.ForEach(s => e.NonQuery(s));
                    break;
                }
            case AlterTableAddTableElementStatement a:
                {
                    string table = Sql.Name(a.SchemaObjectName);
                    bool unused = false;
                    foreach (var col in a.Definition.ColumnDefinitions)
                    {
                        var after = new List<string>();
                        e.NonQuery($"ALTER TABLE {Sql.Q(table)} ADD COLUMN {Column(ed, table, col, null, after, true, ref unused)}");
                        after.ForEach(s => e.NonQuery(s));
                    }
                    foreach (var k in a.Definition.TableConstraints)
                    {
                        if (k is not UniqueConstraintDefinition u)
                            throw new SqlFail(50000, $"The SQL Server stand-in cannot add a {k.GetType().Name.Replace("ConstraintDefinition", "")} constraint to an existing table.");
                        string name = u.ConstraintIdentifier?.Value ?? (u.IsPrimaryKey ? "PK_" : "UQ_") + table;
                        e.NonQuery($"CREATE UNIQUE INDEX {Sql.Q(name)} ON {Sql.Q(table)} ({string.Join(", ", u.Columns.Select(x => Sql.Q(x.Column.MultiPartIdentifier.Identifiers[^1].Value)))})");
                    }
                    break;
                }
            case AlterTableDropTableElementStatement d:
                foreach (var x in d.AlterTableDropTableElements)
                {
                    if (x.TableElementType == TableElementType.Column)
                        e.NonQuery($"ALTER TABLE {Sql.Q(Sql.Name(d.SchemaObjectName))} DROP COLUMN {Sql.Q(x.Name.Value)}");
                    else if (e.Scalar($"SELECT count(*) FROM sqlite_master WHERE type = 'index' AND name = '{x.Name.Value.Replace("'", "''")}' COLLATE NOCASE") is 1L)
                        e.NonQuery("DROP INDEX " + Sql.Q(x.Name.Value));
                    else throw new SqlFail(3728, $"'{x.Name.Value}' is not a constraint.");
                }
                break;
            case CreateIndexStatement ci:
                e.NonQuery($"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {Sql.Q(ci.Name.Value)} ON {Sql.Q(Sql.Name(ci.OnName))} (" +
                    string.Join(", ", ci.Columns.Select(x => Sql.Q(x.Column.MultiPartIdentifier.Identifiers[^1].Value) + (x.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")" +
                    (ci.FilterPredicate == null ? "" : " WHERE " + ed.Render(ci.FilterPredicate)));
                break;
            case ViewStatementBody v:
                {
                    string name = Sql.Q(Sql.Name(v.SchemaObjectName));
                    bool exists = e.Scalar($"SELECT count(*) FROM sqlite_master WHERE type = 'view' AND name = '{Sql.Name(v.SchemaObjectName).Replace("'", "''")}' COLLATE NOCASE") is 1L;
                    if (v is AlterViewStatement && !exists) throw new SqlFail(208, $"Invalid object name '{Sql.Name(v.SchemaObjectName)}'.");
                    e.NonQuery("SAVEPOINT view_change");
                    try
                    {
                        if (exists && v is not CreateViewStatement) e.NonQuery("DROP VIEW " + name);
                        e.NonQuery($"CREATE VIEW {name}{(v.Columns.Count > 0 ? " (" + Names(v.Columns) + ")" : "")} AS {ed.Render(v.SelectStatement)}");
                        using (var cmd = e.Command($"SELECT * FROM {name} LIMIT 0")) cmd.ExecuteReader().Dispose();
                        e.NonQuery("RELEASE view_change");
                    }
                    catch (Exception)
                    {
                        e.NonQuery("ROLLBACK TO view_change");
                        e.NonQuery("RELEASE view_change");
                        throw;
                    }
                    break;
                }
            case DropObjectsStatement d when d is DropTableStatement or DropViewStatement:
                foreach (var o in d.Objects)
                    e.NonQuery($"DROP {(d is DropTableStatement ? "TABLE" : "VIEW")} {(d.IsIfExists ? "IF EXISTS " : "")}{Sql.Q(Sql.Name(o))}");
                break;
            case DropIndexStatement di:
                foreach (var x in di.DropIndexClauses.OfType<DropIndexClause>())
                    e.NonQuery($"DROP INDEX {(di.IsIfExists ? "IF EXISTS " : "")}{Sql.Q(x.Index.Value)}");
                break;
            // DELETE leaves an AUTOINCREMENT key's counter in sqlite_sequence, so, unlike SQL
            // Server's TRUNCATE TABLE, such an identity does not restart at its seed.
            case TruncateTableStatement tt: e.NonQuery("DELETE FROM " + Sql.Q(Sql.Name(tt.TableName))); break;
            case CreateDatabaseStatement cd:
                if (File.Exists(Path.Combine(Program.DataDir, cd.DatabaseName.Value.ToLowerInvariant() + ".db")))
                    throw new SqlFail(1801, $"Database '{cd.DatabaseName.Value}' already exists. Choose a different database name.");
                // Open builds the new file with the same scripts as any other database, so it
                // starts with their objects, where SQL Server's CREATE DATABASE starts from a copy
                // of model.
                Catalog.Open(cd.DatabaseName.Value, e).Dispose();
                break;
            case BackupDatabaseStatement b:
                {
                    string db = b.DatabaseName.Identifier?.Value ?? Convert.ToString(e.Scalar("SELECT " + ed.Render(b.DatabaseName)));
                    string file = Device(e, ed, b.Devices);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.Delete(file);
                    using var src = Catalog.Open(db, e);
                    using var dst = new SqliteConnection($"Data Source={file};Pooling=False");
                    dst.Open();
                    src.BackupDatabase(dst);
                    break;
                }
            case RestoreStatement rs when rs.Kind == RestoreStatementKind.Database:
                {
                    string db = rs.DatabaseName.Identifier?.Value ?? Convert.ToString(e.Scalar("SELECT " + ed.Render(rs.DatabaseName)));
                    string file = Device(e, ed, rs.Devices);
                    if (!File.Exists(file))
                        throw new SqlFail(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
                    using var src = new SqliteConnection($"Data Source={file};Mode=ReadOnly;Pooling=False");
                    src.Open();
                    using var dst = Catalog.Open(db, e);
                    src.BackupDatabase(dst);
                    break;
                }
            default:
                throw new SqlFail(50000, $"The SQL Server stand-in does not run {st.GetType().Name.Replace("Statement", "")} statements.");
        }
    }

    static string Names(IEnumerable<ColumnReferenceExpression> cols) => string.Join(", ", cols.Select(x => Sql.Q(x.MultiPartIdentifier.Identifiers[^1].Value)));
    static string Names(IEnumerable<Identifier> cols) => string.Join(", ", cols.Select(x => Sql.Q(x.Value)));

    /// <summary>A backup file named by a literal or a variable: Windows paths (C:\...) land under the data folder's disk/ folder.</summary>
    static string Device(Engine e, Sql ed, IList<DeviceInfo> devices)
    {
        string p = devices.Count == 0 ? "" : Convert.ToString(e.Scalar("SELECT " + ed.Render(devices[0].PhysicalDevice))).Replace('\\', '/');
        var drive = Regex.Match(p, "^([A-Za-z]):/?(.*)$");
        if (drive.Success) return Path.Combine(Program.DataDir, "disk", drive.Groups[1].Value.ToUpperInvariant(), drive.Groups[2].Value);
        return Path.IsPathRooted(p) ? p : Path.Combine(Program.DataDir, p);
    }

    static string Column(Sql ed, string table, ColumnDefinition c, string pkColumn, List<string> after, bool alter, ref bool pkInline)
    {
        string name = c.ColumnIdentifier.Value, q = Sql.Q(name), t = Sql.Q(table);
        if (c.DataType == null) throw new SqlFail(50000, "The SQL Server stand-in keeps no computed columns.");
        string type = Sql.TypeText(c.DataType);
        bool pk = c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey) || string.Equals(pkColumn, name, StringComparison.OrdinalIgnoreCase);
        if (c.IdentityOptions != null)
        {
            // Only the seed is read; the IDENTITY increment is ignored, and each new value is one
            // more than the last.
            long seed = long.TryParse(ed.Render(c.IdentityOptions.IdentitySeed ?? new IntegerLiteral { Value = "1" }).Trim(), out var s) ? s : 1;
            if (pk && !alter)
            {
                pkInline = true;
                if (seed != 1) after.Add($"INSERT INTO sqlite_sequence (name, seq) VALUES ('{table.Replace("'", "''")}', {seed - 1})");
                return q + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            // The trigger takes the current maximum plus one, so deleting the highest row lets its
            // value come back, which a SQL Server identity does not do.
            after.Add($"CREATE TRIGGER {Sql.Q("identity_" + table + "_" + name)} AFTER INSERT ON {t} WHEN NEW.{q} IS NULL BEGIN " +
                      $"UPDATE {t} SET {q} = (SELECT ifnull(max({q}), {seed - 1}) + 1 FROM {t}) WHERE rowid = NEW.rowid; END");
            if (alter) after.Add($"UPDATE {t} SET {q} = rowid + {seed - 1}");
            if (pk && alter) after.Add($"CREATE UNIQUE INDEX {Sql.Q("PK_" + table)} ON {t} ({q})");
            return q + " " + type;
        }
        var sb = new System.Text.StringBuilder(q + " " + type);
        if (pk && !alter) { sb.Append(" PRIMARY KEY"); pkInline = true; }
        bool notNull = c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable) || (pk && !alter);
        if (c.DefaultConstraint != null)
        {
            var x = c.DefaultConstraint.Expression;
            while (x is ParenthesisExpression p) x = p.Expression;
            string value = ed.Render(x).Trim();
            if (!alter) sb.Append(" DEFAULT (" + value + ")");
            else if (x is Literal || x is UnaryExpression { Expression: Literal }) sb.Append(" DEFAULT " + value);
            else
            {
                after.Add($"UPDATE {t} SET {q} = {value}");
                after.Add($"CREATE TRIGGER {Sql.Q("default_" + table + "_" + name)} AFTER INSERT ON {t} WHEN NEW.{q} IS NULL BEGIN " +
                          $"UPDATE {t} SET {q} = {value} WHERE rowid = NEW.rowid; END");
                notNull = false;
            }
        }
        else if (alter) notNull = false;
        if (notNull) sb.Append(" NOT NULL");
        foreach (var k in c.Constraints)
        {
            if (k is UniqueConstraintDefinition { IsPrimaryKey: false })
            {
                if (alter) after.Add($"CREATE UNIQUE INDEX {Sql.Q("UQ_" + table + "_" + name)} ON {t} ({q})");
                else sb.Append(" UNIQUE");
            }
            else if (k is ForeignKeyConstraintDefinition fk)
                sb.Append($" REFERENCES {Sql.Q(Sql.Name(fk.ReferenceTableName))} ({Names(fk.ReferencedTableColumns)})");
            else if (k is CheckConstraintDefinition ck && !alter)
                sb.Append(" CHECK (" + ed.Render(ck.CheckCondition) + ")");
        }
        // SQLite's NOCASE folds only ASCII letters, while SQL Server's case-insensitive collations
        // also fold accented and other letters.
        if (TextTypes.Contains(type.Split('(')[0])) sb.Append(" COLLATE NOCASE");
        return sb.ToString();
    }
}
