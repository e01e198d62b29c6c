/*
 * Finds where iTunes is installed and keeps a COM connection to it only while its process runs.
 * The constructor looks for a UWP package and for COM LocalServer32 paths in the 64- and 32-bit
 * registry views, and accepts a path only when exactly one distinct install is found. It then
 * starts a 500 ms timer whose ticks call CheckStartItunes, which searches the current session for
 * a matching process by an OS-dependent method; on first detection it watches the process for
 * exit, creates the COM object and raises PlayerStarted. Process exit, a failed search or the COM
 * quit events release the COM object, and the quit events also raise PlayerWillQuitSoon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Timers;
using iTunesLib;
using Microsoft.Win32;
using Calrero.WindowsNativeFunctions;

namespace IntroTunes
{
    /// <summary>
    /// 排他的制御をするのに使うキーオブジェクトのマークを付けたクラス
    /// </summary>
    class ItunesPlayerInstanceExclusionKey
    {
        /// <summary>
        /// オブジェクトを初期化する(派生クラス以外から呼び出さないこと。)
        /// </summary>
        protected ItunesPlayerInstanceExclusionKey()
        {
        }

    }

    /// <summary>
    /// iTunesのプレイヤのプロセスを監視してComにアクセスする機能をもとにしたもの
    /// </summary>
    partial class ItunesControlCore : IDisposable
    {
        /// <summary>
        /// バッファが不足しているときのエラーコード
        /// </summary>
        private const int ERROR_INSUFFICIENT_BUFFER = 0x7a;

        /// <summary>
        /// パラメータが無効だったときのエラーコード
        /// </summary>
        private const int ERROR_INVALID_PARAMETER = 0x57;

        /// <summary>
        /// Windows 8.1 以降のOS用で指定されたプロセスがパッケージを持たない場合のエラーコード
        /// </summary>
        private const int APPMODEL_ERROR_NO_PACKAGE = 0x3d54;

        /// <summary>
        /// Windows 8.1 以降のOS用でエラーが発生しなかった場合のエラーコード
        /// </summary>
        private const int ERROR_SUCCESS = 0x0;

        /// <summary>
        /// iTunesのアプリ(例：UWP版)の実行ファイルの名前
        /// </summary>
        private const string itunesUwpExeName = "iTunes.exe";

        /// <summary>
        /// iTunesのUWP版アプリとして確認されたアプリケーションユーザモデル ID 
        /// </summary>
        private const string itunesUwpAppid = "AppleInc.iTunes_nzyj5cx40ttqa!iTunes";

        /// <summary>
        /// iTunesのCOM インターフェイスのハンドラ
        /// ' 他スレッドから更新される可能性があるのでアクセスは、lockしてから行うこと
        /// </summary>
        private volatile iTunesAppClass itunesClass;

        /// <summary>
        /// iTunesのUWP版アプリのパッケージファミリ名
        /// </summary>
        private readonly string itunesUwpPackageFamily = itunesUwpAppid.Split(new char[] { '!' }, 2)[0];

        /// <summary>
        /// iTunesのCOM インターフェイスのハンドラ
        /// </summary>
        public iTunesAppClass ItunesClass
        {
            // Reads the volatile field without a lock; ReleaseCom can set it to null from another
            // thread, so a caller should copy it to a local before using it.
            get { return itunesClass; }
            private set { itunesClass = value; }
        }

        /// <summary>
        /// iTunesのUWP版かどうか
        /// </summary>
        private bool isUwpApp;

        /// <summary>
        /// iTunesの実行状態を判定を行う時間を決めるタイマー
        /// </summary>
        private System.Timers.Timer ItunesStartCheckTimer = new System.Timers.Timer(500);


        /// <summary>
        /// COMの生成・解放の排他用のロック
        /// </summary>

        private ItunesPlayerInstanceExclusionKey LockKey_MakeCom;
        /// <summary>
        /// プロセスによるItunesチェック重複防止用のロックオブジェクト
        /// </summary>

        private ItunesPlayerInstanceExclusionKey ItunesCheckingLockObject;

        /// <summary>
        /// 生成した排他制御用のキーオブジェクトの一覧
        /// </summary>
        private List<ItunesPlayerInstanceExclusionKey> LockKey = new List<ItunesPlayerInstanceExclusionKey>();

        /// <summary>
        /// 現在のOSのタイプ
        /// </summary>
        private OsType osTypeOfThisPc;

        /// <summary>
        /// The detected player process; CheckStartItunes sets it and attaches prs_Exited, which
        /// disposes and clears it.
        /// </summary>
        private Process runningItunesProcess;

        /// <summary>
        /// Raised by CheckStartItunes, which the timer calls on a thread-pool thread, once the
        /// player process is first seen and the COM object exists.
        /// </summary>
        public event EventHandler PlayerStarted;

        public ItunesControlCore()
        {
            // Created before the timer starts so every tick has a lock object to try.
            ItunesCheckingLockObject = GetLockKeyObject();

            // Assumed true until the search below finds no single usable path.
            InstalledItunes = true;

            PathOfItunes = null;

            string pathFromLocalServerClsid64 = null;
            string pathFromLocalServerClsid32 = null;
            string packageRelativeAppId = null;
            bool found64 = false;
            bool found32 = false;
            bool foundUwpApp = false;

            // Counts distinct installs found; a path is picked only when this ends at exactly 1,
            // so two different installs leave PathOfItunes null.
            int installCount = 0;

            OperatingSystem osInfo = Environment.OSVersion;          // ユーザが使用している環境の情報を、OSVersion構造体として取得します
            // Package APIs are tried only on NT version 6.2 and later; EntryPointNotFoundException
            // is caught as well, so a missing Kernel32 export just leaves foundUwpApp false.
            if (osInfo.Platform == PlatformID.Win32NT &&
                osInfo.Version >= new Version(6, 2))    // ユーザの環境がCE系でなく、 Windows 8 以後のバージョンである場合
            {
                try
                {
                    // Each package in the family is opened and searched for the exact application
                    // user model ID; a package that fails to open or list its IDs is skipped, and
                    // each match adds 1 to installCount.
                    foreach (string packageFullName in Kernel32.GetPackagesByPackageFamily(itunesUwpPackageFamily))
                    {
                        try
                        {
                            using (var packageInfoAccessor = Kernel32.OpenPackageInfoByFullName(packageFullName))
                            {
                                try
                                {
                                    var appids = packageInfoAccessor.GetAppIds();
                                    int applicationIdIndex = Array.IndexOf(appids, itunesUwpAppid);
                                    if (applicationIdIndex >= 0)
                                    {
                                        foundUwpApp = true;
                                        // In CheckStartItunes this shell path is only checked for
                                        // being set; UWP process matching uses the fixed exe name
                                        // and the package family instead.
                                        packageRelativeAppId = @"shell:AppsFolder\" + appids[applicationIdIndex];
                                        installCount++;
                                    }
                                }
                                catch (Win32Exception)
                                {
                                }
                            }
                        }
                        catch (ArgumentException)
                        {
                        }
                        catch (Win32Exception)
                        {
                        }
                    }

                }
                catch (Win32Exception)
                {
                }
                catch (EntryPointNotFoundException)
                {
                }
            }

            // The 64-bit registry view is read only on a 64-bit OS; the 32-bit view is always
            // read.
            if (Environment.Is64BitOperatingSystem)
            {
                pathFromLocalServerClsid64 = GetInstallPathFromLocalServer32(@"iTunes.Application", RegistryView.Registry64);
                if (!string.IsNullOrEmpty(pathFromLocalServerClsid64) && File.Exists(pathFromLocalServerClsid64))
                {
                    found64 = true;
                    installCount++;
                }
            }
            pathFromLocalServerClsid32 = GetInstallPathFromLocalServer32(@"iTunes.Application", RegistryView.Registry32);
            if (!string.IsNullOrEmpty(pathFromLocalServerClsid32) && File.Exists(pathFromLocalServerClsid32))
            {
                found32 = true;
                installCount++;
            }

            // On a 32-bit OS found64 stays false; when both views name the same file, compared
            // ignoring case, it is one install counted twice, so one is taken off.
            if (found32 && found64 &&
                pathFromLocalServerClsid32.Equals(pathFromLocalServerClsid64, StringComparison.OrdinalIgnoreCase))
            {
                //同じものを指差していたら重複しているので減数しておく
                installCount--;
            }

            // Order of choice is UWP, then the 32-bit path, then the 64-bit path, each only when
            // installCount is 1. Example: a UWP package plus a desktop path gives 2 and nothing is
            // chosen; only a 64-bit path gives 1 with found32 false, so that path is used.
            if (foundUwpApp && installCount == 1)
            {
                PathOfItunes = packageRelativeAppId;
                isUwpApp = true;
            }
            else if (found32 && installCount == 1)
            {
                PathOfItunes = pathFromLocalServerClsid32;
            }
            else if (!found32 && installCount == 1)
            {
                PathOfItunes = pathFromLocalServerClsid64;
            }

            // With no single install, InstalledItunes becomes false and CheckStartItunes returns
            // at once on every tick, though the timer still runs.
            if (string.IsNullOrEmpty(PathOfItunes))
            {
                InstalledItunes = false;
            }

            // Must exist before the first tick, since CheckStartItunes can reach MakeItunesCom,
            // which locks on it.
            LockKey_MakeCom = GetLockKeyObject();

            EnableToAccessAPI = true;
            ItunesRunning = false;

            NowDisposing = false;

            // Started last, after every field CheckStartItunes reads has been set.
            ItunesStartCheckTimer.Elapsed += ItunesStartCheckTimer_Elapsed;
            ItunesStartCheckTimer.Start();
        }

        /// <summary>
        /// Resolves the ProgID to its class ID through the default value of its CLSID subkey, then
        /// reads the default value of that class's LocalServer32 key in the chosen registry view.
        /// Any exception or missing key yields null, and the caller checks File.Exists on the
        /// result.
        /// </summary>
        private string GetInstallPathFromLocalServer32(string appId, RegistryView toSelectView)
        {
            const string comClsids = @"CLSID\";  // clsidを生成するパス
            // An empty value name reads the key's default value.
            const string comDefaultValueKey = "";  // 既定値の値の名前（空文字）
            const string localServer32Path = @"\LocalServer32";

            string found_to_start_server_path = null;

            // itunes.ApplicationへのCOMクラスのIDを堀に行く
            try
            {
                using (var classesRoot = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, toSelectView))
                {
                    string itunesAppClsId = null;

                    if (classesRoot != null)
                    {

                        using (RegistryKey hk = classesRoot.OpenSubKey(appId + @"\" + "CLSID"))
                        {
                            if (hk != null)
                            {
                                itunesAppClsId = (hk.GetValue(comDefaultValueKey)) as string;
                            }
                        }

                        // CLSID\{DA4F92EC-5E17-4656-9E21-0CC2DCD4AC32}\LocalServer32へと堀に行く
                        if (!string.IsNullOrEmpty(itunesAppClsId))
                        {
                            using (RegistryKey hk = classesRoot.OpenSubKey(comClsids + itunesAppClsId + localServer32Path))
                            {
                                if (hk != null)
                                {
                                    string path = hk.GetValue(comDefaultValueKey) as string;
                                    if (!string.IsNullOrEmpty(path))
                                    {
                                        // Quotes are trimmed only when the value is quoted at both
                                        // ends; Trim then strips every leading and trailing quote
                                        // character.
                                        if (path.StartsWith("\"") && path.EndsWith("\""))
                                        {
                                            found_to_start_server_path = path.Trim(new char[] { '"' });
                                        }
                                        else
                                        {
                                            found_to_start_server_path = path;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return found_to_start_server_path;
        }

        /// <summary>
        /// False when the constructor could not settle on exactly one install path.
        /// </summary>
        public bool InstalledItunes { get; private set; }

        private void ItunesStartCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CheckStartItunes();
        }

        /// <summary>
        /// iTunesのPlayerまたはUWPのアプリが実行中かどうか。
        /// </summary>
        public bool ItunesRunning { get; private set; }

        /// <summary>
        /// iTunesのUWPアプリの場合はshell:AppsFolder形式のアプリのパス
        /// iTunesのPlayerの場合は実行ファイルのパス
        /// </summary>
        public string PathOfItunes { get; private set; }

        /// <summary>
        /// Polls for the player process and moves between the stopped and running states: a newly
        /// seen, still-alive process with a positive PID is recorded, watched for exit, given a COM
        /// object and announced; no match marks the player stopped and releases COM.
        /// </summary>
        public void CheckStartItunes()
        {
            // 別スレッドなどで同時に実行できないように
            bool lockWasTaken = false;
            try
            {
                // TryEnter with no timeout: when an earlier tick or caller is still inside, this
                // call does nothing instead of waiting behind it.
                System.Threading.Monitor.TryEnter(ItunesCheckingLockObject, ref lockWasTaken);

                if (lockWasTaken)
                {

                    bool retFromExe = false;
                    int pid = -1;

                    if (string.IsNullOrWhiteSpace(PathOfItunes))
                    {
                        return;
                    }
                    try
                    {
                        // The OS type is worked out on the first call and cached in the field;
                        // later calls skip this block while it holds another value.
                        if (osTypeOfThisPc == OsType.UnChecked)
                        {
                            OperatingSystem osInfo = Environment.OSVersion;          // ユーザが使用している環境の情報を、OSVersion構造体として取得します
                            if (osInfo.Platform == PlatformID.Win32NT)    // ユーザの環境がCE系でない場合
                            {
                                if (osInfo.Version >= new Version(6, 0))    // Windows Vista 以降のバージョンである場合
                                {
                                    osTypeOfThisPc = OsType.WinVistaOrLater;
                                }
                                else if (Environment.Is64BitOperatingSystem)
                                {
                                    osTypeOfThisPc = OsType.WinXpX64;
                                }
                                else
                                {
                                    osTypeOfThisPc = OsType.OlderWinNt;
                                }
                            }
                            else
                            {
                                osTypeOfThisPc = OsType.UnKnown;
                            }
                        }

                        // OsType.UnKnown falls to the default branch and returns without touching
                        // ItunesRunning or the COM object.
                        switch (osTypeOfThisPc)
                        {
                            case OsType.OlderWinNt: // 32bitでのXPより以前のOS環境
                                                    // 実行中のプロセス一覧を取得する
                                foreach (var prc in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(PathOfItunes)))
                                {
                                    // A process counts only when it runs in this process's session
                                    // and its main module path equals PathOfItunes, ignoring case.
                                    retFromExe = (Process.GetCurrentProcess().SessionId == prc.SessionId &&
                                        String.Compare(prc.MainModule.FileName, PathOfItunes, true) == 0);
                                    if (retFromExe)
                                    {
                                        pid = prc.Id;
                                        break;
                                    }
                                }

                                break;
                            case OsType.WinVistaOrLater:    // Vista以降 32bit or UWPルートの1607以降

                                // For UWP the process name comes from the fixed exe name and the
                                // match is by package family name; for the desktop player the full
                                // image path is compared ignoring case. Only processes in this
                                // session are considered.
                                foreach (var prc in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(isUwpApp ? itunesUwpExeName : PathOfItunes)))
                                {
                                    if (Process.GetCurrentProcess().SessionId == prc.SessionId)
                                    {
                                        if (isUwpApp)
                                        {
                                            retFromExe = (Kernel32.GetPackageFamilyName(prc) == itunesUwpPackageFamily);
                                        }
                                        else
                                        {
                                            retFromExe = (string.Compare(Kernel32.QueryFullProcessImageName(prc), PathOfItunes, true) == 0);
                                        }
                                        if (retFromExe)
                                        {
                                            pid = prc.Id;
                                            break;
                                        }
                                    }
                                }

                                break;
                            // The WMI query matches by executable path and session; backslashes
                            // are doubled and single quotes escaped to fit the WQL string literal.
                            // With several matching rows the last one's ProcessId is kept.
                            case OsType.WinXpX64:   // 64bitでのXP
                                                   // 64ビットから32ビットのプロセス情報を取得するにはSystem.Diagnostics.Process経由だと上手くいかないのでWMI経由で取得する
                                using (var wmiSearcher = new ManagementObjectSearcher(
                                    @"SELECT * FROM Win32_Process WHERE ExecutablePath = '" +
                                    PathOfItunes.Replace(@"\", @"\\").Replace("'", @"\'") + @"' AND SessionId = '" + Process.GetCurrentProcess().SessionId + "'"))
                                {
                                    using (var entries = wmiSearcher.Get())
                                    {
                                        foreach (System.Management.ManagementObject mo in entries)
                                        {
                                            try
                                            {
                                                // ここに欲しいプロパティが取れている(インスタンスプロパティ)
                                                retFromExe = true;
                                                pid = Convert.ToInt32(mo["ProcessId"]);
                                            }
                                            finally
                                            {
                                                mo.Dispose();
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                return;
                        }
                    }
                    catch (Exception)
                    {
                        // On an exception the previous state is kept: if running, nothing changes
                        // below; if not, the else branch releases any COM object still held.
                        retFromExe = ItunesRunning;
                    }

                    // Only the change from stopped to running is handled here; while already
                    // running, a match does nothing, and pid must be positive.
                    if (retFromExe && !ItunesRunning && pid > 0)
                    {
                        Process prs = null;
                        try
                        {
                            prs = Process.GetProcessById(pid);
                        }
                        catch
                        {
                        }
                        // The process may have exited since the search, or GetProcessById may have
                        // thrown; either way nothing changes and the next tick tries again.
                        if (prs != null && !prs.HasExited)
                        {
                            runningItunesProcess = prs;
                            // Exited is raised only with EnableRaisingEvents true; prs_Exited then
                            // marks the player stopped without waiting for the next tick.
                            prs.Exited += prs_Exited;
                            prs.EnableRaisingEvents = true;

                            ItunesRunning = true;
                            MakeItunesCom();    // Comを作って各Comイベントを登録

                            // Raised after MakeItunesCom, so handlers can already use ItunesClass.
                            PlayerStarted?.Invoke(this, EventArgs.Empty);
                        }
                    }
                    else if (!retFromExe)
                    {
                        // No match: the player is marked stopped and any COM object still held is
                        // released.
                        ItunesRunning = false;
                        if (ItunesClass != null)
                        {
                            ReleaseCom();
                        }
                    }
                }
            }
            finally
            {
                if (lockWasTaken)
                {
                    System.Threading.Monitor.Exit(ItunesCheckingLockObject);
                }
            }
        }

        /// <summary>
        /// Runs on another thread when the watched process ends; it releases COM without taking the
        /// check lock, then disposes and clears the stored process, ignoring a failed dispose.
        /// </summary>
        void prs_Exited(object sender, EventArgs e)
        {
            ItunesRunning = false;
            if (ItunesClass != null)
            {
                ReleaseCom();
            }
            try
            {
                runningItunesProcess.Dispose();
            }
            catch
            {
            }
            runningItunesProcess = null;
        }
        /// <summary>
        /// COMアクセスが有効状態かどうか
        /// </summary>
        public bool EnableToAccessAPI { get; private set; }

        /// <summary>
        /// Raised when the player reports it is quitting or about to ask the user to quit, before
        /// the COM object is released.
        /// </summary>
        public event EventHandler PlayerWillQuitSoon;

        /// <summary>
        /// PlayerWillQuitSoon handlers still see ItunesClass set, since access is turned off and
        /// COM released only after they return.
        /// </summary>
        void itunesClass_OnQuittingEvent()
        {
            if (PlayerWillQuitSoon != null)
            {
                PlayerWillQuitSoon(this, EventArgs.Empty);
            }

            EnableToAccessAPI = false;
            ReleaseCom();
        }

        void itunes_OnCOMCallsEnabledEvent()
        {
            EnableToAccessAPI = true;
        }

        /// <summary>
        /// The reason argument is ignored; any disable turns access off until the enabled event
        /// arrives.
        /// </summary>
        void itunes_OnCOMCallsDisabledEvent(ITCOMDisabledReason reason)
        {
            EnableToAccessAPI = false;
        }

        void itunes_OnAboutToPromptUserToQuitEvent()
        {
            if (PlayerWillQuitSoon != null)
            {
                PlayerWillQuitSoon(this, EventArgs.Empty);
            }

            EnableToAccessAPI = false;
            ReleaseCom();
        }

        /// <summary>
        /// True only while ReleaseCom is unhooking and releasing the COM object.
        /// </summary>
        public bool NowDisposing { get; private set; }

        /// <summary>
        /// iTunesのCOMオブジェクトを生成してイベントを登録する(生成済みなら何もしない)
        /// </summary>
        private void MakeItunesCom()
        {
            // The lock and the null check create the object at most once until ReleaseCom clears
            // ItunesClass; Dispose takes the same lock before releasing.
            lock (LockKey_MakeCom)
            {
                if (ItunesClass != null)
                {
                    return;
                }
                var itunes = new iTunesAppClass();
                itunes.OnQuittingEvent += itunesClass_OnQuittingEvent;
                itunes.OnAboutToPromptUserToQuitEvent += itunes_OnAboutToPromptUserToQuitEvent;
                itunes.OnCOMCallsEnabledEvent += itunes_OnCOMCallsEnabledEvent;
                itunes.OnCOMCallsDisabledEvent += itunes_OnCOMCallsDisabledEvent;
                // ItunesClass is assigned last, after the four handlers are attached and access is
                // enabled.
                EnableToAccessAPI = true;
                ItunesClass = itunes;
            }
        }

        /// <summary>
        /// イベントの登録を解除してCOMオブジェクトを解放する(オブジェクトがなければ何もしない)
        /// </summary>
        private void ReleaseCom()
        {
            // Works on a local copy of the volatile field. It takes no lock itself: Dispose wraps
            // it in LockKey_MakeCom, while CheckStartItunes, prs_Exited and the quit handlers call
            // it directly.
            var itunes = ItunesClass;
            if (itunes == null)
            {
                return;
            }
            NowDisposing = true;
            try
            {
                itunes.OnQuittingEvent -= itunesClass_OnQuittingEvent;
                itunes.OnAboutToPromptUserToQuitEvent -= itunes_OnAboutToPromptUserToQuitEvent;
                itunes.OnCOMCallsEnabledEvent -= itunes_OnCOMCallsEnabledEvent;
                itunes.OnCOMCallsDisabledEvent -= itunes_OnCOMCallsDisabledEvent;
                // Exceptions from unhooking or releasing are swallowed, and the finally clears
                // ItunesClass either way, so even a failed release leaves the object in the no-COM
                // state.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(itunes);
            }
            catch
            {
            }
            finally
            {
                ItunesClass = null;
                NowDisposing = false;
            }
        }

        /// <summary>
        /// 排他制御用のキーオブジェクトを生成する
        /// </summary>
        public ItunesPlayerInstanceExclusionKey GetLockKeyObject()
        {
            // Each key made here is recorded in LockKey as well as returned.
            var ret = new CreatedThreadExclusionKey();
            LockKey.Add(ret);
            return ret;
        }

        /// <summary>
        /// Lets this class create key objects even though the base type's constructor is protected.
        /// </summary>
        private class CreatedThreadExclusionKey : ItunesPlayerInstanceExclusionKey
        {
        }

        /// <summary>
        /// Disposes the timer first so no new ticks start, though one already running may finish;
        /// it then waits up to 5 seconds for LockKey_MakeCom so the release does not overlap
        /// MakeItunesCom, and calls ReleaseCom even if the wait times out.
        /// </summary>
        public void Dispose()
        {
            isDisposed = true;
            GC.SuppressFinalize(this);
            ItunesStartCheckTimer.Dispose();
            bool isLocked = false;
            try
            {
                System.Threading.Monitor.TryEnter(LockKey_MakeCom, 5000, ref isLocked);
                ReleaseCom();
            }
            finally
            {
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(LockKey_MakeCom);
                }
            }
        }
        private bool isDisposed;
        /// <summary>
        /// Without an explicit Dispose, the finalizer runs the full Dispose, including the 5-second
        /// lock wait and COM release, on the finalizer thread.
        /// </summary>
        ~ItunesControlCore()
        {
            Dispose();
        }

    }
}
