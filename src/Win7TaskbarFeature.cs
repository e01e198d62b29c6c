/*
 * Puts five thumbnail toolbar buttons (back, from start, play/pause, continue, next) on a window's
 * taskbar preview and reports clicks as a ThumbnailButton value through one event. Four Switch
 * methods restyle all buttons for a player state; each takes the lock, returns early when
 * switching is disabled or that look is already applied, records the new state, then sets
 * interactivity, normal or gray icons and the play/pause tooltip. If restyling throws, the state
 * drops to NotInitialized so the next Switch call reapplies everything. The constructor applies
 * the disabled look once and then turns AllowToSwitchButtonState off, so callers must set it true
 * before later switches take effect.
 */
using Microsoft.WindowsAPICodePack.Taskbar;
using System;

namespace IntroTunes
{
    /// <summary>
    /// pushed names the button clicked, or None when it was not recognized.
    /// </summary>
    internal delegate void ThumbnailButtonEventHandler(object sender, ThumbnailButton pushed);

    internal class Win7TaskbarFeature
    {
        /// <summary>
        /// Raised once per click on any of the five buttons, with this object as sender.
        /// </summary>
        public event ThumbnailButtonEventHandler ThumbnailButtonClicked;

        private IntPtr targetHandle;

        /// <summary>
        /// When false every Switch method returns without changing anything; the constructor leaves
        /// it false.
        /// </summary>
        public bool AllowToSwitchButtonState { get; set; }
        /// <summary>
        /// Serializes the four Switch methods so nowState and the button properties change
        /// together; the click handler does not take it.
        /// </summary>
        private object lockKey = new object();

        /// <summary>
        /// All five buttons share thumbnailButton_Click, which tells them apart by reference.
        /// </summary>
        private ThumbnailToolBarButton ttBack;
        private ThumbnailToolBarButton ttFull;
        private ThumbnailToolBarButton ttPlayPause;
        private ThumbnailToolBarButton ttContinue;
        private ThumbnailToolBarButton ttNext;

        public Win7TaskbarFeature(IntPtr windowHandle)
        {
            this.AllowToSwitchButtonState = true;

            this.targetHandle = windowHandle;

            // Starts with the normal, non-gray icon; the Switch call at the end of the constructor
            // replaces it.
            this.ttBack = new ThumbnailToolBarButton(
                StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Back), "前へ");
            this.ttBack.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbnailButton_Click);

            this.ttFull = new ThumbnailToolBarButton(
                StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.FullPlay), "曲の最初から");
            this.ttFull.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbnailButton_Click);

            this.ttPlayPause = new ThumbnailToolBarButton(
                StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Play), "再生");
            this.ttPlayPause.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbnailButton_Click);

            this.ttContinue = new ThumbnailToolBarButton(
                StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.ListenContinue), "続きを聴く");
            this.ttContinue.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbnailButton_Click);

            this.ttNext = new ThumbnailToolBarButton(
                StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Next), "次へ");
            this.ttNext.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbnailButton_Click);

            // Matches none of the target states, so the first Switch call is not skipped by its
            // same-state check.
            this.nowState = ThumbnailButtonState.NotInitialized;

            // On unsupported systems the buttons are built but never shown, and Switch calls still
            // restyle them.
            if (TaskbarManager.IsPlatformSupported)
            {
                // The argument order sets the left-to-right order on the toolbar, which differs
                // from the ThumbnailButton enum order.
                TaskbarManager.Instance.ThumbnailToolBars.AddButtons(windowHandle, this.ttBack, ttFull, ttPlayPause, ttContinue, ttNext);
            }

            // Applies the all-disabled look while switching is still allowed, then turns switching
            // off until a caller re-enables it.
            this.SwitchButtonPlayerCantControl();
            this.AllowToSwitchButtonState = false;
        }

        /// <summary>
        /// Last look applied; the Switch methods read and write it only under lockKey.
        /// </summary>
        private ThumbnailButtonState nowState;

        /// <summary>
        /// Disables all five buttons with gray icons, the play/pause one showing the grayed player
        /// icon.
        /// </summary>
        public void SwitchButtonPlayerCantControl()
        {
            lock (lockKey)
            {
                // A second call for the current look returns at once without rebuilding any icons.
                if (this.AllowToSwitchButtonState == false || this.nowState == ThumbnailButtonState.CantControl)
                {
                    return;
                }

                try
                {
                    // State is recorded before the buttons change; if any setter throws, the catch
                    // sets NotInitialized so a partly applied look is redone on the next call.
                    this.nowState = ThumbnailButtonState.CantControl;

                    this.ttBack.IsInteractive = false;
                    this.ttBack.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.Back);

                    this.ttContinue.IsInteractive = false;
                    this.ttContinue.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.ListenContinue);

                    this.ttFull.IsInteractive = false;
                    this.ttFull.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.FullPlay);

                    this.ttNext.IsInteractive = false;
                    this.ttNext.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.Next);

                    this.ttPlayPause.IsInteractive = false;
                    this.ttPlayPause.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.PlayerIcon);
                    this.ttPlayPause.Tooltip = "起動";
                }
                catch
                {
                    this.nowState = ThumbnailButtonState.NotInitialized;
                }
            }
        }

        /// <summary>
        /// Player not started: the other four buttons gray out exactly as in the CantControl look.
        /// </summary>
        public void SwitchButtonPlayerNotStarted()
        {
            lock (lockKey)
            {
                if (this.AllowToSwitchButtonState == false || this.nowState == ThumbnailButtonState.NotStarted)
                {
                    return;
                }

                try
                {
                    this.nowState = ThumbnailButtonState.NotStarted;

                    this.ttBack.IsInteractive = false;
                    this.ttBack.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.Back);

                    this.ttContinue.IsInteractive = false;
                    this.ttContinue.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.ListenContinue);

                    this.ttFull.IsInteractive = false;
                    this.ttFull.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.FullPlay);

                    this.ttNext.IsInteractive = false;
                    this.ttNext.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeGrayIconFromIcon(IconsAndBitmapsCache.Next);

                    // Only this button differs from CantControl: it stays clickable and shows the
                    // player icon in colour.
                    this.ttPlayPause.IsInteractive = true;
                    this.ttPlayPause.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.PlayerIcon);
                    this.ttPlayPause.Tooltip = "起動";
                }
                catch
                {
                    this.nowState = ThumbnailButtonState.NotInitialized;
                }
            }
        }

        /// <summary>
        /// Paused: all buttons are clickable and play/pause shows the Play icon with the 再生
        /// tooltip.
        /// </summary>
        public void SwitchButtonPlayerButtonPauseState()
        {
            lock (lockKey)
            {
                if (this.AllowToSwitchButtonState == false || this.nowState == ThumbnailButtonState.Pausing)
                {
                    return;
                }

                try
                {
                    this.nowState = ThumbnailButtonState.Pausing;

                    this.ttBack.IsInteractive = true;
                    this.ttBack.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Back);

                    this.ttContinue.IsInteractive = true;
                    this.ttContinue.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.ListenContinue);

                    this.ttFull.IsInteractive = true;
                    this.ttFull.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.FullPlay);

                    this.ttNext.IsInteractive = true;
                    this.ttNext.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Next);

                    this.ttPlayPause.IsInteractive = true;
                    this.ttPlayPause.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Play);
                    this.ttPlayPause.Tooltip = "再生";
                }
                catch
                {
                    this.nowState = ThumbnailButtonState.NotInitialized;
                }
            }
        }

        /// <summary>
        /// Playing: same as the paused look except play/pause shows the Pause icon with the 一時停止
        /// tooltip.
        /// </summary>
        public void SwitchButtonPlayerButtonPlayState()
        {
            lock (lockKey)
            {
                if (this.AllowToSwitchButtonState == false || this.nowState == ThumbnailButtonState.Playing)
                {
                    return;
                }

                try
                {
                    this.nowState = ThumbnailButtonState.Playing;

                    this.ttBack.IsInteractive = true;
                    this.ttBack.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Back);

                    this.ttContinue.IsInteractive = true;
                    this.ttContinue.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.ListenContinue);

                    this.ttFull.IsInteractive = true;
                    this.ttFull.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.FullPlay);

                    this.ttNext.IsInteractive = true;
                    this.ttNext.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Next);

                    this.ttPlayPause.IsInteractive = true;
                    this.ttPlayPause.Icon = StaticParameters.ConvertIconsAndImages.GetSingleSizeIconFromIcon(IconsAndBitmapsCache.Pause);
                    this.ttPlayPause.Tooltip = "一時停止";
                }
                catch
                {
                    this.nowState = ThumbnailButtonState.NotInitialized;
                }
            }
        }



        /// <summary>
        /// Translates a Windows API Code Pack click into a ThumbnailButton value and raises
        /// ThumbnailButtonClicked.
        /// </summary>
        private void thumbnailButton_Click(object sender, ThumbnailButtonClickedEventArgs e)
        {
            // With no subscribers nothing is mapped or raised.
            if (this.ThumbnailButtonClicked == null) { return; }
            // Stays None if the clicked button is none of the five fields.
            ThumbnailButton button = ThumbnailButton.None;

            if (e.ThumbnailButton == this.ttBack) { button = ThumbnailButton.BackButton; }
            else if (e.ThumbnailButton == this.ttContinue) { button = ThumbnailButton.ContinueListeningButton; }
            else if (e.ThumbnailButton == this.ttFull) { button = ThumbnailButton.FullPlayButton; }
            else if (e.ThumbnailButton == this.ttNext) { button = ThumbnailButton.NextButton; }
            else if (e.ThumbnailButton == this.ttPlayPause) { button = ThumbnailButton.PlayPauseButton; }

            // Subscribers run synchronously inside this click callback.
            this.ThumbnailButtonClicked(this, button);
        }
    }
}
