/*
 * Exposes playback control and monitoring of the iTunes COM application through Core. The
 * constructor subscribes to Core.PlayerStarted, and that handler hooks the COM play, stop and
 * volume events and loads the current track. GetMusicInfo is the one place that refreshes the
 * cached Trackinfo, TrackState and track ID and raises PlayingTrackSwitched. The play and stop
 * handlers, the track-navigation methods and GoThisTrackHead all call it; the last three set
 * TrackChanged first so the event fires even when the ID is unchanged. Most COM calls first check
 * that ItunesClass is non-null, EnableToAccessAPI is set and NowDisposing is clear, run inside a
 * lock on one of the exclusion keys, and release the COM track wrappers they fetch in finally
 * blocks.
 */
using System;
using iTunesLib;

namespace IntroTunes
{
    partial class ItunesPlayerControler : IPlayerControl, IPlayerControlExtended1
    {
        #region 初期化
        public ItunesPlayerControler(ItunesProcessWatchAndControl processWatch)
        {
            Core = ItunesPlayerInstanceControler.PlayerInstance;
            // Every later COM event subscription depends on this handler; without it no play, stop
            // or volume notifications would reach this class.
            Core.PlayerStarted +=
                new EventHandler(Core_PlayerStarted);
            pwAndCtrl = processWatch;

            // Each operation group gets its own key from Core. GoThisTrackHead writes
            // PlayerPosition under LockKey_PlayingPosition, while the PlayingPosition setter goes
            // through SetPosition and uses LockKey_SetPosition.
            LockKey_SetPosition = Core.GetLockKeyObject();
            LockKey_GetMusicInfo= Core.GetLockKeyObject();
            LockKey_NowPlaying = Core.GetLockKeyObject();
            LockKey_PlayerEvent = Core.GetLockKeyObject();
            LockKey_PlayingPosition = Core.GetLockKeyObject();
            LockKey_TrackSwitch = Core.GetLockKeyObject();
            LockKey_Volume_Get= Core.GetLockKeyObject();
            LockKey_Volume_Set= Core.GetLockKeyObject();
        }
        #endregion

        #region Core and pwAndCtrl
        private ItunesControlCore Core;
        private ItunesProcessWatchAndControl pwAndCtrl;
        #endregion

        /// <summary>
        /// プレイヤが起動したら新しいCOMオブジェクトにイベントを登録し、再生中の曲の情報を読み込む
        /// </summary>
        void Core_PlayerStarted(object sender, EventArgs e)
        {
            // The COM object is read once into a local so the null check and all three
            // subscriptions use the same instance; GetMusicInfo then fills the cache for the track
            // already playing.
            iTunesAppClass itunes = Core.ItunesClass;
            if (itunes != null)
            {
                itunes.OnPlayerPlayEvent += itunesClass_OnPlayerPlayEvent;
                itunes.OnPlayerStopEvent += itunesClass_OnPlayerStopEvent;
                itunes.OnSoundVolumeChangedEvent += itunesClass_OnSoundVolumeChangedEvent;
                GetMusicInfo();
            }
        }

        #region プレイヤの情報取得
        #region モニタリング
        public event EventHandler PlayerStateMayBeSwitched;

        /// <summary>
        /// Starts true. PlayerIsNowPlaying returns this last value when the state read throws, or
        /// when API access is off while ItunesClass still exists.
        /// </summary>
        private Boolean _playing= true;
        /// <summary>
        /// Written only by GetMusicInfo, and null when there is no current track or reading it
        /// failed.
        /// </summary>
        private Nullable<Trackinfo> _nowPlaying;
        private Nullable<TrackState> currentTrackState;

        //============================================
        public event EventHandler PlayerVolumeChanged;

        private void itunesClass_OnSoundVolumeChangedEvent(int newVolume)
        {
            // The newVolume argument is not passed on; subscribers read PlayerVolume to get the
            // new value.
            if (PlayerVolumeChanged != null)
                PlayerVolumeChanged(this, new EventArgs());
        }
        //============================================

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

        }
        //============================================

        public event EventHandler PlayingTrackSwitched;
        /// <summary>
        /// When set, the next GetMusicInfo raises PlayingTrackSwitched even if the track ID is the
        /// same as before. It is cleared only after a handler has been called.
        /// </summary>
        private Boolean TrackChanged = false;

        int CTRLcount = 0;

        /// <summary>
        /// 曲を先頭に戻す
        /// </summary>
        public void GoThisTrackHead()
        {
            // Listeners are told about a restart of the same track because TrackChanged is set
            // before GetMusicInfo runs. If the position write throws, the empty catch skips both
            // steps.
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                try
                {
                    lock (LockKey_PlayingPosition)
                    {
                        Core.ItunesClass.PlayerPosition = 0;
                    }
                    this.TrackChanged = true;
                    GetMusicInfo();
                }
                catch { }
            }
        }

        ItunesPlayerInstanceExclusionKey LockKey_SetPosition;
        /// <summary>
        /// The value is passed straight to PlayerPosition with no range check, and any COM failure
        /// is ignored.
        /// </summary>
        private void SetPosition(int Position)
        {
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                try
                {
                    lock (LockKey_SetPosition)
                    {
                        Core.ItunesClass.PlayerPosition = Position;
                    }
                }
                catch { }
            }
        }

        private Int32 _playingPosition;
        ItunesPlayerInstanceExclusionKey LockKey_PlayingPosition;
        /// <summary>
        /// 再生位置を秒数で返す
        /// </summary>
        public Int32 PlayingPosition
        {
            get
            {
                // The whole read happens under the lock. CurrentTrack is fetched only to test that
                // a track exists and is released in finally. The result is 0 when there is no
                // track, when the API is unavailable, or when the position read throws.
                lock (LockKey_PlayingPosition)
                {
                    IITTrack track = null;
                    if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing
                        && (track = Core.ItunesClass.CurrentTrack) != null)
                    {
                        try
                        {
                            this._playingPosition = Core.ItunesClass.PlayerPosition;
                        }
                        catch
                        {
                            this._playingPosition = 0;
                        }
                        finally
                        {
                            if (track != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(track);
                                track = null;
                            }
                        }
                    }
                    else
                        this._playingPosition = 0;
                }
                // The last read value is kept in _playingPosition, so the field holds the last
                // result.
                return this._playingPosition;
            }
            set
            {
                this.SetPosition(value);
            }
        }

        public Nullable<Trackinfo> InfoOfPlayingTrack
        {
            get { return this._nowPlaying; }
        }

        ItunesPlayerInstanceExclusionKey LockKey_PlayerEvent;

        private void itunesClass_OnPlayerStopEvent(object iTrack)
        {
            // Shares LockKey_PlayerEvent with the play handler, so the two handlers never run at
            // the same time. PlayingPosition takes LockKey_PlayingPosition while this key is still
            // held.
            lock (this.LockKey_PlayerEvent)
            {
                IITTrack track = null;
                try
                {
                    track = Core.ItunesClass.CurrentTrack;
                    // A stop with no current track, or with the position at 0, counts as a track
                    // switch. For example, a stop reported at position 0 sets TrackChanged, so
                    // GetMusicInfo raises PlayingTrackSwitched. PlayerStateMayBeSwitched is raised
                    // on every stop.
                    if (track == null || PlayingPosition == 0)
                    {
                        this.TrackChanged = true;
                        this.GetMusicInfo();
                    }
                    if (PlayerStateMayBeSwitched != null)
                        PlayerStateMayBeSwitched(this, new EventArgs());
                }
                finally
                {
                    if (track != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(track);
                        track = null;
                    }
                }
            }
        }

        //============================================

        private void itunesClass_OnPlayerPlayEvent(object iTrack)
        {
            // Only a non-stopped player refreshes the track info and raises
            // PlayerStateMayBeSwitched. Any exception, including one raised by a handler, is
            // swallowed.
            if (Core.ItunesClass != null && !Core.NowDisposing)
            {
                try
                {
                    if (Core.ItunesClass.PlayerState != ITPlayerState.ITPlayerStateStopped)
                        lock (LockKey_PlayerEvent)
                        {
                            GetMusicInfo();
                            if (PlayerStateMayBeSwitched != null)
                                PlayerStateMayBeSwitched(this, new EventArgs());
                        }
                }
                catch { }
            }
        }

        /// <summary>
        /// The ID of the last track seen by GetMusicInfo, or 0 when there was none.
        /// </summary>
        Int32 playingmusicID;

        ItunesPlayerInstanceExclusionKey LockKey_GetMusicInfo;
        /// <summary>
        /// Refreshes the cached track info and state, then raises PlayingTrackSwitched when the
        /// track ID differs or TrackChanged is set. With no track or a read failure the cache
        /// becomes null and the ID 0.
        /// </summary>
        private void GetMusicInfo()
        {
            // Starting from the previous ID means that when the API checks fail, the comparison
            // below sees no change, and only TrackChanged can raise the event.
            Int32 newMusicId = this.playingmusicID;

            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                Trackinfo minfo = new Trackinfo();
                TrackState state = new TrackState();
                lock (LockKey_GetMusicInfo)
                {
                    IITTrack track = null;
                    try
                    {
                        track = Core.ItunesClass.CurrentTrack;
                        if (track != null)
                        {
                            try
                            {
                                // Value is non-null here because ToMusicinfo returns null only for
                                // a null track.
                                minfo = MusicInfoConvert.ToMusicinfo(track).Value;
                                state.LastPlayed = track.PlayedDate;
                                state.PlayCount = track.PlayedCount;
                                newMusicId = track.trackID;
                                // Both caches are written only after every COM read succeeded. A
                                // failure part-way sends control to the catch, which nulls both,
                                // so the two never describe different tracks.
                                this.currentTrackState = state;
                                this._nowPlaying = minfo;
                            }
                            catch
                            {
                                this._nowPlaying = null;
                                currentTrackState = null;
                                newMusicId = 0;
                            }
                        }
                        else
                        {
                            this._nowPlaying = null;
                            this.currentTrackState = null;
                            newMusicId = 0;
                        }
                    }
                    finally
                    {
                        if (track != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(track);
                            track = null;
                        }
                    }
                }
            }

            // TrackChanged is cleared only when a handler exists, so a change seen with no
            // subscriber is still reported to the first one added.
            if (newMusicId != this.playingmusicID || TrackChanged)
            {
                if (PlayingTrackSwitched != null)
                {
                    PlayingTrackSwitched(this, new EventArgs());
                    TrackChanged = false;
                }
            }
            // The ID is stored after the event is raised, so handlers still see the old ID.
            // Example: previous 42, new 57; the event fires, then playingmusicID becomes 57.
            this.playingmusicID = newMusicId;
        }

        /// <summary>
        /// 再生中かどうかを返す
        /// </summary>
        public Boolean PlayerIsNowPlaying
        {
            get
            {
                // Any state other than stopped counts as playing. If the read throws, or access is
                // off while ItunesClass is non-null, the cached value is returned; only a null
                // ItunesClass forces false.
                if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
                {
                    try
                    {
                        ITPlayerState state = 0;
                        lock (LockKey_NowPlaying)
                        {
                            state = Core.ItunesClass.PlayerState;
                        }
                        if (state != ITPlayerState.ITPlayerStateStopped)
                            this._playing = true;
                        else
                            this._playing = false;
                    }
                    catch
                    {
                    }
                }
                else if (Core.ItunesClass == null)
                    this._playing = false;
                return this._playing;
            }
        }
        #endregion

        private ItunesPlayerInstanceExclusionKey LockKey_Volume_Get;
        private ItunesPlayerInstanceExclusionKey LockKey_Volume_Set;

        /// <summary>
        /// プレイヤのソフトウエア音量を返す
        /// </summary>
        public Int32? PlayerVolume
        {
            get
            {
                // Returns null when the API is unavailable or the read throws. Returning inside
                // the lock releases it on exit.
                if (Core.EnableToAccessAPI && Core.ItunesClass != null && !Core.NowDisposing)
                {
                    try
                    {
                        lock (LockKey_Volume_Get)
                        {
                            return Core.ItunesClass.SoundVolume;
                        }
                    }
                    catch { }
                }
                 return null;
            }
            set
            {
                // Writing also needs PlayerVersionIsOk and SoundVolumeControlEnabled. A null value
                // leaves the volume as it is, and other values are clamped to 0..100; for example,
                // 130 writes 100 and -5 writes 0.
                if (Core.EnableToAccessAPI && Core.ItunesClass != null
                    && pwAndCtrl.PlayerVersionIsOk() && !Core.NowDisposing)
                {
                    try
                    {
                        lock(LockKey_Volume_Set)
                        {
                            if(Core.ItunesClass.SoundVolumeControlEnabled)
                            {
                                if(value.HasValue)
                                {
                                    if (value > 100)
                                        Core.ItunesClass.SoundVolume = 100;
                                    else if (value < 0)
                                    {
                                        Core.ItunesClass.SoundVolume = 0;
                                    }
                                    else
                                    {
                                        Core.ItunesClass.SoundVolume = value.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        ItunesPlayerInstanceExclusionKey LockKey_NowPlaying;

        ItunesPlayerInstanceExclusionKey LockKey_TrackSwitch;
        /// <summary>
        /// 次の曲をプレイヤに再生させる
        /// </summary>
        public void PlayerGoNextTrack()
        {
            // After NextTrack, TrackChanged makes GetMusicInfo announce the switch even if the new
            // track has the same ID.
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                try
                {
                    lock (LockKey_TrackSwitch)
                    {
                        Core.ItunesClass.NextTrack();
                    }
                    this.TrackChanged = true;
                    GetMusicInfo();
                }
                catch { }
            }
        }

        /// <summary>
        /// 前の曲をプレイヤに再生させる
        /// </summary>
        public void PlayerGoBackTrack()
        {
            // Mirrors PlayerGoNextTrack, using PreviousTrack under the same LockKey_TrackSwitch.
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                try
                {
                    lock (LockKey_TrackSwitch)
                    {
                        Core.ItunesClass.PreviousTrack();
                    }
                    this.TrackChanged = true;
                    GetMusicInfo();
                }
                catch { }
            }
        }

        /// <summary>
        /// ソフトウエア再生・停止状態を再生に設定する
        /// </summary>
        public void PlayerPlay()
        {
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                // The counter is raised before Play and lowered after it. The empty catch means it
                // is lowered again even when Play throws.
                CTRLcount++;
                try
                {
                    lock (LockKey_TrackSwitch)
                    {
                        Core.ItunesClass.Play();
                    }
                }
                catch { }

                CTRLcount--;
            }
        }

        /// <summary>
        /// ソフトウエア再生・停止状態を停止に設定する
        /// </summary>
        public void PlayerPause()
        {
            // Uses the same key as Play, NextTrack and PreviousTrack, so these four player
            // commands are serialized against each other.
            if (Core.ItunesClass != null && Core.EnableToAccessAPI && !Core.NowDisposing)
            {
                try
                {
                    lock (LockKey_TrackSwitch)
                    {
                        Core.ItunesClass.Pause();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the state cached by the last GetMusicInfo call without querying the player.
        /// </summary>
        public Nullable<TrackState> StateOfPlayingTrack
        {
            get
            {
                return this.currentTrackState;
            }
        }
        #endregion
    }
}
