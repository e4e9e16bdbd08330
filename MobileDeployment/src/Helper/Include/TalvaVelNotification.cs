/*
 * Holds LED, vibration and beep settings plus four Generator flags for a notification. The ID
 * constructor fills hardware-dependent defaults, and Clone copies every property into an
 * independent instance.
 */
using System;

using System.Windows;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;


using AdcProductLib;

namespace MobileDeployment.Helper.Include
{
    public class TalvaVelNotification
    {
        public int ledDuration { get; set; }
        public bool enableVibrator { get; set; }
        public Int32 vibrationCounter { get; set; }
        public Int32 ReaderBeep { get; set; }
        public Int32 TimeoutBeep { get; set; }

        public bool GeneratorLED { get; set; }
        public bool GeneratorVibrator { get; set; }

        public bool GeneratorBeep { get; set; }
        public bool GeneratorBeepTimeout { get; set; }


        /// <summary>
        /// Leaves every property at its type default (0 or false); Clone starts from this state and
        /// then assigns each value.
        /// </summary>
        public TalvaVelNotification()
        {
        }

        /// <summary>
        /// TimeoutBeep and the Generator flags are not set here, so they stay 0 and false.
        /// </summary>
        public TalvaVelNotification(int ID)
        {
            enableVibrator = false;
            vibrationCounter = 0;
            if (ID == (int)Setting.Hardware.CL7230)
            {
                ledDuration = 500;
                ReaderBeep = 10;
            }
            else
            {
                // For any ID other than CL7230, the LED duration depends on the operation type: 10
                // for Company.CL, otherwise 500.
                if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.CL)
                {
                    ledDuration = 10;
                }
                else
                {
                    ledDuration = 500;
                }
                
                ReaderBeep = 1;
            }
        }

        /// <summary>
        /// All nine properties are value types, so changing the copy never affects the source.
        /// </summary>
        public TalvaVelNotification Clone()
        {
            return new TalvaVelNotification()
            {
                ledDuration = ledDuration,
                enableVibrator = enableVibrator,
                vibrationCounter = vibrationCounter,
                ReaderBeep = ReaderBeep,
                TimeoutBeep = TimeoutBeep,
                GeneratorLED = GeneratorLED,
                GeneratorVibrator = GeneratorVibrator,
                GeneratorBeep = GeneratorBeep,
                GeneratorBeepTimeout = GeneratorBeepTimeout,
            };
        }
    }
}
