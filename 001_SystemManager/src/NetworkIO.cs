using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace System_Manager
{
    public class NetworkIO
    {
        #region Ping

        /// <summary>
        /// Pings a specified IP, informs the user if something wrong with the ping
        /// </summary>
        /// <returns>A boolean indicating whether the ping replied</returns>
        public static bool Ping( IPAddress ip, int timeout )
        {
            Ping p = null;
            bool result = false;
            p = new Ping();

            // Only send ping if this device has a known IP
            if( false == ip.Equals( System.Net.IPAddress.Parse( "0.0.0.0" ) ) ) {
                try {
                    // Send blocks the calling thread for up to timeout milliseconds. A reply whose
                    // status is not Success, such as TimedOut, leaves result false and shows no
                    // message.
                    PingReply pr = p.Send( ip, timeout );
                    if(pr == null)
                    {
                        System.Windows.Forms.MessageBox.Show(@"Ping error: No response from selected device", "Device not responding",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if( pr.Status == IPStatus.Success ) {
                        result = true;
                    }
                }
                catch( PingException e ) {
                    System.Windows.Forms.MessageBox.Show(@"Ping error: " + e.Message, "Ping Error",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch( System.ArgumentException e ) {
                    System.Windows.Forms.MessageBox.Show(@"Ping error: " + e.Message, "Ping Error",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The Ping is created and disposed even when no send took place.
            p.Dispose();
            
            return result;
        }
        #endregion
        #region Web Browser

        /// <summary>
        /// Invokes the default web browser to open this device's web configuration GUI
        /// </summary>
        public static void OpenWebBrowser(IPAddress ip)
        {
            Thread webBrowserThread;
            // A separate thread keeps a slow browser start from holding up the caller. Because it
            // is a background thread, it does not keep the process alive on exit.
            webBrowserThread = new System.Threading.Thread(new ParameterizedThreadStart(OpenWebBrowserHelper));
            webBrowserThread.IsBackground = true;
            webBrowserThread.Start(ip);
        }

        /// <summary>
        /// This is the thread entry point, and data must be the IPAddress that OpenWebBrowser
        /// passed to Start.
        /// </summary>
        private static void OpenWebBrowserHelper(object data)
        {
            try
            {
                IPAddress ip = (IPAddress)data;
                if (ip.Equals(System.Net.IPAddress.Parse("0.0.0.0")) == false)
                {
                    Process.Start("http://" + ip.ToString());
                }
                else
                {
                    MessageBox.Show(
                            "Unable to determine device IP",
                            "Unknown IP", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.InvalidOperationException ex)
            {
                MessageBox.Show("Error:  Failure to open web browser : "
                                + ex.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show("Error:  Failure to open web browser : "
                                + ex.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike OpenWebBrowser, this runs on the caller's thread.
        /// </summary>
        public static void OpenTelnetWindow( IPAddress IP )
        {
            try
            {
                if (IP.Equals(System.Net.IPAddress.Parse("0.0.0.0")) == false)
                {
                    try
                    {
                        ProcessStartInfo psi = new ProcessStartInfo("telnet", IP.ToString());
                        Process.Start(psi);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error:  Failure to start telnet window:\n"
                            + ex.Message, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(@"Error: Unknown device IP", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.InvalidOperationException ex)
            {
                MessageBox.Show("Error:  Failure to start telnet window:\n"
                                + ex.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        #endregion
    }

}
