/*
 * Saves a device's configuration to a binary file and loads configurations back from disk. The
 * binary layout is a 4-byte device type, a 4-byte data length, then that many configuration bytes,
 * each integer written by BitConverter in machine byte order. Loading picks by extension: names
 * ending in kft go to the table loader, and all others go to the binary loader. The binary loader
 * creates the matching device object from the type word and fills it from the data bytes. IO
 * errors are shown to the user in a message box instead of being thrown, and a failed load returns
 * null.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace System_Manager
{
    public static class ConfigFileIO
    {
        public static void SaveBinaryDataToFile(string filename, ConfigurableDevice theDevice)
        {
            FileStream fsWrite = null;
            try
            {
                // The free-space check runs on the root of the fully resolved path, before
                // anything is deleted, so a too-full drive leaves any existing file untouched.
                DriveInfo saveDrive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(filename)));
                if (saveDrive.AvailableFreeSpace < 65184)
                {
                    MessageBox.Show("Failure to save file: Insufficient disk space", "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The old file is removed first because FileMode.CreateNew throws if the file
                // already exists; File.Delete does nothing when the file is absent.
                File.Delete(filename);
                fsWrite = new FileStream(filename, FileMode.CreateNew, FileAccess.Write);
                // The type word is written first because LoadBinaryDataFromFile reads it first to
                // choose which device class to construct.
                fsWrite.Write(BitConverter.GetBytes((int)theDevice.DeviceType), 0, 4);
                byte[] deviceConfigData = theDevice.GetConfiguration();
                fsWrite.Write(BitConverter.GetBytes(deviceConfigData.Length), 0, 4);
                fsWrite.Write(deviceConfigData, 0, deviceConfigData.Length);
                fsWrite.Close();
            }
            catch (IOException e)
            {
                if (fsWrite != null)
                    fsWrite.Close();
                // Only IOException is caught here; other exception types pass up to the caller.
                MessageBox.Show("Failure to save file: " + e.Message, "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static ConfigurableDevice LoadDataFromFile(string absolutePath)
        {
            if (GeneralUtility.GetExtension(absolutePath).EndsWith("kft") == true)
            {
                // The table device is created empty, its Source set to the path, and then filled
                // by TableFileIO from the file.
                return (LoadFrequencyTable(absolutePath));
            }
            else
            {
                return (LoadBinaryDataFromFile(absolutePath));
            }
        }

        private static TableDevice LoadFrequencyTable(string absolutePath)
        {
            TableDevice theDevice = new TableDevice();
            theDevice.Source = absolutePath;
            TableFileIO.LoadDataFromKFTFile(theDevice, absolutePath);
            return (theDevice);
        }

        private static ConfigurableDevice LoadBinaryDataFromFile(string absolutePath)
        {
            ConfigurableDevice theDevice = null;
            FileStream fsRead = null;
            int length = 0;
            // This 4-byte buffer is reused for both header words: first the device type, then the
            // data length.
            byte[] data = new byte[4];
            try
            {
                // Open binary file containing stored configuration data
                fsRead = new System.IO.FileStream(absolutePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Determine device type
                fsRead.Read(data, 0, 4);
                // Any integer can be cast to the enum, so a value matching none of the cases below
                // reaches the default branch.
                Device.Type deviceType = (Device.Type)BitConverter.ToInt32(data, 0);
                switch (deviceType)
                {
                    case Device.Type.C6200:
                        theDevice = new C6200();
                        break;
                    case Device.Type.IP223:
                        theDevice = new IP223();
                        break;
                    case Device.Type.IP2002:
                        theDevice = new IP2002();
                        break;
                    case Device.Type.IP1616:
                        theDevice = new IP1616();
                        break;
                    case Device.Type.NEO10:
                        theDevice = new NEO10();
                        break;
                    case Device.Type.ADHB4:
                        theDevice = new ADHB4();
                        break;
                    case Device.Type.ADHB4Gen2:
                        theDevice = new ADHB4Gen2();
                        break;
                    case Device.Type.IP224:
                        theDevice = new IP224();
                        break;
                    default:
                        // The stream is closed by hand before returning, because the catch block
                        // only runs for IO exceptions.
                        MessageBox.Show("Error: File Format Incorrect", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        fsRead.Close();
                        return (null);
                }
                // Load the binary data into the device object
                fsRead.Read(data, 0, 4);
                // The length is read unsigned and cast to int, so values above int.MaxValue turn
                // negative and are rejected. For example, bytes FF FF FF FF give 4294967295, which
                // casts to -1. A length larger than the bytes left is also rejected: in a 100-byte
                // file, after the 8 header bytes, 92 remain, so a length of 200 fails.
                length = (int)BitConverter.ToUInt32(data, 0);
                if (length < 0 || length > fsRead.Length - fsRead.Position)
                {
                    MessageBox.Show("Error: File Format Incorrect", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    fsRead.Close();
                    return (null);
                }
                byte[] deviceConfigData = new byte[length];
                fsRead.Read(deviceConfigData, 0, length);
                theDevice.LoadConfiguration(deviceConfigData);
                // Name, IP address and firmware version are copied out of the configuration just
                // parsed, so LoadConfiguration must run first.
                theDevice.Name = theDevice.Configuration.ConsoleName;
                if (theDevice.IsNextGenerationDevice == true)
                {
                    // Next-generation devices keep their IP in Network.DeviceConfigIP. Other
                    // devices are expected to carry a BinaryDeviceNetworkSetup, and the cast
                    // throws if they do not.
                    theDevice.IPAddress = theDevice.Configuration.Network.DeviceConfigIP;
                }
                else
                {
                    theDevice.IPAddress = ((BinaryDeviceNetworkSetup)(theDevice.Configuration.Network)).BasicOptions.IPAddress;
                }
                theDevice.FirmwareVersion = theDevice.Configuration.FirmwareVersion;
                theDevice.Source = absolutePath;
                fsRead.Close();
                return (theDevice);
            }
            catch (IOException e)
            {
                MessageBox.Show("Failure to open file: " + e.Message, "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (fsRead != null)
                {
                    fsRead.Close();
                }
                return (null);
            }
        }
    }
}
