/*
 * Keeps one ActionDefinition in memory and moves it to and from a plain JSON file through
 * JSONSerializerHelper. The field stays null until InitialModule or Open runs, and GetData hands
 * out that same object, so changes made to it are what Save later writes.
 */
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;
using System.IO;
using static MobileDeployment.Helper.Inner.MDSErr;
using MobileDeployment.Helper.File;

namespace MobileDeployment.Helper.Document
{
    public class ActionDocument : Document
    {
        private ActionDefinition SysAction;

        public override void InitialModule()
        {
            SysAction = null;
            SysAction = new ActionDefinition();
        }

        public override MDSErr Open(string path)
        {
            SysAction = null;
            // OnlyDeserialize yields null for an empty path, a missing file or unreadable JSON;
            // each of these resets the field to a new default object and returns FIX_THE_ERROR.
            SysAction = (ActionDefinition)File.JSONSerializerHelper.OnlyDeserialize(typeof(ActionDefinition), path);
            if (SysAction == null)
            {
                InitialModule();
                return FIX_THE_ERROR;
            }

            return NONE;
        }

        public override MDSErr Save(string path, bool encryped)
        {
            string directory = Path.GetDirectoryName(path);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // The encryped flag is not consulted, so this document is always written as indented
            // plain JSON with null properties left out.
            return File.JSONSerializerHelper.OnlySerialize(SysAction, path);
        }

        public ActionDefinition GetData()
        {
            return SysAction;
        }

        public override MDSErr OpenCache(string path)
        {
            return NONE;
        }

        public override void CloseCache()
        {
        }
    }
}
