/*
 * Account setup for table devices that keeps no accounts. Copy and DeleteCustomAccount do nothing.
 * AddCustomAccount and FindAccount each return a new TableDeviceAccountEntry whatever name is
 * passed. Lookups therefore never return null, and they never return an entry created earlier.
 */
using System;
using System.Windows.Forms;

namespace System_Manager
{
    public class TableDeviceAccountSetup : DeviceAccountSetup
    {
        public TableDeviceAccountSetup()
        {
            
        }

        public override void Copy(DeviceAccountSetup ap)
        {

        }

        public override DeviceAccountGenericEntry AddCustomAccount(String name)
        {
            return new TableDeviceAccountEntry();
        }

        public override void DeleteCustomAccount(String userName)
        {

        }

        public override DeviceAccountGenericEntry FindAccount(String userName)
        {
            return new TableDeviceAccountEntry();
        }
    }
}
