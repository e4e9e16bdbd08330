/*
 * Holds one deployment step as a set of optional members, where the kind of step is whichever
 * member is non-null, and ToString turns that kind into a localized label. Each member's type
 * carries the details for its kind of step. ToString only checks members for null and looks up a
 * string resource in the running WPF application.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class ActionSubstance
    {
        public WiFiConfiguration ConnectWifi { get; set; }
        public ActionWait Wait { get; set; }
        public ActionWait RebootDevice { get; set; }
        public Installation InstallApp { get; set; }
        public PermissionSetting PermissionApp { get; set; }
        public Operation AutoRun { get; set; }
        public IntentDefinition BroadcastIntent { get; set; }
        public Transfer FileTransfer { get; set; }
        public WiFiRemove DeleteWifi { get; set; }
        public CertificateDefinition InstallCert { get; set; }
        /// <summary>
        /// DeleteFile and UninstallApp count as set as soon as the list object exists, even when it
        /// is empty.
        /// </summary>
        public List<String> DeleteFile { get; set; }
        public List<String> UninstallApp { get; set; }
        public ActionExecute Command { get; set; }
        public ActionWireless Wireless { get; set; }

        /// <summary>
        /// Walks the members in a fixed order and returns the resource for the first non-null one.
        /// If a step has both Wait and InstallApp set, the result is the STR_Wait text. When none
        /// of the checked members is set, it returns String.Empty.
        /// </summary>
        public override string ToString()
        {
            if (ConnectWifi != null)
            {
                // FindResource needs a running WPF Application, so Application.Current must be
                // non-null, and it throws when the key is not found. The cast assumes the resource
                // is a string.
                return (string)System.Windows.Application.Current.FindResource("STR_ConnectWifi");
            }
            else if (Wait != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_Wait");
            }
            else if (RebootDevice != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_DeviceReboot");
            }
            else if (InstallApp != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_AutoInstallation");
            }
            else if (PermissionApp != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_AutoPermission");
            }
            else if (AutoRun != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_AutoRun");
            }
            else if (BroadcastIntent != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_BroadcastIntent");
            }
            else if (FileTransfer != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_FileTransfer");
            }
            else if (DeleteWifi != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_DeleteWifi");
            }
            else if (InstallCert != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_Certificate");
            }
            else if (DeleteFile != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_DeleteFile");
            }
            else if (UninstallApp != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_UninstallList");
            }
            else if (Command != null)
            {
                return (string)System.Windows.Application.Current.FindResource("STR_SystemUpdates");
            }
            return String.Empty;
        }
    }
}
