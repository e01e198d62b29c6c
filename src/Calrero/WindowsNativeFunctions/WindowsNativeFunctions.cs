/*
 * Constants for Windows app-package queries: which package info to retrieve, package property
 * flags, processor architecture codes, and Win32 error codes to compare call results against.
 */
using System;

namespace Calrero.WindowsNativeFunctions
{
    [Flags]
    internal enum PackageInfoRetrieve : uint
    {
        /// <summary>
        /// Basic is zero and sets no bit, so a flag test for it always succeeds; only Full adds a
        /// bit.
        /// </summary>
        Basic = 0x00000000,
        Full = 0x00000100,
    }
    internal static class ReturnCodes
    {
        public const int Success = 0;
        public const int InsufficientBuffer = 122;
        public const int InvalidParameter = 87;
        public const int AppmodelNoPackage = 15700;
        public const int NotFound = 1168;
    }
    internal enum AppxPackageArchitecture : uint
    {
        X86 = 0,
        Arm = 5,
        X64 = 9,
        Neutral = 11,
        Arm64 = 12
    }
    [Flags()]
    internal enum PackageProperty : uint
    {
        Bundle = 0x00000004,
        DevelopmentMode = 0x00010000,
        Framework = 0x00000001,
        Optional = 0x00000008,
        Resource = 0x00000002
    }
}
