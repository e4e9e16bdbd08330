/*
 * Measures Windows disk usage: the free space on a named drive, and the on-disk size of a
 * directory tree rounded to whole clusters. GetDirectorySize recurses through subfolders and sums
 * GetFileSizeOnDisk for each file. GetFileSizeOnDisk reads the volume's cluster size through WMI
 * and the allocated size through kernel32.
 */
using Serilog;
using System;
using System.IO;
using System.Linq;
using System.Management;

namespace MobileDeployment.Helper.Route
{
    public class DirectoryHelp
    {
        public DirectoryHelp() 
        {
        }
        
        static public long GetTotalFreeSpace(string driveName, string LogFile)
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // The name must match exactly, including the trailing backslash that Windows puts
                // in drive names, for example "C:\". A drive that is not ready, or no match at
                // all, gives -1.
                if (drive.IsReady == true && 0 == string.Compare(drive.Name, driveName))
                {
                    Log.Information(string.Format("[Drive] {0} [File system] {1}", drive.Name, drive.DriveFormat));
                    Log.Information(string.Format("[AvailableFreeSpace] {0}", drive.AvailableFreeSpace));
                    return drive.AvailableFreeSpace;
                }
            }

            return -1;
        }

        static public long GetDirectorySize(string SearchPath, string LogFile)
        {
            long totalSize = 0;

            //Directory existence test
            if (!Directory.Exists(SearchPath))
                return 0;

            //Calculate the size of the subdirectory
            string[] dirPaths = Directory.GetDirectories(SearchPath);
            foreach (string dirPath in dirPaths)
            {
                totalSize += GetDirectorySize(dirPath, LogFile);
            }

            //Calculates the size of the file
            string[] filePaths = Directory.GetFiles(SearchPath, "*.*");
            foreach (string filePath in filePaths)
            {
                FileInfo fileInfo = new FileInfo(filePath);
                // Files whose extension is exactly ".log" are left out of the total. The
                // comparison is case-sensitive, so ".LOG" is still counted.
                if (0 != string.Compare(fileInfo.Extension, ".log"))
                {
                    long size = GetFileSizeOnDisk(filePath);
                    totalSize += size;
                }
            }

            // Each directory logs its own subtotal, so a deep tree writes one line per folder.
            Serilog.Log.Information(string.Format("[{0}] TotalSize={1}", SearchPath, totalSize));
            return totalSize;
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        static extern uint GetCompressedFileSizeW([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpFileName,
        [System.Runtime.InteropServices.Out]
       [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint lpFileSizeHigh);

        static public long GetFileSizeOnDisk(string file)
        {
            FileInfo info = new FileInfo(file);
            ManagementObjectSearcher Mos = new ManagementObjectSearcher(@"select BlockSize,NumberOfBlocks from Win32_Volume WHERE DriveLetter = '" + info.Directory.Root.FullName.TrimEnd(new char[] { '\\' }).Replace("'", "\\'") + "'");
            // First throws when no volume has that drive letter.
            ManagementObject Partition = Mos.Get().OfType<ManagementObject>().First();

            UInt32 cluster_size = Convert.ToUInt32(string.Format("{0}", Partition["BlockSize"]));
            uint sizeHigh;
            uint sizeLow = GetCompressedFileSizeW(file, out sizeHigh);
            // Joins the high and low 32-bit halves, then rounds up to a whole cluster. 5000 bytes
            // with 4096-byte clusters gives (5000 + 4095) / 4096 × 4096 = 8192, and an empty file
            // stays 0.
            return (((long)(sizeHigh) << 32 | (long)sizeLow) + cluster_size - 1) / cluster_size * cluster_size;
        }
    }
}
