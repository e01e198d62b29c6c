/*
 * Declares kernel32's MoveFileEx with Unicode paths and last-error capture, plus two flag values
 * that can be OR-ed into dwFlags.
 */
using System.Runtime.InteropServices;

namespace Calrero.IO.DataSaveLoad
{
    internal static class WindowsNativeWrapper
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);
        public const int MOVEFILE_WRITE_THROUGH = 0x8;
        public const int MOVEFILE_REPLACE_EXISTING = 0x1;
    }
}
