/*
 * Keeps WAV records in a dictionary keyed by their Remote value. Open reads them from a JSON file
 * when the path exists and otherwise from the ADCSQL database. Save writes them to the database
 * and deletes the JSON file, so after one save later opens read the database.
 */
using System.Collections.Generic;
using System.IO;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Setting;

namespace MobileDeployment.Helper.Document
{
    public class WavDocument : Document
    {
        Dictionary<string, WavInfo> WavBase = new Dictionary<string, WavInfo>();

        public override void InitialModule()
        {
            WavBase.Clear();
        }

        public override MDSErr Open(string path)
        {
            WavBase.Clear();

            if (System.IO.File.Exists(path))
            {
                // Open json file
                WavBase = (Dictionary<string, WavInfo>)JSONSerializerHelper.OnlyDeserialize(typeof(Dictionary<string, WavInfo>), path);

                // A JSON file that yields nothing leaves an empty dictionary and still returns
                // NONE; the database is not read in that case.
                if (WavBase == null)
                {
                    WavBase = new Dictionary<string, WavInfo>();

                    return MDSErr.NONE;
                }

                Serilog.Log.Information($"[Open] {System.IO.Path.GetFileName(path)} <encryped = false>");
            }
            else
            {
                // Open sqlite db file
                List<WavInfo> wavInfoes = ADCSQL.getInstance().QueryWavRecord();

                if (wavInfoes != null)
                {
                    foreach (var wavInfo in wavInfoes)
                    {
                        WavBase.Add(wavInfo.Remote, wavInfo);
                    }
                }
            }

            return MDSErr.NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }

            List<WavInfo> infoes = new List<WavInfo>();

            foreach (string remote in WavBase.Keys)
            {
                WavInfo info = WavBase[remote];

                // Null values are skipped, and the database receives only the rest.
                if (info != null) infoes.Add(info);
            }

            ADCSQL.getInstance().UpdateWavList(infoes);

            // Deleting the JSON after the database update makes the next Open take the database
            // branch.
            if (System.IO.File.Exists(path)) System.IO.File.Delete(path);

            return MDSErr.NONE;
        }

        public override MDSErr OpenCache(string path)
        {
            return MDSErr.NONE;
        }

        public override void CloseCache()
        {
        }

        public Dictionary<string, WavInfo> GetData()
        {
            return WavBase;
        }
    }
}
