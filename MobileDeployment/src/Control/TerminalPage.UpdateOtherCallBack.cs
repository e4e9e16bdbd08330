using AdcProductLib;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

// using MobileDeployment.Config;
// using MobileDeployment.Core.Enumeration;
// using MobileDeployment.Dialog;
// using Dialogs = MobileDeployment.Dialog;
// using MobileDeployment.Core;
// using MobileDeployment.Core.Keyboard;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// Interaction logic for TerminalPage.xaml
    /// </summary>
    public partial class TerminalPage : UserControl
    {
        #region [private]

        #region UpdateOther Delegate
        /// <summary>
        /// Update Other Delegate
        /// </summary>
        public delegate void UpdateOtherCallBack();
        #endregion
        #endregion
    }
}
