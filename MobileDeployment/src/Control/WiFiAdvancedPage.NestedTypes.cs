using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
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
        /// Backs one row of the channel selection list, a 5 GHz channel beside a 2.4 GHz one; Check
        /// and Check_2G raise change notifications, the titles and enabled flags never notify.
        /// </summary>
        private class WiFiChannelItem : PropertyChangedBase
        {
            public string   Title { get; set; }
            public string   Title_2G { get; set; }
            public bool     IsEnabled { get; set; }
            public bool     IsEnabled_2G { get; set; }
            private     bool _Check;
            public      bool Check
            {
                get => _Check;
                set => SetProperty(ref _Check, value, "Check");
            }
            private     bool _Check_2G;
            public      bool Check_2G
            {
                get => _Check_2G;
                set => SetProperty(ref _Check_2G, value, "Check_2G");
            }
        }
    }
}
