/*
 * Describes an Android intent to send, with its target, action, MIME type, delivery mode and a
 * list of typed extras, plus a list type for several intents. A new intent starts with an empty
 * extras list and Delivery set to BroadcastIntent.
 */
using MobileDeployment.Helper.Extern;
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class IntentDefinition : PropertyChangedBase, ICloneable
    {
        private bool _Generator;
        private string _ProfileName;

        public IntentDefinition()
        {
            ActionList = new List<ExtraDefinition>();
            Delivery = DeliveryType.BroadcastIntent;
        }

        public string Package { get; set; }
        public string Class { get; set; }
        public string ActionName { get; set; }
        public List<ExtraDefinition> ActionList { get; set; }
        public string MIME { get; set; }
        public DeliveryType Delivery { get; set; }
        public bool Generator  // 自行產生
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
        public string ProfileName
        {
            get { return _ProfileName; }
            set { SetProperty(ref _ProfileName, value); }
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same ActionList. Adding or removing
        /// extras on either object changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class ExtraDefinition : PropertyChangedBase
    {
        private string _ExtraName;

        public ExtraDefinition()
        {
            // Extras default to type "int", while ExtraValue stays a string whatever the type.
            this.ExtraType = "int";
        }

        public String ExtraType { get; set; }
        public String ExtraValue { get; set; }
        public String ExtraName
        {
            get { return _ExtraName; }
            set { SetProperty(ref _ExtraName, value); }
        }
    }

    public class IntentList : List<IntentDefinition>
    {
    }
}
