/*
 * Key colour modes with the values 0 and 1.
 */
namespace MobileDeployment.Define
{
    public enum TNKeyColorMapping
    {
        SystemColor = 0,
        FixedColor = 1
    }
}
