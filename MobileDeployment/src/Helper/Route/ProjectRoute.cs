/*
 * Resolves numeric IDs to folders of one project under a local root and creates each folder on
 * first request. SetRoot and SetProjectName must be called before GetFolderLocation. That method
 * joins the root, the project name and a fixed subfolder name, and creates the folder if it is
 * absent, hidden for some IDs. When asked, it empties an existing folder's files.
 */
using System;
using System.IO;

namespace MobileDeployment.Helper.Route
{
    public class ProjectRoute : RouteInterface
    {
        private string CurrentRoot;
        private string CurrentProjectName;

        public const int PROJECT_ROOT = 2001;
        public const int PROJECT_AUTORUM = 2002;
        public const int PROJECT_WAV = 2003;
        public const int PROJECT_SSH = 2004;
        public const int PROJECT_APPLOCK = 2005;
        public const int PROJECT_LOG_FILE = 2006;
        public const int PROJECT_CAPTURE = 2007;
        public const int PROJECT_SCRIPT = 2008;
        public const int PROJECT_DOCUMENT = 2009;

        public void SetRoot(string root)
        {
            CurrentRoot = root;
        }

        public void SetProjectName(string name) 
        { 
            CurrentProjectName = name;
        }

        public string GetFolderLocation(int index, bool clear)
        {
            string path = string.Empty;
            // visible false marks the AutoRun, TE and AppLock folders as hidden.
            bool visible = true;
            // The index must be one of the constants above, or path stays empty and
            // Directory.CreateDirectory throws an ArgumentException. Root C:\Data and project Demo
            // with PROJECT_LOG_FILE gives C:\Data\Demo\Log.
            switch (index)
            {
                case PROJECT_ROOT:
                    path = string.Format("{0}\\{1}", CurrentRoot, CurrentProjectName);
                    break;
                case PROJECT_AUTORUM:
                    path = string.Format("{0}\\{1}\\AutoRun", CurrentRoot, CurrentProjectName);
                    visible = false;
                    break;
                case PROJECT_WAV:
                    path = string.Format("{0}\\{1}\\TE", CurrentRoot, CurrentProjectName);
                    visible = false;
                    break;
                case PROJECT_SSH:
                    path = string.Format("{0}\\{1}\\SSH", CurrentRoot, CurrentProjectName);
                    break;
                case PROJECT_APPLOCK:
                    path = string.Format("{0}\\{1}\\AppLock", CurrentRoot, CurrentProjectName);
                    visible = false;
                    break;
                case PROJECT_LOG_FILE:
                    path = string.Format("{0}\\{1}\\Log", CurrentRoot, CurrentProjectName);
                    break;
                case PROJECT_CAPTURE:
                    path = string.Format("{0}\\{1}\\Capture", CurrentRoot, CurrentProjectName);
                    break;
                case PROJECT_SCRIPT:
                    path = string.Format("{0}\\{1}\\Script", CurrentRoot, CurrentProjectName);
                    break;
                case PROJECT_DOCUMENT:
                    path = string.Format("{0}\\{1}\\Document", CurrentRoot, CurrentProjectName);
                    break;
            }

            // Hiding and clearing never both happen. A newly created folder is hidden but never
            // cleared, and an existing folder keeps its attributes and is cleared only when clear
            // is true.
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
        /// Deletes only the files directly in path, and keeps subfolders and their contents.
        /// </summary>
        private void ClearFolderFiles(string path) 
        {
            if (path == null) return;
            string[] temp = Directory.GetFiles(path);
            if (temp != null)
            {
                foreach (string item in temp)
                {
                    // A file that fails to delete, for example because it is locked, is reported
                    // on the console, and the loop moves on to the rest.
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
