/*
 * Turns each playing track into an excerpt and skips to the next track when the excerpt ends. On a
 * track switch, or whenever Enabled is set, SetIntroCondition computes a start and end from Config
 * and seeks the player to the start. A 100 ms poll compares the playing position with that end and
 * calls PlayerGoNextTrack. GoingNext and switchAllow make one end produce one skip.
 * CurrentPlayerState probes the player process lazily and gates the work here; FadingControl and
 * VolumeControler read that state and the intro bounds too.
 */
using System.Collections.Generic;
using System;
using System.Timers;
using System.Diagnostics;

namespace IntroTunes
{
    class IntroControler
    {
        private IPlayerControl TargetPlayer;
        private PlayerStatus currentStatus;
        /// <summary>コードが入っているエリアが同時に動かないように</summary>
        private object stateCheckLock = new object();

        private bool _thisTrackIsIntroMode;

        /// <summary>
        /// One-shot fallback that clears GoingNext if no track switch arrives within 3 s after a
        /// skip request.
        /// </summary>
        private System.Timers.Timer GoingNextReturnTimer = new System.Timers.Timer(3000);
        private bool enabled;
        private IPlayerProcessControl targetProcess;
        private Timer switchedTimer;

        public event EventHandler MusicPlayingInfoAndStateRefleshed;

        // 現在の状態を参照する
        public PlayerStatus CurrentPlayerState
        {
            // Re-probes only while the status is MayBeChanged or ProcessIsNotStarted. A missing
            // player gives PlayerIsNotInstalled, a player not running gives ProcessIsNotStarted,
            // and a running player with an unsupported version gives VersionIsNotSupported. Those
            // two other statuses are returned as they are, and nothing in this class moves the
            // status out of them.
            get
            {
                lock (stateCheckLock)
                {
                    if (currentStatus == PlayerStatus.MayBeChanged ||
                        currentStatus == PlayerStatus.ProcessIsNotStarted)
                    {
                        // 状態が不明だったらここで調べる
                        if (!targetProcess.PlayerExists)
                        {
                            currentStatus = PlayerStatus.PlayerIsNotInstalled;
                        }

                        if (currentStatus == PlayerStatus.PlayerIsNotInstalled)
                        {
                            return currentStatus;
                        }

                        // プレイヤーが起動しているかを調べる
                        currentStatus = targetProcess.PlayerRunning ?
                            PlayerStatus.MayBeChanged :
                            PlayerStatus.ProcessIsNotStarted;

                        if (currentStatus != PlayerStatus.ProcessIsNotStarted)
                        {
                            if (!targetProcess.PlayerVersionIsOk())
                            {
                                currentStatus = PlayerStatus.VersionIsNotSupported;
                            }
                        }
                    }
                    return currentStatus;
                }
            }
        }

        /// <summary>
        /// True while a seek to the track head is settling; it keeps SetIntroCondition from
        /// imposing an excerpt during that time.
        /// </summary>
        bool seekingHead;

        System.Random rand = new System.Random();

        int _startOfIntroOfThisTrack = 0;
        int _endOfIntroOfThisTrack = 0;

        Trackinfo? NowPlayingTrack = null;

        Config _conf;

        public Config Config
        {
            set
            {
                _conf = value;
            }
            get
            {
                return _conf;
            }
        }

        LengthMode PlayLengthMode
        {
            get
            {
                return Config.LengthMode;
            }
        }

        PositionMode PlayPositionMode
        {
            get
            {
                return Config.PositionMode;
            }
        }

        int FixedPlayLength
        {
            get
            {
                return Config.FixedLength;
            }
        }

        int LengthRandomMin
        {
            get
            {
                return Config.LengthRandomMin;
            }
        }

        int LengthRandomMax
        {
            get
            {
                return Config.LengthRandomMax;
            }
        }

        int EndPositionFromTrackTail
        {
            get
            {
                return Config.ToPlayEndPos;
            }
        }

        int StartPositionFromTrackHead
        {
            get
            {
                return Config.ToPlayStartPos;
            }
        }

        bool LengthRandomMaxForEnd
        { 
            get
            {
                return Config.LengthRandomMaxIsInf;
            }
        }

        private bool GoingNext = false;
        private object PlayPositionWatchObj = new object();

        private System.Collections.Generic.List<IntroConditionSetting> IntroSettingConfig
        {
            get { return Config.Preset; }
        }

        public bool ThisTrackIsIntroMode
        {
            get { return _thisTrackIsIntroMode; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if ((value && !enabled) || (!value && enabled))
                {
                    enabled = value;
                }
                
                // Runs on every assignment, even one with an unchanged value, so setting Enabled
                // recomputes the excerpt and seeks the player again.
                SetIntroCondition();
            }
        }

        public IntroControler(IPlayerControl Target,IPlayerProcessControl TargetProcess)
        {
            TargetPlayer = Target;
            TargetPlayer.PlayingTrackSwitched += new EventHandler(TargetPlayer_PlayingTrackSwitched);
            
            timer.Interval = 100;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.AutoReset = true;

            targetProcess = TargetProcess;
            timer.Start();

            GoingNextReturnTimer.AutoReset = false;
            GoingNextReturnTimer.Elapsed += new ElapsedEventHandler(GoingNextReturnTimer_Elapsed);

            TargetPlayer.PlayerStateMayBeSwitched += new EventHandler(TargetPlayer_PlayerStateMayBeSwitched);

            // After a switch, a new skip is allowed only once this 1 s timer fires, so the first
            // polls on the new track cannot skip it at once.
            switchedTimer = new Timer(1000);
            switchedTimer.AutoReset = false;
            switchedTimer.Elapsed += new ElapsedEventHandler(switchedTimer_Elapsed);
        }

        private void switchedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            switchAllow = true;
        }

        private void TargetPlayer_PlayerStateMayBeSwitched(object sender, EventArgs e)
        {
            // Forwards the player's event to listeners without checking the state.
            if (MusicPlayingInfoAndStateRefleshed != null)
                MusicPlayingInfoAndStateRefleshed(this, EventArgs.Empty);
        }

        private void GoingNextReturnTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //次の曲に移ったはずなのにまだフラグが立っている
            GoingNext = false;
            // A skip that produced no switch within 3 s leaves switchAllow false. Only a later
            // PlayingTrackSwitched, through switchedTimer, enables skipping again.
            switchAllow = false; 
            //switchAllowはintroイベントに渡ったので、もう切ってもいい。
        }

        /// <summary>
        /// 曲が切り替わったときに
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TargetPlayer_PlayingTrackSwitched(object sender, EventArgs e)
        {
            SetIntroCondition();
            switchedTimer.Start();

            GoingNextReturnTimer.Stop();
            GoingNext = false;
            
            if (MusicPlayingInfoAndStateRefleshed != null)
                MusicPlayingInfoAndStateRefleshed(this, EventArgs.Empty);
        }

        public void ListenFromThisHead()
        {
            ContinueListeningThisTrack(true);
        }

        public void ContinueListeningThisTrack()
        {
            ContinueListeningThisTrack(false);
        }

        private void ContinueListeningThisTrack(bool seekToHeadOfThisTrack)
        {
            if (CurrentPlayerState == PlayerStatus.MayBeChanged)
            {
                if (seekToHeadOfThisTrack)
                {
                    // The stopwatch caps the head-seek guard at 1 s, checked by the poll.
                    seekingHead = true;
                    swForSeekingHead.Restart();
                }
                // Leaves intro mode with bounds 0 to duration (0 when there is no track info), so
                // neither the poll nor FadingControl ends this track early.
                this._thisTrackIsIntroMode = false;
                this._startOfIntroOfThisTrack = 0;
                this._endOfIntroOfThisTrack = TargetPlayer.InfoOfPlayingTrack.HasValue?
                    TargetPlayer.InfoOfPlayingTrack.Value.Duration : 0;

                if (seekToHeadOfThisTrack)
                    TargetPlayer.PlayingPosition = 0;

                TargetPlayer.PlayerPlay();
            }
        }

        public int StartOfIntroOfThisTrack
        {
            get { return _startOfIntroOfThisTrack; }
        }

        public int EndOfIntroOfThisTrack
        {
            get { return _endOfIntroOfThisTrack; }
        }

       
        /// <summary>現在の曲のSkipStartとSkipEndを設定する。
        /// なるべく書き込み回数を減らすようにする</summary>
        private void SetIntroCondition()
        {
            if (CurrentPlayerState == PlayerStatus.MayBeChanged)
            {
                // GetValueOrDefault stores a default Trackinfo rather than null, so
                // NowPlayingTrack has a value throughout this branch.
                NowPlayingTrack = TargetPlayer.InfoOfPlayingTrack.GetValueOrDefault();

                //そもそもEnabledがOFFだったらやる必要なし
                if (enabled && !seekingHead)
                {
                    int      WorkOfSkipStart = 0;
                    int      WorkOfSkipEnd = 0;
                    int      WorkOfPlayLength = 0;

                    // Example: duration 240, ToPlayStartPos 10 and ToPlayEndPos 20 give start 10,
                    // end 220 and a span of 210. An end below 0 is clamped to 0, and a start past
                    // the end is pulled down to it.
                    WorkOfSkipStart = StartPositionFromTrackHead;
                    WorkOfSkipEnd = NowPlayingTrack.Value.Duration - EndPositionFromTrackTail;
                    if (WorkOfSkipEnd < 0)
                    {
                        WorkOfSkipEnd = 0;
                    }

                    //万が一プレイリストの数値ミスでWorkSkipStart > WorkSkipEndだったら
                    if (WorkOfSkipEnd < WorkOfSkipStart)
                    {
                        //よくないので調節
                        WorkOfSkipStart = WorkOfSkipEnd;
                    }

                    switch (PlayLengthMode)
                    {
                        case LengthMode.NotSet:
                            //残った曲間まで聴く
                            WorkOfPlayLength = WorkOfSkipEnd - WorkOfSkipStart;
                            if (WorkOfPlayLength < 0) { WorkOfPlayLength = 0; }
                            break;
                        // With LengthRandomMaxIsInf the exclusive upper bound is the span itself;
                        // min 30 and span 210 give lengths 30 to 209.
                        case LengthMode.RanDom:
                            try
                            {
                                // Random.Next excludes its upper bound, so the maximum is passed as
                                // LengthRandomMax + 1. If the bound is below the minimum an exception
                                // is thrown and the length falls back to 0.
                                WorkOfPlayLength = rand.Next(LengthRandomMin,
                                    LengthRandomMaxForEnd ? WorkOfSkipEnd - WorkOfSkipStart : LengthRandomMax + 1);
                            }
                            catch
                            {
                                WorkOfPlayLength = 0;
                            }
                            break;
                        case LengthMode.SetLength:
                            // FixedLength 30 gives 29, so with start 10 a FromStart excerpt ends
                            // at 39.
                            WorkOfPlayLength = FixedPlayLength - 1;
                            break;
                    }

                    //万が一、再生時間が残りより大きかったら短縮
                    if (WorkOfPlayLength > WorkOfSkipEnd - WorkOfSkipStart)
                    {
                        WorkOfPlayLength = WorkOfSkipEnd - WorkOfSkipStart;
                    }

                    switch (PlayPositionMode)
                    {
                        case PositionMode.FromStart:
                            WorkOfSkipEnd = WorkOfSkipStart + WorkOfPlayLength;
                            break;
                        case PositionMode.ToEnd:
                            // ToEnd anchors the excerpt to the end; length 29 and end 220 give
                            // start 191.
                            WorkOfSkipStart = WorkOfSkipEnd - WorkOfPlayLength;
                            break;
                        case PositionMode.RanDom:
                            try
                            {
                                // Next's upper bound is exclusive, so in the example the start
                                // falls in [10, 191); equal bounds return the lower one. If Next
                                // throws, start and end keep the values computed above.
                                WorkOfSkipStart = rand.Next(WorkOfSkipStart, WorkOfSkipEnd - WorkOfPlayLength);
                                WorkOfSkipEnd = WorkOfSkipStart + WorkOfPlayLength;
                            }
                            catch
                            {
                            }
                            break;
                    }

                    //万が一SkipEnd < SkipStartだったら
                    if (WorkOfSkipStart > WorkOfSkipEnd) { WorkOfSkipEnd = WorkOfSkipStart; }

                    _startOfIntroOfThisTrack = WorkOfSkipStart;
                    // End is set to the whole duration before the seek, so a concurrent poll
                    // reading the new position cannot compare it against the previous track's end.
                    // The real end is written after the seek.
                    _endOfIntroOfThisTrack = NowPlayingTrack.Value.Duration;
                    TargetPlayer.PlayingPosition = _startOfIntroOfThisTrack;
                    _endOfIntroOfThisTrack = WorkOfSkipEnd;
                    _thisTrackIsIntroMode = true;
                }
                else
                {
                    _endOfIntroOfThisTrack = NowPlayingTrack.Value.Duration;
                    _startOfIntroOfThisTrack = 0;
                    _thisTrackIsIntroMode = false;
                }
            }
            else
            {
                // The intro bounds and mode keep their last values when the player is not in the
                // MayBeChanged state.
                NowPlayingTrack = null;
            }
        }


        /// <summary>
        /// Drops the head-seek guard early, so the next SetIntroCondition applies an excerpt again.
        /// </summary>
        public void SeekingHeadCancel()
        {
            seekingHead = false;
        }

        Timer timer = new Timer();
        bool switchAllow = true;
        Stopwatch swForSeekingHead = new Stopwatch();

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (CurrentPlayerState == PlayerStatus.MayBeChanged)
            {
                bool lockFlg = false;
                try
                {
                    // Runs on timer threads; TryEnter drops a tick that overlaps one still
                    // running.
                    System.Threading.Monitor.TryEnter(PlayPositionWatchObj,ref lockFlg);

                    if (lockFlg)
                    {
                        //自分で再生したとき以外のとき用
                        int playerPlayingPosition = TargetPlayer.PlayingPosition;
                        //0だったらまだTrackTrat中
                        if (playerPlayingPosition != 0
                            || (swForSeekingHead.IsRunning && swForSeekingHead.ElapsedMilliseconds >= 1000))
                        {
                            // A nonzero position, or 1 s since ListenFromThisHead started the
                            // stopwatch, ends the head-seek guard.
                            seekingHead = false;
                            swForSeekingHead.Reset();
                        }

                        // Example: end 39 and position 40 trigger one skip. GoingNext and
                        // switchAllow then block repeats until the switch handler and
                        // switchedTimer reset them.
                        if (playerPlayingPosition > EndOfIntroOfThisTrack &&
                            Enabled && !GoingNext && TargetPlayer.PlayerIsNowPlaying && switchAllow)
                        {
                            GoingNext = true;
                            switchAllow = false;
                            GoingNextReturnTimer.Start();
                            TargetPlayer.PlayerGoNextTrack();

                        }
                    }

                }
                finally
                {
                    if (lockFlg)
                    { System.Threading.Monitor.Exit(PlayPositionWatchObj); }
                }
            }
        }
    }
}
