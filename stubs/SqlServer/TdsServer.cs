// Stand-in for SQL Server on this machine: a small TDS server on 127.0.0.1 that keeps the prism
// database in one SQLite file and runs the statements it receives there. It speaks what
// System.Data.SqlClient and LINQ to SQL send: pre-login (no encryption), LOGIN7, SQL batches and
// RPC sp_executesql with typed parameters; it answers with typed result columns, row counts and
// ERROR tokens. Usage: SqlServerStub.exe <port> <database file> [schema and seed .sql file]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    static class Program
    {
        /// <summary>
        /// All client sessions share the one SQLite connection opened here, and the lock in Execute
        /// serializes them. Temporary tables and other per-connection state are therefore common to
        /// every client, whereas SQL Server keeps such state separately for each login.
        /// </summary>
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            bool fresh = !File.Exists(args[1]);
            var db = new SqliteConnection("Data Source=" + args[1]);
            db.Open();
            if (fresh && args.Length > 2)
            {
                foreach (string stmt in TSql.Translate(File.ReadAllText(args[2])))
                    using (var cmd = db.CreateCommand())
                    {
                        cmd.CommandText = stmt;
                        cmd.ExecuteNonQuery();
                    }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:{0}, data in {1}", port, args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new TdsSession(client, db).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>Turns the little T-SQL that reaches this server into SQLite statements.</summary>
    static class TSql
    {
        public static List<string> Translate(string sql)
        {
            sql = Regex.Replace(sql, @"(\[dbo\]|\bdbo)\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)|@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETDATE\(\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
            var result = new List<string>();
            foreach (string part in Split(sql))
            {
                string stmt = part.Trim();
                // SET statements are dropped without running, so session options such as NOCOUNT
                // have no effect, whereas SQL Server applies them.
                if (stmt.Length == 0 || Regex.IsMatch(stmt, @"^SET\s", RegexOptions.IgnoreCase))
                    continue;
                // Only a TOP at the very start of a statement becomes LIMIT. SQL Server also
                // accepts TOP in subqueries, in UPDATE and DELETE, and with PERCENT, and this
                // rewrite handles none of those.
                Match top = Regex.Match(stmt, @"^(SELECT\s+(DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
                if (top.Success)
                    stmt = top.Groups[1].Value + stmt.Substring(top.Length) + " LIMIT " + top.Groups[3].Value;
                result.Add(stmt);
            }
            return result;
        }

        /// <summary>Splits at semicolons that stand outside quotes and brackets.</summary>
        static IEnumerable<string> Split(string sql)
        {
            var sb = new StringBuilder();
            char quote = '\0';
            foreach (char c in sql)
            {
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                else if (c == ';')
                {
                    yield return sb.ToString();
                    sb.Clear();
                    continue;
                }
                sb.Append(c);
            }
            yield return sb.ToString();
        }
    }

    enum ColType { Int, BigInt, Bit, Decimal, DateTime, Float, NVarChar, VarBinary }

    class Column
    {
        public string Name;
        public ColType Type;
        public byte Precision = 38, Scale = 4;
        public bool Max;
    }

    class TdsSession
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        readonly TcpClient _client;
        readonly Stream _stream;
        readonly SqliteConnection _db;
        int _packetSize = 4096;

        public TdsSession(TcpClient client, SqliteConnection db)
        {
            _client = client;
            _stream = client.GetStream();
            _db = db;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case 0x12: Send(PreloginReply()); break;
                        case 0x10: Send(LoginReply(msg)); break;
                        case 0x01: Send(Execute(Encoding.Unicode.GetString(msg, HeadersLength(msg), msg.Length - HeadersLength(msg)), null, false)); break;
                        case 0x03: Send(Rpc(msg)); break;
                        case 0x06: Send(Done(0xFD, 0x20, 0, 0)); break;
                        // A transaction manager request gets a bare DONE. SQLite's transaction
                        // state is left untouched and no ENVCHANGE with a transaction descriptor
                        // is sent, unlike SQL Server, which begins, commits or rolls back the
                        // transaction and reports it.
                        case 0x0E: Send(Done(0xFD, 0, 0, 0)); break;
                        default: return;
                    }
                }
            }
            catch (IOException) { }
            finally { _client.Close(); }
        }

        byte[] ReadMessage(out byte type)
        {
            var msg = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExact(header, 8)) return null;
                type = header[0];
                int len = (header[2] << 8) | header[3];
                byte[] body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return null;
                msg.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return msg.ToArray();
            }
        }

        bool ReadExact(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = _stream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        /// <summary>Sends a reply as type-4 packets no longer than the negotiated packet size.</summary>
        void Send(byte[] payload)
        {
            int chunk = _packetSize - 8, offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - offset);
                int len = n + 8;
                bool last = offset + n >= payload.Length;
                var packet = new byte[len];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(len >> 8);
                packet[3] = (byte)len;
                packet[5] = 0x33;
                packet[6] = id++;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                _stream.Write(packet, 0, len);
                offset += n;
            } while (offset < payload.Length);
            _stream.Flush();
        }

        static int HeadersLength(byte[] msg)
        {
            return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
        }

        /// <summary>
        /// The reply is the same whatever the client sent and never offers TLS. SQL Server can
        /// negotiate encryption at this step, so a client that insists on encryption fails here.
        /// </summary>
        static byte[] PreloginReply()
        {
            // VERSION at offset 11 (6 bytes), ENCRYPTION at 17 (1 byte): NOT_SUP
            return new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF,
                0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02 };
        }

        /// <summary>
        /// Of LOGIN7 only the packet size is read; the login name, password and requested database
        /// are ignored. Any credentials are accepted and the session always reports database prism,
        /// while SQL Server checks the login and switches to the requested database or refuses the
        /// login.
        /// </summary>
        byte[] LoginReply(byte[] login)
        {
            int requested = BitConverter.ToInt32(login, 8);
            if (requested >= 512 && requested <= 32767) _packetSize = requested;
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            EnvChange(w, 1, Name("prism"), Name("master"));
            EnvChange(w, 7, new byte[] { 5 }.Concat(Collation), new byte[] { 0 });
            var ack = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            ack.Write((byte)1);
            ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.Write(Name("Microsoft SQL Server"));
            ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            w.Write((byte)0xAD);
            byte[] ackBytes = ((MemoryStream)ack.BaseStream).ToArray();
            w.Write((ushort)ackBytes.Length);
            w.Write(ackBytes);
            w.Write(Done(0xFD, 0, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        /// <summary>B_VARCHAR: a one-byte character count and the UCS-2 text.</summary>
        static byte[] Name(string s)
        {
            return new byte[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s));
        }

        static byte[] Done(byte token, ushort status, ushort curCmd, long count)
        {
            var b = new byte[13];
            b[0] = token;
            BitConverter.GetBytes(status).CopyTo(b, 1);
            BitConverter.GetBytes(curCmd).CopyTo(b, 3);
            BitConverter.GetBytes(count).CopyTo(b, 5);
            return b;
        }

        byte[] Rpc(byte[] msg)
        {
            var r = new BinaryReader(new MemoryStream(msg), Encoding.Unicode);
            r.BaseStream.Position = HeadersLength(msg);
            ushort nameLen = r.ReadUInt16();
            // A procedure given by ID is recognized only when the ID is the one for sp_executesql;
            // any other ID becomes ? and is refused below, while SQL Server runs any stored
            // procedure that exists.
            string proc = nameLen == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
            r.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < msg.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
                return Execute(null, null, true, "Could not find stored procedure '" + proc + "'.");
            var parameters = new List<SqliteParameter>();
            // The second value, the parameter definition string, is skipped, so declared types and
            // OUTPUT parameters are not honored. SQL Server checks the values against that
            // definition and sends output values back.
            for (int i = 2; i < values.Count; i++)
                parameters.Add(new SqliteParameter(values[i].Key, ToSqlite(values[i].Value)));
            return Execute((string)values[0].Value, parameters, true);
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            if (v is Guid) return v.ToString();
            return v;
        }

        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x30: return (long)r.ReadByte();
                case 0x32: return r.ReadByte() != 0;
                case 0x34: return (long)r.ReadInt16();
                case 0x38: return (long)r.ReadInt32();
                case 0x7F: return r.ReadInt64();
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6E:
                case 0x6F:
                case 0x24:
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        byte[] b = r.ReadBytes(len);
                        switch (type)
                        {
                            case 0x26: return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                            case 0x68: return b[0] != 0;
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                            case 0x6E: return (len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                            case 0x6F:
                                if (len == 4) return SqlEpoch.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                                return SqlEpoch.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                            default: return new Guid(b);
                        }
                    }
                case 0x6A:
                case 0x6C:
                    {
                        r.ReadByte();
                        r.ReadByte();
                        byte scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        bool positive = r.ReadByte() == 1;
                        byte[] mag = new byte[16];
                        r.ReadBytes(len - 1).CopyTo(mag, 0);
                        var d = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, scale);
                        return d;
                    }
                case 0x2A:
                case 0x28:
                    {
                        byte scale = type == 0x2A ? r.ReadByte() : (byte)0;
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        byte[] b = r.ReadBytes(len);
                        int timeLen = len - 3;
                        long time = 0;
                        for (int i = timeLen - 1; i >= 0; i--) time = (time << 8) | b[i];
                        int days = b[timeLen] | (b[timeLen + 1] << 8) | (b[timeLen + 2] << 16);
                        return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
                    }
                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF:
                case 0xA5:
                case 0xAD:
                    {
                        ushort max = r.ReadUInt16();
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) r.ReadBytes(5);
                        byte[] b;
                        if (max == 0xFFFF)
                            b = ReadPlp(r);
                        else
                        {
                            ushort len = r.ReadUInt16();
                            b = len == 0xFFFF ? null : r.ReadBytes(len);
                        }
                        if (b == null || !text) return b;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.UTF8.GetString(b);
                    }
                default:
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            uint chunk;
            while ((chunk = r.ReadUInt32()) != 0)
                ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return ms.ToArray();
        }

        /// <summary>Runs the statements and writes their results; RPC replies end in DONEPROC.</summary>
        byte[] Execute(string sql, List<SqliteParameter> parameters, bool rpc, string error = null)
        {
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            bool failed = false;
            if (error != null)
            {
                WriteError(w, error);
                failed = true;
            }
            else
            {
                lock (_db)
                {
                    try
                    {
                        foreach (string stmt in TSql.Translate(sql))
                        {
                            using (var cmd = _db.CreateCommand())
                            {
                                cmd.CommandText = stmt;
                                if (parameters != null)
                                    foreach (var p in parameters)
                                        if (stmt.IndexOf(p.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
                                            cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                                using (var reader = cmd.ExecuteReader())
                                {
                                    if (reader.FieldCount > 0)
                                    {
                                        int rows = WriteResult(w, reader);
                                        w.Write(Done(done, 0x11, 0xC1, rows));
                                    }
                                    else
                                        w.Write(Done(done, 0x11, 0, Math.Max(0, reader.RecordsAffected)));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteError(w, ex.Message);
                        failed = true;
                    }
                }
            }
            ushort status = (ushort)(failed ? 0x02 : 0x00);
            if (rpc)
            {
                w.Write((byte)0x79);
                // The return status is always 0 and no output parameter values follow, unlike SQL
                // Server, which returns the procedure's real status and any OUTPUT values.
                w.Write(0);
                w.Write(Done(0xFE, status, 0xE0, 0));
            }
            else
                w.Write(Done(0xFD, status, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>
        /// Every failure, including SQLite's own, reaches the client as error number 50000, class
        /// 16, state 1 with SQLite's message text. SQL Server would raise its specific number and
        /// message, so code that branches on SqlException.Number sees only 50000 here.
        /// </summary>
        static void WriteError(BinaryWriter w, string message)
        {
            var e = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            e.Write(50000);
            e.Write((byte)1);
            e.Write((byte)16);
            e.Write((ushort)message.Length);
            e.Write(Encoding.Unicode.GetBytes(message));
            e.Write(Name("localhost"));
            e.Write((byte)0);
            e.Write(1);
            byte[] body = ((MemoryStream)e.BaseStream).ToArray();
            w.Write((byte)0xAA);
            w.Write((ushort)body.Length);
            w.Write(body);
        }

        int WriteResult(BinaryWriter w, SqliteDataReader reader)
        {
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                    row[i] = reader.IsDBNull(i) ? null : RawValue(reader, i);
                rows.Add(row);
            }
            var cols = new Column[reader.FieldCount];
            for (int i = 0; i < cols.Length; i++)
                cols[i] = Describe(reader.GetName(i), reader.GetDataTypeName(i), rows, i);

            w.Write((byte)0x81);
            w.Write((ushort)cols.Length);
            foreach (Column c in cols)
            {
                w.Write(0);
                w.Write((ushort)0x09);
                switch (c.Type)
                {
                    case ColType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                    case ColType.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                    case ColType.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                    case ColType.Decimal: w.Write(new byte[] { 0x6A, 17, c.Precision, c.Scale }); break;
                    case ColType.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                    case ColType.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                    case ColType.NVarChar:
                        w.Write((byte)0xE7);
                        w.Write((ushort)(c.Max ? 0xFFFF : 8000));
                        w.Write(Collation);
                        break;
                    case ColType.VarBinary:
                        w.Write((byte)0xA5);
                        w.Write((ushort)(c.Max ? 0xFFFF : 8000));
                        break;
                }
                w.Write(Name(c.Name));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < cols.Length; i++)
                    WriteValue(w, cols[i], row[i]);
            }
            return rows.Count;
        }

        /// <summary>The stored value as SQLite holds it, without the provider's own conversions.</summary>
        /// <summary>The stored value; text the provider cannot convert by the declared type stays text.</summary>
        static object RawValue(SqliteDataReader reader, int i)
        {
            try { return reader.GetValue(i); }
            catch (FormatException) { return reader.GetString(i); }
        }

        /// <summary>
        /// The TDS type sent comes from SQLite's declared type name, or from the values for an
        /// expression column, so it can differ from the SQL Server type of the same column. MONEY,
        /// for example, goes out as decimal(19,4) rather than as the money type.
        /// </summary>
        static Column Describe(string name, string declared, List<object[]> rows, int i)
        {
            var c = new Column { Name = name };
            string t = (declared ?? "").ToUpperInvariant();
            if (t.Contains("BIGINT")) c.Type = ColType.BigInt;
            else if (t.Contains("INT")) c.Type = ColType.Int;
            else if (t.Contains("BIT") || t.Contains("BOOL")) c.Type = ColType.Bit;
            else if (t.Contains("MONEY")) { c.Type = ColType.Decimal; c.Precision = 19; c.Scale = 4; }
            else if (t.Contains("DEC") || t.Contains("NUMERIC"))
            {
                c.Type = ColType.Decimal;
                Match m = Regex.Match(t, @"\((\d+)\s*(,\s*(\d+))?\)");
                c.Precision = m.Success ? byte.Parse(m.Groups[1].Value) : (byte)18;
                c.Scale = m.Success && m.Groups[3].Success ? byte.Parse(m.Groups[3].Value) : (byte)0;
            }
            else if (t.Contains("DATE") || t.Contains("TIME")) c.Type = ColType.DateTime;
            else if (t.Contains("FLOAT") || t.Contains("REAL") || t.Contains("DOUBLE")) c.Type = ColType.Float;
            else if (t.Contains("BLOB") || t.Contains("BINARY") || t.Contains("IMAGE")) c.Type = ColType.VarBinary;
            else if (t.Length > 0) c.Type = ColType.NVarChar;
            else
            {
                // No declared type (an expression): judge by the values.
                c.Type = ColType.Int;
                foreach (object[] row in rows)
                {
                    object v = row[i];
                    if (v is string) { c.Type = ColType.NVarChar; break; }
                    if (v is double) { c.Type = ColType.Float; break; }
                    if (v is byte[]) { c.Type = ColType.VarBinary; break; }
                    if (v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)) c.Type = ColType.BigInt;
                }
            }
            if (c.Type == ColType.NVarChar || c.Type == ColType.VarBinary)
                foreach (object[] row in rows)
                    if (row[i] != null && (row[i] is byte[] ? ((byte[])row[i]).Length > 8000 : Convert.ToString(row[i], CultureInfo.InvariantCulture).Length > 4000))
                        c.Max = true;
            return c;
        }

        static void WriteValue(BinaryWriter w, Column c, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (c.Type)
            {
                case ColType.Int:
                case ColType.BigInt:
                case ColType.Bit:
                case ColType.Decimal:
                case ColType.DateTime:
                case ColType.Float:
                    if (v == null) { w.Write((byte)0); return; }
                    break;
            }
            switch (c.Type)
            {
                case ColType.Int: w.Write((byte)4); w.Write(Convert.ToInt32(v, inv)); break;
                case ColType.BigInt: w.Write((byte)8); w.Write(Convert.ToInt64(v, inv)); break;
                case ColType.Bit:
                    w.Write((byte)1);
                    string s = Convert.ToString(v, inv);
                    w.Write((byte)(s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase) || s.Length == 0 ? 0 : 1));
                    break;
                case ColType.Float: w.Write((byte)8); w.Write(Convert.ToDouble(v, inv)); break;
                case ColType.Decimal:
                    {
                        decimal d = Math.Round(Convert.ToDecimal(v, inv), c.Scale);
                        decimal scaled = Math.Abs(d) * (decimal)Math.Pow(10, c.Scale);
                        int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                        w.Write((byte)17);
                        w.Write((byte)(d < 0 ? 0 : 1));
                        w.Write(bits[0]);
                        w.Write(bits[1]);
                        w.Write(bits[2]);
                        w.Write(0);
                        break;
                    }
                case ColType.DateTime:
                    {
                        DateTime dt = v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v, inv), inv);
                        w.Write((byte)8);
                        w.Write((int)(dt.Date - SqlEpoch).TotalDays);
                        w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    }
                default:
                    {
                        byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, inv));
                        if (c.Max)
                        {
                            if (b == null) { w.Write(ulong.MaxValue); return; }
                            w.Write((ulong)b.Length);
                            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                            w.Write(0);
                        }
                        else if (b == null) w.Write((ushort)0xFFFF);
                        else { w.Write((ushort)b.Length); w.Write(b); }
                        break;
                    }
            }
        }
    }

    static class Bytes
    {
        public static byte[] Concat(this byte[] a, byte[] b)
        {
            var r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }
    }
}
