// A stand-in for SQL Server, not SQL Server itself: no registry reached here serves it. It speaks the
// part of TDS 7.4 that the service's System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7
// accepting any login, SQL batches) and runs every batch on an in-memory SQLite database loaded at
// start from a .sql file. Integer columns are answered as INT, all others as NVARCHAR.
// Usage: SqlServer <port> <file.sql>
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

var db = new SqliteConnection("Data Source=:memory:");
db.Open();
using (var load = db.CreateCommand())
{
    load.CommandText = File.ReadAllText(args[1]);
    load.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{args[0]}, data from {args[1]}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    using (client)
    {
        var stream = client.GetStream();
        try
        {
            for (var message = Receive(stream); message != null; message = Receive(stream))
            {
                switch (message.Value.Type)
                {
                    case 0x12: Send(stream, PreLoginResponse()); break;
                    case 0x10: Send(stream, LoginResponse()); break;
                    case 0x01: Send(stream, RunBatch(message.Value.Data)); break;
                }
            }
        }
        catch (IOException)
        {
        }
    }
}

// One message, put together from its packets up to the one marked end of message; null when the
// client has closed the connection.
(byte Type, byte[] Data)? Receive(NetworkStream stream)
{
    var data = new MemoryStream();
    var header = new byte[8];
    while (true)
    {
        if (stream.ReadAtLeast(header, 8, throwOnEndOfStream: false) < 8)
            return null;
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        data.Write(body);
        if ((header[1] & 0x01) != 0)
            return (header[0], data.ToArray());
    }
}

// A tabular-result message, cut into packets of 4096 bytes, the size a client has before login.
void Send(NetworkStream stream, byte[] payload)
{
    byte packetId = 1;
    for (var offset = 0; offset == 0 || offset < payload.Length; offset += 4088)
    {
        var length = Math.Min(4088, payload.Length - offset);
        var last = offset + length == payload.Length;
        stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0]);
        stream.Write(payload, offset, length);
    }
}

byte[] PreLoginResponse()
{
    // Options VERSION (15.0.2000), ENCRYPTION (not supported), INSTOPT (0) and MARS (off): a token,
    // then the offset and length of its data, big-endian.
    return [0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
            15, 0, 0x07, 0xD0, 0, 0, 0x02, 0, 0];
}

byte[] LoginResponse()
{
    var w = new BinaryWriter(new MemoryStream());
    var name = Encoding.Unicode.GetBytes("SqlServer stand-in");
    w.Write((byte)0xAD);                                   // LOGINACK
    w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
    w.Write((byte)1);                                      // SQL_TSQL
    w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });        // TDS 7.4
    w.Write((byte)(name.Length / 2));
    w.Write(name);
    w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    WriteDone(w, 0, 0, 0);
    return ((MemoryStream)w.BaseStream).ToArray();
}

byte[] RunBatch(byte[] data)
{
    var headers = BitConverter.ToInt32(data, 0);           // ALL_HEADERS comes before the text
    var w = new BinaryWriter(new MemoryStream());
    lock (db)
    {
        try
        {
            using var command = db.CreateCommand();
            command.CommandText = Encoding.Unicode.GetString(data, headers, data.Length - headers);
            using var reader = command.ExecuteReader();
            var isInt = Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetFieldType(i) == typeof(long)).ToArray();
            if (reader.FieldCount > 0)
            {
                w.Write((byte)0x81);                       // COLMETADATA
                w.Write((ushort)reader.FieldCount);
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    w.Write(0u);                           // user type
                    w.Write((ushort)0x0001);               // nullable
                    if (isInt[i])
                        w.Write(new byte[] { 0x26, 4 });   // INTN(4)
                    else
                        w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 }); // NVARCHAR(4000), Latin1_General_CI_AS
                    WriteBVarChar(w, reader.GetName(i));
                }
            }
            ulong rows = 0;
            while (reader.Read())
            {
                w.Write((byte)0xD1);                       // ROW
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i))
                        w.Write(isInt[i] ? new byte[] { 0 } : new byte[] { 0xFF, 0xFF });
                    else if (isInt[i])
                    {
                        w.Write((byte)4);
                        w.Write(reader.GetInt32(i));
                    }
                    else
                    {
                        var text = Encoding.Unicode.GetBytes(reader.GetString(i));
                        w.Write((ushort)text.Length);
                        w.Write(text);
                    }
                }
                rows++;
            }
            if (reader.FieldCount > 0)
                WriteDone(w, 0x0010, 0x00C1, rows);        // DONE_COUNT, SELECT
            else
                WriteDone(w, 0x0010, 0, (ulong)Math.Max(reader.RecordsAffected, 0));
        }
        catch (SqliteException ex)
        {
            w.Seek(0, SeekOrigin.Begin);
            w.BaseStream.SetLength(0);
            var message = Encoding.Unicode.GetBytes(ex.Message);
            w.Write((byte)0xAA);                           // ERROR
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length + 1 + 2 * "localhost".Length + 1 + 4));
            w.Write(50000 + ex.SqliteErrorCode);
            w.Write((byte)1);                              // state
            w.Write((byte)16);                             // class: an error the user can correct
            w.Write((ushort)(message.Length / 2));
            w.Write(message);
            WriteBVarChar(w, "localhost");
            w.Write((byte)0);                              // no procedure
            w.Write(1);                                    // line
            WriteDone(w, 0x0002, 0, 0);                    // DONE_ERROR
        }
    }
    return ((MemoryStream)w.BaseStream).ToArray();
}

void WriteBVarChar(BinaryWriter w, string text)
{
    w.Write((byte)text.Length);
    w.Write(Encoding.Unicode.GetBytes(text));
}

void WriteDone(BinaryWriter w, ushort status, ushort command, ulong rows)
{
    w.Write((byte)0xFD);
    w.Write(status);
    w.Write(command);
    w.Write(rows);
}
