/*
 * Holds one SSH session's options as plain settable properties with no logic of their own: login
 * name, password and key file, server environment, command and terminal type, connection flags,
 * rekey and log options, and proxy details.
 */
namespace MobileDeployment
{
    /// <summary>
    /// The SSH options SSHWindow edits for one session; DisplayType 0 shows the password row,
    /// 1 the key group.
    /// </summary>
    public class SecurityItem
    {
        public string SSHName { get; set; }
        public string SSHPassword { get; set; }
        public string SSHKeyPath { get; set; }
        public string Ssh_ServerEnv { get; set; }
        public string Ssh_ServerCommand { get; set; }
        public string Ssh_ServerTTY { get; set; }
        public bool Ssh_TcpNoDelay { get; set; }
        public bool Ssh_NoPseudoTer { get; set; }
        public bool Ssh_NoHostShell { get; set; }
        public bool Ssh_ReKey60min { get; set; }
        public bool Ssh_ReKey1G { get; set; }
        public bool Ssh_LogOverwrite { get; set; }
        public string Ssh_ProxyType { get; set; }
        public string Ssh_ProxyHost { get; set; }
        /// <summary>
        /// The proxy port is kept as text, not as a number.
        /// </summary>
        public string Ssh_ProxyPort { get; set; }
        public string Ssh_ProxyUser { get; set; }
        public string Ssh_ProxyPassword { get; set; }
        public int DisplayType { get; set; }
    }
}
