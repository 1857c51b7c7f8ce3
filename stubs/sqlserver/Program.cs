// Stand-in SQL Server for sqlctrol's tests and tries, not SQL Server itself: speaks TDS 7.4 on port
// SQLSTUB_PORT (1433) and hands the work to PostgreSQL 15 through Npgsql. A login is a PostgreSQL role
// (PostgreSQL checks its password), a database is the PostgreSQL database of that name, and a batch runs
// as PostgreSQL's SQL, but for what sqlctrol sends: SET PARSEONLY, a procedure name alone or after
// EXEC, EXEC('...'), @@servername and @@version, db.owner.name and OPENDATASOURCE(...).db.owner.name.
using System.Data.Common;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

string pgbase = Environment.GetEnvironmentVariable("SQLSTUB_PG") ?? "Host=localhost;Port=5432";
var listener = new TcpListener(IPAddress.IPv6Any, int.Parse(Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "1433"));
listener.Server.DualMode = true;
listener.Start();
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new session(client, pgbase).run());
}

// 登录失败: SQL Server 的 18456
class loginfailed : Exception
{
    public loginfailed(string user) : base("Login failed for user '" + user + "'.") { }
}

class session
{
    const RegexOptions ic = RegexOptions.IgnoreCase;
    readonly TcpClient client;
    readonly Stream io;
    readonly string pgbase;
    readonly MemoryStream buf = new MemoryStream();
    readonly BinaryWriter w;
    int packetsize = 4096;
    string user = "", pwd = "";
    NpgsqlConnection db;
    bool parseonly;
    int tmpcount;

    public session(TcpClient client, string pgbase)
    {
        this.client = client;
        this.pgbase = pgbase;
        io = client.GetStream();
        w = new BinaryWriter(buf, Encoding.Unicode);
    }

    public void run()
    {
        try
        {
            while (true)
            {
                byte type = 0;
                var msg = new MemoryStream();
                byte[] head = new byte[8];
                do
                {
                    if (!fill(head)) return;
                    type = head[0];
                    byte[] body = new byte[(head[2] << 8 | head[3]) - 8];
                    if (!fill(body)) return;
                    msg.Write(body);
                } while ((head[1] & 1) == 0);
                byte[] m = msg.ToArray();
                // Only prelogin (0x12), login (0x10) and SQL batch (0x01) requests are served; any
                // other packet type, such as an RPC procedure call (0x03), gets error 50000 in
                // this stub, unlike SQL Server, which runs RPC calls.
                if (type == 0x12) prelogin();
                else if (type == 0x10) login(m);
                else if (type == 0x01) batch(Encoding.Unicode.GetString(m, BitConverter.ToInt32(m, 0), m.Length - BitConverter.ToInt32(m, 0)));
                else error(50000, "unsupported request " + type);
                flush();
            }
        }
        catch (IOException) { }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    bool fill(byte[] b)
    {
        int n = 0, k;
        while (n < b.Length && (k = io.Read(b, n, b.Length - n)) > 0) n += k;
        return n == b.Length;
    }

    // 按协商的包大小切包, 最后一包带EOM
    void flush()
    {
        byte[] all = buf.ToArray();
        buf.SetLength(0);
        int max = packetsize - 8, id = 1;
        for (int at = 0; at < all.Length || at == 0; at += max)
        {
            int n = Math.Min(max, all.Length - at);
            bool last = at + n >= all.Length;
            io.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 });
            io.Write(all, at, n);
            if (last) break;
        }
        io.Flush();
    }

    void prelogin()
    {
        // VERSION, ENCRYPTION = 2 (不支持), INSTOPT, MARS
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
            15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
    }

    static string field(byte[] m, int at)
    {
        return Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
    }

    void login(byte[] m)
    {
        packetsize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
        user = field(m, 40);
        byte[] p = new byte[BitConverter.ToUInt16(m, 46) * 2];
        for (int i = 0; i < p.Length; i++)
        {
            int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
            p[i] = (byte)((b << 4 | b >> 4) & 0xFF);
        }
        pwd = Encoding.Unicode.GetString(p);
        string dbname = field(m, 68);
        try
        {
            db = connect(user, pwd, dbname == "" ? "master" : dbname);
        }
        catch (loginfailed e)
        {
            error(18456, e.Message);
            done(2, 0);
            return;
        }
        // LOGINACK: TDS 7.4
        byte[] prog = Encoding.Unicode.GetBytes("sqlserver stand-in");
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + prog.Length));
        w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(prog.Length / 2) });
        w.Write(prog);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        envchange(1, db.Database, "master");
        envchange(4, packetsize.ToString(), "4096");
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
        done(0, 0);
    }

    void envchange(byte type, string now, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + 2 * (now.Length + old.Length)));
        w.Write(type);
        bvarchar(now);
        bvarchar(old);
    }

    void bvarchar(string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    void done(ushort status, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0xC1);
        w.Write(count);
    }

    void error(int number, string text)
    {
        byte[] msg = Encoding.Unicode.GetBytes(text), srv = Encoding.Unicode.GetBytes(Environment.MachineName);
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length + 1 + srv.Length + 1 + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write((byte)(number == 18456 ? 14 : 16));
        w.Write((ushort)text.Length);
        w.Write(msg);
        w.Write((byte)(srv.Length / 2));
        w.Write(srv);
        w.Write((byte)0);
        w.Write(0);
    }

    NpgsqlConnection connect(string login, string password, string database)
    {
        var cs = new NpgsqlConnectionStringBuilder(pgbase)
        {
            Username = login, Password = password, Database = database, SearchPath = "dbo,sys,public", Pooling = false
        };
        var c = new NpgsqlConnection(cs.ConnectionString);
        try
        {
            c.Open();
        }
        catch (Exception e) when (e is NpgsqlException || e is ArgumentException)
        {
            c.Dispose();
            throw new loginfailed(login);
        }
        return c;
    }

    void batch(string sql)
    {
        var po = Regex.Match(sql, @"^\s*set\s+parseonly\s+(on|off)\s*;?\s*$", ic);
        if (po.Success)
        {
            parseonly = po.Groups[1].Value.ToLower() == "on";
            done(0, 0);
            return;
        }
        var tmps = new List<string>();
        try
        {
            if (parseonly)
            {
                // 只检查语法: 作为 PL/pgSQL 函数体编译, 然后回滚
                using var tx = db.BeginTransaction();
                // Parse-only here compiles the batch as a PL/pgSQL function body, so it checks
                // PostgreSQL syntax rather than T-SQL as SQL Server does, and the rollback
                // discards the function.
                new NpgsqlCommand("create function pg_temp.parseonly() returns void language plpgsql as $parseonly$begin\n"
                    + sql.Trim().TrimEnd(';') + ";\nend$parseonly$", db, tx).ExecuteNonQuery();
                tx.Rollback();
                done(0, 0);
                return;
            }
            var ex = Regex.Match(sql, @"^\s*exec(?:ute)?\s*\(\s*N?'((?:[^']|'')*)'\s*\)\s*;?\s*$", ic);
            if (ex.Success) sql = ex.Groups[1].Value.Replace("''", "'");
            var proc = Regex.Match(sql, @"^\s*(exec(?:ute)?\s+)?([\w.]+)\s*;?\s*$", ic);
            if (proc.Success && (proc.Groups[1].Success || scalar("select to_regproc(@n) is not null", proc.Groups[2].Value) is true))
            {
                sql = "select * from " + proc.Groups[2].Value + "()";
            }
            // @@servername yields PostgreSQL's cluster_name setting in this stub, not the SQL
            // Server instance name.
            sql = Regex.Replace(sql, "@@servername", "current_setting('cluster_name')", ic);
            sql = Regex.Replace(sql, "@@version", "version()", ic);
            sql = remote(sql, tmps);
            using var cmd = new NpgsqlCommand(sql, db);
            using var r = cmd.ExecuteReader();
            do
            {
                if (r.FieldCount > 0) results(r);
            } while (r.NextResult());
            done(0x10, Math.Max(r.RecordsAffected, 0));
        }
        catch (loginfailed e)
        {
            error(18456, e.Message);
            done(2, 0);
        }
        catch (Exception e)
        {
            // Every batch failure is reported as error 50000 with PostgreSQL's message text,
            // unlike SQL Server, which sends its own number for each error.
            error(50000, e is PostgresException p ? p.MessageText : e.Message);
            done(2, 0);
        }
        finally
        {
            foreach (string t in tmps) new NpgsqlCommand("drop table if exists " + t, db).ExecuteNonQuery();
        }
    }

    object scalar(string sql, string value)
    {
        using var cmd = new NpgsqlCommand(sql, db);
        cmd.Parameters.AddWithValue("n", value);
        return cmd.ExecuteScalar();
    }

    // 别的库的对象: 用给出的登录读进会话的临时表, 批处理改读临时表
    string remote(string sql, List<string> tmps)
    {
        var read = new Dictionary<string, string>();
        // OPENDATASOURCE names and three-part names are served by copying the whole source object
        // into a session temp table before the batch runs, so the batch reads a snapshot, not the
        // live rows that SQL Server would query.
        sql = Regex.Replace(sql, @"opendatasource\s*\(\s*N?'(?:[^']|'')*'\s*,\s*N?'((?:[^']|'')*)'\s*\)\s*\.\s*(\w+)\s*\.\s*(\w*)\s*\.\s*(\w+)", m =>
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = m.Groups[1].Value.Replace("''", "'") };
            string login = cs.TryGetValue("User ID", out object u) ? u.ToString() : "";
            string password = cs.TryGetValue("Password", out object p) ? p.ToString() : "";
            return pull(read, tmps, login, password, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value);
        }, ic);
        var dbs = new List<string>();
        using (var r = new NpgsqlCommand("select datname from pg_database", db).ExecuteReader())
        {
            while (r.Read()) dbs.Add(r.GetString(0));
        }
        return Regex.Replace(sql, @"(?<![\w.])(\w+)\.(dbo|sys|)\.(\w+)(?![\w.])", m =>
        {
            string name = dbs.Find(d => string.Equals(d, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            return name == null ? m.Value : pull(read, tmps, user, pwd, name, m.Groups[2].Value, m.Groups[3].Value);
        }, ic);
    }

    string pull(Dictionary<string, string> read, List<string> tmps, string login, string password, string database, string owner, string name)
    {
        string key = login + "\n" + password + "\n" + database + "\n" + owner.ToLower() + "\n" + name.ToLower();
        if (read.TryGetValue(key, out string tmp)) return tmp;
        tmp = "stub_remote_" + ++tmpcount;
        using var src = connect(login, password, database);
        using var r = new NpgsqlCommand("select * from " + (owner.ToLower() == "sys" ? "sys." : "") + name, src).ExecuteReader();
        var cols = new List<string>();
        for (int i = 0; i < r.FieldCount; i++) cols.Add("\"" + r.GetName(i).Replace("\"", "\"\"") + "\" " + r.GetDataTypeName(i));
        new NpgsqlCommand("create temp table " + tmp + " (" + string.Join(", ", cols) + ")", db).ExecuteNonQuery();
        tmps.Add(tmp);
        using (var copy = db.BeginBinaryImport("copy " + tmp + " from stdin (format binary)"))
        {
            while (r.Read())
            {
                copy.StartRow();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    if (r.IsDBNull(i)) copy.WriteNull(); else copy.Write(r.GetValue(i), r.GetDataTypeName(i));
                }
            }
            copy.Complete();
        }
        read[key] = tmp;
        return tmp;
    }

    // 整数用 INTN, 其余都作 NVARCHAR(max) 文本
    void results(NpgsqlDataReader r)
    {
        int n = r.FieldCount;
        var size = new int[n];
        w.Write((byte)0x81);
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            Type t = r.GetFieldType(i);
            // smallint is sent as a 4-byte INTN here, where SQL Server sends a 2-byte value, so
            // clients read it as int.
            size[i] = t == typeof(long) ? 8 : t == typeof(int) || t == typeof(short) ? 4 : 0;
            w.Write(0);
            w.Write((ushort)1);
            if (size[i] > 0) w.Write(new byte[] { 0x26, (byte)size[i] });
            else w.Write(new byte[] { 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 });
            bvarchar(r.GetName(i));
        }
        long rows = 0;
        while (r.Read())
        {
            rows++;
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++)
            {
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                if (size[i] == 8) { w.Write((byte)(v == null ? 0 : 8)); if (v != null) w.Write(Convert.ToInt64(v)); }
                else if (size[i] == 4) { w.Write((byte)(v == null ? 0 : 4)); if (v != null) w.Write(Convert.ToInt32(v)); }
                else if (v == null) w.Write(ulong.MaxValue);
                else
                {
                    byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.Write((long)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
            }
        }
        done(0x11, rows);
    }
}
