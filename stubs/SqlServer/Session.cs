// A stand-in for Microsoft SQL Server, for tests and the example only.
// One client connection: pre-login, login, then SQL batches and sp_executesql calls,
// each run against the SQLite file of the database named in the login.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

/// <summary>
/// Handles one client connection in sequence: a pre-login without encryption, then a login that
/// opens the SQLite file of the named database, then SQL batches and sp_executesql calls answered
/// with TDS token streams built from SQLite results. Unlike SQL Server, result column types come
/// from SQLite's declared types or from the stored values themselves.
/// </summary>
sealed class Session
{
    // One lock per database file: statements of different connections never run at once,
    // so SQLite never reports a busy database.
    static readonly Dictionary<string, object> DatabaseLocks = new();

    const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
    const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

    readonly TcpClient client;
    readonly string dataFolder;
    readonly PacketStream packets;
    SqliteConnection db;
    object dbLock;

    public Session(TcpClient client, string dataFolder, ushort spid)
    {
        this.client = client;
        this.dataFolder = dataFolder;
        packets = new PacketStream(client.GetStream(), spid);
    }

    public void Run()
    {
        try
        {
            while (packets.ReadMessage() is { } message)
            {
                var (type, data) = message;
                switch (type)
                {
                    case PacketType.PreLogin: PreLogin(); break;
                    case PacketType.Login7: Login(data); break;
                    case PacketType.SqlBatch: SqlBatch(data); break;
                    case PacketType.Rpc: Rpc(data); break;
                    default: Console.Error.WriteLine($"stand-in: ignored message of type 0x{type:X2}"); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("stand-in: connection closed after " + e); }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    void PreLogin()
    {
        // Options: VERSION, ENCRYPTION (2 = not supported, so no TLS), INSTOPT, THREADID, MARS (off).
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        var body = new List<byte>();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            body.AddRange(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)values[i].Length });
            offset += values[i].Length;
        }
        body.Add(0xFF);
        foreach (byte[] value in values) body.AddRange(value);
        packets.WriteMessage(PacketType.TabularResult, body.ToArray());
    }

    /// <summary>
    /// Unlike SQL Server, the user name and password are never read, so any login succeeds. A
    /// database name with no file yet gets a new empty SQLite file instead of a login failure.
    /// </summary>
    void Login(byte[] data)
    {
        var login = new PayloadReader(data);
        login.Position = 8;
        int packetSize = Math.Clamp(login.Int(), 512, 32767);
        login.Position = 68; // ibDatabase, cchDatabase
        int dbOffset = login.UShort(), dbLength = login.UShort();
        login.Position = dbOffset;
        string database = login.Unicode(dbLength);
        if (database.Length == 0) database = "master";

        string fileName = database;
        foreach (char c in Path.GetInvalidFileNameChars()) fileName = fileName.Replace(c, '_');
        string path = Path.Combine(dataFolder, fileName + ".db");
        lock (DatabaseLocks)
        {
            if (!DatabaseLocks.TryGetValue(path, out dbLock)) DatabaseLocks[path] = dbLock = new object();
        }
        db?.Dispose();
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
        db.Open();

        var w = new TokenWriter();
        w.EnvChange(1, database, "master");
        w.EnvChangeCollation();
        w.EnvChange(2, "us_english", "");
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
        w.Done(TokenDone, DoneStatus.Final, 0, 0);
        packets.WriteMessage(PacketType.TabularResult, w.ToArray());
        packets.PacketSize = packetSize;
    }

    void SqlBatch(byte[] data)
    {
        var reader = new PayloadReader(data);
        reader.SkipAllHeaders();
        string sql = reader.Unicode((data.Length - reader.Position) / 2);
        var w = new TokenWriter();
        Execute(sql, new Dictionary<string, object>(), w, inProc: false);
        packets.WriteMessage(PacketType.TabularResult, w.ToArray());
    }

    void Rpc(byte[] data)
    {
        var reader = new PayloadReader(data);
        reader.SkipAllHeaders();
        int nameLength = reader.UShort();
        // A procedure given by ID is recognised only for 10 (sp_executesql). SQL Server also
        // accepts its other well-known procedure IDs.
        string procName = nameLength == 0xFFFF ? (reader.UShort() == 10 ? "sp_executesql" : "?") : reader.Unicode(nameLength);
        reader.UShort(); // option flags

        var w = new TokenWriter();
        if (!procName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)
            && !procName.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            // Only sp_executesql is run here, so every other stored procedure gets error 2812,
            // even one that exists on a real server.
            w.Error(2812, 16, $"Could not find stored procedure '{procName}'.");
            w.Done(TokenDoneProc, DoneStatus.Error, 0, 0);
            packets.WriteMessage(PacketType.TabularResult, w.ToArray());
            return;
        }

        // sp_executesql: the statement, the parameter declarations, then the parameters.
        string sql = null;
        var parameters = new Dictionary<string, object>();
        try
        {
            for (int index = 0; !reader.AtEnd; index++)
            {
                string name = reader.BVarChar();
                reader.Byte(); // status flags
                object value = reader.TypedValue();
                if (index == 0) sql = value as string;
                else if (index > 1) parameters[name] = value;
            }
        }
        catch (NotSupportedException e)
        {
            w.Error(50000, 16, e.Message);
            w.Done(TokenDoneProc, DoneStatus.Error, 0, 0);
            packets.WriteMessage(PacketType.TabularResult, w.ToArray());
            return;
        }
        bool ok = Execute(sql ?? "", parameters, w, inProc: true);
        w.ReturnStatus(ok ? 0 : -6);
        w.Done(TokenDoneProc, ok ? DoneStatus.Final : DoneStatus.Error, 0, 0);
        packets.WriteMessage(PacketType.TabularResult, w.ToArray());
    }

    // --- running a batch ------------------------------------------------------------------

    /// <summary>Runs the statements of a batch; stops at the first error, which becomes an
    /// ERROR token. In a batch the last DONE is the final one; in sp_executesql each statement
    /// ends with DONEINPROC and the caller adds DONEPROC. Returns false after an error.</summary>
    bool Execute(string sql, Dictionary<string, object> parameters, TokenWriter w, bool inProc)
    {
        var run = new BatchRun { W = w, InProc = inProc, Parameters = parameters };
        bool ok = true;
        // SQL Server runs statements from different sessions concurrently under its own row and
        // table locking. Here a long statement holds up every other session on the same file.
        lock (dbLock)
        {
            try
            {
                RunNodes(TSql.Parse(sql), run);
            }
            catch (Exception e) // SQLite's errors, and the parser's; the connection stays usable
            {
                run.FlushDone(more: true);
                // Every failure is reported as error 50000, severity 16, with SQLite's or the
                // parser's message rather than SQL Server's own error number. The rest of the
                // batch is skipped, whereas SQL Server continues after many statement-level
                // errors.
                w.Error(50000, 16, e.Message);
                if (!inProc) w.Done(TokenDone, DoneStatus.Error, 0, 0);
                ok = false;
            }
        }
        if (ok)
        {
            if (inProc) run.FlushDone(more: true);
            else if (run.HasPendingDone) run.FlushDone(more: false);
            else w.Done(TokenDone, DoneStatus.Final, 0, 0);
        }
        return ok;
    }

    sealed class BatchRun
    {
        public TokenWriter W;
        public bool InProc;
        public Dictionary<string, object> Parameters;
        public bool HasPendingDone;
        ushort status, curCmd;
        long rowCount;

        /// <summary>The DONE of a statement is held back until it is known whether more follows.</summary>
        public void StatementDone(ushort curCmd, long? rowCount)
        {
            FlushDone(more: true);
            HasPendingDone = true;
            this.curCmd = curCmd;
            this.rowCount = rowCount ?? 0;
            status = rowCount.HasValue ? DoneStatus.Count : (ushort)0;
        }

        public void FlushDone(bool more)
        {
            if (!HasPendingDone) return;
            W.Done(InProc ? TokenDoneInProc : TokenDone, (ushort)(status | (more ? DoneStatus.More : 0)), curCmd, rowCount);
            HasPendingDone = false;
        }
    }

    void RunNodes(List<Node> nodes, BatchRun run)
    {
        foreach (Node node in nodes)
        {
            if (node is IfExists cond)
            {
                using SqliteCommand cmd = Command("SELECT EXISTS (" + TSql.Rewrite(cond.Condition) + ")", run.Parameters);
                bool exists = Convert.ToInt64(cmd.ExecuteScalar()) != 0;
                RunNodes(exists != cond.Not ? cond.Then : cond.Else, run);
            }
            else
            {
                RunStatement(((Statement)node).Sql, run);
            }
        }
    }

    SqliteCommand Command(string sql, Dictionary<string, object> parameters)
    {
        SqliteCommand cmd = db.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (name, value) in parameters)
        {
            object bound = value switch
            {
                null => DBNull.Value,
                DateTime d => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                decimal m => (double)m,
                bool b => b ? 1L : 0L,
                _ => value,
            };
            cmd.Parameters.AddWithValue(name, bound);
        }
        return cmd;
    }

    void RunStatement(string sql, BatchRun run)
    {
        string truncated = TSql.TruncatedTable(sql);
        if (truncated != null)
        {
            // TRUNCATE TABLE empties the table and restarts its identity numbering.
            using (SqliteCommand delete = Command("DELETE FROM " + truncated, run.Parameters)) delete.ExecuteNonQuery();
            using SqliteCommand exists = Command("SELECT count(*) FROM sqlite_master WHERE name = 'sqlite_sequence'", run.Parameters);
            if (Convert.ToInt64(exists.ExecuteScalar()) > 0)
            {
                using SqliteCommand reset = Command("DELETE FROM sqlite_sequence WHERE name = @standin_table", new() { ["@standin_table"] = TSql.Unquote(truncated) });
                reset.ExecuteNonQuery();
            }
            run.StatementDone(0, null);
            return;
        }

        string firstWord = new string(sql.TrimStart().TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
        using SqliteCommand cmd = Command(TSql.Rewrite(sql), run.Parameters);
        using SqliteDataReader reader = cmd.ExecuteReader();
        if (reader.FieldCount == 0)
        {
            while (reader.Read()) { }
            ushort curCmd = firstWord switch { "INSERT" => CmdInsert, "UPDATE" => CmdUpdate, "DELETE" => CmdDelete, _ => (ushort)0 };
            run.StatementDone(curCmd, curCmd != 0 ? reader.RecordsAffected : null);
            return;
        }

        // Before the first Read: a column without a declared type then reports its first value's type.
        var typeNames = new string[reader.FieldCount];
        for (int i = 0; i < typeNames.Length; i++)
        {
            try { typeNames[i] = reader.GetDataTypeName(i).ToUpperInvariant(); }
            catch (InvalidOperationException) { typeNames[i] = "TEXT"; }
        }
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        List<Column> columns = Columns(reader, typeNames, rows);
        run.FlushDone(more: true);
        WriteResultSet(run.W, columns, rows);
        run.StatementDone(CmdSelect, rows.Count);
    }

    // --- result sets ----------------------------------------------------------------------

    enum Kind { Int, BigInt, DateTime, Decimal, Float, NVarChar }

    sealed record Column(string Name, Kind Kind, byte Precision = 0, byte Scale = 0);

    /// <summary>Column types follow the declared types; a column without one follows its values.</summary>
    List<Column> Columns(SqliteDataReader reader, string[] typeNames, List<object[]> rows)
    {
        var columns = new List<Column>();
        System.Data.DataTable schema = null;
        for (int i = 0; i < typeNames.Length; i++)
        {
            string type = typeNames[i];
            string name = reader.GetName(i);
            if (type.Contains("INT"))
            {
                bool fitsInt = rows.All(r => ToLong(r[i]) is not long v || (v >= int.MinValue && v <= int.MaxValue));
                columns.Add(new Column(name, type.Contains("BIGINT") || !fitsInt ? Kind.BigInt : Kind.Int));
            }
            else if (type.Contains("DATE") || type.Contains("TIME"))
                columns.Add(new Column(name, Kind.DateTime));
            else if (type.Contains("NUMERIC") || type.Contains("DECIMAL"))
            {
                schema ??= reader.GetSchemaTable();
                var (precision, scale) = DeclaredPrecision(schema.Rows[i]);
                columns.Add(new Column(name, Kind.Decimal, precision, scale));
            }
            else if (type.Contains("REAL") || type.Contains("FLOA") || type.Contains("DOUB"))
                columns.Add(new Column(name, Kind.Float));
            else
                columns.Add(new Column(name, Kind.NVarChar));
        }
        return columns;
    }

    /// <summary>Numeric(p,s) as declared in the table; SqliteDataReader only gives "Numeric".</summary>
    (byte, byte) DeclaredPrecision(System.Data.DataRow schemaRow)
    {
        byte precision = 18, scale = 0;
        if (schemaRow["BaseTableName"] is string table && schemaRow["BaseColumnName"] is string column
            && raw.sqlite3_table_column_metadata(db.Handle, null, table, column, out string declared, out _, out _, out _, out _) == 0)
        {
            var m = System.Text.RegularExpressions.Regex.Match(declared ?? "", @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
            if (m.Success)
            {
                precision = (byte)Math.Clamp(int.Parse(m.Groups[1].Value), 1, 38);
                scale = m.Groups[2].Success ? (byte)Math.Clamp(int.Parse(m.Groups[2].Value), 0, precision) : (byte)0;
            }
        }
        return (precision, scale);
    }

    static void WriteResultSet(TokenWriter w, List<Column> columns, List<object[]> rows)
    {
        w.Byte(0x81); // COLMETADATA
        w.UShort((ushort)columns.Count);
        foreach (Column c in columns)
        {
            w.UInt(0);      // user type
            w.UShort(0x01); // flags: nullable
            switch (c.Kind)
            {
                case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                // Always sends the 17-byte decimal form whatever the precision. SQL Server sizes
                // it by precision, as 5, 9, 13 or 17 bytes.
                case Kind.Decimal: w.Byte(0x6C); w.Byte(17); w.Byte(c.Precision); w.Byte(c.Scale); break;
                case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                // Every text column is described as nvarchar(max) regardless of the length
                // declared in the table, unlike SQL Server, which reports the declared type.
                default: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(TokenWriter.Collation); break; // nvarchar(max)
            }
            w.BVarChar(c.Name);
        }

        foreach (object[] row in rows)
        {
            w.Byte(0xD1); // ROW
            for (int i = 0; i < columns.Count; i++) WriteValue(w, columns[i], row[i]);
        }
    }

    static void WriteValue(TokenWriter w, Column c, object value)
    {
        switch (c.Kind)
        {
            case Kind.Int:
            case Kind.BigInt:
                if (ToLong(value) is not long l) { w.Byte(0); break; }
                if (c.Kind == Kind.Int) { w.Byte(4); w.Int((int)l); }
                else { w.Byte(8); w.Long(l); }
                break;
            case Kind.Float:
                if (ToDouble(value) is not double d) { w.Byte(0); break; }
                w.Byte(8);
                w.Double(d);
                break;
            case Kind.DateTime:
                if (ToDateTime(value) is not DateTime t) { w.Byte(0); break; }
                // Days since 1900-01-01, then the time of day in 1/300 seconds.
                var day0 = new DateTime(1900, 1, 1);
                int days = (t.Date - day0).Days;
                // The time of day is rounded to the nearest 1/300 second. A value within half a
                // tick of midnight rolls over to the next day, with ticks reset to 0.
                long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                w.Byte(8);
                w.Int(days);
                w.UInt((uint)ticks);
                break;
            case Kind.Decimal:
                if (ToDecimal(value) is not decimal m) { w.Byte(0); break; }
                // Sign byte (1 = positive), then the value times 10^scale as a 128-bit integer.
                decimal scaled = Math.Round(m, c.Scale, MidpointRounding.AwayFromZero);
                for (int s = 0; s < c.Scale; s++) scaled *= 10;
                int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(scaled)));
                w.Byte(17);
                w.Byte((byte)(scaled < 0 ? 0 : 1));
                w.Int(bits[0]);
                w.Int(bits[1]);
                w.Int(bits[2]);
                w.Int(0);
                break;
            default:
                string text = ToText(value);
                if (text == null) { w.ULong(ulong.MaxValue); break; } // PLP null
                byte[] bytes = Encoding.Unicode.GetBytes(text);
                w.ULong((ulong)bytes.Length);
                if (bytes.Length > 0) { w.UInt((uint)bytes.Length); w.Bytes(bytes); }
                w.UInt(0); // end of chunks
                break;
        }
    }

    // SQLite keeps whatever was written; these turn a stored value into the column's type.
    // An empty string reads as 0 or 1900-01-01, as SQL Server would have stored it;
    // anything else that does not convert reads as NULL.

    static long? ToLong(object v) => v switch
    {
        long l => l,
        double d => (long)Math.Truncate(d),
        string s when s.Trim().Length == 0 => 0,
        string s when long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long l) => l,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) => (long)Math.Truncate(d),
        _ => null,
    };

    static double? ToDouble(object v) => v switch
    {
        long l => l,
        double d => d,
        string s when s.Trim().Length == 0 => 0,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) => d,
        _ => null,
    };

    static decimal? ToDecimal(object v)
    {
        try
        {
            return v switch
            {
                long l => l,
                double d => (decimal)d,
                string s when s.Trim().Length == 0 => 0m,
                string s when decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal m) => m,
                _ => null,
            };
        }
        catch (OverflowException) { return null; }
    }

    static DateTime? ToDateTime(object v) => v switch
    {
        string s when s.Trim().Length == 0 => new DateTime(1900, 1, 1),
        string s when DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime t) => t,
        _ => null,
    };

    static string ToText(object v) => v switch
    {
        null => null,
        string s => s,
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        byte[] b => "0x" + Convert.ToHexString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };
}
