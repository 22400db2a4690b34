// A small stand-in for SQL Server, which can't be had here: a console program that listens on
// 127.0.0.1:1433 and speaks the part of TDS 7.4 that Mono's System.Data.SqlClient uses (prelogin
// without encryption, login, SQL batches, RPC calls of stored procedures and of sp_executesql,
// begin/commit/rollback of a transaction, attention). It holds no data and no procedure: it hands
// every call on to MariaDB (the port in MARIADB_PORT, user root, the database that the login names)
// through MySqlConnector, and answers as SqlClient expects:
// - A procedure "dbo.X", "[dbo].[X]" or "X" runs as MariaDB's procedure X. Its parameters are
//   matched by name (without "@", ignoring case): one that the code does not send is NULL; OUT and
//   INOUT parameters come back to the code's Output/InputOutput parameters; a last parameter
//   `OUT ReturnValue INT` is sent as the return status, which fills a ReturnValue parameter.
// - Every result set, in order. Column types, MariaDB -> SQL Server: INT, MEDIUMINT, YEAR -> int;
//   BIGINT of a table column -> bigint, BIGINT of an expression (COUNT(*), a+b, CAST(x AS INT),
//   a column of a UNION) -> int; SMALLINT -> smallint; TINYINT UNSIGNED -> tinyint; other TINYINT
//   -> smallint; TINYINT(1), BOOLEAN, BIT(1) -> bit; DECIMAL -> decimal; DOUBLE -> float; FLOAT ->
//   real; DATETIME, DATE, TIMESTAMP -> datetime; UUID and CHAR(36) -> uniqueidentifier (MariaDB
//   reports both alike); other CHAR, VARCHAR -> nvarchar; TEXT types -> ntext; BLOB types,
//   VARBINARY -> image, varbinary.
// - Rows affected as MariaDB counts them (for a procedure: the count that MariaDB reports for the
//   CALL), for ExecuteNonQuery; a MariaDB error (SIGNAL too) as an error of class 16 with
//   MariaDB's number and message, which SqlClient throws as SqlException.
// - VarChar, Char and Text parameters arrive in the code page of the announced collation (Chinese,
//   936); strings go back as nvarchar/ntext.
// - The text of a batch and of sp_executesql, and the string parameters of a procedure that carry
//   SQL (TSql.CarriesSql: Criteria, SortExpression, sqlstr, and Key of Pr_dnt_*), are translated
//   from the few T-SQL forms that the site's code uses (TSql.cs lists them).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace SqlServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("MARIADB_PORT") ?? "3306";
            Session.MariaDb = "Server=127.0.0.1;Port=" + port + ";User ID=root;AllowUserVariables=true;GuidFormat=None;" +
                              "ConvertZeroDateTime=true;TreatTinyAsBoolean=true;DefaultCommandTimeout=0;CharacterSet=utf8mb4";
            var listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433, MariaDB on port " + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection, with its own MariaDB connection.
    /// </summary>
    class Session
    {
        public static string MariaDb;
        const byte Batch = 0x01, Rpc = 0x03, Attention = 0x06, Login = 0x10, TransactionManager = 0x0E, PreLogin = 0x12;

        /// <summary>The IN/OUT/INOUT parameters of each procedure, by database and name.</summary>
        static readonly Dictionary<string, List<KeyValuePair<string, string>>> formals =
            new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        readonly TcpClient client;
        readonly Stream stream;
        readonly TdsWriter writer;
        MySqlConnection db;
        string database = "LMS";
        long transaction;

        public Session(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            writer = new TdsWriter(stream);
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = Read(out type, out status)) != null)
                {
                    // RESETCONNECTION (0x08, not 0x10 which keeps the transaction): the pool hands the connection on
                    if ((status & 0x08) != 0 && transaction != 0) Rollback();
                    switch (type)
                    {
                        case PreLogin: PreLoginAnswer(); break;
                        case Login: LoginAnswer(message); break;
                        case Batch: Run(() => RunBatch(message)); break;
                        case Rpc: Run(() => RunRpc(message)); break;
                        case TransactionManager: Run(() => RunTransaction(message)); break;
                        case Attention: writer.DoneToken(TdsWriter.Done, TdsWriter.DoneAttention, 0, 0); writer.Send(true); break;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("stand-in: " + e); }
            finally
            {
                if (db != null) db.Dispose();
                client.Close();
            }
        }

        /// <summary>One client message, its packets joined; null when the client has gone.</summary>
        byte[] Read(out byte type, out byte status)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            do
            {
                if (!Fill(header, 8)) return null;
                type = header[0];
                status |= header[1];
                var body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!Fill(body, body.Length)) return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        bool Fill(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) <= 0) return false;
            return true;
        }

        /// <summary>Runs one request; a MariaDB error ends its answer as SqlClient expects.</summary>
        void Run(Action request)
        {
            try
            {
                if (db.State != ConnectionState.Open) { db.Dispose(); Connect(); }
                request();
            }
            catch (MySqlException e)
            {
                Console.Error.WriteLine("MariaDB error " + e.Number + ": " + e.Message);
                writer.Error(e.Number, e.Message, null);
                writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            }
            catch (Exception e) when (!(e is IOException))
            {
                Console.Error.WriteLine("stand-in: " + e);
                writer.Error(50000, e.Message, null);
                writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            }
            writer.Send(true);
        }

        void PreLoginAnswer()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            byte[] options = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF };
            writer.Raw(options);
            writer.Raw(new byte[] { 11, 0, 0x0C, 0x38, 0, 0, 0x02, 0x00, 0x00 });
            writer.Send(true);
        }

        void LoginAnswer(byte[] login)
        {
            var r = new TdsReader(login);
            int packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(login, 8)));
            r.Position = 68;
            int offset = r.UShort(), length = r.UShort();
            if (length > 0) { r.Position = offset; database = r.Chars(length); }
            try
            {
                Connect();
            }
            catch (MySqlException e)
            {
                writer.Error(4060, "Cannot open database \"" + database + "\": " + e.Message, null);
                writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
                writer.Send(true);
                return;
            }
            writer.EnvChange(1, database, "master");
            writer.EnvChange(7, TdsType.Collation, new byte[0]);
            writer.EnvChange(4, packetSize.ToString(), "4096");
            writer.Sized(0xAD, w =>
            {
                w.Byte(1); w.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.BVarChar("Microsoft SQL Server"); w.Raw(new byte[] { 11, 0, 0x0C, 0x38 });
            });
            writer.DoneToken(TdsWriter.Done, 0, 0, 0);
            writer.Send(true);
            writer.PacketSize = packetSize;
        }

        void Connect()
        {
            db = new MySqlConnection(MariaDb + ";Database=" + database);
            db.Open();
        }

        void RunBatch(byte[] message)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            string sql = r.Chars((message.Length - r.Position) / 2);
            long affected = RunText(sql, new List<Parameter>(), false);
            writer.DoneToken(TdsWriter.Done, affected >= 0 ? TdsWriter.DoneCount : 0, 0, Math.Max(affected, 0));
        }

        class Parameter
        {
            public string Name;
            public bool Output;
            public TdsType Type;
            public object Value;
        }

        void RunRpc(byte[] message)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            while (r.More)
            {
                int length = r.UShort();
                string name = length == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "sp_unsupported") : r.Chars(length);
                r.UShort();
                var parameters = new List<Parameter>();
                while (r.More && r.Peek != 0x80 && r.Peek != 0xFF)
                {
                    var p = new Parameter { Name = r.BVarChar() };
                    p.Output = (r.Byte() & 0x01) != 0;
                    p.Type = TdsType.Read(r);
                    p.Value = p.Type.ReadValue(r);
                    parameters.Add(p);
                }
                if (r.More) r.Byte();
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    long affected = RunText((string)parameters[0].Value, parameters.Skip(2).ToList(), true);
                    if (affected >= 0) writer.DoneToken(TdsWriter.DoneInProc, TdsWriter.DoneMore | TdsWriter.DoneCount, 0, affected);
                    ReturnStatus(0);
                    writer.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
                }
                else if (name == "sp_unsupported") throw new NotSupportedException("system procedures by number other than sp_executesql");
                else Call(TSql.ProcedureName(name), parameters);
            }
        }

        void ReturnStatus(int status)
        {
            writer.Byte(0x79);
            writer.Int(status);
        }

        /// <summary>Runs SQL text (a batch, or sp_executesql with its parameters) and sends its result
        /// sets; returns the rows affected, or -1.</summary>
        long RunText(string sql, List<Parameter> parameters, bool inProc)
        {
            using (var command = new MySqlCommand(TSql.Translate(sql), db))
            {
                foreach (var p in parameters)
                    command.Parameters.AddWithValue(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, Value(p.Value));
                using (var reader = command.ExecuteReader())
                {
                    SendResults(reader, inProc);
                    return reader.RecordsAffected;
                }
            }
        }

        static object Value(object v)
        {
            return v is Guid ? v.ToString() : v;
        }

        /// <summary>Sends each result set that has columns, each ended by a DONE that counts no rows
        /// (SqlClient's ExecuteNonQuery counts only the rows that statements changed).</summary>
        void SendResults(MySqlDataReader reader, bool inProc)
        {
            do
            {
                if (reader.FieldCount == 0) continue;
                var columns = reader.GetColumnSchema().Select(c => new KeyValuePair<string, TdsType>(c.ColumnName, ColumnType((MySqlDbColumn)c))).ToList();
                writer.ColumnMetadata(columns);
                var values = new object[columns.Count];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    writer.Row(columns, values);
                }
                writer.DoneToken(inProc ? TdsWriter.DoneInProc : TdsWriter.Done, TdsWriter.DoneMore, 0xC1, 0);
            } while (reader.NextResult());
        }

        static TdsType ColumnType(MySqlDbColumn c)
        {
            int size = c.ColumnSize ?? 0;
            switch (c.ProviderType)
            {
                case MySqlDbType.Bool: return new TdsType(TdsType.BitN, 1);
                case MySqlDbType.Bit: return size == 1 ? new TdsType(TdsType.BitN, 1) : TdsType.Int(8);
                case MySqlDbType.UByte: return TdsType.Int(1);
                case MySqlDbType.Byte: case MySqlDbType.Int16: return TdsType.Int(2);
                case MySqlDbType.UInt16: case MySqlDbType.Int24: case MySqlDbType.UInt24:
                case MySqlDbType.Int32: case MySqlDbType.UInt32: case MySqlDbType.Year:
                    return TdsType.Int(4);
                case MySqlDbType.Int64: case MySqlDbType.UInt64:
                    return TdsType.Int(string.IsNullOrEmpty(c.BaseTableName) ? 4 : 8);
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    byte precision = (byte)Math.Min(38, Math.Max(1, c.NumericPrecision ?? 18));
                    return new TdsType(TdsType.DecimalN, 17, precision, (byte)Math.Min(precision, c.NumericScale ?? 0));
                case MySqlDbType.Double: return new TdsType(TdsType.FloatN, 8);
                case MySqlDbType.Float: return new TdsType(TdsType.FloatN, 4);
                case MySqlDbType.DateTime: case MySqlDbType.Date: case MySqlDbType.Timestamp: case MySqlDbType.Newdate:
                    return new TdsType(TdsType.DateTimeN, 8);
                case MySqlDbType.Guid: return new TdsType(TdsType.Guid, 16);
                case MySqlDbType.String: return size == 36 ? new TdsType(TdsType.Guid, 16) : TdsType.NVarCharOf(size);
                case MySqlDbType.TinyText: case MySqlDbType.Text: case MySqlDbType.MediumText: case MySqlDbType.LongText: case MySqlDbType.JSON:
                    return new TdsType(TdsType.NText, int.MaxValue - 1);
                case MySqlDbType.Binary: case MySqlDbType.VarBinary:
                    return size <= 8000 ? new TdsType(TdsType.VarBinary, 8000) : new TdsType(TdsType.Image, int.MaxValue);
                case MySqlDbType.TinyBlob: case MySqlDbType.Blob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                    return new TdsType(TdsType.Image, int.MaxValue);
                default: return TdsType.NVarCharOf(size);
            }
        }

        /// <summary>Calls MariaDB's procedure, then sends its results, its return status and the
        /// values of the code's output parameters.</summary>
        void Call(string procedure, List<Parameter> parameters)
        {
            var formal = Formals(procedure);
            var arguments = new List<string>();
            var outputs = new List<KeyValuePair<string, int>>();
            var setup = new StringBuilder();
            using (var command = new MySqlCommand("", db))
            {
                for (int i = 0; i < formal.Count; i++)
                {
                    // SQL Server's names, like its strings, compare without trailing spaces
                    var given = parameters.FirstOrDefault(p => p.Name.TrimStart('@').TrimEnd().Equals(formal[i].Key, StringComparison.OrdinalIgnoreCase));
                    if (given != null && formal[i].Value != "OUT")
                    {
                        object value = given.Value;
                        if (value is string && TSql.CarriesSql(procedure, given.Name)) value = TSql.Translate((string)value);
                        command.Parameters.AddWithValue("@_tds_p" + i, Value(value));
                    }
                    if (formal[i].Value == "IN")
                    {
                        arguments.Add(given != null ? "@_tds_p" + i : "NULL");
                        continue;
                    }
                    setup.Append("SET @_tds_o" + i + " = " + (formal[i].Value == "INOUT" && given != null ? "@_tds_p" + i : "NULL") + "; ");
                    arguments.Add("@_tds_o" + i);
                    outputs.Add(new KeyValuePair<string, int>(formal[i].Key, i));
                }
                command.CommandText = setup + "CALL `" + procedure.Replace("`", "``") + "`(" + string.Join(", ", arguments) + ")";
                long affected;
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        SendResults(reader, true);
                        affected = reader.RecordsAffected;
                    }
                }
                catch (MySqlException e)
                {
                    // a procedure that was (re)created or dropped since its parameters were read
                    if (e.Number == 1318 || e.Number == 1305) lock (formals) formals.Remove(database + "." + procedure);
                    Console.Error.WriteLine("MariaDB error " + e.Number + " in " + procedure + ": " + e.Message);
                    writer.Error(e.Number, e.Message, procedure);
                    writer.DoneToken(TdsWriter.DoneProc, TdsWriter.DoneError, 0, 0);
                    return;
                }
                if (affected >= 0) writer.DoneToken(TdsWriter.DoneInProc, TdsWriter.DoneMore | TdsWriter.DoneCount, 0, affected);
            }
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (outputs.Count > 0)
            {
                using (var command = new MySqlCommand("SELECT " + string.Join(", ", outputs.Select(o => "@_tds_o" + o.Value)), db))
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    for (int i = 0; i < outputs.Count; i++) values[outputs[i].Key] = reader.GetValue(i);
                }
            }
            object status;
            ReturnStatus(values.TryGetValue("ReturnValue", out status) && !(status is DBNull) ? Convert.ToInt32(status) : 0);
            for (int i = 0; i < parameters.Count; i++)
            {
                var p = parameters[i];
                if (!p.Output) continue;
                object value;
                if (!values.TryGetValue(p.Name.TrimStart('@').TrimEnd(), out value)) value = p.Value;
                writer.Byte(0xAC);
                writer.UShort(i);
                writer.BVarChar(p.Name);
                writer.Byte(0x01);
                writer.Int(0);
                writer.UShort(0x0001);
                p.Type.Write(writer, false);
                p.Type.WriteValue(writer, value);
            }
            writer.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
        }

        /// <summary>The procedure's parameters in order, with their modes.</summary>
        List<KeyValuePair<string, string>> Formals(string procedure)
        {
            string key = database + "." + procedure;
            List<KeyValuePair<string, string>> list;
            lock (formals)
                if (formals.TryGetValue(key, out list)) return list;
            list = new List<KeyValuePair<string, string>>();
            using (var command = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db))
            {
                command.Parameters.AddWithValue("@name", procedure);
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) list.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1).ToUpperInvariant()));
            }
            lock (formals) formals[key] = list;
            return list;
        }

        /// <summary>A transaction manager request: begin, commit, rollback, save.</summary>
        void RunTransaction(byte[] message)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            int request = r.UShort();
            switch (request)
            {
                case 5:
                    Begin();
                    break;
                case 7:
                case 8:
                    string name = r.BVarChar();
                    bool beginNew = r.More && (r.Byte() & 0x01) != 0;
                    if (request == 8 && name.Length > 0)
                    {
                        Execute("ROLLBACK TO SAVEPOINT `" + name.Replace("`", "``") + "`");
                        break;
                    }
                    Execute(request == 7 ? "COMMIT" : "ROLLBACK");
                    writer.EnvChange((byte)(request == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(transaction));
                    transaction = 0;
                    if (beginNew) Begin();
                    break;
                case 9:
                    Execute("SAVEPOINT `" + r.BVarChar().Replace("`", "``") + "`");
                    break;
                default:
                    throw new NotSupportedException("transaction manager request " + request);
            }
            writer.DoneToken(TdsWriter.Done, 0, 0, 0);
        }

        static long transactions;

        void Begin()
        {
            Execute("START TRANSACTION");
            transaction = Interlocked.Increment(ref transactions);
            writer.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
        }

        /// <summary>An open transaction ends when SqlClient's pool hands the connection on.</summary>
        void Rollback()
        {
            Execute("ROLLBACK");
            transaction = 0;
        }

        void Execute(string sql)
        {
            using (var command = new MySqlCommand(sql, db)) command.ExecuteNonQuery();
        }
    }
}
