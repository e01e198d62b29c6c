/*
 * Handles process-level control of iTunes. It re-raises Core's PlayerStarted and
 * PlayerWillQuitSoon as its own events, which the other controller classes subscribe to. It starts
 * the player from Core.PathOfItunes, asks it to quit through COM, and caches the result of the
 * version check that the other classes call before COM work.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Resources;

namespace IntroTunes
{
    class ItunesProcessWatchAndControl : IPlayerProcessControl
    {
        #region 初期化
        public ItunesProcessWatchAndControl()
        {
            Core = ItunesPlayerInstanceControler.PlayerInstance;
            Core.PlayerStarted +=
                new EventHandler(Core_PlayerStarted);
            Core.PlayerWillQuitSoon+=
                new EventHandler(Core_PlayerWillQuitSoon);


            this.LockKey_Quit = Core.GetLockKeyObject();
        }
        #endregion

        #region プレイヤの起動・終了

        public event EventHandler PlayerStarted;
        public event EventHandler PlayerWillQuitSoon;

        ItunesPlayerInstanceExclusionKey LockKey_Quit;

        /// <summary>
        /// プレイヤを起動する
        /// </summary>
        public void PlayerStart()
        {
            // Uses only the executable path, not COM, so it works while the player is not running;
            // exceptions from Process.Start propagate to the caller.
            Process.Start(Core.PathOfItunes);
        }

        /// <summary>
        /// プレイヤを終了する
        /// </summary>
        public void PlayerQuit()
        {
            if (Core.ItunesClass != null)
            {
                try
                {
                    // Shares LockKey_Quit with PlayerVersionIsOk, so quitting and the version
                    // check never overlap.
                    lock (LockKey_Quit)
                    {
                        Core.ItunesClass.Quit();
                    }
                }
                catch { }
            }
        }

        public Boolean PlayerRunning
        {
            get { return Core.ItunesRunning; }
        }

        public Boolean PlayerExists
        {
            get { return Core.InstalledItunes; }
        }

        #endregion

        void Core_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            // Re-raised with this object as sender, so subscribers never see Core directly.
            if (PlayerWillQuitSoon != null)
                PlayerWillQuitSoon(this, new EventArgs());
        }

        void Core_PlayerStarted(object sender, EventArgs e)
        {
            if (this.PlayerStarted != null)
                PlayerStarted(this, new EventArgs());
        }

        private ItunesControlCore Core;

        /// <summary>
        /// プレイヤのバージョンが条件を満たしているかどうかを返す
        /// </summary>
        public Boolean PlayerVersionIsOk()
        {
            // The CheckVersion result is cached after the first call that succeeds. If the call
            // throws, for example with no COM object, versionChecked stays false so the next call
            // retries, and the previous versionOK is returned.
            if (!this.versionChecked)
                lock (this.LockKey_Quit)
                {
                    try
                    {
                        this.versionOK = Core.ItunesClass.CheckVersion(1, 11);
                        versionChecked = true;
                    }
                    catch
                    {
                    }
                }
                  return this.versionOK;
        }

        private Boolean versionChecked;
        /// <summary>
        /// Starts true, so callers are allowed to proceed until a check actually answers false.
        /// </summary>
        private Boolean versionOK = true;

        public string PlaterVersionErrorMessage
        {
            get
            {
                return "インストールされているiTunesのバージョンは7.4より古いものです。" +
                    "一部の機能が正常に動作しない可能性があります。" +
                    "iTunes 6.0.2 以上をインストールしてご利用ください。";
            }
        }
        public Icon PlayerIcon
        {
            get
            {
             // No icon is supplied.
             return null;
            }
        }
    }
}
