// Part of the SQL Server stand-in (see Program.cs): the TDS 7.4 messages, tokens and data types
// that Mono's System.Data.SqlClient sends and reads, read from and written to the client's socket.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// The type of a column, a parameter or an output value, as TDS describes it (TYPE_INFO).
    /// </summary>
    class TdsType
    {
        /// <summary>
        /// Holds the TDS type descriptions and the codecs between socket bytes and .NET values.
        /// TdsReader walks one client message, and TdsType reads and writes TYPE_INFO and values
        /// with it. TdsWriter collects answer tokens in a buffer that Send cuts into packets,
        /// sending early once more than eight packets' worth have piled up.
        /// </summary>
        public const byte Guid = 0x24, IntN = 0x26, Date = 0x28, Time = 0x29, DateTime2 = 0x2A, DateTimeOffset = 0x2B,
            BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FloatN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F,
            Image = 0x22, Text = 0x23, NText = 0x63, VarBinary = 0xA5, VarChar = 0xA7, Binary = 0xAD, Char = 0xAF,
            NVarChar = 0xE7, NChar = 0xEF, Xml = 0xF1;

        /// <summary>The collation that the stand-in announces: Chinese (LCID 0x0804), code page 936.</summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        public static readonly Encoding Ansi = Encoding.GetEncoding(936);

        public byte Type;
        public int Length;            // the byte length of fixed types, the maximum length of the others
        public byte Precision, Scale;
        public byte[] TypeCollation = Collation;

        public TdsType(byte type, int length = 0, byte precision = 0, byte scale = 0)
        {
            Type = type; Length = length; Precision = precision; Scale = scale;
        }

        public static TdsType Int(int length) { return new TdsType(IntN, length); }
        public static TdsType NVarCharOf(int chars) { return new TdsType(NVarChar, chars > 4000 ? 0xFFFF : 8000); }

        bool UShortLength { get { return Type == VarBinary || Type == Binary || Type == VarChar || Type == Char || Type == NVarChar || Type == NChar; } }
        bool LongLength { get { return Type == Image || Type == Text || Type == NText; } }
        bool HasCollation { get { return Type == VarChar || Type == Char || Type == NVarChar || Type == NChar || Type == Text || Type == NText; } }
        bool Plp { get { return Type == Xml || (UShortLength && Length == 0xFFFF); } }

        public static TdsType Read(TdsReader r)
        {
            var t = new TdsType(r.Byte());
            switch (t.Type)
            {
                case Guid: case IntN: case BitN: case FloatN: case MoneyN: case DateTimeN:
                    t.Length = r.Byte(); break;
                case DecimalN: case NumericN:
                    t.Length = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case Date: break;
                case Time: case DateTime2: case DateTimeOffset:
                    t.Scale = r.Byte(); break;
                case Xml:
                    // Typed xml, which SQL Server accepts with a schema collection, is rejected
                    // here.
                    if (r.Byte() != 0) throw new NotSupportedException("typed xml parameters");
                    break;
                default:
                    if (t.UShortLength) t.Length = r.UShort();
                    else if (t.LongLength) t.Length = r.Int();
                    else throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2"));
                    break;
            }
            if (t.HasCollation) t.TypeCollation = r.Bytes(5);
            return t;
        }

        /// <summary>TYPE_INFO; a column of text, ntext or image also names its table.</summary>
        public void Write(TdsWriter w, bool column)
        {
            w.Byte(Type);
            switch (Type)
            {
                case DecimalN: case NumericN: w.Byte((byte)Length); w.Byte(Precision); w.Byte(Scale); break;
                case Time: case DateTime2: case DateTimeOffset: w.Byte(Scale); break;
                case Date: break;
                case Xml: w.Byte(0); break;
                default:
                    if (UShortLength) w.UShort(Length);
                    else if (LongLength) w.Int(Length);
                    else w.Byte((byte)Length);
                    break;
            }
            if (HasCollation) w.Raw(TypeCollation);
            // A text, ntext or image column always names one table part "t", not the table the
            // value came from.
            if (column && LongLength) { w.Byte(1); w.UsVarChar("t"); }
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1), Base0001 = new DateTime(1, 1, 1);

        /// <summary>A value of this type; DBNull.Value for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            if (Plp) return ReadPlp(r);
            if (LongLength)
            {
                int n = r.Int();
                return n < 0 ? DBNull.Value : Decode(r.Bytes(n));
            }
            if (UShortLength)
            {
                int n = r.UShort();
                return n == 0xFFFF ? DBNull.Value : Decode(r.Bytes(n));
            }
            int len = r.Byte();
            if (len == 0) return DBNull.Value;
            byte[] b = r.Bytes(len);
            switch (Type)
            {
                case IntN:
                    return len == 1 ? (object)b[0] : len == 2 ? (object)BitConverter.ToInt16(b, 0) : len == 4 ? (object)BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case BitN: return b[0] != 0;
                case FloatN: return len == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case Guid: return new Guid(b);
                case MoneyN:
                    long m = len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                    return m / 10000m;
                case DateTimeN:
                    if (len == 4) return Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                case DecimalN: case NumericN:
                    var data = new int[4];
                    for (int i = 1; i < len; i++) data[(i - 1) / 4] |= b[i] << (8 * ((i - 1) % 4));
                    return new SqlDecimal(Precision, Scale, b[0] == 1, data).Value;
                case Date: return Base0001.AddDays(b[0] | b[1] << 8 | b[2] << 16);
                case Time: return new TimeSpan(TimeTicks(b, len));
                case DateTime2:
                    int d = len - 3;
                    return Base0001.AddDays(b[d] | b[d + 1] << 8 | b[d + 2] << 16).AddTicks(TimeTicks(b, d));
                case DateTimeOffset:
                    int o = len - 5;
                    return Base0001.AddDays(b[o] | b[o + 1] << 8 | b[o + 2] << 16).AddTicks(TimeTicks(b, o)).AddMinutes(BitConverter.ToInt16(b, o + 3));
            }
            throw new NotSupportedException("TDS type 0x" + Type.ToString("X2"));
        }

        long TimeTicks(byte[] b, int n)
        {
            long v = 0;
            for (int i = n - 1; i >= 0; i--) v = v << 8 | b[i];
            for (int s = Scale; s < 7; s++) v *= 10;
            return v;
        }

        object ReadPlp(TdsReader r)
        {
            if (r.ULong() == ulong.MaxValue) return DBNull.Value;
            var data = new MemoryStream();
            for (int n = r.Int(); n > 0; n = r.Int()) data.Write(r.Bytes(n), 0, n);
            return Decode(data.ToArray());
        }

        object Decode(byte[] b)
        {
            if (Type == VarChar || Type == Char || Type == Text) return Ansi.GetString(b);
            if (Type == Xml) return Encoding.Unicode.GetString(b).TrimStart('\uFEFF');     // SqlClient sends a byte order mark
            if (Type == NVarChar || Type == NChar || Type == NText) return Encoding.Unicode.GetString(b);
            return b;
        }

        /// <summary>Writes a value of this type; the value may come as another .NET type
        /// (a user variable of MariaDB, say) and is converted.</summary>
        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (Plp)
            {
                if (isNull) { w.ULong(ulong.MaxValue); return; }
                byte[] b = Encode(v);
                w.ULong((ulong)b.Length);
                if (b.Length > 0) { w.Int(b.Length); w.Raw(b); }
                w.Int(0);
                return;
            }
            if (LongLength)
            {
                if (isNull) { w.Byte(0); return; }
                byte[] b = Encode(v);
                // The text pointer and timestamp are all zero bytes, where SQL Server sends a real
                // pointer to the value.
                w.Byte(16); w.Raw(new byte[16]); w.Raw(new byte[8]);
                w.Int(b.Length); w.Raw(b);
                return;
            }
            if (UShortLength)
            {
                if (isNull) { w.UShort(0xFFFF); return; }
                byte[] b = Encode(v);
                w.UShort(b.Length); w.Raw(b);
                return;
            }
            if (isNull) { w.Byte(0); return; }
            var c = CultureInfo.InvariantCulture;
            switch (Type)
            {
                case IntN:
                    long l = v is string ? long.Parse((string)v, c) : v is bool ? ((bool)v ? 1 : 0) : Convert.ToInt64(v is ulong ? (long)(ulong)v : v, c);
                    w.Byte((byte)Length);
                    for (int i = 0; i < Length; i++) w.Byte((byte)(l >> (8 * i)));
                    return;
                case BitN:
                    bool bit = v is bool ? (bool)v : v is string ? ((string)v != "0" && (string)v != "") : Convert.ToDecimal(v is ulong ? (decimal)(ulong)v : v, c) != 0;
                    w.Byte(1); w.Byte((byte)(bit ? 1 : 0));
                    return;
                case FloatN:
                    double f = Convert.ToDouble(v, c);
                    w.Byte((byte)Length);
                    w.Raw(Length == 4 ? BitConverter.GetBytes((float)f) : BitConverter.GetBytes(f));
                    return;
                case Guid:
                    var g = v is Guid ? (Guid)v : v is byte[] && ((byte[])v).Length == 16 ? new Guid((byte[])v)
                        : System.Guid.Parse(v is byte[] ? Encoding.ASCII.GetString((byte[])v) : v.ToString());
                    w.Byte(16); w.Raw(g.ToByteArray());
                    return;
                case DecimalN: case NumericN:
                    var dec = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v, c)), Precision, Scale);
                    w.Byte(17); w.Byte((byte)(dec.IsPositive ? 1 : 0));
                    foreach (int part in dec.Data) w.Int(part);
                    return;
                case MoneyN:
                    long money = (long)Math.Round(Convert.ToDecimal(v, c) * 10000m);
                    w.Byte((byte)Length);
                    if (Length == 4) w.Int((int)money); else { w.Int((int)(money >> 32)); w.Int((int)money); }
                    return;
                case DateTimeN:
                    var dt = ToDateTime(v);
                    if (Length == 4)
                    {
                        // The cast truncates the minutes, so 10:30:45 goes out as 10:30, where SQL
                        // Server's smalldatetime rounds to the nearest minute, 10:31.
                        w.Byte(4); w.UShort((int)(dt - Base1900).TotalDays); w.UShort((int)dt.TimeOfDay.TotalMinutes);
                        return;
                    }
                    int days = (int)Math.Floor((dt - Base1900).TotalDays);
                    long ticks300 = (long)Math.Round((dt - Base1900.AddDays(days)).Ticks / 100000.0 * 3.0);
                    if (ticks300 >= 25920000) { days++; ticks300 = 0; }
                    w.Byte(8); w.Int(days); w.Int((int)ticks300);
                    return;
                case Date: case DateTime2: case Time: case DateTimeOffset:
                    WriteNewDateTime(w, v);
                    return;
            }
            throw new NotSupportedException("TDS type 0x" + Type.ToString("X2"));
        }

        void WriteNewDateTime(TdsWriter w, object v)
        {
            int timeLen = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
            DateTime dt = Type == Time ? Base0001 + (v is TimeSpan ? (TimeSpan)v : ToDateTime(v).TimeOfDay) : ToDateTime(v);
            long t = dt.TimeOfDay.Ticks;
            for (int s = Scale; s < 7; s++) t /= 10;
            int day = (int)(dt.Date - Base0001).TotalDays;
            int len = (Type == Date ? 0 : timeLen) + (Type == Time ? 0 : 3) + (Type == DateTimeOffset ? 2 : 0);
            w.Byte((byte)len);
            if (Type != Date) for (int i = 0; i < timeLen; i++) w.Byte((byte)(t >> (8 * i)));
            if (Type != Time) { w.Byte((byte)day); w.Byte((byte)(day >> 8)); w.Byte((byte)(day >> 16)); }
            // The offset is always zero minutes, unlike SQL Server, which sends the value's stored
            // offset.
            if (Type == DateTimeOffset) w.UShort(0);
        }

        static DateTime ToDateTime(object v)
        {
            if (v is DateTime) return (DateTime)v;
            if (v is byte[]) v = Encoding.ASCII.GetString((byte[])v);
            return DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
        }

        byte[] Encode(object v)
        {
            if (Type == VarBinary || Type == Binary || Type == Image)
                return v is byte[] ? (byte[])v : v is Guid ? ((Guid)v).ToByteArray() : Encoding.UTF8.GetBytes(AsText(v));
            return (Type == VarChar || Type == Char || Type == Text ? Ansi : Encoding.Unicode).GetBytes(AsText(v));
        }

        static string AsText(object v)
        {
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "1" : "0";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Reads the payload of one client message.
    /// </summary>
    class TdsReader
    {
        readonly byte[] data;
        public int Position;

        public TdsReader(byte[] data) { this.data = data; }

        public bool More { get { return Position < data.Length; } }
        public byte Peek { get { return data[Position]; } }
        public byte Byte() { return data[Position++]; }
        public int UShort() { int v = data[Position] | data[Position + 1] << 8; Position += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
        public ulong ULong() { ulong v = BitConverter.ToUInt64(data, Position); Position += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(data, Position, b, 0, n); Position += n; return b; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(data, Position, 2 * n); Position += 2 * n; return s; }
        public string BVarChar() { return Chars(Byte()); }

        /// <summary>ALL_HEADERS, which a batch, an RPC and a transaction request begin with.</summary>
        public void SkipAllHeaders() { Position += BitConverter.ToInt32(data, Position); }
    }

    /// <summary>
    /// Writes the tokens of an answer and sends them as packets of the agreed size; a long answer
    /// goes out while it is written.
    /// </summary>
    class TdsWriter
    {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        const byte Reply = 0x04;

        readonly Stream stream;
        MemoryStream buffer = new MemoryStream();
        public int PacketSize = 4096;
        byte packetId = 1;

        public TdsWriter(Stream stream) { this.stream = stream; }

        public void Byte(byte b) { buffer.WriteByte(b); }
        public void Raw(byte[] b) { buffer.Write(b, 0, b.Length); }
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) { Raw(BitConverter.GetBytes(v)); }
        public void ULong(ulong v) { Raw(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { Byte((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

        public void DoneToken(byte token, int status, int curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); ULong((ulong)count);
            if (buffer.Length > 8 * PacketSize) Send(false);
        }

        /// <summary>A token whose USHORT length follows its type byte.</summary>
        public void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter(null);
            body(inner);
            Byte(token); UShort((int)inner.buffer.Length); Raw(inner.buffer.ToArray());
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Sized(0xE3, w => { w.Byte(type); w.Byte((byte)newValue.Length); w.Raw(newValue); w.Byte((byte)oldValue.Length); w.Raw(oldValue); });
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Sized(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
        }

        public void Error(int number, string message, string procedure)
        {
            Sized(0xAA, w =>
            {
                w.Int(number); w.Byte(1); w.Byte(16);
                w.UsVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
                w.BVarChar("SqlServer"); w.BVarChar(procedure ?? ""); w.Int(1);
            });
        }

        public void ColumnMetadata(IList<KeyValuePair<string, TdsType>> columns)
        {
            Byte(0x81); UShort(columns.Count);
            foreach (var c in columns)
            {
                // Every column is announced as nullable with user type 0, whatever the real column
                // allows.
                Int(0); UShort(0x0001 | 0x0008);      // user type; nullable, updateable unknown
                c.Value.Write(this, true);
                BVarChar(c.Key.Length > 128 ? c.Key.Substring(0, 128) : c.Key);
            }
        }

        public void Row(IList<KeyValuePair<string, TdsType>> columns, object[] values)
        {
            long start = buffer.Length;
            try
            {
                Byte(0xD1);
                for (int i = 0; i < columns.Count; i++) columns[i].Value.WriteValue(this, values[i]);
            }
            catch
            {
                buffer.SetLength(start);
                throw;
            }
            if (buffer.Length > 8 * PacketSize) Send(false);
        }

        /// <summary>Sends the full packets written so far, and the rest too at the end of the answer.</summary>
        public void Send(bool last)
        {
            byte[] all = buffer.ToArray();
            int max = PacketSize - 8, pos = 0;
            while (true)
            {
                if (!last && all.Length - pos <= max) break;
                int n = Math.Min(max, all.Length - pos);
                bool eom = last && pos + n == all.Length;
                // The SPID bytes are always zero, where SQL Server puts the session's id in each
                // packet header.
                var header = new byte[] { Reply, (byte)(eom ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, packetId++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(all, pos, n);
                pos += n;
                if (eom) break;
            }
            buffer = new MemoryStream();
            buffer.Write(all, pos, all.Length - pos);
            if (last) { stream.Flush(); packetId = 1; }
        }
    }
}
