/*
 * Writes a configuration to an older device over a plain TCP socket, using a fixed-length
 * handshake and the same threading as the newer-device path. RecordConfigurationToDevice runs the
 * base checks, starts WaitForConnection on a background thread and blocks on the modal wait
 * dialog. The worker binds to the configured interface and connects. It then sends a
 * RecordConfigurationHandshake with the command, device type, credentials and IP-record flag, and
 * polls until the device answers. The first three reply bytes select the outcome; on acceptance
 * the worker sends a two-byte length followed by the configuration.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System_Manager.Properties;
using TSM.Utility;

namespace System_Manager
{
	class RecordConfigurationToOldDeviceNetworkIO : RecordConfigurationNetworkIO
	{
		public override RecordResult
			RecordConfigurationToDevice(ConfigNetworkIORecordParameters parameters)
		{
			operationResult = base.RecordConfigurationToDevice(parameters);
			if (operationResult == RecordResult.Cancelled ||
				operationResult == RecordResult.NetworkDisconnected ||
				operationResult == RecordResult.DeviceFailedToRespondToPing)
			{
				return operationResult;
			}

			// Stays ConnectionError unless the worker reaches the success branch.
			operationResult = RecordResult.ConnectionError;

			Thread deviceListener = new Thread(WaitForConnection)
			{
				Name = "Device Listener",
				Priority = ThreadPriority.Normal,
				IsBackground = true
			};

			deviceListener.Start(parameters);
			waitingForConnection = true;
			// Blocks until the wait dialog closes; the worker sets operationResult before then.
			waitDialog.ShowDialog();
			return operationResult;            
		}

		/// <summary>
		/// The server thread function.
		/// </summary>
		private void WaitForConnection(object data)
		{
			var parameters = (ConfigNetworkIORecordParameters)data;
			IPEndPoint localEndPoint;
			try
			{
				localEndPoint = new IPEndPoint(NetworkInterfaceUtility.GetNetworkInterfaceIPAddressFromDescription(Settings.Default.NetworkInterface), 0);
			}
			catch (ArgumentOutOfRangeException)
			{
				EndWaitForConnection("Failure.  Network interface " + Settings.Default.NetworkInterface + " is disconnected.", true,
					RecordResult.NetworkDisconnected);
				return;
			}
			var deviceEndPoint = new IPEndPoint(parameters.DestinationIP, DevicePortNumber);
			var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			
			try
			{
				// No ReuseAddress is set on this socket. As in the newer path, a bind failure is
				// reported as the device being busy.
				socket.Bind(localEndPoint);
			}
			catch (SocketException ex)
			{
				Console.WriteLine(@"Error: Socket Exception: " + ex.Message);
				EndWaitForConnection("Failure:  Device is busy. Please try again later.", true,
					RecordResult.DeviceBusy);
				return;
			}

			// send handshake
			socket.SendTimeout = (int)Settings.Default.DeviceConfigurationTimeout;
			// The timeouts come straight from settings here, with no 1000 ms floor.
			socket.ReceiveTimeout = (int)Settings.Default.DeviceConfigurationTimeout;
			// The buffer is sized to the handshake length, which is also the number of bytes
			// requested from the device below.
			var buffer = new byte[RecordConfigurationHandshake.Length];
			try
			{                
				if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
				{
					waitDialog.Invoke(onUpdateStatusText, "Attempting Auto-Clone...");
				}
				socket.Connect(deviceEndPoint);
				if (socket.Connected)
				{
					var handshake = new RecordConfigurationHandshake(
						RecordConfigurationHandshake.Command.SendRequestToReceiveInformation,
						parameters.SourceDevice.DeviceType,
						parameters.Username,
						parameters.Password,
						parameters.RecordIPConfiguration);
					
					socket.Send(handshake.Data);
				}
			}
			catch (SocketException ex)
			{
				EndWaitForConnection("Failure.  Unable to connect to device.\nError: " + ex.Message, true,
					RecordResult.ConnectionError);
				return;
			}

			int count = 0;
			try
			{
				// Poll takes microseconds: up to 150 polls of half a second; Mono turns a poll
				// shorter than a millisecond into none, and the device never answered in time.
				while (waitingForConnection && count < WaitForConnectionTimeout)
				{
					// Each poll waits 0.5 s, and only idle polls count toward
					// WaitForConnectionTimeout.
					if (socket.Poll(500 * 1000, SelectMode.SelectRead))
					{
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
						// Cancel is turned off once the device has answered.
						waitDialog.Invoke(onCancelAllowedChanged, false);
					}
					socket.Receive(buffer, RecordConfigurationHandshake.Length, SocketFlags.None);
					// The reply is checked byte by byte: [0] must be 'c' or 'C', [1] the source
					// device type, and [2] equal to 1 for accepted credentials. Any other value in
					// [2] is handled as rejected credentials.
					if (buffer[0] == 'c' || buffer[0] == 'C')
					{
						if (buffer[1] == (int)parameters.SourceDevice.DeviceType)
						{
							if (buffer[2] == 1)
							{
								if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
								{
									waitDialog.Invoke(onUpdateStatusText, "Connection to device established.  Sending configuration...");
								}
								// The length goes out as two bytes, most significant first on a
								// little-endian host: 300 (0x012C) is sent as 01 2C. The cast
								// keeps only 16 bits.
								buffer = BitConverter.GetBytes((ushort)BinaryDevice.ConfigurationLength);
								Array.Reverse(buffer);
								socket.Send(buffer);
								Thread.Sleep(25);

								int totalBytes = 0;
								// totalBytes is the count Send reports, and it is shown in the
								// status text below.
								totalBytes = socket.Send(parameters.SourceDevice.GetConfiguration());

								// Progress is timed at 99 steps of 10 ms (about 1 s), independent
								// of the transfer.
								for (int i = 1; i < 100; i++)
								{
									if (!waitDialog.IsDisposed)
									{
										if (waitDialog.InvokeRequired)
										{
											waitDialog.Invoke(onProgressUpdated, i);
										}

										Thread.Sleep(10);
									}
								}
								if (!waitDialog.IsDisposed && waitDialog.InvokeRequired)
								{
									waitDialog.Invoke(onUpdateStatusText, "Successfully sent " + totalBytes + " bytes.  The device will reboot shortly.");
									operationResult = RecordResult.Success;
									waitDialog.Invoke(onProgressUpdated, 100);
								}
							}
							else
							{
								if (!waitDialog.IsDisposed)
								{
									if (waitDialog.InvokeRequired)
									{
										waitDialog.Invoke(onUpdateStatusText, "Failure:  Invalid user name or password.");
									}
									var newCredentialsDialog =
										new SimpleCredentialsEntryDialog("Login", parameters.Username, true,
											parameters.Password);
									var showCredentialsDialogHandler =
										new ShowCredentialsDialogHandler(ShowCredentialsDialog);
									parameters.ParentForm.Invoke(showCredentialsDialogHandler, newCredentialsDialog, parameters.ParentForm);

									if (newCredentialsDialog.DialogResult == DialogResult.OK)
									{
										// On OK the socket is closed and the whole handshake
										// restarts recursively with the new credentials.
										socket.Close();
										parameters.Username = newCredentialsDialog.UserName;
										parameters.Password = newCredentialsDialog.Password;

										waitingForConnection = true;
										WaitForConnection(parameters);
									}
									else
									{
										// Declining turns Cancel back on instead of ending the
										// wait, so operationResult keeps its ConnectionError
										// default.
										waitDialog.Invoke(onCancelAllowedChanged, true);
									}
								}
							}
						}
						else
						{
							// A matching marker with a different device type ends the run as
							// DeviceTypesDoNotMatch.
							EndWaitForConnection("Failure:  Device types do not match.", true,
								RecordResult.DeviceTypesDoNotMatch);
						}
					}
				}
			}
			catch (SocketException ex)
			{
				EndWaitForConnection("Failure:  Socket Exception\nError: " + ex.Message, true, RecordResult.ConnectionError);
			}
			finally
			{
				// Closes the socket on every exit from the reading stage.
				socket.Close();
			}
		}
	}
}
