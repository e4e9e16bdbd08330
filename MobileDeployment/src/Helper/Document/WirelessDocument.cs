/*
 * Keeps the wireless settings in memory, read from a file that may be encrypted and written either
 * encrypted or as plain JSON. Open tries decryption first and falls back to plain JSON; the cache
 * methods do nothing.
 */
using System;
using MobileDeployment.Helper.Include;
using Newtonsoft.Json;
using Serilog;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Document
{
    public class WirelessDocument : Document
    {
        private Wireless SysWireless;

        public override void InitialModule()
        {
            SysWireless = null;
            SysWireless = new Wireless();
        }

        /// <summary>
        /// The plain-JSON branch resets to a new Wireless and returns FILE_NOT_EXIST when the file
        /// yields nothing.
        /// </summary>
        public override MDSErr Open(string path)
        {
            SysWireless = null;

            // Decryption
            string jsonString = JSONSerializerHelper.DecryptAndDeserialize(path);

            // Check original or not
            if (!String.IsNullOrEmpty(jsonString))
            {
                SysWireless = JsonConvert.DeserializeObject<Wireless>(jsonString);

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = true>");
            }
            else
            {
                SysWireless = (Wireless)JSONSerializerHelper.OnlyDeserialize(typeof(Wireless), path);

                if (SysWireless == null)
                {
                    InitialModule();
                    return MDSErr.FILE_NOT_EXIST;
                }

                Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = falae>");
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// The encryped flag chooses between the two helper calls, and their result is returned
        /// unchanged.
        /// </summary>
        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
            {
                return JSONSerializerHelper.EncryptAndSerialize(SysWireless, path);
            }
            else
            {
                return JSONSerializerHelper.OnlySerialize(SysWireless, path);
            }
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public Wireless GetData()
        {
            return SysWireless;
        }
    }
}
