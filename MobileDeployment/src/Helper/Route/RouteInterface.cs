/*
 * One method returns a folder location for an index and clear flag.
 */
namespace MobileDeployment.Helper.Route
{
    public interface RouteInterface
    {
        string GetFolderLocation(int index, bool clear);
    }
}
