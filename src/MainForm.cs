/*
 * Main window of an intro-playback front end for an external player. The constructor wires a chain
 * of controllers around one shared process controller. A 90 ms UI timer polls the player, moves
 * the seek bar and time labels on every tick, and rebuilds the track-info labels and buttons only
 * when the displayed status category changes or a refresh has been requested through
 * demandedTrackSwitchForForm. Settings live on introCTRL.Config: they are loaded on Load, updated
 * as windows move and menus toggle, and saved on FormClosed. The grouping and setting windows are
 * owned child forms, created lazily and reopened at their saved positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Globalization;

namespace IntroTunes
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Order matters. Controls must exist before their images are set, PLProcessCtrl must exist
        /// before every controller that takes it, and VolCTRL must exist before fadeCTRL.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();



            // Reading Handle forces creation of the window handle, so the taskbar helper gets a
            // real window this early.
            W7Taskbar = new Win7TaskbarFeature(this.Handle);


            PLProcessCtrl = new ItunesProcessWatchAndControl();

            IconsAndBitmapsCache.RegisterPlayerIcon(PLProcessCtrl.PlayerIcon);

            // The cast cannot fail because PLProcessCtrl was just assigned this concrete type; the
            // same holds for the casts below.
            PLCtrl = new ItunesPlayerControler((ItunesProcessWatchAndControl)PLProcessCtrl);
            // `as` gives null if the controller lacks the extended interface; the rebuild then
            // leaves the play-history labels untouched.
            PLCtrl1 = PLCtrl as IPlayerControlExtended1;
            introCTRL = new IntroControler(PLCtrl, PLProcessCtrl);
            // The handler only sets a flag, so the label rebuild happens on the next timer tick,
            // on the UI thread.
            introCTRL.MusicPlayingInfoAndStateRefleshed += new EventHandler(introCTRL_MusicPlayingInfoAndStateRefleshed);
            this.Icon = Properties.Resources.IconIntroTunes5;

            VolCTRL = new VolumeControler(introCTRL, PLCtrl, PLProcessCtrl);

            fadeCTRL = new FadingControl(VolCTRL, introCTRL, PLCtrl, PLProcessCtrl);
            // VolCTRL and fadeCTRL refer to each other, so this back-link can only be set once
            // both exist.
            VolCTRL.FadingControlInstance = fadeCTRL;

            Pladd = new ItunesPlaylistAddCurrentTrack((ItunesProcessWatchAndControl)PLProcessCtrl);

            iRateControl = new ItunesRateControl((ItunesProcessWatchAndControl)PLProcessCtrl);

            // 90 ms gives about eleven status refreshes per second.
            timer.Interval = 90;

            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = true;


            VolCTRL.PlayerVolumeChanged += new EventHandler(VolCTRL_PlayerVolumeChanged);

            // Config.xml is the main file and Config.tmp the temporary one; both sit in the
            // settings directory.
            dataSave = new Calrero.IO.DataSaveLoad<Config>(configFileName, temporaryConfigFileName);


            PLProcessCtrl.PlayerStarted += new EventHandler(PLProcessCtrl_PlayerStarted);
            // Each icon is converted once and the same bitmap is shared by the menu item and the
            // button through chained assignment.
            前へBToolStripMenuItem.Image = buttonBackTrack.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.Back);
            次へNToolStripMenuItem.Image = buttonNextTrack.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.Next);
            続きを聴くLToolStripMenuItem.Image = buttonContinueListening.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.ListenContinue);
            曲の最初からRToolStripMenuItem.Image = buttonFullPlay.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.FullPlay);

            // Thumbnail toolbar clicks are routed into the same handlers as the on-form buttons.
            W7Taskbar.ThumbnailButtonClicked += W7Taskbar_ThumbnailButtonClicked;

            // Forces a full rebuild on the first tick, even though the status equals the initial
            // LastState of NotPlaying.
            demandedTrackSwitchForForm = true;

            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Drives the taskbar thumbnail buttons; its button states are only switched after
        /// AllowToSwitchButtonState is set in SetLoadThumbnailToolbar.
        /// </summary>
        Win7TaskbarFeature W7Taskbar;

        ItunesRateControl iRateControl;

        /// <summary>
        /// Null until first shown, and disposed after it closes, which is why callers test both
        /// null and IsDisposed.
        /// </summary>
        FormMusicGrouping formPL;

        FormSetting formSetting;

        IPlayerProcessControl PLProcessCtrl;

        IPlayerControl PLCtrl;

        IPlayerControlExtended1 PLCtrl1;

        IntroControler introCTRL;

        VolumeControler VolCTRL;

        FadingControl fadeCTRL;

        ItunesPlaylistAddCurrentTrack Pladd;

        /// <summary>
        /// Copy of the last track info that the rebuild displayed.
        /// </summary>
        Trackinfo MusicInfobuf;

        /// <summary>
        /// Calls each handler with EventArgs.Empty; unknown button values are ignored.
        /// </summary>
        private void W7Taskbar_ThumbnailButtonClicked(object sender, ThumbnailButton pushed)
        {
            switch (pushed)
            {
                case ThumbnailButton.BackButton:
                    buttonBackTrack_Click(sender, EventArgs.Empty);
                    break;
                case ThumbnailButton.ContinueListeningButton:
                    buttonContinueListening_Click(sender, EventArgs.Empty);
                    break;
                case ThumbnailButton.FullPlayButton:
                    buttonFullPlay_Click(sender, EventArgs.Empty);
                    break;
                case ThumbnailButton.NextButton:
                    buttonNextTrack_Click(sender, EventArgs.Empty);
                    break;
                case ThumbnailButton.PlayPauseButton:
                    buttonPlayPause_Click(sender, EventArgs.Empty);
                    break;
                default:
                    break;
            }
        }

        void introCTRL_MusicPlayingInfoAndStateRefleshed(object sender, EventArgs e)
        {
            demandedTrackSwitchForForm = true;
        }



        private void PLProcessCtrl_PlayerStarted(object sender, EventArgs e)
        {
        }

        private void Application_Idle(object sender, EventArgs e)
        {
        }

        private void formSetting_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void formPL_VisibleChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Proxy over the config value; reads give null while there is no controller or config, and
        /// writes are dropped in that case.
        /// </summary>
        private string PlayListNameToAdd
        {
            get
            {
                if (introCTRL != null && introCTRL.Config != null)
                    return introCTRL.Config.PlaylistToAdd;
                return null;
            }
            set
            {
                if (introCTRL != null && introCTRL.Config != null)
                    introCTRL.Config.PlaylistToAdd = value;
            }
        }

        /// <summary>
        /// Reads false while no config is present, so a missing config never enables the duplicate
        /// check.
        /// </summary>
        private bool DontAddDuplicateMusicInPlaylist
        {
            get
            {
                return introCTRL != null && introCTRL.Config != null && introCTRL.Config.DontAddDuplicateMusicInPlaylist;
            }
            set
            {
                if (introCTRL != null && introCTRL.Config != null)
                    introCTRL.Config.DontAddDuplicateMusicInPlaylist = value;
            }
        }



        /// <summary>
        /// The flag is set before anything else so that the window reopens on next start (see
        /// Form1_Shown). An open, undisposed window is only activated, never duplicated.
        /// </summary>
        private void ShowFormPL()
        {
            introCTRL.Config.ShowPanelOfPlayList = true;
            if (formPL == null || formPL.IsDisposed)
            {
                formPL = new FormMusicGrouping(this, Pladd, iRateControl, PLCtrl, PLProcessCtrl, introCTRL);
                formPL.FormClosed += new FormClosedEventHandler(formPL_FormClosed);
                formPL.SelectedPlaylistChangedEvent += formPL_SelectedPlaylistChangedEvent;
                formPL.LocationChanged += formPL_LocationChanged;
                formPL.SelectedPlayList = PlayListNameToAdd;
                formPL.DontAddDuplicateMusicInPlaylist = DontAddDuplicateMusicInPlaylist;
                // As an owned form it follows the main window when minimized or closed.
                this.AddOwnedForm(formPL);
                // A non-empty saved size marks that a location was recorded, because
                // formPL_LocationChanged always writes both together; otherwise the window opens
                // just below the main window.
                if (!introCTRL.Config.SizeOfPlayListPanel.IsEmpty)
                {
                    formPL.Location = introCTRL.Config.LocationOfPlayListPanel;
                }
                else
                {
                    formPL.Location = new Point(this.Left, this.Bottom);
                }
                formPL.Show();
                // TopMost is applied after Show so the child matches an always-on-top main window.
                if (TopMost)
                {
                    formPL.TopMost = true;
                }
            }
            else
            {
                formPL.Activate();
            }
        }

        /// <summary>
        /// Records the position only in Normal state, so minimized or maximized placements never
        /// overwrite the saved one.
        /// </summary>
        private void formPL_LocationChanged(object sender, EventArgs e)
        {
            if (formPL.WindowState == FormWindowState.Normal)
            {
                introCTRL.Config.LocationOfPlayListPanel = formPL.Location;
                introCTRL.Config.SizeOfPlayListPanel = formPL.Size;
            }
        }

        void formPL_SelectedPlaylistChangedEvent(object sender, EventArgs e)
        {
            PlayListNameToAdd = formPL.SelectedPlayList;
        }


        /// <summary>
        /// Copies the child's choices back into config. Only a user close clears the reopen flag,
        /// so closing because the owner closes keeps it open for next start.
        /// </summary>
        void formPL_FormClosed(object sender, FormClosedEventArgs e)
        {
            PlayListNameToAdd = formPL.SelectedPlayList;
            DontAddDuplicateMusicInPlaylist = formPL.DontAddDuplicateMusicInPlaylist;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                introCTRL.Config.ShowPanelOfPlayList = false;
            }

        }

        /// <summary>
        /// Same pattern as ShowFormPL, but the default spot is to the right of the main window and
        /// the dialog also gets the shared dataSave instance.
        /// </summary>
        private void ShowFormSetting()
        {
            introCTRL.Config.ShowPanelOfSetIntroCondition = true;
            if (formSetting == null || formSetting.IsDisposed)
            {
                formSetting = new FormSetting(this, introCTRL, dataSave);
                formSetting.FormClosed += new FormClosedEventHandler(formSetting_FormClosed);
                formSetting.LocationChanged += formSetting_LocationChanged;
                formSetting.SelectedTab = introCTRL.Config.OpeningTabPage;
                this.AddOwnedForm(formSetting);
                if (!introCTRL.Config.SizeOfSettingPanel.IsEmpty)
                {
                    formSetting.Location = introCTRL.Config.LocationOfSettingPanel;
                }
                else
                {
                    formSetting.Location = new Point(this.Right, this.Top);
                }
                formSetting.Show();
                if (TopMost)
                {
                    formSetting.TopMost = true;
                }
            }
            else
            {
                formSetting.Activate();
            }
        }

        /// <summary>
        /// Same Normal-only rule as formPL_LocationChanged.
        /// </summary>
        private void formSetting_LocationChanged(object sender, EventArgs e)
        {
            if (formSetting.WindowState == FormWindowState.Normal)
            {
                introCTRL.Config.LocationOfSettingPanel = formSetting.Location;
                introCTRL.Config.SizeOfSettingPanel = formSetting.Size;
            }
        }

        private void formSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                introCTRL.Config.ShowPanelOfSetIntroCondition = false;
            }
        }
        private void SystemEvents_SessionEnding(
            object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
        }

        /// <summary>
        /// BeginInvoke posts the slider update to the UI thread without blocking the caller; the
        /// empty catch covers BeginInvoke failing, for example when the window handle is already
        /// gone.
        /// </summary>
        private void VolCTRL_PlayerVolumeChanged(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>  trackBarVolume.Value = VolCTRL.Volume));
            }
            catch
            {
            }
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
        }

        private void introTN_ItunesQuitted(object sender, EventArgs e)
        {
        }

        #region indicator methods

        private void timer_Tick(object sender, EventArgs e)
        {
            RenewAlwaysRefleshForm();
        }
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The display categories whose change triggers a full relabel in RenewAlwaysRefleshForm.
        /// </summary>
        enum ShowingMessage { NotInstalled, VersionError, ProcessNotStarted, NotPlaying, TrackInfo };
        /// <summary>
        /// Runs on every tick. Only the seek bar and the two time labels are updated each time; the
        /// rest is rebuilt through RenewMusicTrackSwitchedForm when needed.
        /// </summary>
        private void RenewAlwaysRefleshForm()
        {
            ShowingMessage status;
            Trackinfo? InfoState = PLCtrl.InfoOfPlayingTrack;
            PlayerStatus playerStatus = introCTRL.CurrentPlayerState;

            if (InfoState != null && playerStatus == PlayerStatus.OK)
            {
                status = ShowingMessage.TrackInfo;

                TimeSpan start = TimeSpan.FromSeconds(introCTRL.StartOfIntroOfThisTrack);
                // Example: an intro end of 89 s becomes 90 s and is shown as 1:30.
                TimeSpan end = TimeSpan.FromSeconds(introCTRL.EndOfIntroOfThisTrack + 1);//FFシークの実装の都合で時間計算して誤差が出るため秒未満を切り上げ

                try
                {
                    // Maximum is set before Minimum, so a new range never leaves Minimum above the
                    // old Maximum. ProgressBar.Value throws when the position lies outside
                    // [Minimum, Maximum], for example before the intro starts; the catch then
                    // leaves the bar as it was.
                    progressBarSeek.Maximum = introCTRL.EndOfIntroOfThisTrack;
                    progressBarSeek.Minimum =
                        introCTRL.StartOfIntroOfThisTrack;
                    progressBarSeek.Value = PLCtrl.PlayingPosition;
                }
                catch
                {

                }
                // Hours appear from 60 minutes on. Example: 75 s shows "1:15" and 3600 s shows
                // "1:00:00".
                labelDstart.Text = string.Format(start.TotalMinutes >= 60 ? "{0}:{1:D2}:{2:D2}" : "{1}:{2:D2}", (int)start.TotalHours, start.Minutes, start.Seconds);
                labelDend.Text = string.Format(end.TotalMinutes >= 60 ? "{0}:{1:D2}:{2:D2}" : "{1}:{2:D2}", (int)end.TotalHours, end.Minutes, end.Seconds);
            }
            else
            {
                // Only reached when there is no track info or the state is not OK. OK with no
                // track means NotPlaying, and any status not listed falls through default into
                // ProcessNotStarted.
                switch (playerStatus)
                {
                    case PlayerStatus.VersionIsNotSupported:
                        status = ShowingMessage.VersionError;
                        break;
                    case PlayerStatus.PlayerIsNotInstalled:
                        status = ShowingMessage.NotInstalled;
                        break;
                    case PlayerStatus.OK:
                        status = ShowingMessage.NotPlaying;
                        break;
                    default:
                    case PlayerStatus.ProcessIsNotStarted:
                        status = ShowingMessage.ProcessNotStarted;
                        break;
                }
            }
            // The flag is cleared before the rebuild, so a request raised while the rebuild runs
            // stays set and triggers another rebuild on the next tick.
            if (LastState != status || demandedTrackSwitchForForm)
            {
                demandedTrackSwitchForForm = false;
                RenewMusicTrackSwitchedForm();

            }
            // Stored after the comparison, so each tick compares against the previous tick's
            // category.
            LastState = status;

        }
        ShowingMessage LastState = ShowingMessage.NotPlaying;

        /// <summary>
        /// Set by the constructor, the intro controller's refresh event and the thumbnail timer;
        /// cleared only by the timer tick.
        /// </summary>
        bool demandedTrackSwitchForForm;


        /// <summary>
        /// Rebuilds the text labels, the play/pause caption and image, the enabled state of the
        /// transport controls and the taskbar button states from a fresh read of the player. It is
        /// called from the tick and from RenewFormPanelShowing.
        /// </summary>
        private void RenewMusicTrackSwitchedForm()
        {

            Trackinfo? InfoState = PLCtrl.InfoOfPlayingTrack;
            PlayerStatus playerStatus = introCTRL.CurrentPlayerState;

            if (InfoState != null && playerStatus == PlayerStatus.OK)
            {
                MusicInfobuf = InfoState.Value;

                labelMusicInfoAlbum.Text = MusicInfobuf.Album;
                labelMusicInfoTrack.Text = MusicInfobuf.Title;
                // Track number 0 counts as absent and blanks the label; 7 shows "7:".
                labelMusicInfoTrackNo.Text = MusicInfobuf.TrackNumber == 0 ? null : MusicInfobuf.TrackNumber + ":";
                labelMusicInfoArtist.Text = MusicInfobuf.Artist;

                {
                    // When the extended interface or the track state is missing, the history
                    // labels keep their previous text.
                    var trackState = PLCtrl1!=null? PLCtrl1.StateOfPlayingTrack : null;
                    if (trackState != null)
                    {
                        DateTime todayStart = DateTime.Now.Date;
                        // Measured from the start of tomorrow. Played today at 10:00 gives 14 h,
                        // so Days is 0 and "今日" is shown; played yesterday at 23:00 gives 25 h, so
                        // Days is 1 and "1日前" is shown; a time at or after tomorrow gives no
                        // suffix.
                        TimeSpan dateDiff = todayStart.AddDays(1) -// ひとまず切っておいた日付で計算
                            trackState.Value.LastPlayed;
                        // The OLE Automation zero date counts as never played and leaves the value
                        // empty; otherwise the time uses the ja-JP general format.
                        labelLastPlay.Text = "最終再生: " +
                            (trackState.Value.LastPlayed != DateTime.FromOADate(0) ?
                            trackState.Value.LastPlayed.ToString("G", //general
 new CultureInfo("ja-JP"))
                        + (dateDiff <= TimeSpan.Zero ? "" : " (" + (dateDiff.Days > 0 ?
                            dateDiff.Days + "日前" : "今日") + ")")
                            : "");
                        int playCount = trackState.Value.PlayCount;
                        // A play count of 0 is shown as blank rather than "0".
                        labelPlayCount.Text = "再生回数: " + (playCount != 0 ? playCount.ToString() : "");
                    }
                }
                // "by" appears only when the artist label is non-empty.
                labelBy.Text = labelMusicInfoArtist.Text == null || labelMusicInfoArtist.Text.CompareTo("") == 0 ?
                    "" : "by";
            }
            else
            {
                // Each non-track status fills the three info labels with a message. When the track
                // panel is hidden, the message is copied into the history labels so it stays
                // visible; otherwise those labels fall back to their bare captions.
                if (playerStatus == PlayerStatus.VersionIsNotSupported)
                {
                    labelMusicInfoAlbum.Text = "iTunesバージョンエラー";
                    labelMusicInfoTrack.Text = "このソフトを終了してから";
                    labelMusicInfoArtist.Text = "iTunesを最新版にしてください";
                    if (!panelTrackInfo.Visible)
                    {
                        labelLastPlay.Text = "このソフトを終了してから";
                        labelPlayCount.Text = "iTunesを最新版にしてください";
                    }
                    else
                    {
                        labelLastPlay.Text = "最終再生: ";
                        labelPlayCount.Text = "再生回数: ";
                    }

                    buttonPlayPause.Enabled = false;
                    一時停止PToolStripMenuItem.Enabled = false;
                    // The play/pause control is disabled here and shows the player icon.
                    buttonPlayPause.Image = 一時停止PToolStripMenuItem.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.PlayerIcon);
                    W7Taskbar.SwitchButtonPlayerCantControl();
                }
                else if (playerStatus == PlayerStatus.PlayerIsNotInstalled)
                {
                    labelMusicInfoAlbum.Text = "iTunes認識エラー";
                    labelMusicInfoTrack.Text = "このソフトを終了してから";
                    labelMusicInfoArtist.Text = "iTunesをインストールしてください";
                    if (!panelTrackInfo.Visible)
                    {
                        labelLastPlay.Text = "このソフトを終了してから";
                        labelPlayCount.Text = "iTunesをインストールしてください";
                    }
                    else
                    {
                        labelLastPlay.Text = "最終再生: ";
                        labelPlayCount.Text = "再生回数: ";
                    }

                    buttonPlayPause.Enabled = false;
                    一時停止PToolStripMenuItem.Enabled = false;
                    buttonPlayPause.Image = 一時停止PToolStripMenuItem.Image = StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.PlayerIcon);
                    W7Taskbar.SwitchButtonPlayerCantControl();
                }
                else if (playerStatus == PlayerStatus.OK)
                {
                    labelMusicInfoAlbum.Text = "再生中の曲はありません";
                    labelMusicInfoTrack.Text = "";
                    labelMusicInfoArtist.Text = "";
                    if (!panelTrackInfo.Visible)
                    {
                        labelLastPlay.Text = "再生中の曲はありません";
                        labelPlayCount.Text = "";
                    }
                    else
                    {
                        labelLastPlay.Text = "最終再生: ";
                        labelPlayCount.Text = "再生回数: ";
                    }

                    // With the player up but nothing playing, play/pause stays enabled so playback
                    // can be started.
                    buttonPlayPause.Enabled = true;
                    一時停止PToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // Play/pause stays enabled here because PlayPauseButtonClicked starts the
                    // player process when it is not running.
                    labelMusicInfoAlbum.Text = "iTunesを起動してください";
                    labelMusicInfoTrack.Text = "下の起動ボタンで起動できます";
                    labelMusicInfoArtist.Text = "";
                    if (!panelTrackInfo.Visible)
                    {
                        labelLastPlay.Text = "iTunesを起動してください";
                        labelPlayCount.Text = "下の起動ボタンで起動できます";
                    }
                    else
                    {
                        labelLastPlay.Text = "最終再生: ";
                        labelPlayCount.Text = "再生回数: ";
                    }

                    buttonPlayPause.Enabled = true;
                    一時停止PToolStripMenuItem.Enabled = true;
                    W7Taskbar.SwitchButtonPlayerNotStarted();
                }
                labelMusicInfoTrackNo.Text = "";
                labelBy.Text = "";
            }
            bool running = PLProcessCtrl.PlayerRunning;

            // When the player is not running or its version is unsupported, the button reads as a
            // start action and the other transport controls are disabled. Otherwise the caption
            // names the action a click would take: pause while playing, play while paused.
            if (!running || playerStatus == PlayerStatus.VersionIsNotSupported)
            {
                一時停止PToolStripMenuItem.Text = buttonPlayPause.Text = "起動(&P)";
                ControlButtonEnabled(false);
                一時停止PToolStripMenuItem.Image = buttonPlayPause.Image =
                    StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.PlayerIcon);
            }
            else
            {
                ControlButtonEnabled(true);
                if (PLCtrl.PlayerIsNowPlaying)
                {
                    一時停止PToolStripMenuItem.Text = buttonPlayPause.Text = "一時停止(&P)";
                    一時停止PToolStripMenuItem.Image = buttonPlayPause.Image =
                        StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.Pause);

                    W7Taskbar.SwitchButtonPlayerButtonPlayState();
                }
                else
                {
                    一時停止PToolStripMenuItem.Text = buttonPlayPause.Text = "再生(&P)";
                    一時停止PToolStripMenuItem.Image = buttonPlayPause.Image =
                        StaticParameters.ConvertIconsAndImages.GetBitmapFromIcon(IconsAndBitmapsCache.Play);

                    W7Taskbar.SwitchButtonPlayerButtonPauseState();
                }
            }
            PlayerExistingLastState = running;
        }

        bool PlayerExistingLastState = true;

        /// <summary>
        /// The back button's Enabled state stands for the whole group, so every write is skipped
        /// when it already matches; the group must therefore be toggled only through this method.
        /// </summary>
        private void ControlButtonEnabled(bool Enabled)
        {
            if (buttonBackTrack.Enabled != Enabled)
            {
                buttonBackTrack.Enabled = Enabled;
                前へBToolStripMenuItem.Enabled = Enabled;
                buttonNextTrack.Enabled = Enabled;
                次へNToolStripMenuItem.Enabled = Enabled;
                buttonContinueListening.Enabled = Enabled;
                続きを聴くLToolStripMenuItem.Enabled = Enabled;
                buttonFullPlay.Enabled = Enabled;
                曲の最初からRToolStripMenuItem.Enabled = Enabled;
                trackBarVolume.Enabled = Enabled;
                音量DOWNDToolStripMenuItem.Enabled = Enabled;
                音量UPUToolStripMenuItem.Enabled = Enabled;
            }
        }

        /// <summary>
        /// Mirrors the checkbox into the intro controller's on/off switch.
        /// </summary>
        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnabled.Checked)
            {
                introCTRL.Enabled = true;
            }
            else
            {
                introCTRL.Enabled = false;
            }
        }
        #endregion

        #region program config I/O
        string configFileName = Path.Combine(StaticParameters.DirectoryToSaveConfig, "Config.xml");
        string temporaryConfigFileName = Path.Combine(StaticParameters.DirectoryToSaveConfig, "Config.tmp");
        XmlSerializer serializer = new XmlSerializer(typeof(Config));
        /// <summary>
        /// Uses Monitor.Enter with a ref flag, so Exit runs only if the lock was actually taken;
        /// saves are serialized against any other code that locks the same dataSave instance. The
        /// settings directory is created first, and any error is swallowed, so a failed save is
        /// silent.
        /// </summary>
        private void SaveConfig()
        {

            Calrero.IO.DataSaveLoad<Config> loader = this.dataSave;
            bool lockIsTaken = false;
            try
            {
                Monitor.Enter(loader, ref lockIsTaken);
                if (lockIsTaken)
                {
                    StaticParameters.CreateSettingDirectory();
                    loader.Save(introCTRL.Config);
                }
            }
            catch
            {

            }
            finally
            {
                if (lockIsTaken) Monitor.Exit(loader);
            }

        }

        /// <summary>
        /// Falls back to a default Config when the file is missing or loading throws. The checker
        /// then runs on the result and the values are applied to the form.
        /// </summary>
        private void LoadConfig()
        {

            if (File.Exists(configFileName))
            {
                try
                {
                    introCTRL.Config = dataSave.Load();
                }
                catch
                {
                    introCTRL.Config = new Config();
                }
            }
            else
            {
                introCTRL.Config = new Config();
            }
            ConfigChecker.CheckConfig(introCTRL.Config);
            SetInitPalam(introCTRL.Config);
        }
        /// <summary>
        /// Applies the menu checks, panel visibility and always-on-top state. Location is restored
        /// only when a size was saved; it passes through GetBetterWindowRectangle with the current
        /// window size, and the saved size itself is not applied.
        /// </summary>
        private void SetInitPalam(Config Palam)
        {
            常に手前に表示AToolStripMenuItem.Checked = introCTRL.Config.AlwaysFront;
            曲の情報IToolStripMenuItem.Checked = introCTRL.Config.ShowTrackInfo;
            過去の再生PToolStripMenuItem.Checked = introCTRL.Config.ShowPastPlayInfo;
            RenewFormPanelShowing();

            RenewFormTopMost();
            if (!Palam.SizeOfMainWindow.IsEmpty)
            {
                this.StartPosition = FormStartPosition.Manual;
                var x = introCTRL.Config.LocationOfMainWindow.X;
                var y = introCTRL.Config.LocationOfMainWindow.Y;
                Rectangle rect =
                    Calrero.Forms.BetterWindowRectangleCalculate.GetBetterWindowRectangle(
                        new Rectangle(x,y,Width,Height));
                this.Location = rect.Location;
            }
        }
        #endregion
        #region event procs
        /// <summary>
        /// Writes the actual location and size back right after loading, so config holds real
        /// values even if the window never moves.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LoadConfig();
            introCTRL.Config.LocationOfMainWindow = Location;

            introCTRL.Config.SizeOfMainWindow = Size;
        }

        /// <summary>
        /// The slider always moves, but the player volume changes only while its state is OK.
        /// </summary>
        private void trackBarVolume_Scroll(object sender, EventArgs e)
        {
            if (introCTRL.CurrentPlayerState == PlayerStatus.OK)
            {
                VolCTRL.Volume = trackBarVolume.Value;
            }
        }


        private void buttonFullPlay_Click(object sender, EventArgs e)
        {

            introCTRL.ListenFromThisHead();
        }



        /// <summary>
        /// Cancels any pending head seek of the intro controller before switching tracks.
        /// </summary>
        private void buttonNextTrack_Click(object sender, System.EventArgs e)
        {
            if (introCTRL != null)
                introCTRL.SeekingHeadCancel();
            PLCtrl.PlayerGoNextTrack();
        }

        private void buttonBackTrack_Click(object sender, System.EventArgs e)
        {
            if (introCTRL != null)
                introCTRL.SeekingHeadCancel();
            PLCtrl.PlayerGoBackTrack();
        }

        private void buttonContinueListening_Click(object sender, EventArgs e)
        {
            introCTRL.ContinueListeningThisTrack();
        }

        private void buttonPlayPause_Click(object sender, EventArgs e)
        {
            PlayPauseButtonClicked();
        }

        /// <summary>
        /// Three cases: player not running starts it, playing pauses it, anything else resumes
        /// play.
        /// </summary>
        private void PlayPauseButtonClicked()
        {
            if (PLProcessCtrl.PlayerRunning)
            {
                if (PLCtrl.PlayerIsNowPlaying)
                {
                    PLCtrl.PlayerPause();
                }
                else
                {
                    PLCtrl.PlayerPlay();
                }
            }
            else
            {
                PLProcessCtrl.PlayerStart();
            }
        }

        /// <summary>
        /// Applies AlwaysFront to each child window that still exists, then to the main window.
        /// </summary>
        private void RenewFormTopMost()
        {
            if (formPL != null && !formPL.IsDisposed)
                formPL.TopMost =
                    introCTRL.Config.AlwaysFront;
            if (formSetting != null && !formSetting.IsDisposed)
                formSetting.TopMost =
                    introCTRL.Config.AlwaysFront;
            TopMost = introCTRL.Config.AlwaysFront;
        }



        private void buttonAbout_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void ShowAbout()
        {
            // The using block disposes the dialog once the modal ShowDialog returns.
            using (AboutBox about = new AboutBox())
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// Maps the click X onto the intro range. Example: Minimum 30, Maximum 90, Width 301 gives
        /// a divisor of 300, so X=150 seeks to 30 + (int)(60 × 0.5) = 60 and X=300 seeks to 90.
        /// Decimal division keeps the fraction from truncating to 0.
        /// </summary>
        private void progressBarSeek_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (PLProcessCtrl.PlayerVersionIsOk())
                {
                    int barLength = progressBarSeek.Maximum - progressBarSeek.Minimum;
                    PLCtrl.PlayingPosition = progressBarSeek.Minimum + (int)
                        (barLength *
                        ((decimal)e.X / (progressBarSeek.Width - 1)));
                }
            }
        }
        /// <summary>
        /// Taskbar switching is stopped first so no button-state changes happen during teardown.
        /// The grouping window's checkbox value is captured before saving, and the controllers and
        /// the shared player instance are disposed only after the save.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            W7Taskbar.AllowToSwitchButtonState = false;
            if (formPL != null && !formPL.IsDisposed)
                DontAddDuplicateMusicInPlaylist = formPL.DontAddDuplicateMusicInPlaylist;
            SaveConfig();
            fadeCTRL.Dispose();
            Pladd.Dispose();
            ItunesPlayerInstanceControler.PlayerInstance.Dispose();

        }

        private void Form1_Activated(object sender, EventArgs e)
        {
        }


        private void Form1_Deactivate(object sender, EventArgs e)
        {

        }
        #endregion

        private void Form1_Shown(object sender, EventArgs e)
        {
            // A one-shot 500 ms timer (AutoReset is false). Its Elapsed handler runs off the UI
            // thread, so it only sets flags and the next UI tick does the work.
            System.Timers.Timer thumbnailToolbarLoadTimer = new System.Timers.Timer(500) { AutoReset = false };
            thumbnailToolbarLoadTimer.Elapsed += SetLoadThumbnailToolbar;

            thumbnailToolbarLoadTimer.Start();
            // Reopens each child window that was open when the program last closed.
            if (introCTRL.Config.ShowPanelOfPlayList)
                ShowFormPL();
            if (introCTRL.Config.ShowPanelOfSetIntroCondition)
                ShowFormSetting();
        }
        Calrero.IO.DataSaveLoad<Config> dataSave;


        /// <summary>
        /// Enables taskbar button switching and requests a rebuild, so the next tick pushes the
        /// current player state to the thumbnail buttons.
        /// </summary>
        private void SetLoadThumbnailToolbar(object sender, ElapsedEventArgs e)
        {
            W7Taskbar.AllowToSwitchButtonState = true;
            demandedTrackSwitchForForm = true;
        }

        /// <summary>
        /// The null test covers Move firing before the controllers exist; position is recorded only
        /// in Normal state.
        /// </summary>
        private void Form1_Move(object sender, EventArgs e)
        {
            if (introCTRL != null)
                if (WindowState == FormWindowState.Normal)
                {
                    introCTRL.Config.LocationOfMainWindow = Location;
                    introCTRL.Config.SizeOfMainWindow = Size;
                }
        }

        #region Menu Strip events

        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        /// <summary>
        /// With CheckOnClick, Checked has already toggled when Click runs, so the handler reads the
        /// new value; the same holds for the two panel menu items below.
        /// </summary>
        private void 常に手前に表示AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            introCTRL.Config.AlwaysFront = 常に手前に表示AToolStripMenuItem.Checked;
            RenewFormTopMost();
        }

        private void 設定画面OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFormSetting();
        }

        private void 曲の分類GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFormPL();
        }

        private void 曲の情報IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            introCTRL.Config.ShowTrackInfo = 曲の情報IToolStripMenuItem.Checked;

            RenewFormPanelShowing();
        }

        private void 過去の再生PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            introCTRL.Config.ShowPastPlayInfo = 過去の再生PToolStripMenuItem.Checked;

            RenewFormPanelShowing();
        }

        /// <summary>
        /// The panels are docked to the top, so hiding one slides panelControl up, and the client
        /// height is trimmed to its bottom. With the designer layout, both panels shown gives 256,
        /// track info hidden gives 208, and both hidden gives 173. The relabel afterwards moves
        /// status messages into whichever labels are visible.
        /// </summary>
        private void RenewFormPanelShowing()
        {
            panelPastPlay.Visible = introCTRL.Config.ShowPastPlayInfo;
            panelTrackInfo.Visible = introCTRL.Config.ShowTrackInfo;
            ClientSize = new Size(ClientSize.Width, panelControl.Bottom);
            RenewMusicTrackSwitchedForm();
        }
        #endregion

        private void 一時停止PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlayPauseButtonClicked();
        }

        /// <summary>
        /// Calls the player directly, without the SeekingHeadCancel step that the button handler
        /// takes.
        /// </summary>
        private void 前へVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PLCtrl.PlayerGoBackTrack();
        }

        private void 次へNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PLCtrl.PlayerGoNextTrack();
        }

        private void 曲の最初からBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            introCTRL.ListenFromThisHead();
        }

        private void 続きを聴くLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            introCTRL.ContinueListeningThisTrack();
        }


        /// <summary>
        /// Steps by volumeUpDownMenuSwitchCount and clamps at Maximum: 50 becomes 55 and 97 becomes
        /// 100. Setting Value from code does not raise Scroll, so the volume is pushed to the
        /// player here explicitly.
        /// </summary>
        private void 音量UPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            trackBarVolume.Value = trackBarVolume.Value >= trackBarVolume.Maximum - volumeUpDownMenuSwitchCount ?
                trackBarVolume.Maximum : trackBarVolume.Value + volumeUpDownMenuSwitchCount;
            if (introCTRL.CurrentPlayerState == PlayerStatus.OK)
            {
                VolCTRL.Volume = trackBarVolume.Value;
            }
        }

        /// <summary>
        /// Clamps at Minimum: 50 becomes 45 and 3 becomes 0; the volume is pushed explicitly for
        /// the same reason as above.
        /// </summary>
        private void 音量DOWNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            trackBarVolume.Value = trackBarVolume.Value <= volumeUpDownMenuSwitchCount + trackBarVolume.Minimum ?
                trackBarVolume.Minimum : trackBarVolume.Value - volumeUpDownMenuSwitchCount;
            if (introCTRL.CurrentPlayerState == PlayerStatus.OK)
            {
                VolCTRL.Volume = trackBarVolume.Value;
            }
        }

        /// <summary>
        /// Volume step used by the menu and shortcut volume commands.
        /// </summary>
        int volumeUpDownMenuSwitchCount = 5;

        private void buttonShowIntroSetting_Click(object sender, EventArgs e)
        {
            ShowFormSetting();
        }

        private void buttonShowMusicGrouping_Click(object sender, EventArgs e)
        {
            ShowFormPL();
        }
    }
}
