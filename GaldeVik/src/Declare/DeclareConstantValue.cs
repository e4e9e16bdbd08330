/*
 * Declares named constants for operation outcomes and for the style and colour options of PDF
 * text.
 */
namespace GaldeVik.Declare
{
	public enum ClResult
	{
        Result_OK = 0,
        Result_Fail = 1,
        Result_InvalidParameter = 2
    }

    public enum PdfFontStyle
    {
		NORMAL,
		BOLD,
		ITALIC,
		BOLDITALIC
    }

    public enum PdfFontColor
    {
		BLUE, CYAN, MAGENTA, GREEN, ORANGE, YELLOW, RED, BLACK, GRAY
    }
}
