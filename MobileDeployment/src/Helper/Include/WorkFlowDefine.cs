/*
 * Holds plain data for workflow actions: an encryption flag with a list of ActionSubstance steps,
 * a wait time, an order string with extra data, and wireless on/off switches.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    #region 业务流

    public class ActionDefinition
    {
        public bool Encryption { get; set; }                //高级选项-是否启用加密
        public string ActionCount { get; set; }             //动作序列/动作长度
        public List<ActionSubstance> Actions { get; set; }  //动作序列实际对象

        /// <summary>
        /// ActionCount is text set to "0", and the list starts empty. Nothing here keeps the two in
        /// step when Actions changes.
        /// </summary>
        public ActionDefinition()
        {
            this.ActionCount = "0";
            this.Actions = new List<ActionSubstance>();
        }
    }

    public class ActionWait
    {
        public int WaitTime { get; set; } = 0;

        /// <summary>
        /// The constructor replaces the initializer's 0 with the given value.
        /// </summary>
        public ActionWait(int value)
        {
            this.WaitTime = value;
        }
    }

    public class ActionExecute
    {
        public string Order;
        public string ExtraData;

        public ActionExecute(string value, string extra)
        {
            this.Order = value;
            this.ExtraData = extra;
        }
    }

    public class ActionWireless
    {
        public bool WiFi { get; set; } = false;         //WiFi
        public bool Bluetooth { get; set; } = false;    //bluetooth
        public bool Cellular1 { get; set; } = false;    //1-SIM
        public bool Cellular2 { get; set; } = false;    //2-SIM
        public bool NFC { get; set; } = false;          //NFC
    }
    #endregion
}
