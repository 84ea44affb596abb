/*
 * Translates an integer permission value into the toolkit's Permissions flags by exact lookup in a
 * fixed table. The static constructor fills the table once, before the class is first used, with
 * every accepted value. Each permission set is registered twice: under one non-negative key and
 * under one negative key that map to identical flags. GetConvertedAuthorityFlag is the only
 * reader: it traces the call, rejects any value that is not a key with an ArgumentException, and
 * otherwise returns the stored flags. No bit arithmetic happens at lookup time, so a value is
 * accepted only if it appears literally as a key.
 */
using System;
using System.Collections.Generic;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class SecurityPermissionsAuthorityFlagConversion
    {
        /// <summary>
        /// Lookup table from raw flag value to permissions. It is written only by the static
        /// constructor and read only by GetConvertedAuthorityFlag, so after type initialization it
        /// only serves lookups and never changes.
        /// </summary>
        private static readonly Dictionary<int, Permissions> AuthorityFlagToPermissionsMapping;

        /// <summary>
        /// Runs once, before the first access to the class. Dictionary.Add throws on a repeated
        /// key, so adding a key that is already present would make type initialization fail, and
        /// every later call into this class would then throw a TypeInitializationException. Entries
        /// are added in pairs: a non-negative key followed by a negative key carrying exactly the
        /// same flags, so either form of a setting converts identically.
        /// </summary>
        static SecurityPermissionsAuthorityFlagConversion()
        {
            AuthorityFlagToPermissionsMapping = new Dictionary<int, Permissions>();

            // Smallest set in the first run of entries: key 0 (and -3076 below) grants only
            // DocumentAssembly and LowResPrinting. These two flags are present in every entry
            // whose key is under 32.
            AuthorityFlagToPermissionsMapping.Add(0,
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Partner of 0; looking up -3076 returns the same two flags as looking up 0.
            AuthorityFlagToPermissionsMapping.Add(-3076,
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Key 1 is the entry for 0 with Printing added. This holds throughout the table: every
            // odd key equals the even key one below it plus Printing, and no even non-negative key
            // carries Printing.
            AuthorityFlagToPermissionsMapping.Add(1,
                Permissions.Printing |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Partner of 1. Among the negative keys, the one with Printing is always 4 lower than
            // the partner without it, for example -3080 against -3076 and -3096 against -3092.
            AuthorityFlagToPermissionsMapping.Add(-3080,
                Permissions.Printing |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Key 4 adds Copying to the entry for 0. Key 5 below then adds Printing on top of
            // that.
            AuthorityFlagToPermissionsMapping.Add(4,
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3092,
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Worked lookup: GetConvertedAuthorityFlag(5) and GetConvertedAuthorityFlag(-3096)
            // both return Printing | Copying | DocumentAssembly | LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(5,
                Permissions.Printing |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3096,
                Permissions.Printing |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Key 8 brings in ContentChanging, AnnotFormManipulation and FormFieldSignature
            // together, on top of the DocumentAssembly and LowResPrinting pair from 0.
            AuthorityFlagToPermissionsMapping.Add(8,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3372,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 9 is 8 plus Printing, following the odd/even rule.
            AuthorityFlagToPermissionsMapping.Add(9,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3376,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 12 combines the extras of 4 and 8: Copying plus the three flags from 8, still with
            // DocumentAssembly and LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(12,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3388,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 13 holds every flag used in this table except ScreenReader.
            AuthorityFlagToPermissionsMapping.Add(13,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3392,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 20 is 4 with ScreenReader added. The other keys in this series (16, 17, 24 and 25)
            // are registered near the end of the constructor rather than here. The order of the
            // Add calls does not follow key order, and it has no effect on lookups.
            AuthorityFlagToPermissionsMapping.Add(20,
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3604,
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 21 is 20 plus Printing.
            AuthorityFlagToPermissionsMapping.Add(21,
                Permissions.Printing |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3608,
                Permissions.Printing |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 28 is 12 plus ScreenReader, and 29 below adds Printing to that. This makes 29 and
            // its partner -3904 the only keys that carry all eight flags used in the table.
            AuthorityFlagToPermissionsMapping.Add(28,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3900,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(29,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3904,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Keys 32 to 60 mirror the even keys 0 to 28 but drop LowResPrinting, so 32
            // corresponds to 0 and keeps only DocumentAssembly. There is no odd key in this range,
            // so none of these sets include Printing.
            AuthorityFlagToPermissionsMapping.Add(32,
                Permissions.DocumentAssembly);
            // Partner of 32. The negative keys fall into bands by flag content. Sets with both
            // DocumentAssembly and LowResPrinting use -3076 to -3904, and sets with
            // DocumentAssembly only use -1028 to -1852. Sets with LowResPrinting only use -2348 to
            // -2880, and sets with neither use -300 to -828.
            AuthorityFlagToPermissionsMapping.Add(-1028,
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(36,
                Permissions.Copying |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1044,
                Permissions.Copying |
                Permissions.DocumentAssembly);
            // 40 mirrors 8 without LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(40,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1324,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(44,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1340,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.DocumentAssembly);
            // 52 mirrors 20: Copying and ScreenReader, with DocumentAssembly only.
            AuthorityFlagToPermissionsMapping.Add(52,
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1556,
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // 60 mirrors 28 and is the largest set in the 32 to 60 range.
            AuthorityFlagToPermissionsMapping.Add(60,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1852,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // Keys 64 to 85 repeat the entries for 0, 1, 4, 5, 16, 17, 20 and 21 with
            // ContentChanging added. Unlike 8, they do not bring AnnotFormManipulation or
            // FormFieldSignature, so 64 is ContentChanging plus the base pair.
            AuthorityFlagToPermissionsMapping.Add(64,
                Permissions.ContentChanging |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3084,
                Permissions.ContentChanging |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 65 is 64 plus Printing.
            AuthorityFlagToPermissionsMapping.Add(65,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3088,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(68,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3100,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Worked lookup: 69 and its partner -3104 both yield Printing, ContentChanging,
            // Copying, DocumentAssembly and LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(69,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3104,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 84 is 20 plus ContentChanging, and 85 below adds Printing.
            AuthorityFlagToPermissionsMapping.Add(84,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3612,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(85,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3616,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Keys 96 to 116 are the 64 to 84 sets without LowResPrinting. Again there are no odd
            // keys here, so none of them include Printing.
            AuthorityFlagToPermissionsMapping.Add(96,
                Permissions.ContentChanging |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1036,
                Permissions.ContentChanging |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(100,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1052,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(116,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1564,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // Keys 128 to 149 are the 64 to 85 sets with AnnotFormManipulation added.
            // FormFieldSignature is still absent from all of them.
            AuthorityFlagToPermissionsMapping.Add(128,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3116,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(129,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3120,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(132,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3132,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 133 is 132 plus Printing.
            AuthorityFlagToPermissionsMapping.Add(133,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3136,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(148,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3644,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 149 holds every flag used in the table except FormFieldSignature.
            AuthorityFlagToPermissionsMapping.Add(149,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3648,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // Keys 160 to 180 are the 128 to 148 sets without LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(160,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1068,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(164,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1084,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(180,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1596,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // Keys 192 to 213 are the first sets in which DocumentAssembly is missing. Each holds
            // ContentChanging, AnnotFormManipulation and FormFieldSignature with LowResPrinting,
            // plus Copying, ScreenReader or Printing in the same way as the entries for 0 to 21.
            AuthorityFlagToPermissionsMapping.Add(192,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2348,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(193,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2352,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(196,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2364,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            // 197 is 196 plus Printing.
            AuthorityFlagToPermissionsMapping.Add(197,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2368,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(212,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2876,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(213,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2880,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            // Keys 224 to 244 drop both DocumentAssembly and LowResPrinting, leaving the three
            // flags from 8 plus Copying or ScreenReader. Their negative partners are the negative
            // keys closest to zero in the table.
            AuthorityFlagToPermissionsMapping.Add(224,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature);
            AuthorityFlagToPermissionsMapping.Add(-300,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature);
            AuthorityFlagToPermissionsMapping.Add(228,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature);
            AuthorityFlagToPermissionsMapping.Add(-316,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature);
            // 244 is 228 plus ScreenReader.
            AuthorityFlagToPermissionsMapping.Add(244,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader);
            AuthorityFlagToPermissionsMapping.Add(-828,
                Permissions.ContentChanging |
                Permissions.Copying |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader);
            // From here the constructor registers every set that has ScreenReader without Copying.
            // These were left out of the runs above, which only paired ScreenReader with Copying.
            // 16 is 0 plus ScreenReader.
            AuthorityFlagToPermissionsMapping.Add(16,
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3588,
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(17,
                Permissions.Printing |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3592,
                Permissions.Printing |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 24 is 8 plus ScreenReader, and 25 below adds Printing.
            AuthorityFlagToPermissionsMapping.Add(24,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3884,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(25,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3888,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            // 48 mirrors 16 without LowResPrinting.
            AuthorityFlagToPermissionsMapping.Add(48,
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1540,
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(56,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1836,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // 80 is 64 plus ScreenReader.
            AuthorityFlagToPermissionsMapping.Add(80,
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3596,
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(81,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3600,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(112,
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1548,
                Permissions.ContentChanging |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // 144 is 128 plus ScreenReader.
            AuthorityFlagToPermissionsMapping.Add(144,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3628,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(145,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-3632,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(176,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            AuthorityFlagToPermissionsMapping.Add(-1580,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.ScreenReader |
                Permissions.DocumentAssembly);
            // 208 is 192 plus ScreenReader, and 209 below adds Printing.
            AuthorityFlagToPermissionsMapping.Add(208,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2860,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(209,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            AuthorityFlagToPermissionsMapping.Add(-2864,
                Permissions.Printing |
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader |
                Permissions.LowResPrinting);
            // 240 is 224 plus ScreenReader and is the last entry added. Any value not registered
            // above, such as 2 or 3, makes GetConvertedAuthorityFlag throw.
            AuthorityFlagToPermissionsMapping.Add(240,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader);
            AuthorityFlagToPermissionsMapping.Add(-812,
                Permissions.ContentChanging |
                Permissions.AnnotFormManipulation |
                Permissions.FormFieldSignature |
                Permissions.ScreenReader);
        }

        /// <summary>
        /// Gets the converted authority flag for an "old" PDF version (security level RC4 128).
        /// </summary>
        /// <param name="authorityFlag">The authority flag.</param>
        /// <returns>Converted authority flag to our permissions.</returns>
        /// <exception cref="ArgumentException">The given authority value is not valid.</exception>
        internal static Permissions GetConvertedAuthorityFlag(int authorityFlag)
        {
            // The trace scope wraps the whole method, so it is also closed when the
            // ArgumentException below leaves the using block.
            using (Torderel.PDFToolsSDK.PDFException.Tracing.Tracer.TraceMethod("GetConvertedAuthorityFlag(int authorityFlag)", authorityFlag))
            {
                // Only exact keys are accepted. The value is never masked or split into parts, so
                // an unlisted combination such as 2 is rejected even though its neighbours 1 and 4
                // exist.
                if (!AuthorityFlagToPermissionsMapping.ContainsKey(authorityFlag))
                {
                    throw new ArgumentException("The given authority value is not valid.");
                }

                // The indexer cannot fail here, because the key was just confirmed present and the
                // table never changes after initialization.
                var result = AuthorityFlagToPermissionsMapping[authorityFlag];
                // The trace records the resulting permissions as their integer value, not the
                // incoming authority flag.
                Torderel.PDFToolsSDK.PDFException.Tracing.Tracer.SetMethodReturnValue((int)result);
                return result;
            }
        }
    }
}
