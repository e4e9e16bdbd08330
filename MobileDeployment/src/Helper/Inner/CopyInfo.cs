/*
 * Carries the inputs and outcome of one copy operation: paths, operation type, project and device
 * models, a skip flag, the last error, a new name, and a bit mask tested by isAllow.
 */
using MobileDeployment.Model;

namespace MobileDeployment.Helper.Inner
{
    public class CopyInfo
    {
        public string OpenPath { get; set; }
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
        public int OperationType { get; set; }
        public DeviceModel ProjectModel { get; set; }
        public DeviceModel DeviceModel { get; set; }
        public bool SkipCheckup { get; set; }
        public MDSErr LastError { get; set; }
        public string NewName { get; set; }
        public long Encryped { get; set; }
        /// <summary>
        /// True only when every bit of condition is set in Encryped. For example, with Encryped
        /// 0b0110, condition 0b0010 gives true and 0b0011 gives false; a condition of 0 always
        /// gives true.
        /// </summary>
        public bool isAllow(long condition) { return (Encryped & condition) == condition; }
    }
}
