// Stand-in for Microsoft SQL Server, which cannot run here. A small TDS 7.4 server on 127.0.0.1 that
// speaks just enough of the protocol for Mono's System.Data.SqlClient: PRELOGIN (no encryption),
// LOGIN7 (any login is accepted: sign-in is not rebuilt), SQL batches and sp_executesql calls. It
// hands each SQL text, with its parameters, on to SQLite in one database file, which it creates from
// the given schema files when the file is new, and sends back what SQLite gives: column metadata,
// rows and DONE with the row count, or an error token with SQLite's message.
// Usage: SqlServer <port> <database file> [schema.sql ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static SqliteConnection database;
        static readonly object databaseLock = new object();

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            bool isNew = !File.Exists(args[1]);
            database = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = args[1] }.ToString());
            database.Open();
            for (int i = 2; isNew && i < args.Length; i++)
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(args[i]), database))
                    command.ExecuteNonQuery();
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs one batch in SQLite and writes its results as TDS tokens.</summary>
        public static void Execute(TokenWriter output, string sql, List<KeyValuePair<string, object>> parameters)
        {
            // One lock and one SQLite connection serve every session, so batches run one at a
            // time, unlike SQL Server, which runs sessions side by side.
            lock (databaseLock)
            {
                try
                {
                    using (SqliteCommand command = new SqliteCommand(sql, database))
                    {
                        foreach (KeyValuePair<string, object> parameter in parameters)
                            command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            do
                            {
                                if (reader.FieldCount > 0)
                                    WriteResultSet(output, reader);
                            } while (reader.NextResult());
                            // The whole batch ends with one DONE carrying SQLite's affected-row
                            // count, or zero without the count bit when that count is negative,
                            // where SQL Server sends a DONE for each statement.
                            output.Done(reader.RecordsAffected >= 0 ? TokenWriter.DoneCount : 0, 0, Math.Max(reader.RecordsAffected, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    output.Error(ex.Message);
                    output.Done(TokenWriter.DoneError, 0, 0);
                }
            }
        }

        static void WriteResultSet(TokenWriter output, SqliteDataReader reader)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }

            byte[] types = new byte[reader.FieldCount];
            string[] names = new string[reader.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                names[i] = reader.GetName(i);
                types[i] = ColumnType(rows, i);
            }

            output.ColumnMetadata(names, types);
            foreach (object[] row in rows)
                output.Row(types, row);
            output.Done(TokenWriter.DoneMore | TokenWriter.DoneCount, TokenWriter.SelectCommand, rows.Count);
        }

        /// <summary>The TDS type that holds every value SQLite gave in one column.</summary>
        static byte ColumnType(List<object[]> rows, int column)
        {
            // SQL Server sends each column's declared type; here the type is guessed from the
            // values returned. Example: values 5 and 3000000000 give BigInt, 5 and 2.5 give Float,
            // and any text, or a column with only nulls or no rows, gives NVarChar.
            bool anyInteger = false, anyReal = false, anyText = false, anyBlob = false, fitsInt = true;
            foreach (object[] row in rows)
            {
                object value = row[column];
                if (value is long)
                {
                    anyInteger = true;
                    fitsInt &= (long)value >= int.MinValue && (long)value <= int.MaxValue;
                }
                anyReal |= value is double;
                anyText |= value is string;
                anyBlob |= value is byte[];
            }

            if (anyText || (!anyInteger && !anyReal && !anyBlob)) return TokenWriter.NVarChar;
            if (anyBlob) return TokenWriter.VarBinary;
            if (anyReal) return TokenWriter.Float;
            return fitsInt ? TokenWriter.Int : TokenWriter.BigInt;
        }
    }

    /// <summary>One client connection: reads its messages and answers each.</summary>
    class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const ushort ExecuteSqlProcId = 10;

        readonly TcpClient client;
        readonly NetworkStream stream;
        int packetSize = 4096;

        public Session(TcpClient client)
        {
            this.client = client;
            this.stream = client.GetStream();
        }

        public void Run()
        {
            using (client)
            {
                try
                {
                    byte type;
                    byte[] message;
                    while (ReadMessage(out type, out message))
                    {
                        TokenWriter output = new TokenWriter();
                        switch (type)
                        {
                            case PreLogin: output.PreLoginResponse(); break;
                            case Login7: LogIn(output, message); break;
                            case SqlBatch: Program.Execute(output, ReadBatch(message), new List<KeyValuePair<string, object>>()); break;
                            case Rpc: ExecuteRpc(output, message); break;
                            // Batches run to completion before the next message is read, so an
                            // attention cancels nothing and only gets its DONE, where SQL Server
                            // stops the running batch.
                            case Attention: output.Done(TokenWriter.DoneAttention, 0, 0); break;
                            default:
                                output.Error("The stand-in does not handle TDS message type " + type + ".");
                                output.Done(TokenWriter.DoneError, 0, 0);
                                break;
                        }
                        WriteMessage(output.ToArray());
                    }
                }
                catch (Exception)
                {
                    // The client went away or sent what the stand-in cannot read: drop the connection.
                }
            }
        }

        void LogIn(TokenWriter output, byte[] message)
        {
            int requestedSize = BitConverter.ToInt32(message, 8);
            int databaseOffset = BitConverter.ToUInt16(message, 68);
            int databaseLength = BitConverter.ToUInt16(message, 70);
            string databaseName = Encoding.Unicode.GetString(message, databaseOffset, databaseLength * 2);

            // Any database name is accepted and all share the one SQLite file, with an empty name
            // reported as master; SQL Server refuses a login to a database it does not have.
            output.LoginResponse(databaseName == "" ? "master" : databaseName, requestedSize);
            if (requestedSize >= 512) packetSize = requestedSize;
        }

        static string ReadBatch(byte[] message)
        {
            int headersLength = BitConverter.ToInt32(message, 0);
            return Encoding.Unicode.GetString(message, headersLength, message.Length - headersLength);
        }

        void ExecuteRpc(TokenWriter output, byte[] message)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(message));
            reader.BaseStream.Position = reader.ReadInt32();

            ushort nameLength = reader.ReadUInt16();
            bool isExecuteSql = nameLength == 0xFFFF
                ? reader.ReadUInt16() == ExecuteSqlProcId
                : string.Equals(Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2)), "sp_executesql", StringComparison.OrdinalIgnoreCase);
            reader.ReadUInt16(); // option flags

            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            try
            {
                while (reader.BaseStream.Position < message.Length && message[reader.BaseStream.Position] < 0x80)
                {
                    string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                    reader.ReadByte(); // status flags
                    parameters.Add(new KeyValuePair<string, object>(name, ReadValue(reader)));
                }
            }
            catch (NotSupportedException ex)
            {
                output.Error(ex.Message);
                output.Done(TokenWriter.DoneError, 0, 0);
                return;
            }

            if (!isExecuteSql || parameters.Count < 1 || !(parameters[0].Value is string))
            {
                output.Error("The stand-in runs only sp_executesql calls.");
                output.Done(TokenWriter.DoneError, 0, 0);
                return;
            }

            // The first two are the statement and the parameter declarations; the rest are values.
            string sql = (string)parameters[0].Value;
            // The declarations string is dropped unread, so declared parameter types are not
            // applied as SQL Server applies them; the values go on with their names as sent.
            parameters.RemoveRange(0, Math.Min(2, parameters.Count));
            Program.Execute(output, sql, parameters);
        }

        static object ReadValue(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            switch (type)
            {
                case TokenWriter.Int: // INTN
                case 0x68: // BITN
                case TokenWriter.Float: // FLTN
                    reader.ReadByte(); // maximum length
                    switch (reader.ReadByte())
                    {
                        case 0: return null;
                        case 1: return type == 0x68 ? (object)(reader.ReadByte() != 0) : reader.ReadByte();
                        case 2: return reader.ReadInt16();
                        case 4: return type == TokenWriter.Float ? (object)reader.ReadSingle() : reader.ReadInt32();
                        case 8: return type == TokenWriter.Float ? (object)reader.ReadDouble() : reader.ReadInt64();
                        default: throw new NotSupportedException("Bad parameter length.");
                    }
                case TokenWriter.NVarChar:
                case 0xEF: // NCHAR
                    ushort maximumLength = reader.ReadUInt16();
                    reader.ReadBytes(5); // collation
                    byte[] text = maximumLength == 0xFFFF ? ReadPlp(reader) : ReadShortLengthBytes(reader);
                    return text == null ? null : Encoding.Unicode.GetString(text);
                default:
                    // Only INTN, BITN, FLTN, NVARCHAR and NCHAR parameters are read; a decimal,
                    // date or binary parameter, which SQL Server takes, ends the call with an
                    // error.
                    throw new NotSupportedException("The stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        static byte[] ReadShortLengthBytes(BinaryReader reader)
        {
            ushort length = reader.ReadUInt16();
            return length == 0xFFFF ? null : reader.ReadBytes(length);
        }

        static byte[] ReadPlp(BinaryReader reader)
        {
            if (reader.ReadUInt64() == ulong.MaxValue) return null;
            MemoryStream value = new MemoryStream();
            for (uint chunk = reader.ReadUInt32(); chunk != 0; chunk = reader.ReadUInt32())
                value.Write(reader.ReadBytes((int)chunk), 0, (int)chunk);
            return value.ToArray();
        }

        /// <summary>Joins the packets of one message; false when the client has closed.</summary>
        bool ReadMessage(out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = new byte[8];
                if (!ReadExactly(header))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(data)) throw new IOException("Packet cut short.");
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message = body.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int count = stream.Read(buffer, read, buffer.Length - read);
                if (count == 0) return false;
                read += count;
            }
            return true;
        }

        /// <summary>Splits one reply into packets of the agreed size.</summary>
        void WriteMessage(byte[] message)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(packetSize - 8, message.Length - offset);
                bool last = offset + length == message.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04; // tabular result
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                // Bytes 4 and 5, the SPID, stay zero, where SQL Server puts the session's id
                // there.
                packet[6] = packetId++;
                Buffer.BlockCopy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < message.Length);
        }
    }

    /// <summary>Builds the tokens of one reply, little-endian as TDS wants them.</summary>
    class TokenWriter
    {
        // TDS types; BigInt only marks a column sent as an 8-byte INTN.
        public const byte Int = 0x26, BigInt = 0x27, Float = 0x6D, NVarChar = 0xE7, VarBinary = 0xA5;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        public const ushort SelectCommand = 0xC1;

        static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream buffer = new MemoryStream();
        readonly BinaryWriter writer;

        public TokenWriter()
        {
            writer = new BinaryWriter(buffer);
        }

        public byte[] ToArray()
        {
            return buffer.ToArray();
        }

        public void PreLoginResponse()
        {
            // Options VERSION, ENCRYPTION (not supported), INSTOPT and MARS, then their data.
            byte[] options = { 0x00, 0x00, 21, 0x00, 6, 0x01, 0x00, 27, 0x00, 1, 0x02, 0x00, 28, 0x00, 1, 0x04, 0x00, 29, 0x00, 1, 0xFF };
            writer.Write(options);
            writer.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });
            writer.Write(new byte[] { 0x02, 0x00, 0x00 });
        }

        public void LoginResponse(string databaseName, int packetSize)
        {
            EnvironmentChange(1, VarChar(databaseName), VarChar("master"));
            EnvironmentChange(7, VarBytes(collation), VarBytes(new byte[0]));

            byte[] programName = VarChar("Microsoft SQL Server");
            writer.Write((byte)0xAD);
            writer.Write((ushort)(1 + 4 + programName.Length + 4));
            writer.Write((byte)1); // T-SQL
            writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            writer.Write(programName);
            writer.Write(new byte[] { 15, 0, 0x07, 0xD0 });

            EnvironmentChange(4, VarChar(packetSize.ToString()), VarChar("4096"));
            Done(0, 0, 0);
        }

        void EnvironmentChange(byte type, byte[] newValue, byte[] oldValue)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(1 + newValue.Length + oldValue.Length));
            writer.Write(type);
            writer.Write(newValue);
            writer.Write(oldValue);
        }

        static byte[] VarChar(string text)
        {
            if (text.Length > 128) text = text.Substring(0, 128);
            byte[] characters = Encoding.Unicode.GetBytes(text);
            byte[] value = new byte[characters.Length + 1];
            value[0] = (byte)text.Length;
            characters.CopyTo(value, 1);
            return value;
        }

        static byte[] VarBytes(byte[] bytes)
        {
            byte[] value = new byte[bytes.Length + 1];
            value[0] = (byte)bytes.Length;
            bytes.CopyTo(value, 1);
            return value;
        }

        public void ColumnMetadata(string[] names, byte[] types)
        {
            writer.Write((byte)0x81);
            writer.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // Every column is sent as nullable and text or binary columns as MAX types,
                // whatever SQLite's table declares, unlike SQL Server's metadata.
                writer.Write((uint)0); // user type
                writer.Write((ushort)0x0001); // nullable
                switch (types[i])
                {
                    case Int: writer.Write(Int); writer.Write((byte)4); break;
                    case BigInt: writer.Write(Int); writer.Write((byte)8); break;
                    case Float: writer.Write(Float); writer.Write((byte)8); break;
                    case VarBinary: writer.Write(VarBinary); writer.Write((ushort)0xFFFF); break;
                    default: writer.Write(NVarChar); writer.Write((ushort)0xFFFF); writer.Write(collation); break;
                }
                writer.Write(VarChar(names[i]));
            }
        }

        public void Row(byte[] types, object[] values)
        {
            writer.Write((byte)0xD1);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i] is DBNull ? null : values[i];
                switch (types[i])
                {
                    case Int:
                        if (value == null) writer.Write((byte)0);
                        else { writer.Write((byte)4); writer.Write(Convert.ToInt32(value)); }
                        break;
                    case BigInt:
                        if (value == null) writer.Write((byte)0);
                        else { writer.Write((byte)8); writer.Write(Convert.ToInt64(value)); }
                        break;
                    case Float:
                        if (value == null) writer.Write((byte)0);
                        else { writer.Write((byte)8); writer.Write(Convert.ToDouble(value)); }
                        break;
                    case VarBinary:
                        Plp((byte[])value);
                        break;
                    default:
                        Plp(value == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
                        break;
                }
            }
        }

        void Plp(byte[] value)
        {
            if (value == null)
            {
                writer.Write(ulong.MaxValue);
                return;
            }
            writer.Write((ulong)value.Length);
            if (value.Length > 0)
            {
                writer.Write((uint)value.Length);
                writer.Write(value);
            }
            writer.Write((uint)0);
        }

        public void Error(string text)
        {
            byte[] message = Encoding.Unicode.GetBytes(text);
            byte[] server = VarChar("127.0.0.1");
            writer.Write((byte)0xAA);
            writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length + server.Length + 1 + 4));
            writer.Write(50000); // number
            writer.Write((byte)1); // state
            writer.Write((byte)16); // class: an error the user can mend
            writer.Write((ushort)text.Length);
            writer.Write(message);
            writer.Write(server);
            writer.Write((byte)0); // no procedure
            writer.Write(1); // line
        }

        public void Done(int status, int command, long count)
        {
            writer.Write((byte)0xFD);
            writer.Write((ushort)status);
            writer.Write((ushort)command);
            writer.Write(count);
        }
    }
}
