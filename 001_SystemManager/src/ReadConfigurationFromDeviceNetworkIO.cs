using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System_Manager.Properties;
using TSM.Utility;

namespace System_Manager
{
    /// <summary>
    /// Reads (downloads) a device's configuration from its configuration port, TCP 4245.
    ///
    /// There is no old-style read: the 38-byte handshake of the old devices only records.
    /// So every device type, old or next-generation, is read with the next-generation request:
    ///   client: the 128-byte NextGenerationDeviceRequest with CommandOptions.DownloadConfiguration
    ///           (device type, command, CRC of "user:password");
    ///   device: a NextGenerationDeviceDownloadConfirmationMessage of 5 bytes, the error code and
    ///           the 4-byte big-endian length of the configuration; with Success, the
    ///           configuration bytes follow.
    /// Like the record classes, the device is pinged first, the socket is bound to the adapter
    /// that Settings.NetworkInterface names, and TLS is spoken where DeviceVersion says the device
    /// supports it, without checking the device's certificate.
    /// </summary>
    public class ReadConfigurationFromDeviceNetworkIO
    {
        /// <summary>
        /// Error code and length of the download confirmation
        /// </summary>
        public const int ConfirmationLength = 5;

        /// <summary>
        /// A longer configuration than this is taken for a broken answer.
        /// </summary>
        private const long MaximumConfigurationLength = 16 * 1024 * 1024;

        private byte[] _configuration;
        private string _statusText = "";

        /// <summary>
        /// The configuration read by the last successful ReadConfigurationFromDevice
        /// </summary>
        public byte[] Configuration
        {
            get { return _configuration; }
        }

        /// <summary>
        /// What happened, for the user; set by every ReadConfigurationFromDevice.
        /// </summary>
        public string StatusText
        {
            get { return _statusText; }
        }

        /// <summary>
        /// Reads the configuration of the device at destination; device gives the type that the
        /// request names and the firmware version that decides on TLS. Blocks until the
        /// configuration is read or Settings.DeviceConfigurationTimeout passes without data.
        /// </summary>
        public RecordConfigurationNetworkIO.RecordResult ReadConfigurationFromDevice(Device device, IPAddress destination,
                                                                                     string username, string password)
        {
            _configuration = null;
            if (NetworkInterfaceUtility.ValidateNetworkConnection(Settings.Default.NetworkInterface, false) == false)
            {
                return Fail("Failure:  Network interface " + Settings.Default.NetworkInterface + " is disconnected.",
                            RecordConfigurationNetworkIO.RecordResult.NetworkDisconnected);
            }
            if (NetworkIO.Ping(destination, 1000) == false)
            {
                return Fail("Failure:  The device at " + destination + " does not answer a ping.",
                            RecordConfigurationNetworkIO.RecordResult.DeviceFailedToRespondToPing);
            }
            IPAddress localAddress = NetworkInterfaceUtility.GetNetworkInterfaceIPAddressFromDescription(Settings.Default.NetworkInterface);
            if (localAddress == null)
            {
                return Fail("Failure:  Network interface " + Settings.Default.NetworkInterface + " has no IPv4 address.",
                            RecordConfigurationNetworkIO.RecordResult.NetworkDisconnected);
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Stream stream = null;
            try
            {
                socket.SendTimeout = Math.Max((int)Settings.Default.DeviceConfigurationTimeout, 1000);
                socket.ReceiveTimeout = Math.Max((int)Settings.Default.DeviceConfigurationTimeout, 1000);
                socket.Bind(new IPEndPoint(localAddress, 0));
                socket.Connect(new IPEndPoint(destination, RecordConfigurationNetworkIO.DevicePortNumber));
                stream = new NetworkStream(socket, true);
                if (DeviceVersion.IsFeatureSupported(device, DeviceVersion.VersionedFeature.SSLEncryptedConfiguration))
                {
                    SslStream sslStream = new SslStream(stream, false, OnRemoteCertificateValidation);
                    stream = sslStream;
                    sslStream.AuthenticateAsClient(destination.ToString());
                }

                NextGenerationDeviceRequest request = new NextGenerationDeviceRequest(
                    NextGenerationDeviceRequest.CommandOptions.DownloadConfiguration, device.DeviceType, username, password);
                stream.Write(request.Data, 0, request.Data.Length);
                stream.Flush();

                NextGenerationDeviceDownloadConfirmationMessage confirmation = new NextGenerationDeviceDownloadConfirmationMessage();
                ReadExactly(stream, confirmation.Data, ConfirmationLength);
                switch (confirmation.Error)
                {
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.Success:
                        break;
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.DeviceTypesDoNotMatch:
                        return Fail("Failure:  Device types do not match.",
                                    RecordConfigurationNetworkIO.RecordResult.DeviceTypesDoNotMatch);
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.InvalidCredentials:
                        return Fail("Failure:  Invalid user name or password.",
                                    RecordConfigurationNetworkIO.RecordResult.InvalidCredentials);
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.DeviceResetting:
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.DeviceRunningNFS:
                    case NextGenerationDeviceConfirmationMessage.ErrorCode.DeviceBooting:
                        return Fail("Failure:  Device is busy. Please try again later.",
                                    RecordConfigurationNetworkIO.RecordResult.DeviceBusy);
                    default:
                        return Fail("Failure:  The device refused the read (error " + confirmation.Data[0] + ").",
                                    RecordConfigurationNetworkIO.RecordResult.ConnectionError);
                }

                long length = confirmation.ConfigurationLength;
                if (length <= 0 || length > MaximumConfigurationLength)
                {
                    return Fail("Failure:  The device announced a configuration of " + length + " bytes.",
                                RecordConfigurationNetworkIO.RecordResult.ConnectionError);
                }
                byte[] configuration = new byte[length];
                ReadExactly(stream, configuration, configuration.Length);
                _configuration = configuration;
                _statusText = "Read " + configuration.Length + " bytes from " + destination + ".";
                return RecordConfigurationNetworkIO.RecordResult.Success;
            }
            catch (SocketException ex)
            {
                return Fail("Failure:  Unable to connect to device.\nError: " + ex.Message,
                            RecordConfigurationNetworkIO.RecordResult.ConnectionError);
            }
            catch (AuthenticationException ex)
            {
                return Fail("Failure:  SSL connection failed.\nError: " + ex.Message,
                            RecordConfigurationNetworkIO.RecordResult.ConnectionError);
            }
            catch (IOException ex)
            {
                // A receive timeout also ends here, as an IOException around a SocketException.
                SocketException socketError = ex.InnerException as SocketException;
                if (socketError != null && (socketError.SocketErrorCode == SocketError.TimedOut ||
                                            socketError.SocketErrorCode == SocketError.WouldBlock))
                {
                    return Fail("Failure: Device Timeout", RecordConfigurationNetworkIO.RecordResult.Timeout);
                }
                return Fail("Failure:  IO Exception\nError: " + ex.Message,
                            RecordConfigurationNetworkIO.RecordResult.ConnectionError);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                else
                    socket.Close();
            }
        }

        private RecordConfigurationNetworkIO.RecordResult Fail(string text, RecordConfigurationNetworkIO.RecordResult result)
        {
            _statusText = text;
            return result;
        }

        /// <summary>
        /// Reads count bytes into buffer; throws IOException when the device closes the
        /// connection before.
        /// </summary>
        private static void ReadExactly(Stream stream, byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                    throw new IOException("The device closed the connection after " + offset + " of " + count + " bytes.");
                offset += read;
            }
        }

        /// <summary>
        /// As in RecordConfigurationToNextGenerationDeviceNetworkIO: any certificate is accepted.
        /// </summary>
        private static bool OnRemoteCertificateValidation(object sender, X509Certificate certificate, X509Chain chain,
                                                          SslPolicyErrors errors)
        {
            return true;
        }
    }
}
