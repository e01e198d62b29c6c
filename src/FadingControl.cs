/*
 * Fades the player's volume around intro playback by scaling it through
 * IVolumeMultipleSetter.FadingVolumeMultiple. A 50 ms poll starts a fade-down thread when the
 * playing position enters the last FadeOutTime before IntroControler's intro end. A track switch
 * instead cancels any fade and starts a fade-in. Each fade runs on its own thread, stepping the
 * multiplier on every 47 ms TimerThread tick along CurvedMultiple's curve. FadingCancel clears
 * _allowContinueFade, joins the thread, then optionally restores the multiplier to 1.
 */
using System;
using System.Timers;
using System.Threading;

namespace IntroTunes
{
    class FadingControl : IDisposable
    {
        IVolumeMultipleSetter CalledFrom;
        VolumeControler volCtrl;
        CrossFadePalam FadeThreadRunPalam;
        TimerThread threadtimer;
        Thread FadeThread;
        private System.Timers.Timer checktimer;
        object checktimerKey = new object();
        /// <summary>Disposeされた後にフェードアウトスレッドに入れ込みを認めるかどうか</summary>
        bool ProtectFadingThreadFromDeadLock = false;
        IntroControler IntroCTRL;
        private IPlayerControl Player;
        private IPlayerProcessControl PlProcess;
        Trackinfo? TargetTrack;
        int PlayerPlayingPosition;
        System.Timers.Timer fadingFinishTimelagTimer;
        /// <summary>
        /// True from the moment a fade thread starts until 500 ms after it ends, so NowFading also
        /// covers that tail.
        /// </summary>
        bool fadingNow = false;
        bool trackSwitched;
        /// <summary>
        /// True only while Player_PlayerWillQuitSoon runs; it forces FadingCancel to write 1 even
        /// when the multiplier already reads 1.
        /// </summary>
        bool returnVolumeWhenPlayerEnd = false;
        Trackinfo? NowPlay_ForCheckSkip;

        private const int fadeFinishTimeLag = 500;

        public FadingControl(IVolumeMultipleSetter TargetClass, IntroControler target,IPlayerControl player,
            IPlayerProcessControl pplayer)
        {
            CalledFrom = TargetClass;
            IntroCTRL = target;
            Player = player;
            PlProcess = pplayer;
            pplayer.PlayerWillQuitSoon += new EventHandler(Player_PlayerWillQuitSoon);
            pplayer.PlayerStarted += new EventHandler(pplayer_PlayerStarted);
            Player.PlayingTrackSwitched += new EventHandler(Player_PlayingTrackSwitched);

            checktimer = new System.Timers.Timer();
            checktimer.Interval = 50;
            checktimer.AutoReset = true;
            checktimer.Elapsed += new ElapsedEventHandler(checktimer_Elapsed);

            fadingFinishTimelagTimer = new System.Timers.Timer(fadeFinishTimeLag);
            fadingFinishTimelagTimer.AutoReset = false;
            fadingFinishTimelagTimer.Elapsed += new ElapsedEventHandler(fadingFinishTimelagTimer_Elapsed);

            // Null when the setter is not a VolumeControler; CurvedMultiple then uses a fixed
            // curve base of 30.
            volCtrl = CalledFrom as VolumeControler;

            checktimer.Enabled = true;
        }

        void pplayer_PlayerStarted(object sender, EventArgs e)
        {
            ProtectFadingThreadFromDeadLock = false;
        }

        void fadingFinishTimelagTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            fadingNow = false;
        }

        private object fadingCancelSyncObj = new object();

        void Player_PlayingTrackSwitched(object sender, EventArgs e)
        {
            if (IntroCTRL.CurrentPlayerState == PlayerStatus.MayBeChanged)
            {
                trackSwitched = true;
                // Volume is reset to 1 only when no fade-in will follow. Otherwise the fade-in
                // below sets the multiplier to 0 itself, so the player never jumps to full volume
                // first.
                FadingCancel(!Enabled || !Player.PlayerIsNowPlaying);
                //フェードイン
                if (Enabled && Player.PlayerIsNowPlaying && IntroCTRL.Enabled)
                {
                    DoFade(DirectionOfFade.ToUp,FadeInTime);
                }
            }
        }

        void Player_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            try
            {
                // Set around the cancel so the player is sent multiplier 1 before it quits, even
                // if the stored value is already 1. The finally block clears it on any exit.
                returnVolumeWhenPlayerEnd = true;
                FadingCancel(true);
            }
            finally
            {
                returnVolumeWhenPlayerEnd = false;
            }
        }

        void checktimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            PlayerStatus playerStatus = IntroCTRL.CurrentPlayerState;
            // Other statuses skip the tick; the state getter re-probes the player only in these
            // two.
            if (playerStatus != PlayerStatus.MayBeChanged && playerStatus != PlayerStatus.ProcessIsNotStarted)
            {
                return;
            }
            bool lockFlg = false;

            try
            {
                // TryEnter does not block, so a tick that overlaps one still running is dropped
                // instead of waiting on a pool thread.
                System.Threading.Monitor.TryEnter(checktimerKey,ref lockFlg);
                
                if (lockFlg)
                {
                    #region checktimerの処理
                    int thisPlayerPlayingPosition = Player.PlayingPosition;

                    Trackinfo? thisNowPlay = Player.InfoOfPlayingTrack;

                    if (IntroCTRL.ThisTrackIsIntroMode)
                    {
                        // The fade-out window is position in (end − FadeOutTime, end]. Example:
                        // intro end 60 and FadeOutTime 5 let positions 56 to 60 start a fade.
                        if (Enabled && Player.PlayingPosition > IntroCTRL.EndOfIntroOfThisTrack - FadeOutTime &&
                        Player.PlayingPosition <= IntroCTRL.EndOfIntroOfThisTrack &&
                        IntroCTRL.ThisTrackIsIntroMode && Enabled)
                        {
                            // A fade-down starts only when no thread is alive or the live one is
                            // not a fade-down, so the window does not restart the fade on every 50
                            // ms tick.
                            if
                            (
                                FadeThreadRunPalam.Direction != DirectionOfFade.ToDown ||
                                !FadeThreadIsActive
                            )
                            {
                                if (Player.PlayerIsNowPlaying)
                                {
                                    FadingCancel(true);
                                    TargetTrack = Player.InfoOfPlayingTrack;
                                    // Fade length is the rest of the intro plus one; position 57
                                    // with end 60 gives a time of 4.
                                    DoFade
                                        (DirectionOfFade.ToDown, IntroCTRL.EndOfIntroOfThisTrack - Player.PlayingPosition + 1);
                                }
                            }
                        }

                        // A position that moved backwards, or forward by more than 1 since the
                        // last tick, counts as a seek. While a fade-down is set and no track
                        // switch happened, the fade is cancelled and the volume restored.
                        if (
                            (PlayerPlayingPosition > thisPlayerPlayingPosition ||
                            thisPlayerPlayingPosition > PlayerPlayingPosition + 1)
                            && (FadeThreadRunPalam.Direction == DirectionOfFade.ToDown
                            && !trackSwitched) //プレイヤーのポジションに不都合が生じた時はフェードアウトを取り消す
                            )
                        {
                            FadingCancel(!trackSwitched);
                        }
                    }
                    else
                    {
                        // Outside intro mode any running fade, a fade-in included, is stopped and
                        // the multiplier reset on each tick.
                        FadingCancel(true);　//無効
                    }
                    // Snapshots for the next tick's jump check. Clearing trackSwitched here means
                    // a switch shields only one comparison.
                    NowPlay_ForCheckSkip = thisNowPlay;
                    trackSwitched = false;
                    PlayerPlayingPosition = thisPlayerPlayingPosition;
                    
                    #endregion

                }
            }
            finally
            {
                if (lockFlg)
                {
                System.Threading.Monitor.Exit(checktimerKey); }
            }
        }

        private int FadeInTime
        {
            get { return IntroCTRL.Config.FadeInTime; }
        }

        private int FadeOutTime
        {
            get { return IntroCTRL.Config.FadeOutTime; }
        }

        private bool Enabled
        {
            get { return IntroCTRL.Config.FadingEnabled; }
        }

        public void DoFade(DirectionOfFade direction, int time)
        {
            // A call while a fade thread is alive is ignored; checktimer_Elapsed calls
            // FadingCancel before asking for a new fade.
            if (!FadeThreadIsActive)
            {
                FadeThreadRunPalam = new CrossFadePalam();
                _allowContinueFade = true;

                switch (direction)
                {
                    case DirectionOfFade.ToUp:
                        FadeThreadRunPalam.Direction = DirectionOfFade.ToUp;
                        break;
                    case DirectionOfFade.ToDown:
                        FadeThreadRunPalam.Direction = DirectionOfFade.ToDown;
                        break;
                }

                // A time of 0 makes the step 0.05 / 0, which is infinity for a double, so the
                // thread reaches its end value in a single step.
                if (time < 0) { FadeThreadRunPalam.time = 0; }
                else { FadeThreadRunPalam.time = time; }

                FadeThread = new Thread(new ParameterizedThreadStart(FadingThreadMethod));
                // A fresh 47 ms ticker is made for each fade, and each fade step waits for one of
                // its ticks.
                threadtimer = new TimerThread(47);
                FadeThread.Priority = ThreadPriority.Highest;
                FadeThread.Start(FadeThreadRunPalam);
            }
        }

        public bool NowFading
        {
            get
            {
                return (FadeThreadIsActive || fadingNow);
            }
        }

        private bool FadeThreadIsActive
        {
            get
            {
                if (FadeThread != null && FadeThread.IsAlive)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private bool _allowContinueFade = true;

        public void FadingCancel(bool ReturnVolume)
        {
            lock (fadingCancelSyncObj)
            {
                if (FadeThreadIsActive)
                {
                    _allowContinueFade = false;
                    // Blocks until the thread sees the cleared flag. A finished fade-down sits in
                    // its wait loop and checks the flag every 50 ms, so this returns within about
                    // one sleep.
                    FadeThread.Join();
            
                    _allowContinueFade = true;
                }
            }

            if (ReturnVolume)
            {
                if (CalledFrom.FadingVolumeMultiple != 1 || returnVolumeWhenPlayerEnd)
                {
                    CalledFrom.FadingVolumeMultiple = 1;
                }
            }
        }

        /// <summary>
        /// DoFadeによって呼ばれるフェードのメイン処理
        /// </summary>
        /// <param name="o">フェードの方向と時間を含む引数</param>
        private void FadingThreadMethod(object o)
        {
            fadingNow = true;
            try
            {
                if (_allowContinueFade)
                {
                    CrossFadePalam palam;

                    palam = (CrossFadePalam)o;

                    double value;
                    double timecut;

                    // With the 47 ms tick, a time of 3 gives a step of 0.05 / 3 ≈ 0.0167, so the
                    // fade takes 60 ticks, about 2.8 s.
                    timecut = 0.05D / palam.time;

                    threadtimer.Start();

                    switch (palam.Direction)
                    {
                        case DirectionOfFade.ToDown:
                            value = 1;
                            while (value > 0 && _allowContinueFade && !ProtectFadingThreadFromDeadLock)
                            {
                                value -= timecut;
                                if (value < 0)
                                {
                                    value = 0;
                                }
                                CalledFrom.FadingVolumeMultiple = CurvedMultiple(value);
                                threadtimer.Join();
                            }
                            //キャンセルされるまで待機
                            while (_allowContinueFade)
                            {
                                // Once at 0 the thread holds the volume down until FadingCancel
                                // clears the flag or Dispose sets the protection flag; NowFading
                                // stays true until then.
                                if (ProtectFadingThreadFromDeadLock)
                                {
                                    return;
                                }
                                else
                                {
                                    Thread.Sleep(50);
                                }
                            }
                            break;
                        default: //フェードイン
                            CalledFrom.FadingVolumeMultiple = 0;
                            value = 0;
                            while (value < 1 && _allowContinueFade && !ProtectFadingThreadFromDeadLock)
                            {
                                threadtimer.Join();
                                value += timecut;
                                if (value > 1)
                                {
                                    value = 1;
                                }
                                CalledFrom.FadingVolumeMultiple = CurvedMultiple(value);
                            }
                            break;
                    }
                }
            }
            finally
            {
                // Runs on every exit path, a cancelled or disposed fade included, so fadingNow
                // clears 500 ms later.
                fadingFinishTimelagTimer.Start();
            }
        }

        /// <summary>フェード時間をカーブに合わせた値に設定する。</summary>
        /// <param name="linearValue">直線的な値</param>
        /// <returns>曲線に合わせた値</returns>
        private double CurvedMultiple(double linearValue)
        {
            // Uses the curve (b^x − 1)/(b − 1), which maps 0 to 0 and 1 to 1. The base grows with
            // the stored volume: volume 100 gives base 30, and x = 0.5 then gives (5.48 − 1)/29 ≈
            // 0.154. Volume 0 gives base 2, and x = 0.5 then gives 0.414.
            double curveBase;
                if (volCtrl != null)
                {
                    curveBase = 0.28 * volCtrl.Volume + 2;
                }
                else
                    curveBase = 30;
                return (Math.Pow(curveBase,linearValue) - 1) / (curveBase - 1);
        }

        private struct CrossFadePalam
        {
            public int time;
            public DirectionOfFade Direction;
        }

        public void Dispose()
        {
            // The flag stays set until the player's PlayerStarted event, so a fade thread started
            // before then leaves its loops at once.
            ProtectFadingThreadFromDeadLock = true;
            FadingCancel(true);
        }

        ~FadingControl()
        {
            Dispose();
        }
    }
}
