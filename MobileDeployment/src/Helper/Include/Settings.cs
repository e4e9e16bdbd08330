/*
 * Describes one cellular access point entry with credentials, protocols and APN types, plus a list
 * type. Protocol and RoamingProtocol default to "IPV4", and Type holds the listed APN types as one
 * comma-separated string.
 */
using MobileDeployment.Helper.Extern;
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class Cellular : PropertyChangedBase
    {
        private bool _Generator;
        private string _EntryName;
        private string _AccessPoint;

        public Cellular()
        {
            this.Protocol = "IPV4";
            this.RoamingProtocol = "IPV4";
            this.Type = "default,mms,supl,hipri,fota,cbs,xcap";
        }

        public String UserName { get; set; }
        public String Password { get; set; }
        public String Domain { get; set; }
        public String Protocol { get; set; }
        public String RoamingProtocol { get; set; }
        public String Type { get; set; }
        /// <summary>
        /// Only EntryName, AccessPoint and Generator go through SetProperty; the other fields are
        /// plain auto-properties.
        /// </summary>
        public string EntryName
        {
            get { return _EntryName; }
            set { SetProperty(ref _EntryName, value); }
        }
        public string AccessPoint
        {
            get { return _AccessPoint; }
            set { SetProperty(ref _AccessPoint, value); }
        }
        public bool Generator  // 自行產生
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
    }

    public class CellularList : List<Cellular>
    {
    }
}
