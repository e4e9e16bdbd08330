/*
 * Reader modes run 0 to 2, with Err set apart at 99.
 */
namespace MobileDeployment.Helper.Include
{
    public enum RFIDSwitchMode
    {
        UHFRFIDReader = 0,
        BarcodeReader = 1,
        UHFRFIDBarcodeReader = 2,
        Err = 99
    }
}
