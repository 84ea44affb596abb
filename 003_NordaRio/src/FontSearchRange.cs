/*
 * Whether font lookup covers only a given page or every page.
 */
namespace NordaRio;

public enum FontSearchRange
{
    SearchSpecifiedPage = 0,
    SearchAllPages = 1
}
