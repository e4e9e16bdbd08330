/*
 * Plain enums for barcode generation settings, launch timing, device models and pixel sizes, with
 * no logic. All but ClModel take implicit values from 0 in declaration order, so reordering their
 * members changes the integers behind them.
 */
using GaldeVik.Declare.Reader;

namespace GaldeVik.Declare
{
    public enum ClBarcodeFormat
    {
        QR_CODE,
        PDF_417
    }
    public enum ClBarcodeOutput
    {
        JPG,
        PNG,
        PDF
    }
    public enum ClBarcodeSize
    {
        Small,
        Middle,
        Large,
        ExtraLarge
    }
    public enum ClLaunchCondition
    {
        Now,
        Reboot
    }

    /// <summary>
    /// The explicit values give each name prefix its own block of ten, for example RK25 at 10–12
    /// and RK26 at 20–21, leaving gaps between blocks; changing a value changes the integer any
    /// cast produces.
    /// </summary>
    public enum ClModel
    {
        None = 0,

        RK25_A7_1_2 = 10,

        RK25_A9 = 11,

        RK25_A11 = 12,

        RK26_A12 = 20,

        RK26_A14 = 21,

        RS35_A10 = 30,

        RS35_A11 = 31,

        RS36_A12 = 40,

        RS36_A14 = 41,

        RS51_A8_1 = 50,

        RS51_A11 = 51,

        RK95_A9 = 60,

        RK95_A12 = 61,

        RK95_A14 = 62,

        RS38_A13 = 70,

        RS38_A15 = 71,

        RK96_A15 = 80,

        RS20_A16 = 90,

        TK93_A8 = 100,

        TC51_A3 = 110,

        TC51_A6 = 111,

        TK95_A6 = 120,
    }

    public enum ClPixelSize
    {
        Pixel_100,
        Pixel_200,
        Pixel_300,
        Pixel_400,
        Pixel_500,
        Pixel_600,
        Pixel_700,
        Pixel_800
    }
}
