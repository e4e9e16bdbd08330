/*
 * Holds a single settable enable flag, with no other state.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;


namespace MobileDeployment.Helper.Include
{
    public class Laetus
    {
        public bool enable { get; set; }
    }
}
