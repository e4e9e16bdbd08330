/*
 * Holds the local-machine and current-user registry root handles as static UIntPtr fields.
 */
namespace MobileDeployment.Helper.Extern
{
    public static class RegHive
    {
        public static System.UIntPtr HKEY_LOCAL_MACHINE = new System.UIntPtr(0x80000002u);
        public static System.UIntPtr HKEY_CURRENT_USER = new System.UIntPtr(0x80000001u);
    }
}
