/*
 * Chooses what copying puts out: plain text, rich text, or both.
 */
namespace NordaRio;

public enum CopyMode
{
    CopyText = 0,
    CopyRichText = 1,
    CopyTextAndRichText = 2
}
