namespace MobileDeployment.Define
{
    /// <summary>
    /// Vibration lengths in tenths of a second, in list order.
    /// </summary>
    public enum Vibrator
    {
        Second0 = 0,
        Second0_1,
        Second0_2,
        Second0_3,
        Second0_4,
        Second0_5,
        Second0_6,
        Second0_7,
        Second0_8,
        Second0_9,
        Second1
    }
}
