using System.Collections.Generic;

namespace GaldeVik.Declare
{
    /// <summary>
    /// Describes one intent to send; a new instance has an empty extras list and broadcast
    /// delivery.
    /// </summary>
    public class ClBroadcast
    {
        /// <summary>
        /// Recipient application.that should receive the broadcast
        /// </summary>
        public string Package { get; set; }
        /// <summary>
        /// Specifies the component class name for explicit intents,
        /// null for implicit intents. E.g. “MyApp”.
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// Custom defined action. App package should be used as a prefix. E.g “com.myapp.sampleAction”.
        /// </summary>
        public string ActionName { get; set; }
        /// <summary>
        /// Optional extra data to send. Each element of the array contains one ext key-value pair.
        /// </summary>
        public List<ExtraData> ActionList { get; set; }
        /// <summary>
        /// MIME type:Describes the content or context of the intent.
        /// </summary>
        public string MIME { get; set; }
        /// <summary>
        /// Delivery type:broadcast/activity/service(see class DeliveryType)
        /// </summary>
        public DeliveryType Delivery { get; set; }
        public ClBroadcast()
        {
            // Starts non-null so extras can be added straight away without a null check.
            ActionList = new List<ExtraData>();
            Delivery = DeliveryType.BroadcastIntent;
        }
    }
    /// <summary>
    /// One extra key-value pair; ExtraValue is kept as text whatever its declared type.
    /// </summary>
    public class ExtraData
    {
        /// <summary>
        /// Extra value type.(default value:int)
        /// </summary>
        public string ExtraType { get; set; }
        public string ExtraValue { get; set; }
        public string ExtraName { get; set; }
        public ExtraData()
        {
            // Only set here, so it stays "int" for every extra whose type is not assigned.
            ExtraType = "int";
        }
    }
}
