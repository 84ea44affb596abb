/*
 * Mirrors enum types of a COM type library so they can be used as embedded interop types. Each
 * TypeIdentifier gives the library scope and the full type name, which lets the runtime treat this
 * copy as equivalent to other assemblies' copies. PageLayout and CopyMode use the same numbering
 * as PageDisplayMode and CopyMode.
 */
using System.Runtime.InteropServices; // for TypeIdentifier Attribute

namespace NordaRio
{
    [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.PrintMode")]
    public enum PrintMode : int
    {
        Path = 0,
        Image = 1,
        CharacterCodeLocal = 2,
        CharacterCodeAll = 3
    }

    [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.PrintOffset")]
    public enum PrintOffset : int
    {
        Offset0 = 0,
        Offset1 = 1,
        Offset2 = 2,
        Offset3 = 3
    }

    [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.PageLayout")]
    public enum PageLayout : int
    {
        NoPageLayout = 0,
        SinglePage = 1,
        TwoUp = 2,
        SinglePageContinuous = 3,
        TwoUpContinuous = 4,
        TwoUpCoverPage = 5,
        TwoUpContinuousCoverPage = 6
    }

    [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.CopyMode")]
    public enum CopyMode : int
    {
        CopyText = 0,
        CopyRichText = 1,
        CopyTextAndRichText = 2
    }

    /// <summary>
    /// Only Normal differs from SelectionMode: it is 0 there and SelectNormal is 2 here. Text (1)
    /// and Marquee (3) agree, so a conversion must map Normal explicitly.
    /// </summary>
    [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.SelectMode")]
    public enum SelectMode : int
    {
        SelectText = 1,
        SelectNormal = 2,
        SelectMarquee = 3
    }
}
