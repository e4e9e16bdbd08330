/*
 * Loads, holds and saves a list of reader profiles, keeping each profile's symbology ReaderID in
 * line with the ADCCommon given through the write-only Common property. Common must be assigned
 * before InitialModule, Open or Save, which all read it. Open accepts either a profile list or a
 * single ReaderDefinition, which it wraps as the one profile named Default. It fills unset values
 * in every plain-read profile.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Serilog;
using System.Collections.Generic;
using System.IO;

namespace MobileDeployment.Helper.Document
{
    public class ReaderDocument : Document
    {
        ReaderProfileList SysBarcode;
        ADCCommon _Common;

        /// <summary>
        /// Write-only. Its ReaderID is the fallback for unset profiles in Open and the value Save
        /// forces onto every profile.
        /// </summary>
        public ADCCommon Common
        {
            set { _Common = value; }
        }

        public override void InitialModule()
        {
            SysBarcode = null;
            SysBarcode = new ReaderProfileList();

            ReaderDefinition mm = new ReaderDefinition(_Common.ReaderID);
            mm.mProfileName = "Default";
            SysBarcode.Add(mm);
        }

        public override MDSErr Open(string path)
        {
            SysBarcode = null;
            string json = JSONSerializerHelper.DecryptAndDeserialize(path);
            // Encrypted content is taken as parsed; the ReaderID fill, CheckAllSymbology and
            // formatting defaults below run only for plain reads.
            if (!string.IsNullOrEmpty(json))
            {
                SysBarcode = JsonConvert.DeserializeObject<ReaderProfileList>(json);
                Log.Information($"[Open] {Path.GetFileName(path)} <encryped = true>");
            } else {
                SysBarcode = (ReaderProfileList)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderProfileList), path);
                if(SysBarcode == null){
                    // When the path does not hold a profile list, it is tried as a single
                    // ReaderDefinition. Only if that also fails does the document reset to one
                    // Default profile and report FILE_NOT_EXIST.
                    ReaderDefinition mm = (ReaderDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderDefinition), path);
                    if(mm == null){
                        InitialModule();
                        return MDSErr.FILE_NOT_EXIST;
                    }
                    mm.mProfileName = "Default";
                    // A ReaderID of 0 counts as unset and takes _Common.ReaderID; a null
                    // formatting list becomes an empty one.
                    if (mm.mSymbology.ReaderID == 0)
                        mm.mSymbology.ReaderID = _Common.ReaderID;
                    mm.mSymbology.CheckAllSymbology();
                    if (mm.mFormatting == null)
                        mm.mFormatting = new List<ReaderFormatting>();
                    SysBarcode = new ReaderProfileList();
                    SysBarcode.Add(mm);
                } else {
                    Log.Information($"[Open] {Path.GetFileName(path)} <encryped = false>");
                    foreach (ReaderDefinition mm in SysBarcode)
                    {
                        if (mm.mSymbology.ReaderID == 0)
                            mm.mSymbology.ReaderID = _Common.ReaderID;
                        mm.mSymbology.CheckAllSymbology();
                        if (mm.mFormatting == null)
                            mm.mFormatting = new List<ReaderFormatting>();
                    }
                }
            }

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            // Every profile's ReaderID is overwritten with _Common.ReaderID before writing: a
            // profile holding 3 is saved as 5 when Common.ReaderID is 5.
            foreach (ReaderDefinition mm in SysBarcode)
            {
                if (mm.mSymbology.ReaderID != _Common.ReaderID)
                    mm.mSymbology.ReaderID = _Common.ReaderID;
            }
            if (encryped)
                return JSONSerializerHelper.EncryptAndSerialize(SysBarcode, path);
            return JSONSerializerHelper.OnlySerialize(SysBarcode, path);
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public ReaderProfileList GetData()
        {
            return SysBarcode;
        }
    }
}
