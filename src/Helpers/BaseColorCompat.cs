using iTextSharp.text;

namespace Zaltelin.Helpers
{
    /// <summary>
    /// iTextSharp 5's colour names, which iTextSharp.LGPLv2.Core spells Black and White.
    /// </summary>
    static class BaseColorCompat
    {
        extension(BaseColor)
        {
            public static BaseColor BLACK => BaseColor.Black;
            public static BaseColor WHITE => BaseColor.White;
        }
    }
}
