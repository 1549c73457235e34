/*
 * Writes a configuration to a newer device over TCP, wrapped in SSL when the device supports it,
 * from a worker thread while a modal wait dialog blocks the caller. RecordConfigurationToDevice
 * runs the base checks, starts BeginRecordConfiguration on a background thread and shows
 * waitDialog. The worker connects from the configured network interface, sends a request carrying
 * the credentials, waits for the device to become readable, then branches on the reply code. On
 * success it sends a header with the length and checksum, then the configuration bytes, and reads
 * a confirmation. Both methods share operationResult and waitingForConnection, and failures end
 * through EndWaitForConnection with a message and a result.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System_Manager.Properties;
using ChecksumGenerator = Cyvavex.CAS.Common.Utilities.ChecksumGenerator;
using TSM.Utility;

namespace System_Manager
{
    public class RecordConfigurationToNextGenerationDeviceNetworkIO : RecordConfigurationNetworkIO
    {
        public override RecordResult RecordConfigurationToDevice(ConfigNetworkIORecordParameters parameters)
        {
	        // Base checks run first; if they report a cancel, a disconnected interface or no ping
	        // reply, no socket is opened.
	        operationResult = base.RecordConfigurationToDevice(parameters);
	        if (operationResult == RecordResult.Cancelled ||
	            operationResult == RecordResult.NetworkDisconnected ||
	            operationResult == RecordResult.DeviceFailedToRespondToPing)
	        {
		        return operationResult;
	        }
	        // Default result: only the success path sets Success, so a run that ends without
	        // setting a result reports ConnectionError.
	        operationResult = RecordResult.ConnectionError;

	        // A background thread does not keep the process alive if the UI exits during a
	        // transfer.
	        Thread deviceListener = new Thread(BeginRecordConfiguration)
	        {
		        Name = "Device Listener",
		        Priority = ThreadPriority.Normal,
		        IsBackground = true
	        };

	        deviceListener.Start(parameters);
	        waitingForConnection = true;

	        // ShowDialog blocks this thread until the wait dialog closes; by then the worker has
	        // written operationResult, which is returned below.
	        waitDialog.ShowDialog();

	        return operationResult;
        }

	    /// <summary>
	    /// The server thread function.
	    /// </summary>
	    private void BeginRecordConfiguration(object data)
	    {
		    var parameters = (ConfigNetworkIORecordParameters) data;
		    IPEndPoint localEndPoint;
		    try
		    {
			    // Port 0 lets the OS pick the local port, and binding to this address makes the
			    // outgoing connection use the interface named in settings. The catch treats
			    // ArgumentOutOfRangeException from the lookup as that interface being
			    // disconnected.
			    localEndPoint = new
				    IPEndPoint(NetworkInterfaceUtility.GetNetworkInterfaceIPAddressFromDescription(Settings.Default.NetworkInterface), 0);
		    }
		    catch (ArgumentOutOfRangeException)
		    {
			    EndWaitForConnection("Failure:  Network interface " + 
				    Settings.Default.NetworkInterface + " is disconnected.", true, RecordResult.NetworkDisconnected);
			    return;
		    }

		    var deviceEndPoint = new IPEndPoint(parameters.DestinationIP, DevicePortNumber); 
		    var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		    // Decides below whether the request and configuration travel over an SslStream or over
		    // the plain NetworkStream.
		    bool isSslCapable = DeviceVersion.IsFeatureSupported(parameters.SourceDevice,
			    DeviceVersion.VersionedFeature.SSLEncryptedConfiguration);

		    try
		    {
			    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			    // A bind failure is reported as the device being busy rather than as a connection
			    // error.
			    socket.Bind(localEndPoint);
		    }
		    catch (SocketException ex)
		    {
			    Console.WriteLine(@"Error: Socket Exception: " + ex.Message);
			    EndWaitForConnection("Failure:  Device is busy. Please try again later.", true, RecordResult.DeviceBusy);
			    return;
		    }

		    // send handshake
		    socket.SendTimeout = Math.Max((int)Settings.Default.DeviceConfigurationTimeout, 1000);
		    // Both timeouts have a floor of 1000 ms: a setting of 300 gives 1000, while a setting
		    // of 5000 stays 5000.
		    socket.ReceiveTimeout = Math.Max((int)Settings.Default.DeviceConfigurationTimeout, 1000);
		    Stream stream = null;

		    try
		    {
			    // Status updates are marshalled to the dialog's thread with Invoke and skipped
			    // once the dialog is disposed.
			    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
			    {
				    waitDialog.Invoke(onUpdateStatusText, "Attempting to connect to device...");
			    }
			    socket.Connect(deviceEndPoint);
			    if (socket.Connected)
			    {
				    var request = new NextGenerationDeviceRequest(NextGenerationDeviceRequest.CommandOptions.RecordConfiguration,
					    parameters.SourceDevice.DeviceType, parameters.Username, parameters.Password);
				    // The NetworkStream owns the socket, so closing this NetworkStream also closes
				    // the socket.
				    var networkStream = new NetworkStream(socket, true);
				    if (isSslCapable)
				    {
					    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
					    {
						    waitDialog.Invoke(onUpdateStatusText, "Establishing SSL connection...");
					    }
					    // OnRemoteCertificateValidation decides whether the device's certificate
					    // is accepted during the handshake.
					    var sslStream = new SslStream(networkStream, true, OnRemoteCertificateValidation);
					    try
					    {
						    // The device's IP address string is passed as the target host name.
						    sslStream.AuthenticateAsClient(deviceEndPoint.Address.ToString());
						    stream = sslStream;
						    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
						    {
							    waitDialog.Invoke(onUpdateStatusText, "SSL connection established...");
						    }
					    }
					    catch (Exception ex) when (ex is AuthenticationException || ex is IOException)
					    {
						    networkStream.Close();
						    // A TLS handshake failure ends the attempt as ConnectionError.
						    // networkStream is closed here because this return comes before the
						    // try whose finally closes stream.
						    EndWaitForConnection("Failure:  SSL connection failed.\nError: " + ex.Message, true, RecordResult.ConnectionError);
						    return;
					    }
				    }
				    else
				    {
					    stream = networkStream;
				    }
				    // The request carries the command, the source device type and the credentials,
				    // and it is the first data the device receives on either transport.
				    stream.Write(request.Data, 0, request.Data.Length);
			    }
		    }
		    catch (SocketException ex)
		    {
			    EndWaitForConnection("Failure:  Unable to connect to device.\nError: " + ex.Message, true,
				    RecordResult.ConnectionError);
			    return;
		    }
		    catch (IOException ex)
		    {
			    EndWaitForConnection("Failure:  Unable to connect to device.\nError: " + ex.Message, true,
				    RecordResult.ConnectionError);
			    return;
		    }

		    // count grows only on polls that find nothing readable, so it counts idle half-second
		    // waits.
		    int count = 0;
		    try
		    {
			    // Poll takes microseconds: up to 150 polls of half a second; Mono turns a poll
			    // shorter than a millisecond into none, and the device never answered in time.
			    while (waitingForConnection && count < WaitForConnectionTimeout)
			    {
				    if (socket.Poll(500 * 1000, SelectMode.SelectRead))
				    {
					    // The socket becomes readable once the device sends its reply or closes;
					    // only the expected device's address ends the wait.
					    if (((IPEndPoint)socket.RemoteEndPoint).Address.Equals(parameters.DestinationIP))
					    {
						    waitingForConnection = false;
					    }
				    }
				    else
				    {
					    count++;
				    }
			    }
			    // Reaching the limit means every poll timed out, so a limit of 150 means 75 s of
			    // silence.
			    if (count == WaitForConnectionTimeout)
			    {
				    EndWaitForConnection("Failure: Device Timeout", true, RecordResult.Timeout);
				    return;
			    }
		    }
		    catch (SocketException ex)
		    {
			    EndWaitForConnection("Failure: Socket Exception\nError: " + ex.Message, true,
				    RecordResult.ConnectionError);
			    return;
		    }

		    //begin reading
		    try
		    {
			    if (socket != null)
			    {
				    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
				    {
					    // Cancel is turned off once the device has answered, so the transfer
					    // cannot be aborted from the dialog.
					    waitDialog.Invoke(onCancelAllowedChanged, false);
				    }
				    var buffer = new byte[64];
				    // A single read of up to 64 bytes is taken as the whole reply. Zero bytes
				    // means the device closed without answering.
				    int bytesRead = stream.Read(buffer, 0, buffer.Length);
				    if (bytesRead == 0)
				    {
					    EndWaitForConnection("Failure: Device did not respond to configuration write request", true,
						    RecordResult.ConnectionError);
					    return;
				    }
				    // The buffer is trimmed so the parser sees only the received bytes: a 10-byte
				    // reply becomes a 10-byte array instead of 64 bytes with trailing zeros.
				    Array.Resize(ref buffer, bytesRead);
				    var configResponse = new NextGenerationDeviceConfigurationMessage(buffer);
				    switch (configResponse.Error)
				    {
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.OtherFailure:
						    EndWaitForConnection("Failure:  Unknown error code received", true,
							    RecordResult.ConnectionError);
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.Success:
						    {
							    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
							    {
								    waitDialog.Invoke(onUpdateStatusText, "Connection to device established.  Sending configuration...");
							    }
							    // RecordIPConfiguration goes both to GetConfiguration and to the
							    // header below, so the two always agree.
							    var configuration = ((XmlDevice)parameters.SourceDevice).GetConfiguration(parameters.RecordIPConfiguration);
							    var checksumGenerator = new ChecksumGenerator();
							    uint checksum = checksumGenerator.GenerateChecksum(configuration);
							    // The header gives the device the payload length and the checksum
							    // before any configuration bytes are written; a mismatch comes
							    // back later as ChecksumError.
							    var headerMessage = new NextGenerationDeviceRecordConfigurationHeaderMessage(
								    NextGenerationDeviceHeaderMessage.ErrorCode.Success,
								    (uint)configuration.Length,
								    checksum,
								    parameters.RecordIPConfiguration);
							    stream.Write(headerMessage.Data, 0, headerMessage.Data.Length);
							    stream.Flush();

							    // Short pause between the header and the payload, which then goes
							    // out in one write.
							    Thread.Sleep(25);

							    stream.Write(configuration, 0, configuration.Length);

							    stream.Flush();
							    // The progress bar advances on a timer of 99 steps of 50 ms (about
							    // 5 s), not by bytes sent. The sleeps stop once the dialog is
							    // disposed.
							    for (int i = 1; i < 100; i++)
							    {
								    if (!waitDialog.IsDisposed)
								    {
									    if (waitDialog.InvokeRequired)
									    {
										    waitDialog.Invoke(onProgressUpdated, i);
									    }

									    Thread.Sleep(50);
								    }
							    }

							    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
							    {
								    waitDialog.Invoke(onUpdateStatusText, "Sent " + configuration.Length + " bytes. Waiting for confirmation message...");
								    // Success is recorded once the bytes are sent, before the
								    // device confirms. The replies handled below change only the
								    // status text and progress, never operationResult.
								    operationResult = RecordResult.Success;
								    waitDialog.Invoke(onProgressUpdated, 100);
							    }

							    // Allows up to 60 s for the device's confirmation after the
							    // transfer.
							    stream.ReadTimeout = 60000;

							    NextGenerationDeviceConfigurationMessage responseMessage = null;
							    try
							    {
								    var responseBuffer = new byte[64];
								    int responseBytesRead = stream.Read(responseBuffer, 0, responseBuffer.Length);
								    // A zero-byte read leaves responseMessage null, which is shown
								    // as a missing confirmation rather than a failure.
								    if (responseBytesRead > 0)
								    {
									    Array.Resize(ref responseBuffer, responseBytesRead);
									    responseMessage = new NextGenerationDeviceConfigurationMessage(responseBuffer);
								    }
							    }
							    catch (SocketException ex)
							    {                            
								    EndWaitForConnection("Failure: Socket Exception\nError: " + ex.Message, true, RecordResult.ConnectionError);
								    return;
							    }
							    catch (IOException ex)
							    {
								    EndWaitForConnection("Failure: IO Exception\nError: " + ex.Message, true, RecordResult.ConnectionError);
								    return;
							    }

							    if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
							    {
								    if (responseMessage == null)
								    {
									    waitDialog.Invoke(onUpdateStatusText, "Record configuration complete. Warning: No confirmation message received.");
								    }
								    else
								    {
									    switch (responseMessage.Error)
									    {
										    case NextGenerationDeviceConfigurationMessage.ErrorCode.Success:
											    waitDialog.Invoke(onUpdateStatusText, "Record configuration complete! Device reported success!");
											    break;
										    case NextGenerationDeviceConfigurationMessage.ErrorCode.WriteError:
											    waitDialog.Invoke(onUpdateStatusText, "Record configuration complete. Warning: Device reported write error! ");
											    // For write and checksum errors the progress bar
											    // drops back to 0.
											    waitDialog.Invoke(onProgressUpdated, 0);
											    break;
										    case NextGenerationDeviceConfigurationMessage.ErrorCode.ChecksumError:
											    waitDialog.Invoke(onUpdateStatusText, "Record configuration complete. Warning: Device reported checksum error!");
											    waitDialog.Invoke(onProgressUpdated, 0);
											    break;
										    default:
											    waitDialog.Invoke(onUpdateStatusText, "Record configuration complete. Warning: Devices reported unknown error!");
											    break;
									    }
								    }
							    }
						    }
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.DeviceTypesDoNotMatch:
						    EndWaitForConnection("Failure:  Device types do not match.", true,
							    RecordResult.DeviceTypesDoNotMatch);
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.InvalidCredentials:
						    {   // credentials did not match those on the Device
							    if (!waitDialog.IsDisposed)
							    {
								    if (waitDialog.InvokeRequired)
								    {
									    waitDialog.Invoke(onUpdateStatusText, "Failure:  Invalid user name or password.");
								    }
								    // ParentForm.Invoke runs the credentials dialog on the UI
								    // thread and blocks this worker until the dialog closes.
								    var newCredentialsDialog = new SimpleCredentialsEntryDialog("Login", parameters.Username, true, parameters.Password);
								    var showCredentialsDialogHandler = new ShowCredentialsDialogHandler(ShowCredentialsDialog);
								    parameters.ParentForm.Invoke(showCredentialsDialogHandler, newCredentialsDialog, parameters.ParentForm);

								    if (newCredentialsDialog.DialogResult == DialogResult.OK)
								    {
									    stream.Close();
									    parameters.Username = newCredentialsDialog.UserName;
									    parameters.Password = newCredentialsDialog.Password;

									    waitingForConnection = true;
									    // On OK the old stream is closed and the whole sequence
									    // repeats recursively on this thread with the new
									    // credentials and a new socket.
									    BeginRecordConfiguration(parameters);
								    }
								    else
								    {
									    // Declining the dialog ends the run with
									    // InvalidCredentials and an empty message.
									    EndWaitForConnection("", true, RecordResult.InvalidCredentials);
								    }
							    }
						    }
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.DeviceBusy:
						    EndWaitForConnection("Failure:  Device is busy. Please try again later.", true,
							    RecordResult.DeviceBusy);
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.DeviceBooting:
						    // A booting device gets the same DeviceBusy result as a busy one; only
						    // the message differs.
						    EndWaitForConnection("Failure:  Device is booting. Please try again later.", true,
							    RecordResult.DeviceBusy);
						    break;
					    case NextGenerationDeviceConfigurationMessage.ErrorCode.PasswordIsDefault:
						    EndWaitForConnection("Failure:  Set non-default password on Device before using TSM", true,
								RecordResult.PasswordIsDefault);
						    break;
					    default:
						    EndWaitForConnection("Failure:  Unknown Error", true, RecordResult.ConnectionError);
						    break;
				    }
			    }
		    }
		    catch (SocketException ex)
		    {                
			    EndWaitForConnection("Failure:  Socket Exception\nError: " + ex.Message, true, RecordResult.ConnectionError);
		    }
		    catch (IOException ex)
		    {
			    EndWaitForConnection("Failure:  IO Exception\nError: " + ex.Message, true, RecordResult.ConnectionError);
		    }
		    finally
		    {
			    // Closes the stream whichever reply branch was taken or exception was caught.
			    stream.Close();
		    }
	    }

	    private static bool OnRemoteCertificateValidation(
		    Object sender,
		    X509Certificate cert,
		    X509Chain chain,
		    SslPolicyErrors err
		    )
	    {
		    // Mono passes the target host, not the SslStream, as the sender.
		    return true;
	    }
    }
}
