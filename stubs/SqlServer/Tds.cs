// Stands in for Microsoft SQL Server: the TDS 7.4 wire protocol (PRELOGIN, LOGIN7, SQL batches, RPC,
// transaction requests, result tokens) as Mono's System.Data.SqlClient speaks it.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

enum T : byte { Int, BigInt, SmallInt, TinyInt, Bit, Float, Decimal, DateTime, Guid, NVarChar, NVarCharMax, VarBinary, VarBinaryMax }

sealed record Col(string Name, T Type, byte Scale);

sealed class SqlFail : Exception
{
    public readonly int Number;
    public readonly byte Class;
    public SqlFail(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

/// <summary>The token stream of one reply.</summary>
sealed class Reply
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new(1900, 1, 1);
    readonly MemoryStream m = new();
    public readonly bool Log;
    public bool Failed;
    public byte DoneToken = 0xFD;

    public Reply(bool log = false) { Log = log; }
    public byte[] ToArray() => m.ToArray();
    public void B(byte b) => m.WriteByte(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
    public void U64(ulong v) { I32((int)v); I32((int)(v >> 32)); }
    public void Raw(byte[] b) => m.Write(b);
    public void BVar(string s) { B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void USVar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    public void Token(byte type, Action<Reply> body)
    {
        var r = new Reply();
        body(r);
        var b = r.ToArray();
        B(type); U16(b.Length); Raw(b);
    }

    public void Done(byte token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); U64((ulong)count); }
    public void Done(int status, int curCmd, long count) => Done(DoneToken, status, curCmd, count);
    public void Env(byte type, string now, string old) => Token(0xE3, r => { r.B(type); r.BVar(now); r.BVar(old); });
    public void EnvBytes(byte type, byte[] now, byte[] old) =>
        Token(0xE3, r => { r.B(type); r.B((byte)now.Length); r.Raw(now); r.B((byte)old.Length); r.Raw(old); });
    public void Collate() => EnvBytes(7, Collation, Array.Empty<byte>());

    public void Message(bool info, int number, byte cls, string text)
    {
        if (Log) Console.WriteLine((info ? "" : $"error {number}: ") + text);
        if (!info) Failed = true;
        Token(info ? (byte)0xAB : (byte)0xAA, r =>
        {
            // The server name is always SRV1 and the line number always 1 here, where SQL Server
            // sends its own name and the line of the batch that raised the message.
            r.I32(number); r.B(1); r.B(cls); r.USVar(text); r.BVar("SRV1"); r.BVar(""); r.I32(1);
        });
    }
    public void Info(string text, int number = 0) => Message(true, number, 0, text);
    public void Error(SqlFail f) => Message(false, f.Number, f.Class, f.Message);

    public void Meta(Col[] cols)
    {
        B(0x81); U16(cols.Length);
        foreach (var c in cols)
        {
            I32(0); U16(0x0009);
            switch (c.Type)
            {
                case T.Int: B(0x26); B(4); break;
                case T.BigInt: B(0x26); B(8); break;
                case T.SmallInt: B(0x26); B(2); break;
                case T.TinyInt: B(0x26); B(1); break;
                case T.Bit: B(0x68); B(1); break;
                case T.Float: B(0x6D); B(8); break;
                // Every decimal column is declared with precision 38 and length 17, whatever its
                // values; SQL Server sends each column's own precision and the length that goes
                // with it.
                case T.Decimal: B(0x6A); B(17); B(38); B(c.Scale); break;
                case T.DateTime: B(0x6F); B(8); break;
                case T.Guid: B(0x24); B(16); break;
                case T.NVarChar: B(0xE7); U16(8000); Raw(Collation); break;
                case T.NVarCharMax: B(0xE7); U16(0xFFFF); Raw(Collation); break;
                case T.VarBinary: B(0xA5); U16(8000); break;
                case T.VarBinaryMax: B(0xA5); U16(0xFFFF); break;
            }
            BVar(c.Name);
        }
    }

    public void Row(Col[] cols, object[] values)
    {
        B(0xD1);
        for (int i = 0; i < cols.Length; i++) Value(cols[i], values[i]);
    }

    void Value(Col c, object v)
    {
        if (v == null)
        {
            if (c.Type is T.NVarChar or T.VarBinary) U16(0xFFFF);
            else if (c.Type is T.NVarCharMax or T.VarBinaryMax) U64(ulong.MaxValue);
            else B(0);
            return;
        }
        switch (c.Type)
        {
            case T.Int: B(4); I32((int)v); break;
            case T.BigInt: B(8); U64((ulong)(long)v); break;
            case T.SmallInt: B(2); U16((short)v); break;
            case T.TinyInt: B(1); B((byte)v); break;
            case T.Bit: B(1); B((bool)v ? (byte)1 : (byte)0); break;
            case T.Float: B(8); Raw(BitConverter.GetBytes((double)v)); break;
            case T.Decimal:
                var d = (decimal)v;
                var n = new BigInteger(decimal.Round(Math.Abs(d), c.Scale) * (decimal)Math.Pow(10, c.Scale));
                var bytes = new byte[16];
                n.ToByteArray(true).CopyTo(bytes, 0);
                B(17); B(d < 0 ? (byte)0 : (byte)1); Raw(bytes);
                break;
            case T.DateTime:
                var dt = (DateTime)v;
                int days = (dt.Date - Epoch).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000 * 0.3);
                if (ticks >= 25920000) { days++; ticks = 0; }
                B(8); I32(days); I32((int)ticks);
                break;
            case T.Guid: B(16); Raw(((Guid)v).ToByteArray()); break;
            case T.NVarChar: var s = Encoding.Unicode.GetBytes((string)v); U16(s.Length); Raw(s); break;
            case T.NVarCharMax: Plp(Encoding.Unicode.GetBytes((string)v)); break;
            case T.VarBinary: U16(((byte[])v).Length); Raw((byte[])v); break;
            case T.VarBinaryMax: Plp((byte[])v); break;
        }
    }

    void Plp(byte[] b)
    {
        U64((ulong)b.Length);
        if (b.Length > 0) { I32(b.Length); Raw(b); }
        I32(0);
    }
}

/// <summary>Reads request payloads: strings, TYPE_INFO and values of RPC parameters.</summary>
sealed class Reader
{
    readonly byte[] p;
    public int Pos;
    public Reader(byte[] payload, int pos) { p = payload; Pos = pos; }
    public bool More => Pos < p.Length;
    public byte B() => p[Pos++];
    public int U16() { Pos += 2; return p[Pos - 2] | p[Pos - 1] << 8; }
    public int I32() { Pos += 4; return BitConverter.ToInt32(p, Pos - 4); }
    public long I64() { Pos += 8; return BitConverter.ToInt64(p, Pos - 8); }
    public byte[] Bytes(int n) { Pos += n; return p[(Pos - n)..Pos]; }
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    ulong Le(int n) { ulong v = 0; for (int i = 0; i < n; i++) v |= (ulong)B() << (8 * i); return v; }

    byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (int n; (n = I32()) > 0;) m.Write(Bytes(n));
        return m.ToArray();
    }

    public object Value()
    {
        byte type = B();
        switch (type)
        {
            case 0x30: return (long)B();
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x32: return B() != 0;
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3D: return DateTimeOf(I32(), (uint)I32());
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                {
                    B();
                    int n = B();
                    if (n == 0) return null;
                    if (type == 0x24) return new Guid(Bytes(16));
                    if (type == 0x68) return B() != 0;
                    if (type == 0x6D) return n == 4 ? BitConverter.ToSingle(Bytes(4)) : BitConverter.Int64BitsToDouble(I64());
                    if (type == 0x6F) return n == 4 ? new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16()) : DateTimeOf(I32(), (uint)I32());
                    if (type == 0x6E) return n == 4 ? I32() / 10000m : ((long)I32() << 32 | (uint)I32()) / 10000m;
                    long v = (long)Le(n);
                    return n == 1 ? v : n == 2 ? (short)v : n == 4 ? (int)v : v;
                }
            case 0x6A: case 0x6C:
                {
                    B(); B(); int scale = B();
                    int n = B();
                    if (n == 0) return null;
                    bool pos = B() == 1;
                    var mag = new BigInteger(Bytes(n - 1), true);
                    var d = (decimal)mag / (decimal)Math.Pow(10, scale);
                    return pos ? d : -d;
                }
            case 0x2A: case 0x28:
                {
                    int scale = type == 0x2A ? B() : 0;
                    int n = B();
                    if (n == 0) return null;
                    long time = type == 0x2A ? (long)Le(n - 3) : 0;
                    var date = new DateTime(1, 1, 1).AddDays(Le(3));
                    return date.AddTicks(time * (long)Math.Pow(10, 7 - scale));
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool text = type is not (0xA5 or 0xAD);
                    if (text) Bytes(5);
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    if (b == null) return null;
                    if (!text) return b;
                    return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32();
                    if (type != 0x22) Bytes(5);
                    int n = I32();
                    if (n == -1) return null;
                    var b = Bytes(n);
                    return type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }
        }
        // Parameters of TDS types that are not read above, such as time, datetimeoffset or
        // table-valued parameters, fail here with error 8016, where SQL Server accepts them.
        throw new SqlFail(8016, $"The SQL Server stand-in does not take parameters of TDS type 0x{type:X2}.");
    }

    static DateTime DateTimeOf(int days, uint ticks) => new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
}

/// <summary>One client connection.</summary>
sealed class Session
{
    readonly TcpClient tcp;
    readonly NetworkStream s;
    int packetSize = 4096;
    byte packetId;
    Engine eng;
    string loginDb;

    public Session(TcpClient c) { tcp = c; s = c.GetStream(); }

    public void Run()
    {
        try
        {
            while (Read(out byte type, out byte status, out byte[] p))
            {
                try
                {
                    if (!Handle(type, status, p)) break;
                }
                catch (Exception e) when (e is not IOException)
                {
                    Console.WriteLine(e);
                    var r = new Reply();
                    r.Error(e as SqlFail ?? new SqlFail(50000, "SQL Server stand-in: " + e.Message));
                    r.Done(0xFD, 2, 0, 0);
                    Send(r);
                }
            }
        }
        catch (IOException) { }
        finally { eng?.Dispose(); tcp.Close(); }
    }

    bool Read(out byte type, out byte status, out byte[] payload)
    {
        type = status = 0;
        var m = new MemoryStream();
        var h = new byte[8];
        for (bool first = true; ; first = false)
        {
            payload = null;
            if (!Full(h)) return false;
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Full(b)) return false;
            m.Write(b);
            if (first) { type = h[0]; status = h[1]; }
            if ((h[1] & 1) != 0) break;
        }
        payload = m.ToArray();
        return true;
    }

    bool Full(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = s.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Send(Reply r)
    {
        var data = r.ToArray();
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            // Every packet of every connection carries SPID 51 in its header, where SQL Server
            // gives each session its own.
            var h = new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, ++packetId, 0 };
            s.Write(h);
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
    }

    bool Handle(byte type, byte status, byte[] p)
    {
        if (type == 0x12)
        {
            var r = new Reply();
            // The client's PRELOGIN options are not read; the same bytes go back every time, while
            // SQL Server shapes its answer, encryption included, on what the client sent.
            r.Raw(new byte[] { 0, 0, 0x1A, 0, 6, 1, 0, 0x20, 0, 1, 2, 0, 0x21, 0, 1, 3, 0, 0x22, 0, 0, 4, 0, 0x22, 0, 1, 0xFF,
                               0x0D, 0, 0x0F, 0xA1, 0, 0, 2, 0, 0 });
            Send(r);
            return true;
        }
        if (type == 0x10) return Login(p);
        if (eng == null) return false;
        var reply = new Reply();
        if ((status & 0x08) != 0) eng.Reset(loginDb);
        if (type == 0x06) { reply.Done(0xFD, 0x20, 0, 0); Send(reply); return true; }
        var rd = new Reader(p, BitConverter.ToInt32(p, 0));
        if (type == 0x01)
        {
            eng.Run(Encoding.Unicode.GetString(p, rd.Pos, p.Length - rd.Pos), null, reply);
            reply.Done(0xFD, reply.Failed ? 2 : 0, 0, 0);
        }
        else if (type == 0x03) Rpc(rd, reply);
        else if (type == 0x0E) Transaction(rd, reply);
        else return false;
        Send(reply);
        return true;
    }

    bool Login(byte[] p)
    {
        string Str(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
        packetSize = Math.Clamp(BitConverter.ToInt32(p, 8), 512, 32767);
        string user = Str(40), db = Str(68);
        var pw = new byte[BitConverter.ToUInt16(p, 46) * 2];
        for (int i = 0; i < pw.Length; i++)
        {
            int x = p[BitConverter.ToUInt16(p, 44) + i] ^ 0xA5;
            pw[i] = (byte)((x << 4 | x >> 4) & 0xFF);
        }
        var r = new Reply();
        try
        {
            if (!Program.Settings.Logins.TryGetValue(user, out var expected) || expected != Encoding.Unicode.GetString(pw))
                throw new SqlFail(18456, $"Login failed for user '{user}'.", 14);
            loginDb = string.IsNullOrEmpty(db) ? Program.Settings.DefaultDatabase : db;
            eng = new Engine();
            eng.Use(loginDb);
        }
        catch (SqlFail f)
        {
            r.Error(f);
            if (f.Number != 18456) r.Error(new SqlFail(18456, $"Login failed for user '{user}'.", 14));
            r.Done(0xFD, 2, 0, 0);
            Send(r);
            return false;
        }
        r.Token(0xAD, t => { t.B(1); t.Raw(new byte[] { 0x74, 0, 0, 4 }); t.BVar("Microsoft SQL Server"); t.Raw(new byte[] { 0x0D, 0, 0x0F, 0xA1 }); });
        r.Env(1, loginDb, "master");
        r.Info($"Changed database context to '{loginDb}'.", 5701);
        r.Collate();
        r.Env(2, "us_english", "");
        r.Env(4, packetSize.ToString(), "4096");
        r.Done(0xFD, 0, 0, 0);
        Send(r);
        return true;
    }

    void Rpc(Reader rd, Reply reply)
    {
        int len = rd.U16();
        // Of the well-known procedure IDs only 10 (sp_executesql) is taken; any other, such as
        // sp_prepare or sp_execute, becomes an empty name, and like any named procedure other than
        // sp_executesql it fails with error 2812, where SQL Server runs it.
        string proc = len == 0xFFFF ? (rd.U16() == 10 ? "sp_executesql" : "") : rd.Ucs2(len);
        rd.U16();
        var args = new List<(string Name, object Value)>();
        while (rd.More)
        {
            string name = rd.Ucs2(rd.B());
            rd.B();
            args.Add((name, rd.Value()));
        }
        reply.DoneToken = 0xFF;
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            reply.Error(new SqlFail(2812, $"Could not find stored procedure '{proc}'.", 16));
        else
        {
            var prms = new Dictionary<string, object>();
            // The second argument, the parameter declaration, is never read here, so each value
            // keeps the type it was sent with instead of being converted to the declared type as
            // SQL Server does.
            foreach (var a in args.Skip(2))
                prms[(a.Name.StartsWith('@') ? a.Name : "@" + a.Name).ToLowerInvariant()] = a.Value;
            eng.Run(args[0].Value as string ?? "", prms, reply);
        }
        reply.B(0x79); reply.I32(0);
        reply.Done(0xFE, reply.Failed ? 2 : 0, 0xE0, 0);
    }

    void Transaction(Reader rd, Reply reply)
    {
        int kind = rd.U16();
        try
        {
            // Other transaction requests, such as a savepoint or a DTC request, only get a bare
            // DONE here and change nothing, where SQL Server carries them out.
            if (kind == 5) eng.Begin(reply);
            else if (kind == 7) eng.Commit(reply);
            else if (kind == 8) eng.Rollback(reply);
        }
        catch (SqlFail f) { reply.Error(f); }
        reply.Done(0xFD, reply.Failed ? 2 : 0, 0, 0);
    }
}
