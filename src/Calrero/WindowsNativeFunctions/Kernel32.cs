/*
 * Calls the kernel32 package and process functions and turns their results into strings, arrays
 * and exceptions. The package functions return an error code, while QueryFullProcessImageName
 * returns a BOOL and leaves its error for GetLastWin32Error. Each lookup first asks for the size
 * it needs, then allocates and retries, repeating while the buffer still falls short, and
 * ThrowIfFailed turns other failing codes into exceptions. OpenPackageInfoByFullName hands out a
 * PackageInfoAccessor that owns the opened reference until Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Calrero.WindowsNativeFunctions
{
    /// <summary>
    /// Wrappers of the kernel32 package and process functions. They exist on Windows only (the
    /// package functions from Windows 8 on); where an export is absent the call throws
    /// EntryPointNotFoundException by itself.
    /// </summary>
    internal static class Kernel32
    {
        /// <summary>
        /// EntryPoint binds the Native-prefixed names to the real exports, and CharSet.Unicode
        /// marshals the strings and char buffers as UTF-16.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetPackagesByPackageFamily")]
        private static extern int NativeGetPackagesByPackageFamily(string packageFamilyName, ref uint count, IntPtr[] packageFullNames, ref uint bufferLength, char[] buffer);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "OpenPackageInfoByFullName")]
        private static extern int NativeOpenPackageInfoByFullName(string packageFullName, uint reserved, out IntPtr packageInfoReference);

        [DllImport("kernel32.dll")]
        private static extern int ClosePackageInfo(IntPtr packageInfoReference);

        [DllImport("kernel32.dll")]
        private static extern int GetPackageApplicationIds(IntPtr packageInfoReference, ref uint bufferLength, IntPtr buffer, out uint count);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetPackageFamilyName")]
        private static extern int NativeGetPackageFamilyName(IntPtr hProcess, ref uint packageFamilyNameLength, StringBuilder packageFamilyName);

        /// <summary>
        /// SetLastError is set only on this import, the one whose failure is read through
        /// GetLastWin32Error instead of being returned.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "QueryFullProcessImageNameW")]
        private static extern bool NativeQueryFullProcessImageName(IntPtr hProcess, int flags, StringBuilder exeName, ref int size);

        /// <summary>
        /// パッケージファミリ名からインストールされているパッケージのフルネームの一覧を取得する
        /// </summary>
        public static string[] GetPackagesByPackageFamily(string packageFamilyName)
        {
            uint count = 0;
            uint bufferLength = 0;
            // This first call passes no buffers and zero lengths, so it only reports the package
            // count and the buffer length in characters.
            int result = NativeGetPackagesByPackageFamily(packageFamilyName, ref count, null, ref bufferLength, null);
            // If the packages change between calls, the retry can come up short again, and the
            // loop then allocates with the new sizes.
            while (result == ReturnCodes.InsufficientBuffer)
            {
                var buffer = new char[bufferLength];
                result = NativeGetPackagesByPackageFamily(packageFamilyName, ref count, new IntPtr[count], ref bufferLength, buffer);
                if (result == ReturnCodes.Success)
                {
                    // Each name ends with a null character, so two names give two entries and
                    // RemoveEmptyEntries drops the empty piece after the last null.
                    return new string(buffer, 0, (int)bufferLength).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            // A first call that already succeeds needed no space, which gives an empty array; any
            // failure code throws.
            ThrowIfFailed(result);
            return new string[0];
        }

        /// <summary>
        /// パッケージ情報を開く。使い終わったらDisposeすること
        /// </summary>
        public static PackageInfoAccessor OpenPackageInfoByFullName(string packageFullName)
        {
            IntPtr reference;
            // A failing code throws before an accessor is made, so callers only receive references
            // that opened.
            ThrowIfFailed(NativeOpenPackageInfoByFullName(packageFullName, 0, out reference));
            return new PackageInfoAccessor(reference);
        }

        /// <summary>
        /// プロセスのパッケージファミリ名を取得する。パッケージを持たないプロセスではnull
        /// </summary>
        public static string GetPackageFamilyName(Process process)
        {
            uint length = 0;
            // The length counts characters including the terminating null; this call without a
            // buffer only learns it.
            int result = NativeGetPackageFamilyName(process.Handle, ref length, null);
            while (result == ReturnCodes.InsufficientBuffer)
            {
                var name = new StringBuilder((int)length);
                result = NativeGetPackageFamilyName(process.Handle, ref length, name);
                if (result == ReturnCodes.Success)
                {
                    return name.ToString();
                }
            }
            if (result == ReturnCodes.AppmodelNoPackage)
            {
                return null;
            }
            ThrowIfFailed(result);
            return null;
        }

        /// <summary>
        /// プロセスの実行ファイルのフルパスを取得する
        /// </summary>
        public static string QueryFullProcessImageName(Process process)
        {
            // Starts at 260 characters and doubles after each too-small result: 260, 520, 1040 and
            // so on until the path fits.
            int capacity = 260;
            while (true)
            {
                var exeName = new StringBuilder(capacity);
                int size = capacity;
                // Flags 0 asks for a Win32 path; on success size holds the characters written
                // without the null, so ToString cuts there.
                if (NativeQueryFullProcessImageName(process.Handle, 0, exeName, ref size))
                {
                    return exeName.ToString(0, size);
                }
                int error = Marshal.GetLastWin32Error();
                if (error != ReturnCodes.InsufficientBuffer)
                {
                    throw new Win32Exception(error);
                }
                capacity *= 2;
            }
        }

        /// <summary>
        /// InvalidParameter becomes an ArgumentException carrying the system message for that code,
        /// any other non-success code a Win32Exception, and success returns quietly.
        /// </summary>
        private static void ThrowIfFailed(int result)
        {
            if (result == ReturnCodes.InvalidParameter)
            {
                throw new ArgumentException(new Win32Exception(result).Message);
            }
            if (result != ReturnCodes.Success)
            {
                throw new Win32Exception(result);
            }
        }

        /// <summary>
        /// 開いたパッケージ情報への参照。Disposeで閉じる
        /// </summary>
        public sealed class PackageInfoAccessor : IDisposable
        {
            private IntPtr reference;

            internal PackageInfoAccessor(IntPtr reference)
            {
                this.reference = reference;
            }

            /// <summary>
            /// パッケージに含まれるアプリケーションIDの一覧を取得する
            /// </summary>
            public string[] GetAppIds()
            {
                uint bufferLength = 0;
                uint count;
                // The size query passes zero length and no buffer; unless it reports a short
                // buffer, success means the package has no IDs and gives an empty array, while a
                // failure throws.
                int result = GetPackageApplicationIds(reference, ref bufferLength, IntPtr.Zero, out count);
                if (result != ReturnCodes.InsufficientBuffer)
                {
                    ThrowIfFailed(result);
                    return new string[0];
                }
                // Here bufferLength counts bytes; finally frees the memory even when the second
                // call throws.
                IntPtr buffer = Marshal.AllocHGlobal((int)bufferLength);
                try
                {
                    ThrowIfFailed(GetPackageApplicationIds(reference, ref bufferLength, buffer, out count));
                    // The buffer starts with an array of pointers to the ID strings stored after it.
                    var appIds = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        // Entry i lies i pointer sizes in, e.g. offset 16 for the third ID in a
                        // 64-bit process.
                        appIds[i] = Marshal.PtrToStringUni(Marshal.ReadIntPtr(buffer, i * IntPtr.Size));
                    }
                    return appIds;
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }

            /// <summary>
            /// Closing clears the reference, so a second Dispose does nothing.
            /// </summary>
            public void Dispose()
            {
                if (reference != IntPtr.Zero)
                {
                    ClosePackageInfo(reference);
                    reference = IntPtr.Zero;
                }
            }
        }
    }
}
