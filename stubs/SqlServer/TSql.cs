// Stands in for Microsoft SQL Server: runs T-SQL batches. ScriptDom parses them; control flow, variables,
// DDL and transactions run here, and each query is rewritten from T-SQL tokens to SQLite SQL.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>Collects token edits over a parsed batch and renders fragments as SQLite SQL.</summary>
sealed class Sql : TSqlFragmentVisitor
{
    static readonly Dictionary<string, string> Functions = new(StringComparer.OrdinalIgnoreCase)
    {
        ["ISNULL"] = "ifnull", ["SUBSTRING"] = "substr", ["LEFT"] = "left_", ["RIGHT"] = "right_",
    };
    static readonly Dictionary<string, string> Globals = new(StringComparer.OrdinalIgnoreCase)
    {
        ["@@IDENTITY"] = "last_insert_rowid()", ["@@ROWCOUNT"] = "changes()", ["@@TRANCOUNT"] = "trancount()",
    };
    readonly IList<TSqlParserToken> t;
    readonly Dictionary<int, string> rep = new(), pre = new(), post = new();

    public Sql(IList<TSqlParserToken> tokens) { t = tokens; }

    void Blank(int from, int to, string with = "")
    {
        for (int i = from; i <= to; i++) rep[i] = "";
        rep[from] = with;
    }
    void Pre(int i, string s) => pre[i] = pre.GetValueOrDefault(i) + s;
    void Post(int i, string s) => post[i] = s + post.GetValueOrDefault(i);
    int Skip(int i, int step) { while (t[i].TokenType is TSqlTokenType.WhiteSpace or TSqlTokenType.SingleLineComment or TSqlTokenType.MultilineComment) i += step; return i; }

    public override void Visit(QuerySpecification q)
    {
        // TOP ... PERCENT and WITH TIES are not honoured here: the count always becomes a plain
        // LIMIT, whereas SQL Server returns that percentage of the rows or keeps the tied rows.
        if (q.TopRowFilter == null) return;
        string limit = Raw(q.TopRowFilter.Expression);
        Blank(q.TopRowFilter.FirstTokenIndex, q.TopRowFilter.LastTokenIndex);
        Post(q.LastTokenIndex, " LIMIT " + limit);
    }

    public override void Visit(QueryParenthesisExpression q)
    {
        rep[q.FirstTokenIndex] = " ";
        rep[q.LastTokenIndex] = " ";
    }

    public override void Visit(QualifiedJoin j)
    {
        if (j.SecondTableReference is not JoinTableReference r) return;
        Pre(r.FirstTokenIndex, "(");
        Post(r.LastTokenIndex, ")");
    }

    public override void Visit(BinaryExpression b)
    {
        if (b.BinaryExpressionType != BinaryExpressionType.Add) return;
        for (int k = b.FirstExpression.LastTokenIndex + 1; k < b.SecondExpression.FirstTokenIndex; k++)
            if (t[k].TokenType == TSqlTokenType.Plus) rep[k] = ",";
        Pre(b.FirstTokenIndex, "tsql_add(");
        Post(b.LastTokenIndex, ")");
    }

    public override void Visit(FunctionCall f)
    {
        if (Functions.TryGetValue(f.FunctionName.Value, out var name)) rep[f.FunctionName.FirstTokenIndex] = name;
        if (f.FunctionName.Value.ToUpperInvariant() is "DATEADD" or "DATEDIFF" or "DATEPART" && f.Parameters.Count > 0)
        {
            var p = f.Parameters[0];
            Blank(p.FirstTokenIndex, p.LastTokenIndex, "'" + Raw(p).Trim().ToLowerInvariant() + "'");
        }
    }

    public override void Visit(LeftFunctionCall f) => rep[f.FirstTokenIndex] = "left_";
    public override void Visit(RightFunctionCall f) => rep[f.FirstTokenIndex] = "right_";
    public override void Visit(GlobalVariableExpression g) { if (Globals.TryGetValue(g.Name, out var s)) rep[g.FirstTokenIndex] = s; }
    public override void Visit(ParameterlessCall p) { if (p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) rep[p.FirstTokenIndex] = "getdate()"; }
    public override void Visit(CastCall c) => Blank(c.DataType.FirstTokenIndex, c.DataType.LastTokenIndex, CastType(c.DataType));

    public override void Visit(ConvertCall c)
    {
        rep[c.FirstTokenIndex] = "CAST";
        Blank(c.DataType.FirstTokenIndex, c.Parameter.FirstTokenIndex - 1);
        Post(c.Parameter.LastTokenIndex, " AS " + CastType(c.DataType));
        for (int i = c.Parameter.LastTokenIndex + 1; i < c.LastTokenIndex; i++) rep[i] = "";
    }

    public override void Visit(SelectSetVariable v) => Blank(v.FirstTokenIndex, v.Expression.FirstTokenIndex - 1);

    public override void Visit(SelectStatement s)
    {
        if (s.Into == null) return;
        int i = Skip(s.Into.FirstTokenIndex - 1, -1);
        Blank(i, s.Into.LastTokenIndex, " ");
    }

    public override void Visit(NamedTableReference n)
    {
        if (n.TableHints.Count == 0) return;
        int from = Skip(n.TableHints[0].FirstTokenIndex - 1, -1);
        int before = Skip(from - 1, -1);
        if (t[before].TokenType == TSqlTokenType.With) from = before;
        Blank(from, Skip(n.TableHints[^1].LastTokenIndex + 1, 1), " ");
    }

    public override void Visit(InsertStatement s)
    {
        int i = s.FirstTokenIndex;
        while (t[i].TokenType != TSqlTokenType.Insert) i++;
        if (t[Skip(i + 1, 1)].TokenType != TSqlTokenType.Into) Post(i, " INTO");
    }

    static string CastType(DataTypeReference d) => d.Name.BaseIdentifier.Value.ToLowerInvariant() switch
    {
        "int" or "bigint" or "smallint" or "tinyint" or "bit" => "INTEGER",
        "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney" => "REAL",
        "varbinary" or "binary" or "image" => "BLOB",
        _ => "TEXT",
    };

    /// <summary>The declared type a column keeps in SQLite: the T-SQL name, without (max).</summary>
    public static string TypeText(DataTypeReference d)
    {
        string name = d.Name.BaseIdentifier.Value.ToLowerInvariant();
        if (d is ParameterizedDataTypeReference p && p.Parameters.Count > 0 && p.Parameters[0] is not MaxLiteral)
            name += "(" + string.Join(",", p.Parameters.Select(x => x.Value)) + ")";
        return name;
    }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Name(SchemaObjectName n) => n.BaseIdentifier.Value;

    string Tok(int i)
    {
        var k = t[i];
        switch (k.TokenType)
        {
            case TSqlTokenType.QuotedIdentifier:
                return k.Text[0] == '[' ? Q(k.Text[1..^1].Replace("]]", "]")) : k.Text;
            case TSqlTokenType.UnicodeStringLiteral: return k.Text[1..];
            case TSqlTokenType.Variable: return k.Text.ToLowerInvariant();
            case TSqlTokenType.SingleLineComment: return "\n";
            case TSqlTokenType.MultilineComment: return " ";
            case TSqlTokenType.Identifier when k.Text.StartsWith('#'): return Q(k.Text);
            default: return k.Text;
        }
    }

    string Plain(int i) => t[i].TokenType == TSqlTokenType.QuotedIdentifier && t[i].Text[0] == '[' ? t[i].Text[1..^1] : t[i].Text;
    bool Dot(int i) => i + 1 < t.Count && t[i + 1].TokenType == TSqlTokenType.Dot;

    /// <summary>The fragment's tokens without any edits (used for TOP counts and date parts).</summary>
    string Raw(TSqlFragment f)
    {
        var sb = new StringBuilder();
        for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++) sb.Append(Tok(i));
        return sb.ToString();
    }

    public string Render(TSqlFragment f) => Render(f.FirstTokenIndex, f.LastTokenIndex);

    public string Render(int from, int to)
    {
        var sb = new StringBuilder();
        for (int i = from; i <= to; i++)
        {
            sb.Append(pre.GetValueOrDefault(i));
            string word = Plain(i).ToLowerInvariant();
            if (!rep.ContainsKey(i) && Dot(i) && i + 2 <= to && t[i].TokenType is TSqlTokenType.Identifier or TSqlTokenType.QuotedIdentifier)
            {
                if (word == "dbo") { i++; continue; }
                if (word is "sys" or "information_schema")
                {
                    sb.Append(Q(word + "_" + Plain(i + 2).ToLowerInvariant())).Append(post.GetValueOrDefault(i + 2));
                    i += 2;
                    continue;
                }
            }
            sb.Append(rep.TryGetValue(i, out var r) ? r : Tok(i));
            sb.Append(post.GetValueOrDefault(i));
        }
        return sb.ToString();
    }
}

/// <summary>The T-SQL session state of one client over its SQLite connection.</summary>
sealed class Engine : IDisposable
{
    const int Next = 0, Break = 1, Continue = 2, Return = 3;
    public string Db;
    public SqliteConnection Conn;
    public int TranCount;
    long tranId;
    Reply r;
    Sql ed;
    Dictionary<string, object> vars = new();
    bool noCount, fmtOnly;

    public void Dispose() => Conn?.Dispose();

    public void Use(string db)
    {
        var c = Catalog.Open(db, this);
        if (TranCount > 0) throw new SqlFail(226, "USE statement is not allowed within a transaction.");
        Conn?.Dispose();
        Conn = c;
        Db = db;
    }

    public void Reset(string loginDb)
    {
        if (TranCount > 0) { TranCount = 0; NonQuery("ROLLBACK"); }
        noCount = fmtOnly = false;
        if (!string.Equals(Db, loginDb, StringComparison.OrdinalIgnoreCase)) Use(loginDb);
    }

    public void Run(string text, Dictionary<string, object> prms, Reply reply)
    {
        r = reply;
        vars = prms ?? new Dictionary<string, object>();
        var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(text), out var errors);
        if (errors.Count > 0)
        {
            r.Error(new SqlFail(102, errors[0].Message + $" (line {errors[0].Line})", 15));
            return;
        }
        foreach (var batch in script.Batches)
        {
            ed = new Sql(script.ScriptTokenStream);
            batch.Accept(ed);
            foreach (var st in batch.Statements)
                if (Exec(st) == Return) break;
        }
    }

    int Exec(TSqlStatement st)
    {
        try
        {
            return Dispatch(st);
        }
        catch (Exception e)
        {
            r.Error(Catalog.Map(e));
            if (st is not (IfStatement or BeginEndBlockStatement or WhileStatement)) r.Done(0x03, 0, 0);
            return Next;
        }
    }

    int Dispatch(TSqlStatement st)
    {
        switch (st)
        {
            case SelectStatement s: Select(s); break;
            case InsertStatement or UpdateStatement or DeleteStatement: Dml(st); break;
            case IfStatement i:
                if (Pred(i.Predicate)) return Exec(i.ThenStatement);
                if (i.ElseStatement != null) return Exec(i.ElseStatement);
                break;
            case BeginEndBlockStatement b:
                foreach (var s in b.StatementList.Statements)
                {
                    int k = Exec(s);
                    if (k != Next) return k;
                }
                break;
            case WhileStatement w:
                for (int n = 0; Pred(w.Predicate); n++)
                {
                    // SQL Server puts no cap on WHILE loops; here a loop whose test passes more
                    // than a million times is stopped with error 50000.
                    if (n > 1000000) throw new SqlFail(50000, "WHILE ran more than a million times.");
                    int k = Exec(w.Statement);
                    if (k == Break) break;
                    if (k == Return) return k;
                }
                break;
            case BreakStatement: return Break;
            case ContinueStatement: return Continue;
            case ReturnStatement: return Return;
            case DeclareVariableStatement d:
                foreach (var v in d.Declarations) vars[v.VariableName.Value.ToLowerInvariant()] = v.Value == null ? null : Scalar(v.Value);
                break;
            case SetVariableStatement sv: vars[sv.Variable.Name.ToLowerInvariant()] = Scalar(sv.Expression); break;
            case PrintStatement p: r.Info(Convert.ToString(Scalar(p.Expression), CultureInfo.InvariantCulture) ?? ""); break;
            case PredicateSetStatement ps:
                if (ps.Options.HasFlag(SetOptions.NoCount)) noCount = ps.IsOn;
                if (ps.Options.HasFlag(SetOptions.FmtOnly)) fmtOnly = ps.IsOn;
                break;
            // These SET options are accepted and then ignored, so SET ROWCOUNT limits no rows and
            // SET TRANSACTION ISOLATION LEVEL changes nothing, unlike SQL Server.
            case SetOnOffStatement or SetCommandStatement or SetTransactionIsolationLevelStatement or SetRowCountStatement or SetTextSizeStatement: break;
            case RaiseErrorStatement re:
                {
                    // The message is used as given. RAISERROR's state and substitution arguments
                    // are ignored, so %s and %d placeholders are not filled as SQL Server fills
                    // them. Severities above 18, which SQL Server allows only WITH LOG, are
                    // lowered to 18.
                    string msg = Convert.ToString(Scalar(re.FirstParameter), CultureInfo.InvariantCulture);
                    int sev = Convert.ToInt32(Scalar(re.SecondParameter));
                    if (sev <= 10) r.Info(msg, 50000); else throw new SqlFail(50000, msg, (byte)Math.Min(sev, 18));
                    break;
                }
            case ThrowStatement th when th.ErrorNumber != null:
                throw new SqlFail(Convert.ToInt32(Scalar(th.ErrorNumber)), Convert.ToString(Scalar(th.Message), CultureInfo.InvariantCulture));
            case UseStatement u:
                {
                    string old = Db;
                    Use(u.DatabaseName.Value);
                    r.Env(1, Db, old);
                    r.Info($"Changed database context to '{Db}'.", 5701);
                    break;
                }
            case BeginTransactionStatement: Begin(r); break;
            case CommitTransactionStatement: Commit(r); break;
            case RollbackTransactionStatement: Rollback(r); break;
            // Every EXEC fails with error 2812, including system procedures such as sp_executesql,
            // which SQL Server would run.
            case ExecuteStatement ex:
                throw new SqlFail(2812, "Could not find stored procedure '" +
                    ((ex.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference)?.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier.Value ?? "") + "'.");
            case ProcedureStatementBodyBase or TriggerStatementBody:
                throw new SqlFail(50000, "The SQL Server stand-in keeps no procedures, functions or triggers.");
            default:
                Ddl.Run(this, ed, st);
                Done(0, 0);
                break;
        }
        return Next;
    }

    void Done(int curCmd, long count) => r.Done(noCount || curCmd == 0 ? 0x01 : 0x11, curCmd, count);

    public void Begin(Reply reply)
    {
        if (TranCount++ > 0) return;
        NonQuery("BEGIN IMMEDIATE");
        reply.EnvBytes(8, BitConverter.GetBytes(++tranId), Array.Empty<byte>());
    }

    public void Commit(Reply reply)
    {
        if (TranCount == 0) throw new SqlFail(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount > 0) return;
        NonQuery("COMMIT");
        reply.EnvBytes(9, Array.Empty<byte>(), BitConverter.GetBytes(tranId));
    }

    public void Rollback(Reply reply)
    {
        if (TranCount == 0) throw new SqlFail(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        // ROLLBACK to a savepoint name is not supported: any ROLLBACK ends the whole transaction
        // and sets the count to zero, whereas SQL Server rolls back only to the named savepoint
        // and keeps the transaction open.
        TranCount = 0;
        NonQuery("ROLLBACK");
        reply.EnvBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(tranId));
    }

    void Select(SelectStatement s)
    {
        string sql = ed.Render(s);
        if (s.Into != null)
        {
            NonQuery("CREATE " + (Sql.Name(s.Into).StartsWith('#') ? "TEMP " : "") + "TABLE " + Sql.Q(Sql.Name(s.Into)) + " AS " + sql);
            Done(0xC1, Scalar("SELECT count(*) FROM " + Sql.Q(Sql.Name(s.Into))) is long n ? n : 0);
            return;
        }
        var q = s.QueryExpression as QuerySpecification;
        var setters = q?.SelectElements.OfType<SelectSetVariable>().ToList();
        if (setters is { Count: > 0 })
        {
            using var cmd = Command(sql);
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
                for (int i = 0; i < setters.Count; i++) vars[setters[i].Variable.Name.ToLowerInvariant()] = Catalog.Clr(rd.GetValue(i));
            return;
        }
        var (cols, rows) = Query(sql, q);
        if (cols.Length > 0) r.Meta(cols);
        if (!fmtOnly) foreach (var row in rows) r.Row(cols, row);
        Done(0xC1, rows.Count);
    }

    (Col[], List<object[]>) Query(string sql, QuerySpecification q)
    {
        using var cmd = Command(sql);
        using var rd = cmd.ExecuteReader();
        int n = rd.FieldCount;
        var names = new string[n];
        var decl = new string[n];
        var rows = new List<object[]>();
        for (int i = 0; i < n; i++)
        {
            var e = q != null && q.SelectElements.Count == n ? q.SelectElements[i] as SelectScalarExpression : null;
            names[i] = e != null && e.ColumnName == null && e.Expression is not ColumnReferenceExpression ? "" : rd.GetName(i);
        }
        for (int i = 0; i < n; i++) try { decl[i] = rd.GetDataTypeName(i) is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : rd.GetDataTypeName(i).ToLowerInvariant(); } catch (Exception) { }
        while (rd.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
            rows.Add(row);
        }
        return (Catalog.Decide(names, decl, rows), rows);
    }

    void Dml(TSqlStatement st)
    {
        string sql;
        int cmd;
        switch (st)
        {
            case UpdateStatement u when u.UpdateSpecification.FromClause != null: sql = UpdateFrom(u.UpdateSpecification); cmd = 0xC5; break;
            case DeleteStatement d when d.DeleteSpecification.FromClause != null: sql = DeleteFrom(d.DeleteSpecification); cmd = 0xC4; break;
            default: sql = ed.Render(st); cmd = st is InsertStatement ? 0xC3 : st is UpdateStatement ? 0xC5 : 0xC4; break;
        }
        if (fmtOnly) return;
        Done(cmd, NonQuery(sql));
    }

    /// <summary>The target of UPDATE/DELETE ... FROM: its table and the name it goes by in the FROM clause.</summary>
    (string Table, string Alias) Target(TableReference target, FromClause from)
    {
        string name = ((NamedTableReference)target).SchemaObject.BaseIdentifier.Value;
        var all = new List<NamedTableReference>();
        void Walk(TableReference t)
        {
            if (t is NamedTableReference n) all.Add(n);
            else if (t is JoinTableReference j) { Walk(j.FirstTableReference); Walk(j.SecondTableReference); }
        }
        from.TableReferences.ToList().ForEach(Walk);
        var hit = all.FirstOrDefault(n => string.Equals(n.Alias?.Value, name, StringComparison.OrdinalIgnoreCase))
               ?? all.FirstOrDefault(n => string.Equals(n.SchemaObject.BaseIdentifier.Value, name, StringComparison.OrdinalIgnoreCase));
        if (hit == null) return (name, null);
        return (hit.SchemaObject.BaseIdentifier.Value, hit.Alias?.Value ?? name);
    }

    string Rows(FromClause from, WhereClause where, string alias) =>
        $"SELECT {Sql.Q(alias)}.rowid FROM {ed.Render(from.TableReferences[0])}" +
        string.Concat(from.TableReferences.Skip(1).Select(x => ", " + ed.Render(x))) +
        (where == null ? "" : " WHERE (" + ed.Render(where.SearchCondition) + ")");

    string UpdateFrom(UpdateSpecification u)
    {
        var (table, alias) = Target(u.Target, u.FromClause);
        if (alias == null) return ed.Render(u);
        string match = Rows(u.FromClause, u.WhereClause, alias);
        var sets = u.SetClauses.OfType<AssignmentSetClause>().Select(s =>
            Sql.Q(s.Column.MultiPartIdentifier.Identifiers[^1].Value) + " = (" +
            match.Replace($"SELECT {Sql.Q(alias)}.rowid FROM", "SELECT " + ed.Render(s.NewValue) + " FROM") +
            (u.WhereClause == null ? " WHERE " : " AND ") + $"{Sql.Q(alias)}.rowid = \"__t\".rowid LIMIT 1)");
        return $"UPDATE {Sql.Q(table)} AS \"__t\" SET {string.Join(", ", sets)} WHERE \"__t\".rowid IN ({match})";
    }

    string DeleteFrom(DeleteSpecification d)
    {
        var (table, alias) = Target(d.Target, d.FromClause);
        return alias == null ? ed.Render(d) : $"DELETE FROM {Sql.Q(table)} WHERE rowid IN ({Rows(d.FromClause, d.WhereClause, alias)})";
    }

    bool Pred(BooleanExpression b) => Convert.ToInt64(Scalar("SELECT CASE WHEN " + ed.Render(b) + " THEN 1 ELSE 0 END")) == 1;
    object Scalar(ScalarExpression e) => Scalar("SELECT " + ed.Render(e));

    public object Scalar(string sql)
    {
        using var cmd = Command(sql);
        return Catalog.Clr(cmd.ExecuteScalar());
    }

    public int NonQuery(string sql)
    {
        using var cmd = Command(sql);
        return cmd.ExecuteNonQuery();
    }

    public SqliteCommand Command(string sql)
    {
        var cmd = new SqliteCommand(sql, Conn);
        foreach (var v in vars) cmd.Parameters.AddWithValue(v.Key, Catalog.ToSqlite(v.Value));
        return cmd;
    }
}
