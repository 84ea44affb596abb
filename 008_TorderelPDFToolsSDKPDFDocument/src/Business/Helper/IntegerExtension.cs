/*
 * IsOdd compares against zero, so negative odd numbers, whose remainder is -1, still count as odd.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class IntegerExtension
    {
        public static bool IsEven(this int number) { return number % 2 == 0; }

        public static bool IsOdd(this int number) { return number % 2 != 0; }
    }
}
