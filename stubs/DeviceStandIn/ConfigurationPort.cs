using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;
using Cyvavex.CAS.Common.Utilities;
using System_Manager;

namespace DeviceStandIn
{
    /// <summary>
    /// A played device's configuration port, TCP 4245 at its address. Connections are served one
    /// after the other, so a read that follows a record returns what was recorded. The first bytes
    /// that the client sends tell the traffic apart:
    ///
    /// 'V': the old devices' record handshake, 38 bytes (System Manager's RecordConfigurationHandshake:
    ///     type at 1, user name at 2-17, password at 18-35, record-IP flag '1' or '0' at 36). The
    ///     answer is 38 bytes: 'C', the played type, and at 2 a 1 when the handshake names that
    ///     type and the login matches an account, else 0. After a 1 the client sends the length
    ///     (2 bytes, big-endian) and the image, which is kept when it is 65176 bytes long.
    /// 0x16 then 3: a TLS handshake record (the client's choice, from DeviceVersion, or a console's
    ///     XML messages). The second byte, the major version 3, tells it from the plain request of
    ///     an SP2, whose type is 22 (0x16) and whose command is 1 or 2. The stand-in answers with a
    ///     self-signed certificate made at its start, then serves what follows over TLS, told apart
    ///     again by its first byte:
    /// '&lt;' (0x3C), to a console over TLS: an XML Message (002's Message, as TSM's ZenvaLiaMessager
    ///     sends it, with no length and no end mark): it is read until it is a whole XML document,
    ///     parsed with 002's TsmMessageParser and answered by ConsoleMessages (the serialized
    ///     Message of the response, or nothing); then the stream is closed, which ends the
    ///     client's read. To a console without TLS it is refused unanswered.
    /// any other: the next-generation request, 128 bytes, read with 002's TsmDeviceRequest (type,
    ///     command, CRC of "user:password"). Each answer is 002's TsmConfigurationMessage, 5 bytes:
    ///     the error code and a 4-byte big-endian length.
    ///     - read (1): Success with the configuration's length, then the configuration.
    ///     - record (2): Success; then the client's 64-byte header (length at 1, checksum at 5,
    ///       critical-information flag at 37) and the configuration; a last message says Success
    ///       when the checksum (002 ChecksumGenerator) matches and the family's classes read it
    ///       (then it is kept), ChecksumError or WriteError otherwise.
    ///     Refused with DeviceTypesDoNotMatch when the request names another type (a console takes
    ///     its own type and ZenvaLiaService), then InvalidCredentials when the login matches no
    ///     account (a console's: the TSM account of its settings document), UnrecognizedMessage
    ///     for another command.
    /// 002's TsmMessageParser is not used for the binary request: it turns only the first bytes 1
    /// to 4 (its own senders) into a TsmDeviceRequest, while the first byte of a device's request
    /// is any device type.
    /// </summary>
    internal class ConfigurationPort
    {
        public const int Port = 4245;

        private const int HeaderLength = 64;
        private const int HeaderLengthIndex = 1;
        private const int HeaderChecksumIndex = 5;
        private const int HeaderCriticalInformationIndex = 37;
        private const byte TlsHandshake = 0x16;
        private const byte TlsMajorVersion = 3;
        private const byte XmlMessage = Definitions.XmlValue;
        private const int MaximumMessageLength = 16 * 1024 * 1024;

        private static X509Certificate2 _certificate;
        private static readonly object _certificateLock = new object();

        private readonly PlayedDevice _device;
        private readonly ConsoleMessages _consoleMessages;
        private readonly TcpListener _listener;

        /// <summary>
        /// consoleMessages: what answers a console's XML messages; null for a device that is not
        /// a console.
        /// </summary>
        public ConfigurationPort(PlayedDevice device, ConsoleMessages consoleMessages)
        {
            _device = device;
            _consoleMessages = consoleMessages;
            _listener = new TcpListener(device.Address, Port);
            _listener.Start();
        }

        public void Serve()
        {
            while (true)
            {
                Socket socket = _listener.AcceptSocket();
                socket.ReceiveTimeout = 10000;
                socket.SendTimeout = 10000;
                Stream stream = new NetworkStream(socket, true);
                try
                {
                    byte[] first = Peek(socket, 2);
                    if (first.Length == 0)
                        continue;
                    if (first[0] == 'V')
                    {
                        RecordFromOldHandshake(stream);
                        continue;
                    }
                    if (first[0] == TlsHandshake && first.Length > 1 && first[1] == TlsMajorVersion)
                    {
                        SslStream sslStream = new SslStream(stream, false);
                        stream = sslStream;
                        sslStream.AuthenticateAsServer(Certificate(), false, false);
                    }
                    byte start = ReadExactly(stream, 1)[0];
                    if (start == XmlMessage && _consoleMessages != null)
                        AnswerMessage(stream, start);
                    else
                        AnswerRequest(stream, start);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(_device.Name + ": connection dropped: " + ex.Message);
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        private void RecordFromOldHandshake(Stream stream)
        {
            string name = _device.Name;
            byte[] data = ReadExactly(stream, RecordConfigurationHandshake.Length);
            RecordConfigurationHandshake handshake = new RecordConfigurationHandshake(Encoding.ASCII.GetChars(data));
            string userName = Field(data, 2, 16);
            bool accepted = handshake.Operation == RecordConfigurationHandshake.Command.SendRequestToReceiveInformation &&
                            handshake.DeviceType == _device.Type &&
                            _device.LoginAccepted(userName, Field(data, 18, 18));

            byte[] answer = new RecordConfigurationHandshake(RecordConfigurationHandshake.Command.ReceiveInformation,
                                                             _device.Type, "", "", false).Data;
            answer[2] = (byte)(accepted ? 1 : 0);
            stream.Write(answer, 0, answer.Length);
            if (!accepted)
            {
                Console.WriteLine(name + ": refused an old-style record as " + handshake.DeviceType + " by '" + userName + "'");
                return;
            }

            int length = Converter.GetUShort(ReadExactly(stream, 2), 0);
            byte[] image = ReadExactly(stream, length);
            if (length == BinaryDevice.ConfigurationLength && _device.Keep(image, true))
                Console.WriteLine(name + ": recorded " + length + " bytes (old handshake) by '" + userName + "'");
            else
                Console.WriteLine(name + ": dropped an image of " + length + " bytes");
        }

        /// <summary>
        /// A console's XML message, whose first byte, start, was read: read to the end of its
        /// document, answered, and the stream closed by Serve.
        /// </summary>
        private void AnswerMessage(Stream stream, byte start)
        {
            if (!(stream is SslStream))
            {
                Console.WriteLine(_device.Name + ": refused an XML message without TLS");
                return;
            }
            MemoryStream received = new MemoryStream();
            received.WriteByte(start);
            byte[] buffer = new byte[16384];
            while (!IsWholeDocument(received))
            {
                int read = stream.Read(buffer, 0, buffer.Length);
                if (read == 0)
                    break;
                received.Write(buffer, 0, read);
                if (received.Length > MaximumMessageLength)
                    throw new IOException("an XML message of more than " + MaximumMessageLength + " bytes");
            }
            byte[] answer = _consoleMessages.Answer(TsmMessageParser.ParseTsmMessage(received.ToArray()) as MessageBase);
            if (answer != null)
                Write(stream, answer);
        }

        /// <summary>
        /// Whether the bytes received are a whole XML document (its root element ended)
        /// </summary>
        private static bool IsWholeDocument(MemoryStream received)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
                using (XmlReader reader = XmlReader.Create(new MemoryStream(received.GetBuffer(), 0, (int)received.Length, false), settings))
                {
                    while (reader.Read())
                    {
                    }
                }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// A next-generation request, whose first byte, start, was read
        /// </summary>
        private void AnswerRequest(Stream stream, byte start)
        {
            string name = _device.Name;
            byte[] data = new byte[TsmDeviceRequest.Length];
            data[0] = start;
            Array.Copy(ReadExactly(stream, TsmDeviceRequest.Length - 1), 0, data, 1, TsmDeviceRequest.Length - 1);
            TsmDeviceRequest request = new TsmDeviceRequest(data);
            // The login is taken before a record, which may change the account's password.
            string userName = _device.LoginOf(request);
            TsmConfigurationMessage.ErrorCode error = TsmConfigurationMessage.ErrorCode.Success;
            if (!_device.IsRequestFor((Device.Type)request.DeviceType))
                error = TsmConfigurationMessage.ErrorCode.DeviceTypesDoNotMatch;
            else if (userName == null)
                error = TsmConfigurationMessage.ErrorCode.InvalidCredentials;
            else if (request.CommandOption != TsmDeviceRequest.CommandOptions.ReadConfiguration &&
                     request.CommandOption != TsmDeviceRequest.CommandOptions.WriteConfiguration)
                error = TsmConfigurationMessage.ErrorCode.UnrecognizedMessage;

            string what = (request.CommandOption == TsmDeviceRequest.CommandOptions.ReadConfiguration ? "read" : "record") +
                          (stream is SslStream ? " over TLS" : "") +
                          ((Device.Type)request.DeviceType != _device.Type && error == TsmConfigurationMessage.ErrorCode.Success
                               ? " as " + (Device.Type)request.DeviceType : "");
            if (error != TsmConfigurationMessage.ErrorCode.Success)
            {
                Write(stream, new TsmConfigurationMessage(error).Data);
                Console.WriteLine(name + ": refused a " + what + " as " + (Device.Type)request.DeviceType + ": " + error);
                return;
            }

            if (request.CommandOption == TsmDeviceRequest.CommandOptions.ReadConfiguration)
            {
                byte[] configuration = _device.Configuration;
                Write(stream, new TsmConfigurationMessage(error, configuration.Length).Data);
                Write(stream, configuration);
                Console.WriteLine(name + ": " + what + " by '" + userName + "', " + configuration.Length + " bytes");
                return;
            }

            Write(stream, new TsmConfigurationMessage(error).Data);
            byte[] header = ReadExactly(stream, HeaderLength);
            uint length = Converter.GetUInt(header, HeaderLengthIndex);
            if (length > 16 * 1024 * 1024)
                throw new IOException("a record of " + length + " bytes");
            byte[] recorded = ReadExactly(stream, (int)length);
            if (new ChecksumGenerator().GenerateChecksum(recorded) != Converter.GetUInt(header, HeaderChecksumIndex))
                error = TsmConfigurationMessage.ErrorCode.ChecksumError;
            else if (!_device.Keep(recorded, header[HeaderCriticalInformationIndex] == 1))
                error = TsmConfigurationMessage.ErrorCode.WriteError;
            Write(stream, new TsmConfigurationMessage(error).Data);
            Console.WriteLine(name + ": " + what + " by '" + userName + "', " + length + " bytes: " + error);
        }

        /// <summary>
        /// Up to count bytes that the client sent first, left unread; fewer when the client closed
        /// the connection or sent no more within the socket's receive timeout.
        /// </summary>
        private static byte[] Peek(Socket socket, int count)
        {
            byte[] buffer = new byte[count];
            int received = 0;
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                received = socket.Receive(buffer, count, SocketFlags.Peek);
                if (received == 0 || received == count || clock.ElapsedMilliseconds > socket.ReceiveTimeout)
                    break;
                System.Threading.Thread.Sleep(10);
            }
            Array.Resize(ref buffer, received);
            return buffer;
        }

        private static void Write(Stream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                    throw new IOException("the client closed the connection after " + offset + " of " + count + " bytes");
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// A zero-padded ASCII field of the handshake
        /// </summary>
        private static string Field(byte[] data, int start, int length)
        {
            return Encoding.ASCII.GetString(data, start, length).Split('\0')[0];
        }

        /// <summary>
        /// The self-signed certificate of every played device, made once (the program starts
        /// making it at its start): with Mono.Security under Mono (whose System.Core has no
        /// CertificateRequest), with CertificateRequest on the .NET Framework. The key is made again
        /// while one of its private parameters begins with a zero byte: Mono's TLS cannot use it.
        /// </summary>
        public static X509Certificate2 Certificate()
        {
            lock (_certificateLock)
            {
                if (_certificate == null)
                {
                    RSA key;
                    RSAParameters parameters;
                    do
                    {
                        key = new RSACryptoServiceProvider(2048);
                        parameters = key.ExportParameters(true);
                    }
                    while (Array.Exists(new[] { parameters.D, parameters.P, parameters.Q, parameters.DP, parameters.DQ, parameters.InverseQ },
                                        value => value[0] == 0));
                    if (Type.GetType("Mono.Runtime") != null)
                        _certificate = CertificateFromMonoSecurity(key);
                    else
                        _certificate = CertificateFromCertificateRequest(key);
                }
                return _certificate;
            }
        }

        /// <summary>
        /// One TLS handshake with itself over the loopback: the first handshake of a process takes
        /// seconds under Mono, so that a client's handshake does not wait for it past its timeout.
        /// </summary>
        public static void WarmUpTls()
        {
            X509Certificate2 certificate = Certificate();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                    using (SslStream server = new SslStream(new NetworkStream(listener.AcceptSocket(), true), false))
                    using (SslStream tls = new SslStream(client.GetStream(), false, (sender, peer, chain, errors) => true))
                    {
                        System.Threading.Tasks.Task.WaitAll(server.AuthenticateAsServerAsync(certificate),
                                                            tls.AuthenticateAsClientAsync("localhost"));
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        private const string Subject = "CN=DeviceStandIn";

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static X509Certificate2 CertificateFromCertificateRequest(RSA key)
        {
            CertificateRequest request = new CertificateRequest(Subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return new X509Certificate2(certificate.Export(X509ContentType.Pfx));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static X509Certificate2 CertificateFromMonoSecurity(RSA key)
        {
            const string assembly = ", Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            dynamic builder = Activator.CreateInstance(Type.GetType("Mono.Security.X509.X509CertificateBuilder" + assembly, true), (byte)3);
            builder.SerialNumber = new byte[] { 1, 2, 3, 4 };
            builder.IssuerName = Subject;
            builder.SubjectName = Subject;
            builder.NotBefore = DateTime.UtcNow.AddDays(-1);
            builder.NotAfter = DateTime.UtcNow.AddYears(1);
            builder.SubjectPublicKey = key;
            builder.Hash = "SHA256";
            byte[] certificate = builder.Sign(key);

            dynamic pkcs12 = Activator.CreateInstance(Type.GetType("Mono.Security.X509.PKCS12" + assembly, true));
            pkcs12.Password = Subject;
            pkcs12.AddCertificate((dynamic)Activator.CreateInstance(Type.GetType("Mono.Security.X509.X509Certificate" + assembly, true), certificate));
            pkcs12.AddPkcs8ShroudedKeyBag((AsymmetricAlgorithm)key);
            return new X509Certificate2((byte[])pkcs12.GetBytes(), Subject);
        }
    }
}
