/*
 * Carries one firmware entry: its type, file name, two paths, a startup value and an original
 * version number, with no behaviour.
 */
using System;

namespace MobileDeployment.Helper.Include
{
    public class FirmwareInfo
    {
        public string Type { get; set; }
        public string Filename { get; set; }
        public string Path { get; set; }
        public string PC_Path { get; set; }
        public int Startup { get; set; }     
        public int OriginVersion { get; set; } 
    }
}
