/*
 * Describes operations to run, each with a number, file, class name and run settings. They are
 * collected in an OperationList inside OperationDefinition, together with a Delay value.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class Operation : ICloneable
    {
        public int Number { get; set; }
        public string Filename { get; set; }
        public string FilePath { get; set; }
        public string ClassName { get; set; }

        public string RunType { get; set; }

        public bool RunOnce { get; set; }
        public string RunContion { get; set; }
        public string RunTime { get; set; }

        /// <summary>
        /// Only RunType and RunContion get values here; Number stays 0, RunOnce false and the other
        /// strings null until set.
        /// </summary>
        public Operation()
        {
            RunType = "startActivity";
            RunContion = "Reboot";
        }

        /// <summary>
        /// Shallow copy returned as object; every member is a string, int or bool, so nothing
        /// mutable is shared.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }

    public class OperationList : List<Operation>
    {

    }

    public class OperationDefinition
    {
        /// <summary>
        /// FileList starts as an empty list rather than null, and Delay starts at 0.
        /// </summary>
        public OperationDefinition()
        {
            this.FileList = new OperationList();
            this.Delay = 0;
        }

        public OperationList FileList { get; set; }

        public int Delay { get; set; }
    }
}
