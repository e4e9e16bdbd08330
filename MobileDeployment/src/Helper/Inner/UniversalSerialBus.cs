/*
 * Reports device presence through NotifyEvent as a bool. Call AddInsertUSBHandler and
 * AddRemoveUSBHandler to start the two WMI watchers, and QueryDeviceExist for a one-time check at
 * start-up. Dispose stops both watchers. WMI raises EventArrived on a background thread, so a
 * subscriber that updates UI must marshal to the UI thread.
 */
using System;
using System.Management;
using Serilog;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Watches USB insert and remove through WMI and tells ConnectManager whether an Android
    /// device (its ADB interface) is attached.
    /// </summary>
    public class UniversalSerialBus
    {
        /// <summary>
        /// WITHIN 2 makes WMI poll for new USB controller associations every 2 seconds, so a notice
        /// can arrive up to about that long after the device is plugged in.
        /// </summary>
        private const string INSERT_QUERY = "SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBControllerDevice'";
        private const string REMOVE_QUERY = "SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBControllerDevice'";
        /// <summary>
        /// Any Plug and Play entity whose name contains "ADB" counts, whatever device it belongs
        /// to.
        /// </summary>
        private const string ADB_QUERY = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%ADB%'";

        public delegate void NotifyEventHandler(bool connect);
        public event NotifyEventHandler NotifyEvent;

        private ManagementEventWatcher insertWatcher;
        private ManagementEventWatcher removeWatcher;

        public UniversalSerialBus()
        {
        }

        public void AddInsertUSBHandler()
        {
            try
            {
                insertWatcher = new ManagementEventWatcher(new WqlEventQuery(INSERT_QUERY));
                // An insert reports true without checking for an ADB interface, so any USB device
                // plugged in raises a connect.
                insertWatcher.EventArrived += (sender, e) => NotifyEvent?.Invoke(true);
                insertWatcher.Start();
            }
            catch (Exception ex)
            {
                Log.Error("[AddInsertUSBHandler] " + ex.Message);
            }
        }

        public void AddRemoveUSBHandler()
        {
            try
            {
                removeWatcher = new ManagementEventWatcher(new WqlEventQuery(REMOVE_QUERY));
                // On removal, the ADB query runs again, so unplugging another USB device still
                // reports true while an ADB device remains attached.
                removeWatcher.EventArrived += (sender, e) => NotifyEvent?.Invoke(IsAdbDeviceAttached());
                removeWatcher.Start();
            }
            catch (Exception ex)
            {
                Log.Error("[AddRemoveUSBHandler] " + ex.Message);
            }
        }

        public void QueryDeviceExist()
        {
            // Raises nothing when no ADB device is found, so the subscriber keeps its current
            // state.
            if (IsAdbDeviceAttached())
            {
                NotifyEvent?.Invoke(true);
            }
        }

        private bool IsAdbDeviceAttached()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ADB_QUERY))
                using (ManagementObjectCollection devices = searcher.Get())
                {
                    return devices.Count > 0;
                }
            }
            catch (Exception ex)
            {
                Log.Error("[QueryDeviceExist] " + ex.Message);
                // A failed WMI query counts as no device.
                return false;
            }
        }

        /// <summary>
        /// Each watcher is set to null after it is disposed, so calling Dispose again skips it, and
        /// a later Add call creates a new watcher.
        /// </summary>
        public void Dispose()
        {
            if (insertWatcher != null)
            {
                insertWatcher.Stop();
                insertWatcher.Dispose();
                insertWatcher = null;
            }
            if (removeWatcher != null)
            {
                removeWatcher.Stop();
                removeWatcher.Dispose();
                removeWatcher = null;
            }
        }
    }
}
