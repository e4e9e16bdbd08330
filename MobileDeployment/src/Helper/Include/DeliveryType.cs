/*
 * Names four delivery methods, numbered 0 to 3 in declaration order.
 */
namespace MobileDeployment.Helper.Include
{
    public enum DeliveryType
    {
        StartActivity,
        StartService,
        BroadcastIntent,
        StartForegroundService
    }
}
