/*
 * Groups reader profiles with a selected index, a version, switch keys and an info object, using
 * public fields that Json.NET serializes by name.
 */
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class ProfileSet
    {
        /// <summary>
        /// StringEnumConverter writes keypadType as the enum member's name instead of its number,
        /// and reads that name back.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public KeypadType keypadType;
        public int select;
        public List<Profile> profiles;
        public int ver;
        public List<AndroidCtrlKey> switchKey;
        public ProfileInfo info;
        /// <summary>
        /// Leaves switchKey null and ver 0, while profiles and info start non-null.
        /// </summary>
        public ProfileSet()
        {
            select = 0;
            profiles = new List<Profile>();
            info = new ProfileInfo();
        }
    }
}
