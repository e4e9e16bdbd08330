/*
 * Declares a delegate for handlers that receive one new string.
 */
namespace MobileDeployment.Helper.Extern
{
    public delegate void LggChangeEventHandler(string NewString);
}
