/*
 * Loads, holds and saves a CellularList. Open first asks
 * JSONSerializerHelper.DecryptAndDeserialize for decrypted JSON text and, when text comes back,
 * parses it with Json.NET. Otherwise it reads the path as plain JSON, and when that also yields
 * nothing it resets to a new empty list and returns FILE_NOT_EXIST. Save writes encrypted or plain
 * according to its flag. GetData returns the held instance itself, so caller edits are what Save
 * writes.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class CellularDocument : Document
    {
        CellularList SysCellularData;

        public override void InitialModule()
        {
            SysCellularData = null;
            SysCellularData = new CellularList();
        }

        public override MDSErr Open(string path)
        {
            SysCellularData = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            if (!string.IsNullOrEmpty(json))
            {
                SysCellularData = JsonConvert.DeserializeObject<CellularList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
                return MDSErr.NONE;
            }

            SysCellularData = (CellularList)JSONSerializerHelper.OnlyDeserialize(typeof(CellularList), path);
            if (SysCellularData == null)
            {
                // Leaves a fresh empty list in place so GetData returns that list rather than null
                // after this failure.
                InitialModule();
                return MDSErr.FILE_NOT_EXIST;
            }
            Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysCellularData, path);
            return JSONSerializerHelper.OnlySerialize(SysCellularData, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public CellularList GetData()
        {
            return SysCellularData;
        }
    }
}
