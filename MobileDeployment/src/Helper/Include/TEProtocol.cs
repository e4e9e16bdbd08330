/*
 * Protocols start at 1, so default value 0 names no member.
 */
namespace MobileDeployment.Helper.Include
{
    public enum TEProtocol
    {
        TN5250 = 1,
        TN3270 = 2,
        VT220 = 3,
        VT100 = 4,
        VT102 = 5,
        ANSI = 6,
    }
}
