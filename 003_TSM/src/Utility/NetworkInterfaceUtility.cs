/*
 * Finds the machine's Wi-Fi and Ethernet adapters, looks them up by their Description string, and
 * checks whether one is usable. Every method calls GetAllNetworkInterfaces again, so the class
 * keeps no state and each result reflects the adapters present at call time. GetNetworkInterfaces
 * returns descriptions that the lookup methods and ValidateNetworkConnection take back as keys.
 * The type filters differ: the default search also accepts GigabitEthernet, the description-based
 * lookups and the list accept only Wireless80211 and Ethernet, and the connection check accepts
 * any type.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace TSM.Utility
{
    /// <summary>
    /// Interface to system network interfaces.
    /// </summary>
    public static class NetworkInterfaceUtility
    {
        /// <summary>
        /// Get the default WiFi or Ethernet interface
        /// </summary>
        /// <returns></returns>
        public static NetworkInterface GetDefaultNetworkInterface()
        {
            // Two passes over the same array: the first wants an adapter of a matching type that
            // is Up, the second falls back to any adapter of those types.
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            NetworkInterface workInterface = null;

            foreach (NetworkInterface nic in interfaces)
            {
                
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                    || nic.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet)
                {
                    if (nic.OperationalStatus == OperationalStatus.Up)
                    {
                       
                        workInterface = nic;
                        break;
                    }
                }
            }

            // Reached when no matching adapter is Up. The first Wi-Fi or Ethernet adapter in
            // enumeration order is returned even if it is down.
            if ( workInterface == null )
            {
                foreach (NetworkInterface nic in interfaces)
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                    || nic.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet)
                    {
                       workInterface = nic;
                       break;
                    }
                       
                }
            }
            
            // Null when the machine has no adapter of the three accepted types.
            return workInterface;
        }

        /// <summary>
        /// Get a network interface specified by a description string
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public static NetworkInterface GetNetworkInterfaceFromDescription(string description)
        {
          NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
          NetworkInterface workInterface = null;
          // There is no break, so if several adapters share the description, the last one in
          // enumeration order is returned.
          foreach (NetworkInterface nic in interfaces)
          {
              // A GigabitEthernet adapter is never matched here, even if
              // GetDefaultNetworkInterface returned it.
              if (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
              {

                  if (nic.Description == description)
                  {

                      workInterface = nic;
                  }
              }
          }
         
          return workInterface;
        }

        /// <summary>
        /// Get a list of WiFi and Ethernet interfaces
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetNetworkInterfaces()
        {
            StringCollection stringList = new StringCollection();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface nic in interfaces)
            {
                // Duplicate descriptions are all added, in enumeration order.
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    stringList.Add(nic.Description);
                }
            }
            return stringList;
        }

        /// <summary>
        /// Retrieves an IP address string for a given network interface
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public static IPAddress GetNetworkInterfaceIPAddressFromDescription(string description)
        {
          IPAddress ipAddress = null;
          NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
          foreach (NetworkInterface nic in interfaces)
          {
              if (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
              {
                  if (nic.Description == description)
                  {

                      IPInterfaceProperties adapterProperties = nic.GetIPProperties();
                      // Only IPv4 addresses are kept, and each one found overwrites the last, so
                      // the adapter's final IPv4 address is returned. The result is null if
                      // nothing matches or the adapter has no IPv4 address.
                      foreach (UnicastIPAddressInformation ip in adapterProperties.UnicastAddresses)
                      {
                          if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                          {
                              ipAddress = ip.Address;
                          }
                      }
                  }
              }
          }
          return ipAddress;
        }

        /// <summary>
        /// Retrieve a networkInterface status
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        private static bool IsNetworkInterfaceConnected(string description)
        {
            bool status = false;
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface nic in interfaces)
            {
                // No type filter here, so any adapter with this description counts.
                if (nic.Description == description)
                {
                    // An adapter is connected only if it is Up and has at least one unicast
                    // address of any family, IPv4 or IPv6.
                    if (nic.OperationalStatus == OperationalStatus.Up
                        && nic.GetIPProperties().UnicastAddresses.Count > 0)
                    {
                        status = true;
                    }
                }
            }
            return status;
            
        }

        /// <summary>
        /// Check to see if a network interface is connected and available
        /// </summary>
        /// <param name="description"></param>
        /// <param name="silent"></param>
        /// <returns></returns>
        public static bool ValidateNetworkConnection(string description, bool silent)
        {
            bool valid = false;

            // Repeats the check until it passes. In silent mode it gives up after one failure;
            // otherwise it keeps asking until the user cancels.
            while (!valid)
            {
                valid = IsNetworkInterfaceConnected(description);

                if (!valid)
                {
                    if (silent)
                    {
                        return false;
                    }
                    else
                    {
                        // Retry falls through to the next pass of the loop, which checks the
                        // interface again.
                        DialogResult result = MessageBox.Show(
                        "The network interface " + description + " is either unavailable or disconnected.\r\nPlease check your network connection.",
                        "Network Connection Error",
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }    
              }

          }
          // Reached only when the check passed.
          return true;
        }
    }

     
}
