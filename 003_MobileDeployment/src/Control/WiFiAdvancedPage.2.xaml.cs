using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using MobileDeployment.Command;
using MobileDeployment.CustomXml;
using MobileDeployment.Helper.Extern;

namespace MobileDeployment.Control
{
    public partial class WiFiAdvancedPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The add flag tells whether the item with the given id is counted in or out.
        /// </summary>
        public delegate void    PostCountHandler(bool add, int id);

        /// <summary>
        /// Backs one entry in the channel selection list; Enable raises a change notification for
        /// the "Enable" property, while Index, Text and Band are plain properties that never
        /// notify.
        /// </summary>
        private class WiFiChannelItem : PropertyChangedBase
        {
            public int      Index { get; set; }
            public string   Text { get; set; }
            public string   Band { get; set; }
            private     bool _Enable;
            public      bool Enable
            {
                get => _Enable;
                set => SetProperty(ref _Enable, value, "Enable");
            }
        }
    }
}
