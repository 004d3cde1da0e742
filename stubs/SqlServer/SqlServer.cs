// STAND-IN: a plain replacement for the SQL Server instance (local)\NetSDK that StoredProcs talks
// to, since no SQL Server can be had on these machines. It answers the SQL Server Browser's
// instance query on UDP 127.0.0.1:1434 and speaks just enough TDS on a TCP port of 127.0.0.1 for
// what StoredProcs sends: the login, the SELECT of Northwind's Region table and the stored
// procedures RegionInsert, RegionUpdate and RegionDelete, all run on a Region table held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class SqlServer
{
    // The port of the TDS listener when none is given on the command line.
    public const int DefaultPort = 14330;
    const string InstanceName = "NetSDK";
    // The SQL collation of nchar columns and parameters: Latin1_General_CI_AS.
    static readonly byte[] Collation = { 0x09, 0x04, 0xd0, 0x00, 0x34 };
    const int DescriptionLength = 50;

    // Northwind's Region table: RegionID int, RegionDescription nchar(50).
    readonly SortedDictionary<int, string> regions = new SortedDictionary<int, string>();

    public SqlServer()
    {
        regions.Add(1, Pad("Eastern"));
        regions.Add(2, Pad("Western"));
        regions.Add(3, Pad("Northern"));
        regions.Add(4, Pad("Southern"));
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
        new SqlServer().Start(port);
        Console.WriteLine("SQL Server stand-in: instance (local)\\{0} on 127.0.0.1:{1}", InstanceName, port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Binds the browser and TDS listeners and serves them on background threads.
    /// </summary>
    public void Start(int port)
    {
        UdpClient browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        RunInBackground(delegate { AnswerBrowser(browser, port); });
        RunInBackground(delegate
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                RunInBackground(delegate
                {
                    // A failed request ends its own connection only, as the client then sees.
                    try { Serve(client); }
                    catch (Exception e) { Console.Error.WriteLine(e.Message); }
                });
            }
        });
    }

    static void RunInBackground(ThreadStart work)
    {
        Thread thread = new Thread(work);
        thread.IsBackground = true;
        thread.Start();
    }

    // CLNT_UCAST_INST (0x04) + instance name + NUL asks for one instance; the answer is
    // SVR_RESP (0x05), the length of the text, and "key;value;" pairs naming its TCP port.
    static void AnswerBrowser(UdpClient browser, int port)
    {
        while (true)
        {
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            byte[] request = browser.Receive(ref sender);
            if (request.Length < 2 || request[0] != 0x04)
                continue;
            string instance = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
            if (!string.Equals(instance, InstanceName, StringComparison.OrdinalIgnoreCase))
                continue;
            byte[] text = Encoding.ASCII.GetBytes(string.Format(
                "ServerName;{0};InstanceName;{1};IsClustered;No;Version;15.0.2000.5;tcp;{2};;", Dns.GetHostName(), InstanceName, port));
            byte[] reply = new byte[text.Length + 3];
            reply[0] = 0x05;
            reply[1] = (byte)text.Length;
            reply[2] = (byte)(text.Length >> 8);
            text.CopyTo(reply, 3);
            browser.Send(reply, reply.Length, sender);
        }
    }

    void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            byte type;
            byte[] message;
            while (ReadMessage(stream, out type, out message))
            {
                MemoryStream answer = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(answer, Encoding.Unicode);
                switch (type)
                {
                    case 0x12: WritePreLogin(writer); break;
                    case 0x10: WriteLoginAck(writer); break;
                    case 0x01: RunBatch(message, writer); break;
                    case 0x03: RunProcedure(message, writer); break;
                    default: throw new NotSupportedException("TDS message type " + type);
                }
                WritePacket(stream, answer.ToArray());
            }
        }
    }

    // Reads the packets of one message, each an 8-byte header (type, status, big-endian length,
    // SPID, packet id, window) and its data, up to the one whose status marks the end of message.
    static bool ReadMessage(Stream stream, out byte type, out byte[] message)
    {
        MemoryStream data = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        message = null;
        do
        {
            if (!ReadFully(stream, header, 8))
                return false;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(stream, body, body.Length))
                return false;
            data.Write(body, 0, body.Length);
        } while ((header[1] & 0x01) == 0);
        message = data.ToArray();
        return true;
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0)
                return false;
        return true;
    }

    // Sends a tabular result (type 0x04) in one packet marked end of message.
    static void WritePacket(Stream stream, byte[] data)
    {
        int length = data.Length + 8;
        byte[] header = { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0x00, 0x35, 0x01, 0x00 };
        stream.Write(header, 0, header.Length);
        stream.Write(data, 0, data.Length);
    }

    // Options VERSION and ENCRYPTION, then the terminator; encryption 0x02 is "not supported".
    static void WritePreLogin(BinaryWriter writer)
    {
        writer.Write(new byte[] { 0x00, 0x00, 11, 0x00, 6, 0x01, 0x00, 17, 0x00, 1, 0xff });
        writer.Write(new byte[] { 15, 0, 0x07, 0xd0, 0, 0 });
        writer.Write((byte)0x02);
    }

    static void WriteLoginAck(BinaryWriter writer)
    {
        // ENVCHANGE: the SQL collation (type 7), new value then an empty old value.
        writer.Write((byte)0xe3);
        writer.Write((ushort)(3 + Collation.Length));
        writer.Write((byte)7);
        writer.Write((byte)Collation.Length);
        writer.Write(Collation);
        writer.Write((byte)0);
        // LOGINACK: SQL interface, TDS 7.4 in network order, program name and version.
        const string program = "SQL Server stand-in";
        writer.Write((byte)0xad);
        writer.Write((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
        writer.Write((byte)1);
        writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        WriteName(writer, program);
        writer.Write(new byte[] { 15, 0, 0x07, 0xd0 });
        WriteDone(writer, 0xfd, 0, 0, 0);
    }

    // A batch of statements as UTF-16 text after ALL_HEADERS. Of these, only a SELECT from
    // Region returns rows; the SET statements around it only change the session's options.
    void RunBatch(byte[] message, BinaryWriter writer)
    {
        int headers = BitConverter.ToInt32(message, 0);
        string text = Encoding.Unicode.GetString(message, headers, message.Length - headers);
        if (text.IndexOf("From Region", StringComparison.OrdinalIgnoreCase) < 0)
        {
            WriteDone(writer, 0xfd, 0, 0, 0);
            return;
        }
        List<KeyValuePair<int, string>> rows;
        lock (regions)
            rows = new List<KeyValuePair<int, string>>(regions);
        // COLMETADATA: RegionID int (INT4), RegionDescription nchar(50) (NCHAR of 100 bytes).
        writer.Write((byte)0x81);
        writer.Write((ushort)2);
        writer.Write(0);
        writer.Write((ushort)0);
        writer.Write((byte)0x38);
        WriteName(writer, "RegionID");
        writer.Write(0);
        writer.Write((ushort)0x0008);
        writer.Write((byte)0xef);
        writer.Write((ushort)(2 * DescriptionLength));
        writer.Write(Collation);
        WriteName(writer, "RegionDescription");
        foreach (KeyValuePair<int, string> row in rows)
        {
            writer.Write((byte)0xd1);
            writer.Write(row.Key);
            writer.Write((ushort)(2 * row.Value.Length));
            writer.Write(Encoding.Unicode.GetBytes(row.Value));
        }
        // DONE with DONE_COUNT (0x10) for the SELECT (0xc1).
        WriteDone(writer, 0xfd, 0x10, 0xc1, rows.Count);
    }

    // An RPC request: ALL_HEADERS, the procedure's name, option flags, then its parameters.
    void RunProcedure(byte[] message, BinaryWriter writer)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
        reader.ReadBytes(reader.ReadInt32() - 4);
        string procedure = new string(reader.ReadChars(reader.ReadUInt16()));
        reader.ReadUInt16();
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        List<string> names = new List<string>();
        List<int> outputs = new List<int>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            names.Add(new string(reader.ReadChars(reader.ReadByte())));
            if ((reader.ReadByte() & 0x01) != 0)
                outputs.Add(names.Count - 1);
            parameters[names[names.Count - 1]] = ReadValue(reader);
        }
        lock (regions)
        {
            switch (procedure)
            {
                case "RegionInsert":
                    int id = 1;
                    foreach (int key in regions.Keys)
                        id = key + 1;
                    regions.Add(id, Pad((string)parameters["@RegionDescription"]));
                    parameters["@RegionID"] = id;
                    break;
                case "RegionUpdate":
                    regions[(int)parameters["@RegionID"]] = Pad((string)parameters["@RegionDescription"]);
                    break;
                case "RegionDelete":
                    regions.Remove((int)parameters["@RegionID"]);
                    break;
                default:
                    throw new NotSupportedException("Stored procedure " + procedure);
            }
        }
        // RETURNVALUE of each output parameter: ordinal, name, status (output), user type, flags,
        // then the value as INTN.
        foreach (int ordinal in outputs)
        {
            writer.Write((byte)0xac);
            writer.Write((ushort)ordinal);
            WriteName(writer, names[ordinal]);
            writer.Write((byte)0x01);
            writer.Write(0);
            writer.Write((ushort)0);
            writer.Write(new byte[] { 0x26, 0x04, 0x04 });
            writer.Write((int)parameters[names[ordinal]]);
        }
        WriteDone(writer, 0xfe, 0, 0, 0);
    }

    // A parameter's TYPE_INFO and value: INTN (int) or NCHAR (nchar) as StoredProcs sends them.
    static object ReadValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26:
                reader.ReadByte();
                byte size = reader.ReadByte();
                return size == 0 ? null : (object)reader.ReadInt32();
            case 0xef:
                reader.ReadUInt16();
                reader.ReadBytes(Collation.Length);
                ushort bytes = reader.ReadUInt16();
                return bytes == 0xffff ? null : Encoding.Unicode.GetString(reader.ReadBytes(bytes));
            default:
                throw new NotSupportedException("Parameter type " + type);
        }
    }

    static void WriteName(BinaryWriter writer, string name)
    {
        writer.Write((byte)name.Length);
        writer.Write(Encoding.Unicode.GetBytes(name));
    }

    // DONE (0xfd) or DONEPROC (0xfe): status, current command and row count; never DONE_MORE,
    // since this is the last token of every answer.
    static void WriteDone(BinaryWriter writer, byte token, ushort status, ushort command, long count)
    {
        writer.Write(token);
        writer.Write(status);
        writer.Write(command);
        writer.Write(count);
    }

    // An nchar(50) column stores its text padded with spaces to 50 characters.
    static string Pad(string description)
    {
        return description.PadRight(DescriptionLength);
    }
}
