/*
 * Collects setup choices: the skip, WiFi, USB_Debug and deploy flags, a path and SSID, a type
 * code, a timezone, enrollment text, a system app flag, and file, project and model details with a
 * log flag. All are plain auto-properties.
 */
using System;

namespace MobileDeployment.Model
{
    public class SetupWizardInfo
    {
        public bool Skip
        {
            set;
            get;
        }

        public bool WiFi
        {
            set;
            get;
        }

        public bool USB_Debug
        {
            set;
            get;
        }

        public bool Deploy
        {
            set;
            get;
        }

        public string Path
        {
            set;
            get;
        }

        public string SSID
        {
            set;
            get;
        }


        public int Type { get; set; }

        public string Timezone { get; set; }

        public string Enrollment { get; set; }
       

        public bool SystemApp { get; set; }

        public string Filename { get; set; }
        public string ProjectName { get; set; }

        public string ModelInfo { get; set; }

        public bool PrintLog { get; set; }
    }
}
