using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Model
{
    /// <summary>
    /// One row of the file transfer list. FolderOption 0 is a file, 1 copies a folder and 2 moves
    /// a folder; Status other than 0 marks a row that is kept as it is.
    /// </summary>
    public class ADCTransport : PropertyChangedBase
    {
        private string _Filename;
        private string _LocalPath;
        private string _DestinationPath;
        private int _Status;
        private int _FolderOption;
        private bool _Generator;

        public string Filename
        {
            get { return _Filename; }
            set { SetProperty(ref _Filename, value); }
        }

        public string LocalPath
        {
            get { return _LocalPath; }
            set { SetProperty(ref _LocalPath, value); }
        }

        public string DestinationPath
        {
            get { return _DestinationPath; }
            set { SetProperty(ref _DestinationPath, value); }
        }

        public int Status
        {
            get { return _Status; }
            set { SetProperty(ref _Status, value); }
        }

        public int FolderOption
        {
            get { return _FolderOption; }
            set { SetProperty(ref _FolderOption, value); }
        }

        public bool Generator
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
    }
}
