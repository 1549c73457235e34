/*
 * Network helpers for validating IPv4 masks, gateways and multicast addresses, for comparing
 * subnets, and for listing the permanent MAC addresses of physical adapters. The MAC lists come
 * from a WMI query over Win32_NetworkAdapter. For each adapter, its GUID is used to open the
 * device through kernel32 and ask the driver for its permanent address. A disabled adapter whose
 * address cannot be read is enabled briefly, read, and disabled again, which needs the right to
 * change the device. Adapters are visited in WMI Index order, so the list follows that order.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;

namespace Cyvavex.CAS.Common.Utilities
{
    public class Network
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Validates a netmask.  Returns true if provided subnet is valid (i.e. does not match certain criteria)
        /// </summary>
        /// <param name="ip">IPAddress for subnet mask.</param>
        public static bool ValidateSubnet(IPAddress ip)
        {
            // The all-zero mask is rejected before the bit scan, which would otherwise accept it
            // by setting hitZero on the first byte.
            if (ip.Equals(IPAddress.Parse("0.0.0.0")))
            {
                return false;
            }

            byte[] address = ip.GetAddressBytes();
            bool hitZero = false;
            int leadingOnes;

            for (int i = 0; i < address.Length; i++)
            {
                leadingOnes = 0;
                while (((address[i] & 0x80) > 0) && !hitZero)
                {
                    // byteArray > 0  ->  64
                    // bitshift left  ->  128
                    address[i] = (byte)(address[i] << 1);
                    leadingOnes++;
                }
                if (leadingOnes < 8)
                {
                    hitZero = true;
                }
                if (address[i] > 0)
                {
                    return false;
                }
            }

            return hitZero;
        }

        /// <summary>
        /// Only the all-zero address is rejected; any other value, including a broadcast address,
        /// counts as a valid gateway.
        /// </summary>
        public static bool ValidateGateway(IPAddress ip)
        {
            bool isValid = true;

            if (ip.Equals(IPAddress.Parse("0.0.0.0")))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Gets the network address from the subnet mask and address entered
        /// </summary>
        /// <param name="address">IP address</param>
        /// <param name="subnetMask">Subnet mask</param>
        /// <returns>IP address of network</returns>
        private static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // An IPv4 address with an IPv6 mask, or the reverse, gives 4 bytes against 16 and
            // throws here.
            if (ipAdressBytes.Length != subnetMaskBytes.Length)
            {
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");
            }

            byte[] networkBytes = new byte[ipAdressBytes.Length];
            for (int i = 0; i < networkBytes.Length; i++)
            {
                networkBytes[i] = (byte)(ipAdressBytes[i] & subnetMaskBytes[i]);
            }

            return new IPAddress(networkBytes);
        }

        /// <summary>
        /// Returns whether the two IP addresses are in the same subnet
        /// </summary>
        /// <param name="address1">IP Address 1</param>
        /// <param name="address2">IP Address 2</param>
        /// <param name="subnetMask">Subnet Mask</param>
        /// <returns>Whether they are in the same subnet</returns>
        public static bool IsInSameSubnet(IPAddress address1, IPAddress address2, IPAddress subnetMask)
        {
            IPAddress network1 = GetNetworkAddress(address1, subnetMask);
            IPAddress network2 = GetNetworkAddress(address2, subnetMask);

            return network1.Equals(network2);
        }

        /// <summary>
        /// Returns true if provided address is a valid multicast address
        /// Between 224.0.0.0 and 239.255.255.255
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static bool ValidateMulticastIp(IPAddress address)
        {
            byte[] bytes = address.GetAddressBytes();
            if (bytes[0] <= 239 && bytes[0] >= 224)
            {
                return true;
            }
            return false;
        }

        public static List<string> GetRealMACListForEnabledAdapters()
        {
            // Selects physical, enabled adapters, leaving out the excluded manufacturer and any
            // device whose PNPDeviceID begins with ROOT.
            var properties = new string[] { "Manufacturer", "PNPDeviceID", "PhysicalAdapter", "NetEnabled", "GUID", "Index" };
            var query = new SelectQuery(
                @"Win32_NetworkAdapter",
                @"Manufacturer != 'Microsoft'
                AND NOT PNPDeviceID LIKE 'ROOT\\%'
                AND PhysicalAdapter = 'True'
                AND NetEnabled = 'True'",
                properties);

            return GetRealMACList(query);
        }

        public static List<string> GetRealMACListForDisabledAdapters()
        {
            // Same filter, but with NetEnabled False. The property list drops Manufacturer and
            // PNPDeviceID, which only the WHERE clause uses, and keeps GUID, Index and NetEnabled,
            // which GetRealMACList reads.
            var properties = new string[] { "PhysicalAdapter", "NetEnabled", "GUID", "Index" };
            var query = new SelectQuery(
                @"Win32_NetworkAdapter",
                @"Manufacturer != 'Microsoft'
                AND NOT PNPDeviceID LIKE 'ROOT\\%'
                AND PhysicalAdapter = 'True'
                AND NetEnabled = 'False'",
                properties);

            return GetRealMACList(query);
        }

        private static List<string> GetRealMACList(SelectQuery query)
        {
            // Holds one 12-hex-digit string per adapter whose address was read; adapters that fail
            // are left out instead of adding empty entries.
            List<string> MACList = new List<string>();
            // Find both internal and USB network adapters
            // Order by index - ensures the first index is the internal adapter
            foreach (var manObj in (new ManagementObjectSearcher(query)).Get().Cast<ManagementObject>().OrderBy(p => Convert.ToUInt32(p.Properties["Index"].Value)).ToList())
            {
                // The adapter GUID names its kernel device object, which GetRealMACAddress opens
                // under \\?\GLOBALROOT\DEVICE\.
                var deviceId = manObj.Properties["GUID"].Value.ToString();
                

                // An empty string means the device could not be opened or queried. Only a disabled
                // adapter is enabled to read it, and disabled again.
                string MAC = SafeNativeMethods.GetRealMACAddress(deviceId);
                if (MAC == "" && !Convert.ToBoolean(manObj.Properties["NetEnabled"].Value))
                {
                    // A failed Enable or Disable leaves this adapter out; the scan goes on.
                    try
                    {
                        //assuming we have permission to change this device
                        manObj.InvokeMethod("Enable", null);
                        MAC = SafeNativeMethods.GetRealMACAddress(deviceId);
                        // The address is assigned before Disable runs, so if Disable throws, the
                        // error is logged but the address already read is still added.
                        manObj.InvokeMethod("Disable", null);
                    }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is ManagementException)
                    {
                        // Logs the WMI Index, the same value used for ordering, to identify the
                        // adapter.
                        Logger.Error("Unable to retrieve MAC for adapter " + manObj.Properties["Index"].Value);
                    }
                }


                // Adapters whose address was not read are skipped here; duplicate addresses are
                // not filtered out.
                if (MAC != "")
                {
                    MACList.Add(MAC);                    
                }
            }
            return MACList;
        }
    }

    /// <summary>
    /// P/Invoke declarations for opening a device by kernel path and sending it an NDIS query.
    /// SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on these calls.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        // ReSharper disable InconsistentNaming
        [Flags]
        internal enum EFileAccess : uint
        {
            //
            // Standard Section
            //

            AccessSystemSecurity = 0x1000000,   // AccessSystemAcl access type
            MaximumAllowed = 0x2000000,     // MaximumAllowed access type

            Delete = 0x10000,
            ReadControl = 0x20000,
            WriteDAC = 0x40000,
            WriteOwner = 0x80000,
            Synchronize = 0x100000,

            StandardRightsRequired = 0xF0000,
            StandardRightsRead = ReadControl,
            StandardRightsWrite = ReadControl,
            StandardRightsExecute = ReadControl,
            StandardRightsAll = 0x1F0000,
            SpecificRightsAll = 0xFFFF,

            //
            // Generic Section
            //
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000,
            GenericExecute = 0x20000000,
            GenericAll = 0x10000000
        }
        internal enum EFileFlags : uint
        {
            FILE_FLAG_BACKUP_SEMANTICS = 0x2000000,
            FILE_FLAG_DELETE_ON_CLOSE = 0x4000000,
            FILE_FLAG_NO_BUFFERING = 0x20000000,
            FILE_FLAG_OPEN_NO_RECALL = 0x100000,
            FILE_FLAG_OPEN_REPARSE_POINT = 0x200000,
            FILE_FLAG_OVERLAPPED = 0x40000000,
            FILE_FLAG_POSIX_SEMANTICS = 0x1000000,
            FILE_FLAG_RANDOM_ACCESS = 0x10000000,
            FILE_FLAG_SESSION_AWARE = 0x800000,
            FILE_FLAG_SEQUENTIAL_SCAN = 0x8000000,
            FILE_FLAG_WRITE_THROUGH = 0x80000000,
        }
        internal enum EFileAttributes : uint
        {
            FILE_ATTRIBUTE_ARCHIVE = 0x20,
            FILE_ATTRIBUTE_ENCRYPTED = 0x4000,
            FILE_ATTRIBUTE_HIDDEN = 0x2,
            FILE_ATTRIBUTE_NORMAL = 0x80,
            FILE_ATTRIBUTE_OFFLINE = 0x1000,
            FILE_ATTRIBUTE_READONLY = 0x1,
            FILE_ATTRIBUTE_SYSTEM = 0x4,
            FILE_ATTRIBUTE_TEMPORARY = 0x100,
        }
        internal enum EFileShare : uint
        {
            /// <summary>
            /// A share mode of 0 opens the device exclusively, so any other open of it fails while
            /// the handle is held.
            /// </summary>
            PreventOtherProcesses = 0x00000000,
            FILE_SHARE_DELETE = 0x00000004,
            FILE_SHARE_READ = 0x00000001,
            FILE_SHARE_WRITE = 0x00000002,
        }
        /// <summary>
        /// Values follow the Win32 creation-disposition codes. Only OpenExisting is used, so
        /// CreateFile fails rather than creating anything when the device path does not exist.
        /// </summary>
        internal enum ECreationDisposition : uint
        {
            CreateAlways = 2,
            CreateNew = 1,
            OpenAlways = 4,
            OpenExisting = 3,
            TruncateExisting = 5,
        }

        /// <summary>
        /// Control code passed to DeviceIoControl; the 4-byte input is the OID to query, and the
        /// output buffer receives its value.
        /// </summary>
        private const UInt32 IOCTL_NDIS_QUERY_GLOBAL_STATS = 0x170002;

        // ReSharper restore InconsistentNaming
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool DeviceIoControl(
            Microsoft.Win32.SafeHandles.SafeFileHandle hDevice,
            UInt32 dwIoControlCode,
            ref int InBuffer,
            int nInBufferSize,
            [Out] byte[] OutBuffer,
            int nOutBufferSize,
            out int pBytesReturned,
            IntPtr lpOverlapped);
        /// <summary>
        /// Returns a SafeFileHandle, so the using block in GetRealMACAddress closes the device
        /// handle on every path.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern Microsoft.Win32.SafeHandles.SafeFileHandle CreateFile(
            string lpFileName,
            EFileAccess dwDesiredAccess,
            EFileShare dwShareMode,
            IntPtr lpSecurityAttributes,
            ECreationDisposition dwCreationDisposition,
            EFileAttributes dwFlagsAndAttributes,
            IntPtr hTemplateFile);

        internal static string GetRealMACAddress(string deviceId)
        {
            // Opens for reading with flags 0 and OpenExisting; a missing or inaccessible device
            // yields an invalid handle rather than an exception.
            using (var hDevice = CreateFile(string.Format(@"\\?\GLOBALROOT\DEVICE\{0}", deviceId), EFileAccess.GenericRead, EFileShare.PreventOtherProcesses, IntPtr.Zero, ECreationDisposition.OpenExisting, 0, IntPtr.Zero))
            {
                if (!hDevice.IsInvalid)
                {
                    const UInt32 OID_802_3_PERMANENT_ADDRESS = 0x01010101;
                    // Passed by reference as DeviceIoControl's 4-byte input buffer.
                    int oid = unchecked((int)OID_802_3_PERMANENT_ADDRESS);
                    int returnCode;
                    // Six bytes, the length of an Ethernet MAC address; both output size arguments
                    // below match it.
                    var buffer = new byte[6];

                    // On success, the bytes are formatted as upper-case hex, so 00-1A-2B-3C-4D-5E
                    // becomes 001A2B3C4D5E.
                    if (DeviceIoControl(hDevice, IOCTL_NDIS_QUERY_GLOBAL_STATS, ref oid, 4, buffer, 6, out returnCode, IntPtr.Zero))
                    {
                        // Return as a string without any hyphens.
                        return BitConverter.ToString(buffer, 0, 6).Replace("-", string.Empty);
                    }
                }
            }

            // An empty string signals any failure to open or query the device; GetRealMACList
            // treats it as no address.
            return "";
        }
    }
}
