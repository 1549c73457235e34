using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Threading;
using System_Manager;


namespace FtpLibrary
{
public class FtpClient
{
    private delegate void CloseCallback();
    private delegate void LoginCallback();
    private bool verboseDebugging = false;
    
    #region Data Member
    // server IP address to connect
    private IPAddress serverIP = null;
    private string username = "admin"; // default username
    private string password = ""; // default password

    private const int FtpPort = 21;	

    private int bytes;

    // Buffer for receiving ftp server response to local buffer
    private const int bufferSize = 512;

    private bool loggedIn = false;
    private bool useBinary = false;

    private Socket clientSocket;
    private Socket dataSocket;
    private Socket listenSocket;

    private string message = "";
    private string result = "";
    
    private byte[] buffer = new byte[bufferSize]; // file read buffer		
    // synchronization for sync data transactions (blocking command socket)	
    AutoResetEvent dataSocketReadyForTransaction;
    // synchronization for async data transactions (non-blocking command socket)
    AutoResetEvent dataSocketReadyForRequest;
    #endregion

    #region Ftp return code	
    // ftp return codes from server.
    // if error occured we ignore the unwanted replies
    // and read the true message
    enum FtpServerReturnCodes
    {
        DataConnectionAlreadyOpenStartingTransfer = 125,
        AboutToOpenDataConnection = 150,
        CommandOK = 200,
        CommandNotImplemented = 202,
        FtpServerReady = 220,
        GoodbyeClosingControlConnection = 221,
        TransferComplete = 226,
        UserLoggedIn = 230,
        RequestedFileActionOKCompleted = 250,
        UsernameOKNeedPassword = 331,
        ConnectionClosedTransferAborted = 426,		
    };
    #endregion

    #region Constructors
    // Default the FTP address to localhost
    // first time caller need to initialize this data member
    // to communicate with remote device
    public FtpClient()
    {		
        dataSocketReadyForTransaction = new AutoResetEvent(false);
        dataSocketReadyForRequest = new AutoResetEvent(false);
    }

    // Initialize from 3rd part ref
    public FtpClient(IPAddress server,string username,string password)
    {
        // server IP address to be connected
        this.serverIP = server;
        this.username = username;
        this.password = password;
        
        dataSocketReadyForTransaction = new AutoResetEvent(false);
        dataSocketReadyForRequest = new AutoResetEvent(false);
    }
    #endregion

    #region Property
    // Class FTP Properties.
    public bool VerboseDebugging
    {
        get { return verboseDebugging; }
        set { verboseDebugging = value; }
    }
    	
    // FTP property for server address for communication
    public IPAddress ServerIP
    {
        get { return serverIP; }	
        set { serverIP = value; }
    }

    // FTP property for username to login
    public string Username
    {
        get{ return username; }
        set{ username = value; }
    }
	
    // FTP property for password
    public string Password
    {
        set{ password = value; }
    }
    
    // Flag to switch FTP server between binary or ASCII transfer type
    public bool UseBinary
    {
        get { return useBinary; }
        set
        {
            // TYPE is only sent when the value changes. Login sets this to true, so a new client's
            // first login sends "TYPE I". A reply other than 200 throws and leaves the flag
            // unchanged.
            if (useBinary != value)
            {
                string s = "TYPE ";

                // Signal the FTP server for which type of data transfer we need
                if (value) 
                    s += "I";
                else 
                    s += "A";

                if (SendCommand(s) != FtpServerReturnCodes.CommandOK)
                    throw new FtpException(GetResultError());
                useBinary = value;
            }
        }
    }
    #endregion

    #region Login and Connect (with/withou CWD) to remote device. 
    // Login without CWD
    public void Login()
    {
        // Close the FTP session if it is already logged in
        if (loggedIn) 
            Close();
        
        // Precondition: serverIP must be set through the constructor or ServerIP before logging
        // in; the control connection always uses port 21.
        IPEndPoint server = new IPEndPoint(serverIP, FtpPort);
	
        // We use different socket when we are doing async read/write		
        // clientSocket for sync transaction will connect here..
        FtpServerReturnCodes result;
        try
        {
            // The control socket is IPv4 only, so serverIP must be an IPv4 address.
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);	
            clientSocket.Connect(server);
        }
        catch (Exception ex)
        {
            // couldn't connect to remote machine
            if (clientSocket!=null && clientSocket.Connected)
            {
                clientSocket.Close();
                clientSocket=null;
            }

            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, "Couldn't connect to remote server", ex);
        }

        // Read the response from the remote port
        result = ReadResponse();
        // The first reply after connecting must be the 220 greeting. Any other code closes the
        // session, and the exception carries the text after the three-digit code.
        if(result != FtpServerReturnCodes.FtpServerReady)
        {
            Close();
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, GetResultError());					
        }
			
        // send user name
        result = SendCommand("USER " + username);
        // A 230 reply to USER means no password is needed, so the PASS step is skipped.
        if(result != FtpServerReturnCodes.UsernameOKNeedPassword && result != FtpServerReturnCodes.UserLoggedIn)
        {
            Close();
            throw new FtpException(FtpException.ExceptionInfo.InvalidUsername, GetResultError());
        }

        if (result != FtpServerReturnCodes.UserLoggedIn)
        {
            // Send user password 
            result = SendCommand("PASS " + password);
            // A 202 reply to PASS counts as a successful login, the same as 230.
            if(result != FtpServerReturnCodes.UserLoggedIn && result != FtpServerReturnCodes.CommandNotImplemented)
            {
                Close();
                throw new FtpException(FtpException.ExceptionInfo.InvalidPassword, GetResultError());
            }
        }

        // loggedIn must be set before UseBinary, because the TYPE command uses the open control
        // connection. Binary mode keeps file bytes unchanged.
        loggedIn = true;
        // Switch the FTP type to binary
        UseBinary = true;
    }
    #endregion

    #region Download file from remote device
    public int Download(string filename, byte[] inBuffer)
    {
        return Download(filename, inBuffer, inBuffer.Length);
    }

    /// <summary>
    /// Returns how many bytes the first Receive call read, up to inBufferLength. A file larger than
    /// that, or one that arrives in several segments, may be cut short.
    /// </summary>
    public int Download(string filename, byte[] inBuffer, int inBufferLength)
    {
        // Login if first time called
        if (!loggedIn)
            Login();

        // create socket to accept incoming data from remote device
        CreateDataSocket();
        
        // setup as not ready to send data (either failed or unstarted).
        dataSocketReadyForRequest.WaitOne();
        // send command to remote device, 150 if successful else exception
        FtpServerReturnCodes result = SendCommand("RETR " + filename);
        // Both 150 and 125 mean the server will send data on the data connection.
        if (result != FtpServerReturnCodes.AboutToOpenDataConnection && result != FtpServerReturnCodes.DataConnectionAlreadyOpenStartingTransfer)
        {
            if (dataSocket != null)
            {
                dataSocket.Close();
                Thread.Sleep(100);
                dataSocket = null;
            }

            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, GetResultError());
        }

        // Wait until remote device connects for transaction.
        dataSocketReadyForTransaction.WaitOne(10000, false);
        
        // if data transaction was not completed, throw connection error
        if (dataSocket==null)
        {
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, "Unable to establish connection");
        }

        ApplicationLog.Write(serverIP + ": Download Socket connected via " + ((IPEndPoint)dataSocket.LocalEndPoint).Port + " (begin Download)" + filename);

        // read the file data from the remote device
        dataSocket.ReceiveTimeout = System_Manager.Properties.Settings.Default.DeviceFirmwareTimeout * 1000 / 36;
        int downloaded;
        try
        {
            downloaded = dataSocket.Receive(inBuffer, inBufferLength, SocketFlags.None);
        }
        catch (SocketException ex)
        {
            // Every SocketException is reported as a Timeout, including resets.
            throw new FtpException(FtpException.ExceptionInfo.Timeout, "Timeout when attempting to download identification file", ex);
        }  	
        finally
        {
            // Close socket
            if (dataSocket != null)
            {
                ApplicationLog.Write(serverIP + ": Download Socket closed on " + ((IPEndPoint)dataSocket.LocalEndPoint).Port + " (end Download)" + filename);
                dataSocket.Close();
                Thread.Sleep(100);
                dataSocket = null;
            }
        }

        // After the data socket closes, the server sends 226 or 250 on the control connection.
        // That reply must be read before the next command, or it would be taken as the next
        // command's answer.
        result = ReadResponse();
        if (result != FtpServerReturnCodes.TransferComplete && result != FtpServerReturnCodes.RequestedFileActionOKCompleted)
        {
            throw new FtpException(GetResultError()); 		
        }
			
        return downloaded;
    }
    #endregion

    #region Upload file to server
    // ----- Upload file to server
    public void BeginUpload(string fileName)
    {
        if (!loggedIn)
            Login();			
		
        CreateDataSocket();
        dataSocketReadyForRequest.WaitOne();		
        // The STOR reply is only checked after the data connection is accepted or the wait times
        // out. A rejected STOR with no connection therefore surfaces as "Unable to establish
        // connection".
        FtpServerReturnCodes result = SendCommand("STOR " + fileName);
        // wait until the connection has been made and the file has started transfering.
        dataSocketReadyForTransaction.WaitOne(10000, false);
        
        // if data transaction was not completed, throw connection error
        if (dataSocket==null)
        {
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, "Unable to establish connection");
        }

        // Check for a 150 or 125
        switch(result)
        {
        case FtpServerReturnCodes.DataConnectionAlreadyOpenStartingTransfer:
        case FtpServerReturnCodes.AboutToOpenDataConnection:
            ApplicationLog.Write(serverIP + ": Upload Socket connected via " + ((IPEndPoint)dataSocket.LocalEndPoint).Port);
            break;
        default:
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, GetResultError());
        }				
    }

    // This function assumes that dataSocket is already linked to a target device
    public void Upload(byte[] chunk, int size)
    {
        try
        {
            // Send blocks until all bytes are buffered. size must not exceed chunk.Length.
            dataSocket.Send(chunk, size, SocketFlags.None);
        }
        catch (SocketException ex)
        {
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, "Upload Failure", ex);
        }
        catch (System.IO.IOException ex)
        {
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, "Upload Failure", ex);
        }
    }

    // Finishing upload
    public void EndUpload()
    {
        if (dataSocket != null)
        {
            ApplicationLog.Write(serverIP + ": Upload Socket closed on " + ((IPEndPoint)dataSocket.LocalEndPoint).Port);
            dataSocket.Close();
            Thread.Sleep(100);
            dataSocket = null;
        }
    }

    // This waits for the remote device to verify that the download was correct
    public void WaitForUploadDisconnect()
    {
        // Set the wait times longer
        int oldRxTimeout = clientSocket.ReceiveTimeout;
        // Uses the full DeviceFirmwareTimeout in seconds, which is 36 times the download receive
        // timeout, because the device verifies the file before it replies.
        clientSocket.ReceiveTimeout = System_Manager.Properties.Settings.Default.DeviceFirmwareTimeout * 1000;

        // 226 and 426 are both accepted as the end of the upload. On any other code the old
        // timeout is not restored.
        switch (ReadResponse())
        {
        case FtpServerReturnCodes.TransferComplete:
        case FtpServerReturnCodes.ConnectionClosedTransferAborted:
            // Restore the wait time
            clientSocket.ReceiveTimeout = oldRxTimeout;
            return;
        }

        throw new FtpException(FtpException.ExceptionInfo.Unknown, message);
    }
    #endregion

    #region Private functions used internally.
    // Read response from message
    private FtpServerReturnCodes ReadResponse()
    {
        message = "";
		
        result = ReadLine();

        int retValue = 0;
        // The reply must be longer than three characters for its code to be parsed. A shorter
        // reply gives 0, which matches no known code and clears result, so GetResultError returns
        // "".
        if(result.Length > 3)
            retValue = Int32.Parse(result.Substring(0, 3));
        else
            result = "";

        return (FtpServerReturnCodes)retValue;
    }

    // Read a line from device and returns it
    private string ReadLine()
    {

        while (true)
        {
            try{ 
             bytes = clientSocket.Receive(buffer, buffer.Length, SocketFlags.None); 
            }
            catch (SocketException ex)
            {
                throw new FtpException(FtpException.ExceptionInfo.Timeout, "Device failed to respond.", ex);
            }
            message += Encoding.ASCII.GetString(buffer, 0, bytes);
            // Reads until one Receive call returns less than a full 512-byte buffer. If a reply
            // ends exactly on a buffer boundary, the next Receive blocks until more data or a
            // timeout.
            if(bytes < buffer.Length)
            {
                break;
            }
        }
		
        // Replies end in "\n", so the last element after Split is empty and the second-to-last
        // element is the last complete line.
        string [] tmpresult = message.Split('\n');

        // strip out the status report line
        if(message.Length > 2)
            message = tmpresult[tmpresult.Length-2];
        else
            message = tmpresult[0];

        // process multiline input
        if(message.Length > 4 && !message.Substring(3, 1).Equals(" ")) 
        { 
            return ReadLine();
        }
        // debug support - show the ftp session overview	
        if(verboseDebugging)
        {
            for(int i = 0; i < tmpresult.Length-1; i++)
            {
            }			
        } 
		
        return message;
    }

    // Sending command to device and return result (assuming command was OK)	
    private FtpServerReturnCodes SendCommand(String command)
    {
        byte [] cmdBytes = Encoding.ASCII.GetBytes((command + "\r\n").ToCharArray());
        try
        {

            clientSocket.Send(cmdBytes, cmdBytes.Length, SocketFlags.None);
            return ReadResponse();
        }
        catch(SocketException e)
        {
            // Error handling here
           System.Console.WriteLine("Error: FtpClient.SendCommand: " + e.Message);
           // A socket failure here is returned as 426, not thrown. Callers then see a code that
           // doesn't match what they expect and report it through GetResultError.
           return FtpServerReturnCodes.ConnectionClosedTransferAborted;
        }
    }

    // Create the data socket
    private void CreateDataSocket()
    {
        // Reset the async asynchronous blockers
        dataSocketReadyForRequest.Reset();
        dataSocketReadyForTransaction.Reset();

        if (dataSocket != null)
        {
            dataSocket.Close();
            Thread.Sleep(100);
            dataSocket = null;
        }

        // Create listening socket for incoming data request
        // Gets created once per session, and then gets destroyed when the session is closed
        if (listenSocket == null)
        {
            listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
            listenSocket.LingerState= new LingerOption(false, 0);
            // The listener binds to the same local address as the control connection on a port
            // chosen by the system. The PORT command below sends that address to the server.
            listenSocket.Bind(new IPEndPoint(((IPEndPoint)clientSocket.LocalEndPoint).Address, 0));
            ApplicationLog.Write(serverIP + ": Listener Socket created on " + ((IPEndPoint)listenSocket.LocalEndPoint).Port);
            listenSocket.Listen(3);
        }

        // As we are ready for async transaction, listen for incoming connection
        listenSocket.BeginAccept(new AsyncCallback(AcceptConnection), listenSocket);
        dataSocketReadyForRequest.Set();

        string serverAddress = "PORT ";
        lock (listenSocket)
        {
            serverAddress += ((IPEndPoint)(clientSocket.LocalEndPoint)).Address.ToString().Replace('.', ',') + ',';
            serverAddress += (((IPEndPoint)listenSocket.LocalEndPoint).Port >> 8) + ",";
            serverAddress += (((IPEndPoint)listenSocket.LocalEndPoint).Port & 255).ToString();
        }

        // Tell the server which local port to connect to, then wait for a response
        if (SendCommand(serverAddress) != FtpServerReturnCodes.CommandOK)
            throw new FtpException(FtpException.ExceptionInfo.ConnectionError, GetResultError());
    }

    // Accept incoming connection from remote device
    private void AcceptConnection(IAsyncResult iar)
    {
        if (dataSocket != null)
        {
            dataSocket.Close();
            Thread.Sleep(100);
            dataSocket = null;
        }

        try
        {
            Socket pListenSocket = (Socket)iar.AsyncState;

            if (pListenSocket != null)
            {
                dataSocket = pListenSocket.EndAccept(iar);
                dataSocket.LingerState = new LingerOption(false, 0);
                dataSocketReadyForTransaction.Set();
            }
        }
        catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException)
        {
            System.Console.WriteLine("Error: FtpClient.AcceptConnection: " + ex.Message);
            dataSocket = null;
            dataSocketReadyForTransaction.Set();
        }
    }

    public void Close()
    {
        if ((clientSocket != null) && (clientSocket.Connected))
        {
            try
            {
                // QUIT is only sent over a connected control socket. Its failures are ignored so
                // that Cleanup always runs.
                SendCommand("QUIT");
            }
            catch (System.Net.Sockets.SocketException ) { }
            catch (FtpException ) { }
        }

        Cleanup();
    }

    /// <summary>
    /// Each socket is closed in its own try block, so a failure on one still lets the others close.
    /// Sockets are set back to null, so calling Cleanup again does nothing.
    /// </summary>
    private void Cleanup()
    {
        try
        {
            if (listenSocket != null)
            {
                ApplicationLog.Write(serverIP + ": Listener socket Closed on " + ((IPEndPoint)(listenSocket.LocalEndPoint)).Port);
                listenSocket.Close();
                Thread.Sleep(100);
                listenSocket = null;
            }
        }
        catch (System.Net.Sockets.SocketException ) { }

        try
        {
            if (dataSocket != null)
            {
                ApplicationLog.Write(serverIP + ": Data socket Closed on " + ((IPEndPoint)(dataSocket.LocalEndPoint)).Port);
                dataSocket.Close();
                Thread.Sleep(100);
                dataSocket = null;
            }
        }
        catch (System.Net.Sockets.SocketException ) { }

        try
        {
            if (clientSocket != null)
            {
                ApplicationLog.Write(serverIP + ": FTP Closed on " + ((IPEndPoint)(clientSocket.LocalEndPoint)).Port);
                clientSocket.Close();
                Thread.Sleep(100);
                clientSocket = null;
            }
        }
        catch (System.Net.Sockets.SocketException ) { }
        catch (System.NullReferenceException ) { }
        loggedIn = false;
        // A new control connection starts in the server's default type, ASCII.
        useBinary = false;
    }

    // Destructor.  Calls the Cleanup function to ensure all open sockets are closed.
    ~FtpClient()
    {
        // Runs on the finalizer thread and may log and sleep there.
        Cleanup();
    }
    #endregion
    
    #region Server thread async function - Login, Close

    // Login to the remote device asynchronously
    public IAsyncResult BeginLogin(AsyncCallback callback)
    {
        LoginCallback doLogin = new LoginCallback(Login);
        // Login runs on a thread-pool thread. The caller must call EndInvoke through the callback
        // to see any FtpException.
        return doLogin.BeginInvoke(callback, null);
    }

    public IAsyncResult BeginClose(AsyncCallback callback)
    {
        CloseCallback doClose = new CloseCallback(Close);
        return doClose.BeginInvoke(callback, null);
    }

    private string GetResultError()
    {
        // result holds the last reply line. Text starts after the code and its separator, so "550
        // No such file" gives "No such file".
        if (result.Length >= 4)
            return result.Substring(4);

        return "";
    }
	#endregion
} // End of Class
} // End of Namespace
