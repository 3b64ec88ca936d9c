// Stand-in for the client side of the product's data server (tormelio.svc): the wire format both sides speak,
// the connection (net.tcp: own length-prefixed frames; http: POST /tormelio.svc) and the attachment transfer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace DevExpress.Xpo.DB
{
    public enum DataServerOp : byte { Hello = 1, Execute, Select, Insert, Begin, Commit, Rollback, Upload, Download }

    /// <summary>
    /// A request is an op byte and its arguments; a response a status byte (Ok, Failed + message, NotFound + message)
    /// and the result. A value is a type byte and the value. net.tcp: the preamble "NTCP", then frames of a 4-byte
    /// length and the payload each way; http: POST /tormelio.svc with the payload as body, kept alive.
    /// </summary>
    public static class DataServerWire
    {
        public const byte Ok = 0, Failed = 1, NotFound = 2;
        public const string NetTcpPreamble = "NTCP";
        public const string ServicePath = "/tormelio.svc";

        private enum ValueType : byte { Null, Int32, Int64, Double, Decimal, String, Boolean, DateTime, Guid, Bytes }

        public static void WriteValues(BinaryWriter w, IList<object> values)
        {
            w.Write(values == null ? 0 : values.Count);
            for (int i = 0; values != null && i < values.Count; i++)
                WriteValue(w, values[i]);
        }

        public static object[] ReadValues(BinaryReader r)
        {
            var values = new object[r.ReadInt32()];
            for (int i = 0; i < values.Length; i++)
                values[i] = ReadValue(r);
            return values;
        }

        public static void WriteValue(BinaryWriter w, object v)
        {
            if (v == null || v is DBNull) w.Write((byte)ValueType.Null);
            else if (v is int) { w.Write((byte)ValueType.Int32); w.Write((int)v); }
            else if (v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint || v is Enum)
            { w.Write((byte)ValueType.Int64); w.Write(Convert.ToInt64(v)); }
            else if (v is double || v is float) { w.Write((byte)ValueType.Double); w.Write(Convert.ToDouble(v)); }
            else if (v is decimal) { w.Write((byte)ValueType.Decimal); w.Write((decimal)v); }
            else if (v is string || v is char) { w.Write((byte)ValueType.String); w.Write(v.ToString()); }
            else if (v is bool) { w.Write((byte)ValueType.Boolean); w.Write((bool)v); }
            else if (v is DateTime) { w.Write((byte)ValueType.DateTime); w.Write(((DateTime)v).ToBinary()); }
            else if (v is Guid) { w.Write((byte)ValueType.Guid); w.Write(((Guid)v).ToByteArray()); }
            else if (v is byte[]) { w.Write((byte)ValueType.Bytes); w.Write(((byte[])v).Length); w.Write((byte[])v); }
            else throw new NotSupportedException("A value of type " + v.GetType() + " cannot be sent to the data server");
        }

        public static object ReadValue(BinaryReader r)
        {
            switch ((ValueType)r.ReadByte())
            {
                case ValueType.Null: return null;
                case ValueType.Int32: return r.ReadInt32();
                case ValueType.Int64: return r.ReadInt64();
                case ValueType.Double: return r.ReadDouble();
                case ValueType.Decimal: return r.ReadDecimal();
                case ValueType.String: return r.ReadString();
                case ValueType.Boolean: return r.ReadBoolean();
                case ValueType.DateTime: return DateTime.FromBinary(r.ReadInt64());
                case ValueType.Guid: return new Guid(r.ReadBytes(16));
                case ValueType.Bytes: return r.ReadBytes(r.ReadInt32());
                default: throw new InvalidDataException("Unknown value type on the data server wire");
            }
        }

        public static void WriteFrame(Stream s, byte[] payload)
        {
            s.Write(BitConverter.GetBytes(payload.Length), 0, 4);
            s.Write(payload, 0, payload.Length);
            s.Flush();
        }

        /// <summary>The next frame, or null when the other side closed the connection.</summary>
        public static byte[] ReadFrame(Stream s)
        {
            var length = new byte[4];
            if (!ReadExactly(s, length, true))
                return null;
            var payload = new byte[BitConverter.ToInt32(length, 0)];
            ReadExactly(s, payload, false);
            return payload;
        }

        public static bool ReadExactly(Stream s, byte[] buffer, bool endAllowed)
        {
            for (int done = 0, read; done < buffer.Length; done += read)
                if ((read = s.Read(buffer, done, buffer.Length - done)) <= 0)
                {
                    if (endAllowed && done == 0)
                        return false;
                    throw new EndOfStreamException("The data server connection was closed");
                }
            return true;
        }

        /// <summary>An HTTP header line (without CRLF), or null at the end of the stream.</summary>
        public static string ReadLine(Stream s)
        {
            var line = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n')
                if (b != '\r')
                    line.Append((char)b);
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        /// <summary>Reads HTTP headers up to the blank line; returns the Content-Length.</summary>
        public static int ReadHeaders(Stream s)
        {
            int length = 0;
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(s)))
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring(15).Trim());
            return length;
        }

        public static void WriteHttp(Stream s, string startLine, string extraHeaders, byte[] body)
        {
            var head = Encoding.ASCII.GetBytes(startLine + "\r\n" + extraHeaders + "Content-Type: application/octet-stream\r\nContent-Length: "
                + body.Length + "\r\nConnection: keep-alive\r\n\r\n");
            s.Write(head, 0, head.Length);
            s.Write(body, 0, body.Length);
            s.Flush();
        }
    }

    public class DataServerException : Exception
    {
        public DataServerException(string message) : base(message) { }
    }

    /// <summary>
    /// One kept connection to {net.tcp|http}://host:port/tormelio.svc (the server's transaction lives on it).
    /// </summary>
    public class DataServerConnection : IDisposable
    {
        private readonly string url;
        private readonly bool http;
        private readonly string host;
        private readonly int port;
        private TcpClient client;
        private Stream stream;

        public DataServerConnection(string url)
        {
            this.url = url;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Port <= 0 || (uri.Scheme != "http" && uri.Scheme != "net.tcp"))
                throw new ArgumentException("The data server address is not {net.tcp|http}://host:port/tormelio.svc: " + url);
            http = uri.Scheme == "http";
            host = uri.Host;
            port = uri.Port;
            Connect();
            using (var reply = Call(w => w.Write((byte)DataServerOp.Hello)))
                reply.ReadString();
        }

        public bool InTransaction { get; internal set; }

        private void Connect()
        {
            Close();
            try
            {
                client = new TcpClient();
                if (!client.ConnectAsync(host, port).Wait(10000))
                    throw new TimeoutException("no answer in 10 seconds");
                stream = new BufferedStream(client.GetStream());
                if (!http)
                {
                    stream.Write(Encoding.ASCII.GetBytes(DataServerWire.NetTcpPreamble), 0, 4);
                    stream.Flush();
                }
            }
            catch (Exception e)
            {
                Close();
                var inner = e is AggregateException ? e.GetBaseException() : e;
                throw new IOException("The data server " + url + " cannot be reached: " + inner.Message, inner);
            }
        }

        /// <summary>
        /// Sends a request and returns a reader on the result; a lost connection is opened again once unless
        /// a transaction is open on it.
        /// </summary>
        public BinaryReader Call(Action<BinaryWriter> writeRequest)
        {
            var buffer = new MemoryStream();
            using (var w = new BinaryWriter(buffer, Encoding.UTF8, true))
                writeRequest(w);
            byte[] request = buffer.ToArray(), response;
            lock (this)
            {
                try
                {
                    response = Exchange(request);
                }
                catch (IOException)
                {
                    if (InTransaction)
                        throw;
                    Connect();
                    response = Exchange(request);
                }
            }
            var reader = new BinaryReader(new MemoryStream(response), Encoding.UTF8);
            byte status = reader.ReadByte();
            if (status == DataServerWire.NotFound)
                throw new FileNotFoundException(reader.ReadString());
            if (status != DataServerWire.Ok)
                throw new DataServerException(reader.ReadString());
            return reader;
        }

        private byte[] Exchange(byte[] request)
        {
            if (stream == null)
                throw new IOException("The data server connection is closed");
            if (!http)
            {
                DataServerWire.WriteFrame(stream, request);
                var frame = DataServerWire.ReadFrame(stream);
                if (frame == null)
                    throw new EndOfStreamException("The data server closed the connection");
                return frame;
            }
            DataServerWire.WriteHttp(stream, "POST " + DataServerWire.ServicePath + " HTTP/1.1", "Host: " + host + ":" + port + "\r\n", request);
            string status = DataServerWire.ReadLine(stream);
            if (status == null)
                throw new EndOfStreamException("The data server closed the connection");
            var body = new byte[DataServerWire.ReadHeaders(stream)];
            DataServerWire.ReadExactly(stream, body, false);
            if (status.Split(' ').Length < 2 || status.Split(' ')[1] != "200")
                throw new DataServerException("The data server answered " + status);
            return body;
        }

        private void Close()
        {
            if (client != null)
                client.Close();
            client = null;
            stream = null;
        }

        public void Dispose()
        {
            lock (this)
                Close();
        }
    }

    /// <summary>Attachment files on the data server, stored under their file reference.</summary>
    public static class DataServerFiles
    {
        private const int ChunkSize = 256 * 1024;

        public static void Upload(string url, string sourceFile, string fileReference, Action<int> onProgress)
        {
            using (var server = new DataServerConnection(url))
            using (var input = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var buffer = new byte[ChunkSize];
                long offset = 0;
                int read;
                do
                {
                    read = input.Read(buffer, 0, buffer.Length);
                    var chunk = new byte[read];
                    Array.Copy(buffer, chunk, read);
                    long at = offset;
                    server.Call(w => { w.Write((byte)DataServerOp.Upload); w.Write(fileReference); w.Write(at); w.Write(chunk.Length); w.Write(chunk); }).Dispose();
                    offset += read;
                    if (onProgress != null)
                        onProgress(input.Length == 0 ? 100 : (int)(offset * 100 / input.Length));
                } while (read > 0 && offset < input.Length);
            }
        }

        /// <summary>Writes the stored file to the target; FileNotFoundException when the server has no such file.</summary>
        public static void Download(string url, string fileReference, string targetFile, Action<int> onProgress)
        {
            using (var server = new DataServerConnection(url))
            {
                FileStream output = null;
                try
                {
                    long offset = 0, length;
                    do
                    {
                        long at = offset;
                        using (var reply = server.Call(w => { w.Write((byte)DataServerOp.Download); w.Write(fileReference); w.Write(at); w.Write(ChunkSize); }))
                        {
                            length = reply.ReadInt64();
                            var chunk = reply.ReadBytes(reply.ReadInt32());
                            // Opened on the first answer, so a missing stored file leaves the target alone.
                            if (output == null)
                                output = new FileStream(targetFile, FileMode.Create, FileAccess.Write);
                            output.Write(chunk, 0, chunk.Length);
                            offset += chunk.Length;
                            if (chunk.Length == 0 && offset < length)
                                throw new EndOfStreamException("The data server sent less of " + fileReference + " than its length");
                        }
                        if (onProgress != null)
                            onProgress(length == 0 ? 100 : (int)(offset * 100 / length));
                    } while (offset < length);
                }
                finally
                {
                    if (output != null)
                        output.Dispose();
                }
            }
        }
    }
}
