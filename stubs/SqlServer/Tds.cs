// A stand-in for Microsoft SQL Server, for tests and the example only.
// TDS packets, the tokens the stand-in sends, and reading of the client's messages.
using System.Text;

namespace SqlServerStandIn;

static class PacketType
{
    public const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
}

static class DoneStatus
{
    public const ushort Final = 0x00, More = 0x01, Error = 0x02, Count = 0x10;
}

/// <summary>Splits messages into TDS packets and puts received packets back together.</summary>
sealed class PacketStream
{
    readonly Stream stream;
    readonly ushort spid;
    public int PacketSize = 4096;

    public PacketStream(Stream stream, ushort spid)
    {
        this.stream = stream;
        this.spid = spid;
    }

    /// <summary>Reads one whole message (all packets up to end-of-message); null when the client has gone.</summary>
    public (byte Type, byte[] Data)? ReadMessage()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return null;
            int length = header[2] << 8 | header[3];
            var body = new byte[length - 8];
            if (!ReadExactly(body)) return null;
            data.Write(body);
            // Status bit 0x01 is end of message. Bit 0x08 (reset connection, sent by the
            // connection pool) needs nothing here: the stand-in keeps no session state.
            if ((header[1] & 0x01) != 0) return (header[0], data.ToArray());
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        try
        {
            stream.ReadExactly(buffer);
            return true;
        }
        catch (EndOfStreamException)
        {
            return false;
        }
    }

    public void WriteMessage(byte type, byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int count = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + count >= data.Length;
            int length = count + 8;
            stream.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length,
                                      (byte)(spid >> 8), (byte)spid, packetId++, 0 });
            stream.Write(data, offset, count);
            offset += count;
        } while (offset < data.Length);
        stream.Flush();
    }
}

/// <summary>Builds the body of a tabular-result message, token by token (little-endian).</summary>
sealed class TokenWriter
{
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with its flags, then sort id 52.
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    const string ServerName = "SqlServerStandIn";

    readonly MemoryStream buffer = new();
    readonly BinaryWriter w;

    public TokenWriter() { w = new BinaryWriter(buffer); }

    public byte[] ToArray() => buffer.ToArray();
    public void Byte(byte value) => w.Write(value);
    public void UShort(ushort value) => w.Write(value);
    public void Int(int value) => w.Write(value);
    public void UInt(uint value) => w.Write(value);
    public void Long(long value) => w.Write(value);
    public void ULong(ulong value) => w.Write(value);
    public void Double(double value) => w.Write(value);
    public void Bytes(byte[] value) => w.Write(value);

    /// <summary>B_VARCHAR: length in characters as one byte, then UTF-16.</summary>
    public void BVarChar(string s)
    {
        if (s.Length > 255) s = s.Substring(0, 255);
        Byte((byte)s.Length);
        Bytes(Encoding.Unicode.GetBytes(s));
    }

    /// <summary>US_VARCHAR: length in characters as two bytes, then UTF-16.</summary>
    public void UsVarChar(string s)
    {
        if (s.Length > 65535) s = s.Substring(0, 65535);
        UShort((ushort)s.Length);
        Bytes(Encoding.Unicode.GetBytes(s));
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        Byte(0xE3);
        UShort((ushort)(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length));
        Byte(type);
        BVarChar(newValue);
        BVarChar(oldValue);
    }

    public void EnvChangeCollation()
    {
        Byte(0xE3);
        UShort((ushort)(1 + 1 + Collation.Length + 1));
        Byte(7);
        Byte((byte)Collation.Length);
        Bytes(Collation);
        Byte(0);
    }

    public void LoginAck()
    {
        const string progName = "Microsoft SQL Server";
        Byte(0xAD);
        UShort((ushort)(1 + 4 + 1 + 2 * progName.Length + 4));
        Byte(1);                                   // interface: SQL_TSQL
        Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4, high byte first
        BVarChar(progName);
        Bytes(new byte[] { 15, 0, 0x07, 0xD0 });   // server version 15.0.2000
    }

    public void Done(byte token, ushort status, ushort curCmd, long rowCount)
    {
        Byte(token);
        UShort(status);
        UShort(curCmd);
        Long(rowCount);
    }

    public void ReturnStatus(int value)
    {
        Byte(0x79);
        Int(value);
    }

    public void Error(int number, byte severity, string message)
    {
        Byte(0xAA);
        UShort((ushort)(4 + 1 + 1 + 2 + 2 * Math.Min(message.Length, 65535) + 1 + 2 * ServerName.Length + 1 + 4));
        Int(number);
        Byte(1);        // state
        Byte(severity); // class
        UsVarChar(message);
        BVarChar(ServerName);
        BVarChar("");   // procedure name
        Int(1);         // line number
    }
}

/// <summary>Reads the fields of a client message (little-endian unless said otherwise).</summary>
sealed class PayloadReader
{
    readonly byte[] data;
    public int Position;

    public PayloadReader(byte[] data, int position = 0)
    {
        this.data = data;
        Position = position;
    }

    public bool AtEnd => Position >= data.Length;
    public byte Byte() => data[Position++];
    public ushort UShort() { var v = BitConverter.ToUInt16(data, Position); Position += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
    public uint UInt() { var v = BitConverter.ToUInt32(data, Position); Position += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
    public ulong ULong() { var v = BitConverter.ToUInt64(data, Position); Position += 8; return v; }
    public byte[] Bytes(int count) { var v = data.AsSpan(Position, count).ToArray(); Position += count; return v; }
    public string Unicode(int chars) { var v = Encoding.Unicode.GetString(data, Position, 2 * chars); Position += 2 * chars; return v; }
    public string BVarChar() => Unicode(Byte());

    /// <summary>Skips ALL_HEADERS, which starts SQL batch and RPC messages.</summary>
    public void SkipAllHeaders() => Position += BitConverter.ToInt32(data, Position);

    /// <summary>Reads TYPE_INFO and the value of one RPC parameter, for the types SqlClient's
    /// AddWithValue sends for strings, numbers and dates. A null value gives null.</summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            case 0x6F: // DATETIMN
            {
                Byte(); // maximum length
                int length = Byte();
                if (length == 0) return null;
                if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8));
                if (type == 0x6F)
                {
                    var day0 = new DateTime(1900, 1, 1);
                    if (length == 4) { int days = UShort(); return day0.AddDays(days).AddMinutes(UShort()); }
                    int d = Int();
                    return day0.AddDays(d).AddMilliseconds(Math.Round(UInt() * 10 / 3.0));
                }
                if (type == 0x68) return Byte() != 0;
                return length switch { 1 => (long)Byte(), 2 => (long)BitConverter.ToInt16(Bytes(2)), 4 => (long)Int(), _ => Long() };
            }
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
            {
                Byte();  // maximum length
                Byte();  // precision
                byte scale = Byte();
                int length = Byte();
                if (length == 0) return null;
                bool positive = Byte() == 1;
                var magnitude = new byte[16];
                Array.Copy(Bytes(length - 1), magnitude, length - 1);
                return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4),
                                   BitConverter.ToInt32(magnitude, 8), !positive, scale);
            }
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // VARCHAR
            case 0xAF: // CHAR
            {
                ushort maxLength = UShort();
                Bytes(5); // collation
                byte[] bytes;
                if (maxLength == 0xFFFF)
                {
                    bytes = Plp();
                }
                else
                {
                    ushort length = UShort();
                    bytes = length == 0xFFFF ? null : Bytes(length);
                }
                if (bytes == null) return null;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0x63: // NTEXT (SqlClient sends long command texts this way)
            {
                Int();    // maximum length
                Bytes(5); // collation
                int length = Int();
                return length == -1 ? null : Encoding.Unicode.GetString(Bytes(length));
            }
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    /// <summary>A partially length-prefixed value: total length, then chunks up to an empty one.</summary>
    byte[] Plp()
    {
        if (ULong() == ulong.MaxValue) return null;
        var bytes = new MemoryStream();
        for (uint chunk = UInt(); chunk != 0; chunk = UInt()) bytes.Write(Bytes((int)chunk));
        return bytes.ToArray();
    }
}
