/*
 * Builds the dialog's key rows from a fixed table, which gives each supported key name a caption
 * resource key and an icon pack URI.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace MobileDeployment.Model
{
    /// <summary>
    /// 依支援的 special key 名稱（Blue / Orange / KeypadLock）組出顯示用的 row，
    /// 集中所有字串、icon 的來源。
    /// </summary>
    public static class SpecialKeyCatalog
    {
        /// <summary>
        /// Lookups use the default string comparer, so key names are case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, (string Resource, string Icon)> Definitions =
            new Dictionary<string, (string, string)>
            {
                { "Blue",        ("STR_EnableBlueKey",    "pack://application:,,,/Image/blue.png") },
                { "Orange",      ("STR_EnableOrangeKey",  "pack://application:,,,/Image/orange.png") },
                { "KeypadLock",  ("STR_EnableLockKey",    "pack://application:,,,/Image/button_shift_backspace.png") },
            };

        /// <summary>
        /// 用支援的 key 名稱建一個 display row。<paramref name="keyName"/> 必須是
        /// <c>"Blue"</c>、<c>"Orange"</c> 或 <c>"KeypadLock"</c> 之一。
        /// </summary>
        public static SpecialKeyItem Create(string keyName, bool enabled)
        {
            // An unknown name throws ArgumentException, and a null name makes TryGetValue throw
            // ArgumentNullException. No row is built in either case.
            if (!Definitions.TryGetValue(keyName, out var meta))
                throw new ArgumentException($"Unknown special key: {keyName}", nameof(keyName));

            return new SpecialKeyItem
            {
                KeyName = keyName,
                DisplayText = (string)Application.Current.FindResource(meta.Resource),
                IconSource = meta.Icon,
                Enabled = enabled,
            };
        }
    }
}
