/*
 * Sends requests to a device over TLS on TCP and, for most request kinds, reads back one reply
 * message. Each public Request method builds a request carrying the credentials, serializes it and
 * queues a tuple of endpoint, bytes, callbacks and timeouts onto the thread pool, so it returns at
 * once. Identify and restart requests go to SendMessageWorker, which only writes. The other
 * requests go to a type-specific helper that calls SendMessageAndGetResponseWorker to connect,
 * handshake, write and read until the stream ends, then checks the reply type and reports through
 * the caller's delegates. ReadDesign instead runs synchronously on a stream the caller already
 * holds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;
using Cyvavex.CAS.Common.Utilities;

using TSM.Device.Interfaces;

namespace TSM.Communication
{
    public class ZenvaLiaMessager
    {
        /// <summary>
        /// Receives progress and error text. It is invoked from thread-pool threads, so a handler
        /// that touches Windows Forms controls has to marshal to the UI thread itself.
        /// </summary>
        public delegate void DisplayFeedbackDelegate(string text);

        /// <summary>
        /// Receives the deserialized reply, or a response built locally whose error text describes
        /// why no matching reply arrived.
        /// </summary>
        public delegate void OperationCompleteResponseDelegate(MessageBase response);

        public delegate void OperationCompleteDelegate(Cyvavex.CAS.Common.Utilities.Definitions.TsmBelvotoStatus resultStatus);

        /// <summary>
        /// Fire-and-forget: no reply is read, and a failure shows up only as console output.
        /// </summary>
        public static void RequestIdentification(IPEndPoint deviceEP, string username, string password, int sendTimeout, int receiveTimeout)
        {
            IdentifyRequest identify = new IdentifyRequest(username, password);
            Message msg = new Message(identify);
            // The element types and order must match the cast in SendMessageWorker, because
            // unboxing a tuple of any other shape throws InvalidCastException on the pool thread.
            var queueData = (deviceEP, msg.Serialize(), sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(SendMessageWorker, queueData);
        }

        /// <summary>
        /// Same write-only path as RequestIdentification, carrying a restart request for the
        /// service instead.
        /// </summary>
        public static void RequestZenvaLiaRestart(IPEndPoint deviceEP, string username, string password, int sendTimeout, int receiveTimeout)
        {
            RestartZenvaLiaRequest restart = new RestartZenvaLiaRequest(username, password);
            Message msg = new Message(restart);
            var queueData = (deviceEP, msg.Serialize(), sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(SendMessageWorker, queueData);
        }

        /// <summary>
        /// Same write-only path again, asking the device itself to restart.
        /// </summary>
        public static void RequestDeviceRestart(IPEndPoint deviceEP, string username, string password, int sendTimeout, int receiveTimeout)
        {
            RestartDeviceRequest restart = new RestartDeviceRequest(username, password);
            Message msg = new Message(restart);
            var queueData = (deviceEP, msg.Serialize(), sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(SendMessageWorker, queueData);
        }


        /// <summary>
        /// Runs on a pool thread: it connects, completes the client side of the TLS handshake,
        /// writes the whole message and closes without waiting for any reply.
        /// </summary>
        private static void SendMessageWorker(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            // The socket is IPv4 only, so deviceEP has to be an IPv4 endpoint.
            Socket deviceSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Add some Timeout 
            deviceSocket.SendTimeout = sendTO;
            // Both timeouts are in milliseconds, and a value of 0 or -1 means the socket waits
            // without limit.
            deviceSocket.ReceiveTimeout = receiveTO;
            try
            {
                deviceSocket.Connect(deviceEP);
                // Passing true gives the NetworkStream ownership of the socket, so closing the
                // SslStream also closes the socket.
                SslStream networkStream = new SslStream(new NetworkStream(deviceSocket, true), false, OnRemoteCertificateValidation
                                                         , null, System.Net.Security.EncryptionPolicy.RequireEncryption);
                // The target host name is the endpoint's IP text, no client certificates are
                // offered and revocation is not checked.
                networkStream.AuthenticateAsClient(deviceEP.Address.ToString(), null, false);
                networkStream.Write(message, 0, message.Length);
                networkStream.Close();
            }
            catch (SocketException ex)
            {
                // Only these three exception types are handled here; any other exception
                // propagates out of the work item.
                Console.WriteLine("SocketException in ConfigNetworkIO: " + ex.Message);
            }
            catch (IOException ex)
            {
                Console.WriteLine("IOException in ConfigNetworkIO: " + ex.Message);
            }
            catch (TimeoutException ex)
            {
                Console.WriteLine("TimeoutException in ConfigNetworkIO: " + ex.Message);
            }
        }

        // Allows for self-signed certs
        private static bool OnRemoteCertificateValidation(object sender
                                                         , X509Certificate cert
                                                         , X509Chain chain
                                                         , System.Net.Security.SslPolicyErrors policyErrors)
        {
            return true;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread: it writes a read-design request to an already
        /// authenticated stream and blocks until the stream ends or a read fails. The device is
        /// changed only when the reply is a ReadDesignResponse with Ok status and non-null Data;
        /// otherwise it stays as it was.
        /// </summary>
        public static void ReadDesign(Stream networkStream, string username, string password, IDeviceHasDesign device)
        {
            ReadDesignRequest request = new ReadDesignRequest(username, password, "");
            Message msg = new Message(request);
            // Null feedback means no progress text is produced along this path.
            var response = SendMessageAndGetResponse(networkStream, msg.Serialize(), null);
            if (response != null)
            {
                // The as cast yields null for any other reply type, which skips the update.
                var design = response as ReadDesignResponse;
                if (design != null && design.ErrorCode == Cyvavex.CAS.Common.Utilities.Definitions.TsmBelvotoStatus.Ok && design.Data != null)
                {
                    device.DesignName = design.Name;
                    device.DesignData = design.Data;
                }
            }
        }

        /// <summary>
        /// Queues generation of a capability request for the given activation IDs. Either delegate
        /// may be null.
        /// </summary>
        public static void RequestCapabilityRequestGeneration(IPEndPoint deviceEP, string username, string password, string[] activationIDs,
                                                              DisplayFeedbackDelegate displayFeedback,
                                                              OperationCompleteResponseDelegate operationComplete, int sendTimeout, int receiveTimeout)
        {
            GenerateCapabilityRequest request = new GenerateCapabilityRequest(username, password, activationIDs);
            Message msg = new Message(request);
            // The tuple order must match the cast in RequestCapabilityRequestGenerationHelper.
            var queueData = (deviceEP, msg.Serialize(), displayFeedback, operationComplete, sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(RequestCapabilityRequestGenerationHelper, queueData);
        }

        /// <summary>
        /// The device's feedback text is shown first, then the outcome. operationComplete fires
        /// only on Success, while error codes, a wrong reply type and a missing reply are reported
        /// only through displayFeedback.
        /// </summary>
        private static void RequestCapabilityRequestGenerationHelper(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, DisplayFeedbackDelegate feedback, OperationCompleteResponseDelegate response, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var displayFeedback = item.feedback;
            var operationComplete = item.response;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            // Null means the worker caught a connect, handshake or I/O failure and has already
            // reported it, or that no message could be read back.
            var response = SendMessageAndGetResponseWorker(deviceEP, message, displayFeedback, sendTO, receiveTO);
            if (response != null)
            {
                CapabilityRequest ack = response as CapabilityRequest;
                if (ack != null)
                {
                    if (displayFeedback != null)
                        displayFeedback("Device reports: " + Environment.NewLine + ack.FeedbackText);
                    if (ack.Error == CapabilityRequest.CapabilityRequestResult.Success)
                    { 
                        if (displayFeedback != null)
                            displayFeedback("Success: Capability Request generated");
                        if (operationComplete != null)
                            operationComplete(ack);
                        return;
                    }
                    else
                    {
                        if (displayFeedback != null)
                            displayFeedback("Error: Device reported error.  Error=" + ack.Error.ToString());
                        return;
                    }
                }
                else
                {
                    if (displayFeedback != null)
                        displayFeedback("Error: Unexpected response from device");
                    return;
                }
            }
            else
            {
                if (displayFeedback != null)
                    displayFeedback("Error: Device did not respond in time");
            }
        }

        /// <summary>
        /// Reads the whole capability response on the caller's thread before queuing. The stream
        /// must support Length, and it is read from its current position.
        /// </summary>
        public static void RequestProcessCapabilityResponse(IPEndPoint deviceEP, string username, string password, Stream capabilityResponse, DisplayFeedbackDelegate displayFeedback, int sendTimeout, int receiveTimeout)
        {
            var buffer = new byte[capabilityResponse.Length];
            int read = 0, count;
            // Read may return fewer bytes than requested, so the loop keeps going. For example,
            // with Length 1000 and reads of 512 and then 488, read reaches 1000 and the loop
            // stops. If the stream ends early, the rest of the buffer stays zero.
            while (read < buffer.Length && (count = capabilityResponse.Read(buffer, read, buffer.Length - read)) > 0)
                read += count;
            ProcessCapabilityResponse request = new ProcessCapabilityResponse(username, password, buffer);
            Message msg = new Message(request);
            var queueData = (deviceEP, msg.Serialize(), displayFeedback, sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(RequestProcessCapabilityResponseHelper, queueData);
        }

        /// <summary>
        /// This request has no completion callback, so success and failure are reported only
        /// through displayFeedback.
        /// </summary>
        private static void RequestProcessCapabilityResponseHelper(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, DisplayFeedbackDelegate feedback, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var displayFeedback = item.feedback;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            var response = SendMessageAndGetResponseWorker(deviceEP, message, displayFeedback,sendTO, receiveTO);
            if (response != null)
            {
                ProcessCapabilityResponseResponse ack = response as ProcessCapabilityResponseResponse;
                if (ack != null)
                {
                    if (ack.Error == ProcessCapabilityResponseResponse.CapabilityResponseResult.Success)
                    {
                        if (displayFeedback != null)
                            displayFeedback("Success: Capability Response processed, and license(s) activated!");
                        return;
                    }
                    else
                    {
                        if (displayFeedback != null)
                            displayFeedback("Error: Device reported error.  Error=" + ack.ErrorText);
                        return;
                    }
                }
                else
                {
                    if (displayFeedback != null)
                        displayFeedback("Failure: Unexpected response from device");
                    return;
                }
            }
            else
            {
                if (displayFeedback != null)
                    displayFeedback("Error: no response from device");
            }
        }

        /// <summary>
        /// Queues a production-information query. The result goes only to operationComplete, and no
        /// progress text is produced.
        /// </summary>
        public static void RequestProductionInformation(IPEndPoint deviceEP, string username, string password, OperationCompleteResponseDelegate operationComplete, int sendTimeout, int receiveTimeout)
        {
            Message msg = new Message(new Cyvavex.CAS.Common.Messages.ProductionUtility.ProductionInformationRequest(username, password));
            var queueData = (deviceEP, msg.Serialize(), operationComplete, sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(RequestProductionInformationHelper, queueData);
        }

        private static void RequestProductionInformationHelper(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, OperationCompleteResponseDelegate response, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var operationComplete = item.response;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            // Null feedback means connection failures reach only the console before the no-reply
            // branch runs.
            var response = SendMessageAndGetResponseWorker(deviceEP, message, null, sendTO, receiveTO);
            if (response != null)
            {
                Cyvavex.CAS.Common.Messages.ProductionUtility.ProductionInformationResponse ack = response as Cyvavex.CAS.Common.Messages.ProductionUtility.ProductionInformationResponse;
                if (ack != null)
                {
                    if (operationComplete != null)
                    {
                        operationComplete(ack);
                    }
                    return;
                }
                else
                {
                    // For a wrong reply type or a missing reply, the callback receives a response
                    // built locally with ErrorText set. Callers therefore have to check the type
                    // or the ErrorText rather than assume a real reply.
                    if (operationComplete != null)
                    {
                        operationComplete(new Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse() { ErrorText = "Error: Unexpected response" });
                    }
                    return;
                }
            }
            else
            {
                if(operationComplete != null)
                {
                    operationComplete(new Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse() { ErrorText = "Error: no response from device" });
                }
            }
        }

        /// <summary>
        /// Queues a request to store the given serial number. Replies are checked by
        /// RequestSetProductionInformationHelper.
        /// </summary>
        public static void RequestSetProductionInformation(IPEndPoint deviceEP, string username, string password, string serialNumber, OperationCompleteResponseDelegate operationComplete, int sendTimeout, int receiveTimeout)
        {
            Message msg = new Message(new Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationRequest(username, password, serialNumber));
            var queueData = (deviceEP, msg.Serialize(), operationComplete, sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(RequestSetProductionInformationHelper, queueData);
        }

        /// <summary>
        /// Queues a request for the log of the given type. The reply is checked by
        /// RequestLogResponseHelper.
        /// </summary>
        public static void RequestLog(IPEndPoint communicationEndpoint, string username, string password, LogRequest.LogType type, OperationCompleteResponseDelegate operationComplete, int sendTimeout, int receiveTimeout)
        {
            Message msg = new Message(new Cyvavex.CAS.Common.Messages.Tsm.LogRequest(type, username, password));
            var queueData = (communicationEndpoint, msg.Serialize(), operationComplete, sendTimeout, receiveTimeout);
            ThreadPool.QueueUserWorkItem(RequestLogResponseHelper, queueData);
        }

        /// <summary>
        /// Uses the same pattern as the production-information helper: the callback receives either
        /// the device's reply or a locally built response carrying ErrorText.
        /// </summary>
        private static void RequestSetProductionInformationHelper(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, OperationCompleteResponseDelegate response, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var operationComplete = item.response;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            var response = SendMessageAndGetResponseWorker(deviceEP, message, null, sendTO, receiveTO);
            if (response != null)
            {
                Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse ack = response as Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse;
                if (ack != null)
                {
                    if (operationComplete != null)
                    {
                        operationComplete(ack);
                    }
                    return;
                }
                else
                {
                    if (operationComplete != null)
                    {
                        operationComplete(new Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse() { ErrorText = "Error: Unexpected response" });
                    }
                    return;
                }
            }
            else
            {
                if (operationComplete != null)
                {
                    operationComplete(new Cyvavex.CAS.Common.Messages.ProductionUtility.SetProductionInformationResponse() { ErrorText = "Error: no response from device" });
                }
            }
        }

        /// <summary>
        /// Opens a fresh TLS connection for each request and reports progress around the handshake,
        /// then sends the message and reads one reply. On a SocketException, IOException or
        /// TimeoutException it reports and logs the message and returns null; otherwise it returns
        /// the deserialized reply.
        /// </summary>
        private static MessageBase SendMessageAndGetResponseWorker(IPEndPoint deviceEP, byte[] message, DisplayFeedbackDelegate displayFeedback, int sendTimeout, int receiveTimeout)
        {
            MessageBase response = null;
            Socket deviceSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            deviceSocket.SendTimeout = sendTimeout;
            deviceSocket.ReceiveTimeout = receiveTimeout;
            try
            {
                deviceSocket.Connect(deviceEP);
                // The same socket ownership applies as in SendMessageWorker, so closing this
                // stream releases the socket.
                SslStream networkStream = new SslStream(new NetworkStream(deviceSocket, true), false, OnRemoteCertificateValidation,
                                                        null, System.Net.Security.EncryptionPolicy.RequireEncryption);
                if (displayFeedback != null)
                {
                    displayFeedback("Authenticating...");
                }
                networkStream.AuthenticateAsClient(deviceEP.Address.ToString(), null, false);
                if (displayFeedback != null)
                {
                    displayFeedback("Authentication complete");
                }
                response = SendMessageAndGetResponse(networkStream, message, displayFeedback);
                // Reached only after the whole reply has been read, because WaitForData reads
                // until the stream ends or a read fails.
                networkStream.Close();
            }
            catch (SocketException ex)
            {
                if (displayFeedback != null)
                {
                    displayFeedback("Failure: Unable to connect to device. Exception=" + ex.Message);
                }
                Console.WriteLine("SocketException in ConfigNetworkIO: " + ex.Message);
                // Returning null sends the caller into its no-response branch, so with feedback
                // present the user sees this message followed by the caller's own.
                return null;
            }
            catch (IOException ex)
            {
                if (displayFeedback != null)
                {
                    displayFeedback("Failure: Unable to connect to device. Exception=" + ex.Message);
                }
                Console.WriteLine("IOException in ConfigNetworkIO: " + ex.Message);
                return null;
            }
            catch (TimeoutException ex)
            {
                if (displayFeedback != null)
                {
                    displayFeedback("Failure: Unable to connect to device. Exception=" + ex.Message);
                }
                Console.WriteLine("TimeoutException in ConfigNetworkIO: " + ex.Message);
                return null;
            }
            return response;
        }



        /// <summary>
        /// Shared by ReadDesign and the worker. It writes the whole request, then blocks for the
        /// reply. There is no length framing, so the reply is taken to end when the stream ends.
        /// </summary>
        private static MessageBase SendMessageAndGetResponse(Stream stream, byte[] message, DisplayFeedbackDelegate displayFeedback)
        {
            if (displayFeedback != null)
            {
                displayFeedback("Sending request...");
            }
            stream.Write(message, 0, message.Length);
            return WaitForResponse(stream);
        }

        /// <summary>
        /// Collects everything until the peer closes or a read fails. A receive timeout surfaces as
        /// IOException and is treated as the end of data, so the bytes gathered so far are kept;
        /// any other exception yields null. With a receive timeout of 0, it waits until the device
        /// closes the connection.
        /// </summary>
        private static byte[] WaitForData(Stream networkStream)
        {
            // The initial capacity is 65535 bytes, and the stream grows past that if more data
            // arrives.
            using (MemoryStream memory = new MemoryStream(UInt16.MaxValue))
            {
                try
                {
                    networkStream.CopyTo(memory);
                }
                catch (System.IO.IOException)
                {
                    // no more data available, assumed good
                }
                catch(System.Exception)
                {
                    return null;
                }
                // ToArray copies only the bytes actually written, which is an empty array if
                // nothing arrived.
                return memory.ToArray();
            }
        }
        
        /// <summary>
        /// A null buffer maps to a null reply. Otherwise the whole buffer is deserialized as a
        /// single message.
        /// </summary>
        private static MessageBase WaitForResponse(Stream networkStream)
        {
            var buffer = WaitForData(networkStream);
            if(buffer == null)
            {
                return null;
            }
             return Message.Deserialize(new MemoryStream(buffer));
        }
        /// <summary>
        /// Follows the same pattern as the other helpers, except that a failure is passed as a
        /// LogResponse whose Data holds the ASCII error text, in the same field that normally
        /// carries log contents.
        /// </summary>
        public static void RequestLogResponseHelper(object data)
        {
            var item = ((IPEndPoint devEP, byte[] serializedMessage, OperationCompleteResponseDelegate response, int sendTimeout, int receiveTimeout))data;
            var deviceEP = item.devEP;
            var message = item.serializedMessage;
            var operationComplete = item.response;
            var sendTO = item.sendTimeout;
            var receiveTO = item.receiveTimeout;
            var response = SendMessageAndGetResponseWorker(deviceEP, message, null, sendTO, receiveTO);
            if (response != null)
            {
                LogResponse ack = response as LogResponse;
                if (ack != null)
                {
                    if (operationComplete != null)
                    {
                        operationComplete(ack);
                    }
                    return;
                }
                else
                {
                    if (operationComplete != null)
                    {
                        operationComplete(new LogResponse() { Data = System.Text.Encoding.ASCII.GetBytes("Error: Unexpected response") }) ;
                    }
                    return;
                }
            }
            else
            {
                if (operationComplete != null)
                {
                    operationComplete(new LogResponse() { Data = System.Text.Encoding.ASCII.GetBytes("Error: no response from device") }); 
                }
            }
        }
    }
}
