/*
 * Describes hardware and soft buttons by key name, key code and wakeup flag, and builds the
 * default button list for several device models. Each Initial method appends a fixed sequence of
 * entries with Add and never clears the list. Running one on an empty ButtonSetting yields exactly
 * its entries, while calling one twice, or two different ones, stacks duplicates. Only InitialRS31
 * depends on outside state, asking AdcProductLib for the operation type.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Wakeup is a string flag that defaults to "0"; KeyCode and KeyName stay null until set.
    /// </summary>
    public class ButtonInfo
    {
        public string KeyCode { get; set; }
        public string KeyName { get; set; }
        public string Wakeup { get; set; }
        public ButtonInfo()
        {
            this.Wakeup = "0";
        }
    }

    /// <summary>
    /// ButtonSetting is itself a List&lt;ButtonInfo&gt;, so the Initial methods fill this instance
    /// directly rather than returning a new list.
    /// </summary>
    public class ButtonSetting : List<ButtonInfo>
    {
        /// <summary>
        /// Adds eight entries: the volume keys, the left and right scan keys, three soft navigation
        /// keys and a combined left-plus-right entry whose code is KEYCODE_NONE.
        /// </summary>
        public void InitialRS30()
        {
            this.Add(new ButtonInfo() { KeyName = "Volume Up", KeyCode = "KEYCODE_VOLUME_UP" });
            this.Add(new ButtonInfo() { KeyName = "Volume Down", KeyCode = "KEYCODE_VOLUME_DOWN" });
            this.Add(new ButtonInfo() { KeyName = "Left Function", KeyCode = "SCAN_LEFT" });
            this.Add(new ButtonInfo() { KeyName = "Right Function", KeyCode = "SCAN_RIGHT" });
            this.Add(new ButtonInfo() { KeyName = "Soft Back", KeyCode = "KEYCODE_BACK" });
            this.Add(new ButtonInfo() { KeyName = "Soft Home", KeyCode = "KEYCODE_HOME" });
            this.Add(new ButtonInfo() { KeyName = "Soft App Switch", KeyCode = "KEYCODE_APP_SWITCH" });
            this.Add(new ButtonInfo() { KeyName = "Combine Key Function(Left + Right)", KeyCode = "KEYCODE_NONE" });
        }
        /// <summary>
        /// Starts with the same four hardware keys as InitialRS30 and has no combined-key entry.
        /// Outside PELBEVIK it adds the three soft keys, for seven entries in all.
        /// </summary>
        public void InitialRS31()
        {
            this.Add(new ButtonInfo() { KeyName = "Volume Up", KeyCode = "KEYCODE_VOLUME_UP" });
            this.Add(new ButtonInfo() { KeyName = "Volume Down", KeyCode = "KEYCODE_VOLUME_DOWN" });
            this.Add(new ButtonInfo() { KeyName = "Left Function", KeyCode = "SCAN_LEFT" });
            this.Add(new ButtonInfo() { KeyName = "Right Function", KeyCode = "SCAN_RIGHT" });
            // For the PELBEVIK operation type the three soft navigation keys are left out, so this
            // list then holds only four entries.
            if (AdcProductLib.ProductCoreHelper.GetOperationType() != AdcProductLib.ProductCoreHelper.Company.PELBEVIK)
            {
                this.Add(new ButtonInfo() { KeyName = "Soft Back", KeyCode = "KEYCODE_BACK" });
                this.Add(new ButtonInfo() { KeyName = "Soft Home", KeyCode = "KEYCODE_HOME" });
                this.Add(new ButtonInfo() { KeyName = "Soft App Switch", KeyCode = "KEYCODE_APP_SWITCH" });
            }
        }
        /// <summary>
        /// Adds eight entries with no left scan key. Here the pistol key follows the right key,
        /// while InitialRS51 lists them the other way round, so entry positions differ between the
        /// two models.
        /// </summary>
        public void InitialRS50()
        {
            this.Add(new ButtonInfo() { KeyName = "Volume Up", KeyCode = "KEYCODE_VOLUME_UP" });
            this.Add(new ButtonInfo() { KeyName = "Volume Down", KeyCode = "KEYCODE_VOLUME_DOWN" });
            this.Add(new ButtonInfo() { KeyName = "Right Function", KeyCode = "SCAN_RIGHT" });
            this.Add(new ButtonInfo() { KeyName = "Pistol Function", KeyCode = "SCAN_PISTOL" });
            this.Add(new ButtonInfo() { KeyName = "Soft Back", KeyCode = "KEYCODE_BACK" });
            this.Add(new ButtonInfo() { KeyName = "Soft Home", KeyCode = "KEYCODE_HOME" });
            this.Add(new ButtonInfo() { KeyName = "Soft App Switch", KeyCode = "KEYCODE_APP_SWITCH" });
            this.Add(new ButtonInfo() { KeyName = "Soft Search", KeyCode = "KEYCODE_SEARCH" });
        }
        /// <summary>
        /// Has the same eight keys as InitialRS50, with Pistol Function placed before Right
        /// Function.
        /// </summary>
        public void InitialRS51()
        {
            this.Add(new ButtonInfo() { KeyName = "Volume Up", KeyCode = "KEYCODE_VOLUME_UP" });
            this.Add(new ButtonInfo() { KeyName = "Volume Down", KeyCode = "KEYCODE_VOLUME_DOWN" });
            this.Add(new ButtonInfo() { KeyName = "Pistol Function", KeyCode = "SCAN_PISTOL" });
            this.Add(new ButtonInfo() { KeyName = "Right Function", KeyCode = "SCAN_RIGHT" });
            this.Add(new ButtonInfo() { KeyName = "Soft Back", KeyCode = "KEYCODE_BACK" });
            this.Add(new ButtonInfo() { KeyName = "Soft Home", KeyCode = "KEYCODE_HOME" });
            this.Add(new ButtonInfo() { KeyName = "Soft App Switch", KeyCode = "KEYCODE_APP_SWITCH" });
            this.Add(new ButtonInfo() { KeyName = "Soft Search", KeyCode = "KEYCODE_SEARCH" });
        }
        /// <summary>
        /// Matches InitialRS50 without the pistol key, giving seven entries.
        /// </summary>
        public void InitialHera51()
        {
            this.Add(new ButtonInfo() { KeyName = "Volume Up", KeyCode = "KEYCODE_VOLUME_UP" });
            this.Add(new ButtonInfo() { KeyName = "Volume Down", KeyCode = "KEYCODE_VOLUME_DOWN" });
            this.Add(new ButtonInfo() { KeyName = "Right Function", KeyCode = "SCAN_RIGHT" });
            this.Add(new ButtonInfo() { KeyName = "Soft Back", KeyCode = "KEYCODE_BACK" });
            this.Add(new ButtonInfo() { KeyName = "Soft Home", KeyCode = "KEYCODE_HOME" });
            this.Add(new ButtonInfo() { KeyName = "Soft App Switch", KeyCode = "KEYCODE_APP_SWITCH" });
            this.Add(new ButtonInfo() { KeyName = "Soft Search", KeyCode = "KEYCODE_SEARCH" });
        }
    }
}
