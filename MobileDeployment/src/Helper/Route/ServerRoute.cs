/*
 * Resolves numeric IDs to folders under one local root and creates each folder on first request.
 * SetRoot must run before GetFolderLocation. Each ID maps to a fixed subfolder name joined with
 * Path.Combine. A missing folder is created, with the root itself hidden, and an existing one can
 * have its files removed.
 */
using System;
using System.IO;

namespace MobileDeployment.Helper.Route
{
    public class ServerRoute : RouteInterface
    {
        /// <summary>
        /// While this is still null, every lookup throws ArgumentNullException, from Path.Combine
        /// or from Directory.CreateDirectory.
        /// </summary>
        private string CurrentRoot;

        public const int SERVER_ROOT = 1001;
        public const int SERVER_OS = 1002;
        public const int SERVER_HP = 1003;
        public const int SERVER_LANGUAGES = 1004;
        public const int SERVER_FILE = 1005;
        public const int SERVER_APPINFO = 1006;
        public const int SERVER_TIMEZONE = 1007;
        public const int SERVER_LAUNCHER = 1008;
        public const int SERVER_PREPAR = 1009;
        public const int SERVER_FONT = 1010;

        public void SetRoot(string root)
        {
            CurrentRoot = root;
        }

        public string GetFolderLocation(int index, bool clear)
        {
            string path = string.Empty;
            bool visible = true;
            // An ID outside the constants leaves path empty, and Directory.CreateDirectory then
            // throws an ArgumentException. Root C:\Srv with SERVER_FILE gives C:\Srv\Settings, so
            // folder names need not match constant names.
            switch (index)
            {
                // Only the root is flagged hidden, and its subfolders stay visible.
                case SERVER_ROOT:
                    path = CurrentRoot;
                    visible = false;
                    break;
                case SERVER_OS:
                    path = Path.Combine(CurrentRoot, "Operation");
                    break;
                case SERVER_HP:
                    path = Path.Combine(CurrentRoot, "Partition");
                    break;
                case SERVER_LANGUAGES:
                    path = Path.Combine(CurrentRoot, "Languages");
                    break;
                case SERVER_FILE:
                    path = Path.Combine(CurrentRoot, "Settings");
                    break;
                case SERVER_APPINFO:
                    path = Path.Combine(CurrentRoot, "AppInfo");
                    break;
                case SERVER_TIMEZONE:
                    path = Path.Combine(CurrentRoot, "Timezone");
                    break;
                case SERVER_LAUNCHER:
                    path = Path.Combine(CurrentRoot, "Launcher");
                    break;
                case SERVER_PREPAR:
                    path = Path.Combine(CurrentRoot, "Prepar");
                    break;
                case SERVER_FONT:
                    path = Path.Combine(CurrentRoot, "Font");
                    break;
            }

            // Hiding happens only when a folder is created. Clearing happens only when the folder
            // already existed and clear is true.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                if (!visible)
                {
                    DirectoryInfo fol = new DirectoryInfo(path);
                    fol.Attributes = FileAttributes.Hidden;
                }
            }
            else if (clear)
            {
                ClearFolderFiles(path);
            }
            return path;
        }

        /// <summary>
        /// Removes top-level files only. It keeps going past files that fail to delete and writes
        /// each failure to the console.
        /// </summary>
        private void ClearFolderFiles(string path)
        {
            if (path == null) return;
            string[] temp = Directory.GetFiles(path);
            if (temp != null)
            {
                foreach (string item in temp)
                {
                    try
                    {
                        System.IO.File.Delete(item);
                    }
                    catch
                    {
                        Console.WriteLine("Delete Err=" + item);
                    }

                }
            }
        }
    }
}
