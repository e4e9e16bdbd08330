/*
 * Abstract contract each document type here implements: reset to defaults, open and save a path,
 * and load or drop a cache.
 */
namespace MobileDeployment.Helper.Document
{
    public abstract class Document
    {
        public abstract void InitialModule();
        public abstract MobileDeployment.Helper.Inner.MDSErr Open(string path);
        public abstract MobileDeployment.Helper.Inner.MDSErr Save(string path, bool encryped);
        public abstract MobileDeployment.Helper.Inner.MDSErr OpenCache(string path);
        public abstract void CloseCache();
    }
}
