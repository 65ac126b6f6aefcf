// Stand-in for SQL Server for the tests: a small TDS listener on 127.0.0.1 that System.Data.SqlClient logs in to
// without encryption. Each batch or sp_executesql call runs on MariaDB (the dbo. prefix removed, @parameters passed
// as parameters); rows come back with their types, a failure as an ERROR token.
// Usage: stubs [port, default 14330] [MariaDB connection string, default the STUBS_MYSQL environment variable]
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
string cs = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("STUBS_MYSQL");
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    _ = Task.Run(() => new Session(client, cs).Run());
}

/// <summary>One client connection with its own MariaDB connection.</summary>
class Session(TcpClient client, string cs)
{
    static readonly byte[] Collation = { 9, 4, 208, 0, 52 };
    readonly NetworkStream ns = client.GetStream();
    readonly MySqlConnection db = new MySqlConnection(cs);
    readonly MemoryStream o = new MemoryStream();
    BinaryWriter w;
    byte packetId;

    public void Run()
    {
        w = new BinaryWriter(o);
        try
        {
            while (true)
            {
                (byte type, byte[] m) = Read();
                // Any request type not handled here gets error 8000, whereas SQL Server serves
                // further types, such as transaction manager requests.
                if (type == 0x12) PreLogin();
                else if (type == 0x10) Login();
                else if (type == 0x01) { int h = BitConverter.ToInt32(m); Execute(Encoding.Unicode.GetString(m, h, m.Length - h), new(), false); }
                else if (type == 0x03) Rpc(m);
                else if (type == 0x06) Done(0xFD, 0x20, 0);
                else { Error(8000, "Request type not supported by the stand-in."); Done(0xFD, 2, 0); }
                Send();
            }
        }
        catch (Exception e) when (e is IOException || e is EndOfStreamException) { }
        finally { db.Dispose(); client.Dispose(); }
    }

    (byte, byte[]) Read()
    {
        MemoryStream m = new MemoryStream();
        byte[] h = new byte[8];
        do
        {
            ns.ReadExactly(h);
            byte[] b = new byte[((h[2] << 8) | h[3]) - 8];
            ns.ReadExactly(b);
            m.Write(b);
        } while ((h[1] & 1) == 0);
        return (h[0], m.ToArray());
    }

    void Send()
    {
        byte[] d = o.ToArray();
        o.SetLength(0);
        for (int pos = 0; pos < d.Length;)
        {
            int n = Math.Min(4088, d.Length - pos);
            byte[] p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(pos + n == d.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = ++packetId;
            Array.Copy(d, pos, p, 8, n);
            ns.Write(p);
            pos += n;
        }
    }

    /// <summary>
    /// No encryption is offered, so a client that requires it cannot connect, whereas SQL Server
    /// can negotiate TLS.
    /// </summary>
    void PreLogin()
    {
        // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, MARS off
        byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 4 };
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.Write(ids[i]); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)data[i].Length);
            off += data[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] d in data) w.Write(d);
    }

    void Login()
    {
        // The user name and password in the login record are never read. Login succeeds whenever
        // the MariaDB connection opens, whereas SQL Server checks the credentials.
        try { db.Open(); }
        catch (Exception e) { Error(18456, "Login failed: " + e.Message); Done(0xFD, 2, 0); return; }
        EnvChange(1, B(db.Database), B("master"));
        EnvChange(7, [5, .. Collation], [0]);
        EnvChange(4, B("4096"), B("4096"));
        byte[] name = B("stand-in");
        w.Write((byte)0xAD); w.Write((ushort)(name.Length + 10)); w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 }); w.Write(name); w.Write(new byte[] { 16, 0, 0, 0 });
        Done(0xFD, 0, 0);
    }

    static byte[] B(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    void EnvChange(byte type, byte[] now, byte[] old)
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + now.Length + old.Length)); w.Write(type); w.Write(now); w.Write(old);
    }

    void Done(byte token, ushort status, long count, ushort cmd = 0)
    {
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    /// <summary>An RPC call of sp_executesql: @stmt, @params, then the parameters themselves.</summary>
    void Rpc(byte[] m)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(m));
        r.BaseStream.Position = r.ReadInt32();
        ushort len = r.ReadUInt16();
        // The procedure name or id is skipped without a check. Any RPC is therefore run as
        // sp_executesql, with its first parameter as the statement, unlike SQL Server, which calls
        // the named procedure.
        if (len == 0xFFFF) r.ReadUInt16(); else r.ReadBytes(len * 2);
        r.ReadUInt16();
        List<MySqlParameter> ps = new List<MySqlParameter>();
        string error = null;
        try
        {
            while (r.BaseStream.Position < m.Length)
            {
                string pname = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                ps.Add(new MySqlParameter(pname, Value(r)));
            }
        }
        catch (NotSupportedException e) { error = e.Message; }
        if (error != null || ps.Count == 0) { Error(8000, error ?? "Only sp_executesql is supported."); Done(0xFE, 2, 0); return; }
        Execute((string)ps[0].Value, ps.Skip(2).ToList(), true);
    }

    static object Value(BinaryReader r)
    {
        byte t = r.ReadByte();
        if (t is 0xE7 or 0xEF or 0xA7 or 0xAF or 0x63 or 0x23)
        {
            bool longLen = t is 0x63 or 0x23;
            int max = longLen ? r.ReadInt32() : r.ReadUInt16();
            r.ReadBytes(5);
            byte[] b;
            if (max == 0xFFFF)
            {
                if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                MemoryStream ms = new MemoryStream();
                for (int c; (c = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(c));
                b = ms.ToArray();
            }
            else
            {
                int n = longLen ? r.ReadInt32() : r.ReadUInt16();
                if (n == -1 || (!longLen && n == 0xFFFF)) return DBNull.Value;
                b = r.ReadBytes(n);
            }
            return t is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
        if (t is 0x6A or 0x6C)
        {
            r.ReadBytes(2);
            byte scale = r.ReadByte();
            int n = r.ReadByte();
            if (n == 0) return DBNull.Value;
            bool positive = r.ReadByte() == 1;
            byte[] v = new byte[16];
            r.ReadBytes(n - 1).CopyTo(v, 0);
            return new decimal(BitConverter.ToInt32(v, 0), BitConverter.ToInt32(v, 4), BitConverter.ToInt32(v, 8), !positive, scale);
        }
        // Parameter types other than those read above are refused with an error, whereas SQL
        // Server accepts them.
        if (t is not (0x26 or 0x68 or 0x6D or 0x6F or 0x24)) throw new NotSupportedException($"Parameter type 0x{t:X2} is not supported.");
        r.ReadByte();
        int size = r.ReadByte();
        if (size == 0) return DBNull.Value;
        byte[] d = r.ReadBytes(size);
        return t switch
        {
            0x26 => size switch { 1 => d[0], 2 => BitConverter.ToInt16(d), 4 => BitConverter.ToInt32(d), _ => BitConverter.ToInt64(d) },
            0x68 => d[0] != 0,
            0x6D => size == 4 ? BitConverter.ToSingle(d) : BitConverter.ToDouble(d),
            0x24 => new Guid(d),
            _ => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d)).AddMilliseconds(BitConverter.ToUInt32(d, 4) * 10 / 3.0)
        };
    }

    void Execute(string sql, List<MySqlParameter> ps, bool rpc)
    {
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        try
        {
            using MySqlCommand cmd = new MySqlCommand(Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase), db);
            cmd.Parameters.AddRange(ps.ToArray());
            using MySqlDataReader rd = cmd.ExecuteReader();
            do
            {
                if (rd.FieldCount > 0) Done(done, 0x11, Rows(rd), 0xC1);
            } while (rd.NextResult());
            rd.Close();
            Done(done, (ushort)((rd.RecordsAffected >= 0 ? 0x10 : 0) | (rpc ? 1 : 0)), Math.Max(0, rd.RecordsAffected));
            if (rpc) { w.Write((byte)0x79); w.Write(0); Done(0xFE, 0, 0); }
        }
        catch (Exception e)
        {
            o.SetLength(0);
            // Error numbers are MariaDB's, or 50000 for other failures, not SQL Server's own.
            Error((e as MySqlException)?.Number ?? 50000, e.Message);
            Done(rpc ? (byte)0xFE : done, 2, 0);
        }
    }

    void Error(int number, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = B("stand-in");
        w.Write((byte)0xAA); w.Write((ushort)(text.Length + server.Length + 13));
        w.Write(number); w.Write((byte)1); w.Write((byte)16); w.Write((ushort)message.Length); w.Write(text);
        w.Write(server); w.Write((byte)0); w.Write(1);
    }

    /// <summary>COLMETADATA and one ROW per row; returns the row count.</summary>
    long Rows(MySqlDataReader rd)
    {
        int n = rd.FieldCount;
        char[] kind = new char[n];
        byte[] scale = new byte[n];
        var schema = rd.GetColumnSchema();
        w.Write((byte)0x81); w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            Type t = rd.GetFieldType(i);
            w.Write(0); w.Write((ushort)1);
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort))
            { kind[i] = 'i'; w.Write((byte)0x26); w.Write((byte)4); }
            else if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) { kind[i] = 'l'; w.Write((byte)0x26); w.Write((byte)8); }
            else if (t == typeof(decimal))
            {
                kind[i] = 'd'; scale[i] = (byte)Math.Min(schema[i].NumericScale ?? 4, 28);
                w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(scale[i]);
            }
            else if (t == typeof(double) || t == typeof(float)) { kind[i] = 'f'; w.Write((byte)0x6D); w.Write((byte)8); }
            else if (t == typeof(bool)) { kind[i] = 'b'; w.Write((byte)0x68); w.Write((byte)1); }
            else if (t == typeof(DateTime)) { kind[i] = 't'; w.Write((byte)0x6F); w.Write((byte)8); }
            else { kind[i] = 's'; w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); }
            w.Write(B(rd.GetName(i)));
        }
        long rows = 0;
        for (; rd.Read(); rows++)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) Cell(kind[i], scale[i], rd.GetValue(i));
        }
        return rows;
    }

    void Cell(char kind, byte scale, object v)
    {
        if (v is DBNull) { if (kind == 's') w.Write(ulong.MaxValue); else w.Write((byte)0); return; }
        switch (kind)
        {
            case 'i': w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
            case 'l': w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
            case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
            case 'b': w.Write((byte)1); w.Write((bool)v); break;
            case 't':
                DateTime d = (DateTime)v;
                w.Write((byte)8); w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
                break;
            case 'd':
                decimal x = Math.Round((decimal)v, scale);
                decimal units = decimal.Truncate(Math.Abs(x) * (decimal)Math.Pow(10, scale));
                int[] bits = decimal.GetBits(units);
                w.Write((byte)17); w.Write((byte)(x < 0 ? 0 : 1)); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                break;
            default:
                byte[] b = Encoding.Unicode.GetBytes(v is byte[] bytes ? Convert.ToHexString(bytes) : Convert.ToString(v));
                w.Write((ulong)b.Length);
                if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                w.Write(0);
                break;
        }
    }
}
