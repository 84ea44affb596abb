/*
 * Font embedding policy: never, always, or as the driver settings decide.
 */
namespace NordaRio;

public enum EmbedFont
{
    NotEmbed = 0,
    AlwaysEmbed = 1,
    DriverSettings = 2
}
