/*
 * Records one file transfer as a filename, source, destination and local paths, a status number,
 * an extension and a version, with TransferList as a plain list of them.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class Transfer : ICloneable
    {
        public string Filename { get; set; }

        public string SourcePath { get; set; }

        public string DestinationPath { get; set; }

        public string LocalPath { get; set; }

        public int Status { get; set; }
        
        /// <summary>
        /// file extension
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// file version
        /// </summary>
        public string Version { get; set; }

        public object Clone()
        {
            // A shallow copy is enough because every member is a string or an int and strings are
            // immutable; callers must cast the returned object back to Transfer.
            return this.MemberwiseClone();
        }
    }

    public class TransferList: List<Transfer>
    {
    }
}
