/*
 * Holds a sync result code, a warning flag and per-file ErrorItem records. RecordList is null
 * until assigned.
 */
using MobileDeployment.Helper.Inner;
using System.Collections.Generic;

namespace MobileDeployment.Model
{
    public class SyncReport
    {
        public MDSErr ErrorCode { get; set; }
        public bool Warnning { get; set; }
        public List<ErrorItem> RecordList { get; set; }

    }

    public class ErrorItem
    {
        public string File { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// A list that shows ErrorItem entries displays only the file.
        /// </summary>
        public override string ToString()
        {
            return this.File;
        }
    }
}
