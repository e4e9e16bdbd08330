/*
 * Models heater settings as a HeaterDefinition holding a master switch, a version and a list of
 * HeaterProfile entries. Each profile groups four small settings objects (preemptive, temperature,
 * monitor, duration) with flat values, and its constructor fills defaults. Clone copies a profile
 * deeply by cloning each nested object, so editing the copy leaves the source untouched. Only
 * ProfileName and IsActive raise change notifications.
 */
using MobileDeployment.Helper.Extern;
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class HeaterProfile : PropertyChangedBase
    {
        public ClPreemptive Preemptive { get; set; }
        public ClTemperature Temperature { get; set; }
        public ClInterval Monitor { get; set; }
        public ClDuration Duration { get; set; }

        private string _ProfileName;
        public string ProfileName { get => _ProfileName; set => SetProperty(ref _ProfileName, value); }

        private bool _IsActive;
        public bool IsActive { get => _IsActive; set => SetProperty(ref _IsActive, value); }

        public int HeatingMode { get; set; }

        public bool HeatingState { get; set; }

        public int LowBattery { get; set; }

        public int PowerOnTime { get; set; }

        public bool Blanking { get; set; }

        public int ChillTime { get; set; }

        public float Threshold { get; set; }

        /// <summary>
        /// Values not set here keep their type defaults: Preemptive.Heating and HeatingMode are 0,
        /// HeatingState and IsActive false, ProfileName null.
        /// </summary>
        public HeaterProfile()
        {
            this.Preemptive  = new ClPreemptive();

            Preemptive.DelayTime = 1800;
            Preemptive.DutyCycle = 50;

            this.Temperature = new ClTemperature();

            Temperature.Enable = -10;
            Temperature.Disable = 20;

            this.Monitor = new ClInterval();

            Monitor.Fast = 2;
            Monitor.Slow = 180;

            this.Duration = new ClDuration();

            Duration.Heater = 300;
            Duration.Scanner = 40;

            this.Threshold = 0.2f;

            this.LowBattery = 25;

            this.ChillTime = 300;

            this.PowerOnTime = 10;

            this.Blanking = true;
        }

        /// <summary>
        /// A property added to the profile or a nested class must also be added to the matching
        /// Clone, or copies get the constructor default instead of the source value.
        /// </summary>
        public HeaterProfile Clone()
        {
            return new HeaterProfile()
            {
                Preemptive = this.Preemptive.Clone(),
                Temperature = this.Temperature.Clone(),
                Monitor = this.Monitor.Clone(),
                Duration = this.Duration.Clone(), 
                
                ProfileName = this.ProfileName,
                IsActive = this.IsActive,
                HeatingMode = this.HeatingMode,
                HeatingState = this.HeatingState,
                Threshold = this.Threshold,
                LowBattery = this.LowBattery,
                ChillTime = this.ChillTime,
                PowerOnTime = this.PowerOnTime,
                Blanking = this.Blanking
            };
        }
    }

    public class ClTemperature
    {
        public int Enable { get; set; }
        public int Disable { get; set; }
        public ClTemperature Clone()
        {
            return new ClTemperature()
            {
                Enable = Enable,
                Disable = Disable
            };                                 
        }
    }

    public class ClDuration
    {
        public int Heater { get; set; }
        public int Scanner { get; set; }
        public ClDuration Clone()
        {
            return new ClDuration()
            {
                Heater = Heater,
                Scanner = Scanner
            };
        }
    }
    
    public class ClInterval
    {
        public int Fast { get; set; }
        public int Slow { get; set; }
        public ClInterval Clone()
        {
            return new ClInterval()
            {
                Fast = Fast,
                Slow = Slow
            };
        }
    }

    public class ClPreemptive
    {
        public int Heating { get; set; }
        public int DutyCycle { get; set; }
        public int DelayTime { get; set; }
        public ClPreemptive Clone()
        {
            return new ClPreemptive()
            {
                Heating = Heating,
                DutyCycle = DutyCycle,
                DelayTime = DelayTime
            };
        }
    }

    public class HeaterDefinition
    {
        public bool MasterSwitch { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// Starts empty; the list accepts any number of profiles and does not limit how many have
        /// IsActive set.
        /// </summary>
        public List<HeaterProfile> Profiles = new List<HeaterProfile>();

        public HeaterDefinition()
        {
            this.MasterSwitch = true;
            this.Version = 1;
        }
    }
}
