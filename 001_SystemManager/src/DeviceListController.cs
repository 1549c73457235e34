using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Hands the devices that the DeviceDetector finds to the main window's device list, on the
    /// thread that owns the window. It keeps the devices that it listed, so that the next query
    /// replaces them and leaves the other entries of the list (devices opened from files) alone.
    /// </summary>
    public class DeviceListController
    {
        private Main _mainWindow;
        private List<Device> _foundDevices = new List<Device>();

        public DeviceListController(Main mainWindow)
        {
            _mainWindow = mainWindow;
        }

        /// <summary>
        /// The devices listed since the last ClearDevices
        /// </summary>
        public List<Device> FoundDevices
        {
            get { return _foundDevices; }
        }

        /// <summary>
        /// Runs action on the window's thread and waits for it.
        /// </summary>
        public void Invoke(MethodInvoker action)
        {
            if (_mainWindow.InvokeRequired)
                _mainWindow.Invoke(action);
            else
                action();
        }

        public void AddDevice(Device device)
        {
            Invoke(delegate
            {
                _foundDevices.Add(device);
                _mainWindow.AddDevice(device);
            });
        }

        /// <summary>
        /// Takes the devices found by the previous query off the list.
        /// </summary>
        public void ClearDevices()
        {
            Invoke(delegate
            {
                foreach (Device device in _foundDevices)
                    _mainWindow.RemoveDevice(device);
                _foundDevices.Clear();
            });
        }

        public void ShowError(string message)
        {
            Invoke(delegate
            {
                MessageBox.Show(_mainWindow, message, "Device Query", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
        }
    }
}
