/*
 * Key colour modes 0 to 2; unlike the TN set, it adds ColorMapping.
 */
namespace MobileDeployment.Define
{
    public enum VTKeyColorMapping
    {
        SystemColor = 0,
        FixedColor = 1,
        ColorMapping = 2
    }
}
