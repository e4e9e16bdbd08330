/*
 * Defines file entries that pair a PC location with a device location, each with an order, name,
 * size and a Generator flag that alone raises change notifications. It also holds a named list of
 * them, a small XML entry record, and a profile identity whose constructor starts at an empty id
 * and version 0.
 */
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
    public class MDSFileInfo : Extern.PropertyChangedBase
    {
        private bool _Generator;
        public int Order { get; set; } = 0;
        public string Name { get; set; }
        public string PCLocation { get; set; }
        public string DeviceLocation { get; set; }

        public long FileSize { get; set; }

        public bool Generator { get => _Generator; set => SetProperty(ref _Generator, value); }
    }

    public class MDSFileList : List<MDSFileInfo>
    {

    }

    public class XmlInfo
    {
        public string Name { get; set; }
        public string ClassifyFolder { get; set; }
        public bool Inner { get; set; }
    }
}

namespace MobileDeployment.Helper.Include
{
    public class ProfileInfo
    {
        public string CustomizeId { get; set; }
        public int Version { get; set; }

        public ProfileInfo()
        {
            CustomizeId = string.Empty;
            Version = 0;
        }
    }
}
