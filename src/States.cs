/*
 * Shared enums and interfaces between the main program and player wrappers: playback control with
 * change events, process start and quit, playlist adding and fade volume scaling, plus values for
 * taskbar thumbnail buttons and their states, fade direction, length and start-position modes, and
 * OS kind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IntroTunes
{
    public enum PlayerStatus
    {
        OK,
        /// <summary>
        /// MayBeChanged is an alias of OK with the same value 0, so the two cannot be told apart at
        /// run time and ToString may give either name.
        /// </summary>
        MayBeChanged = OK,
        ProcessIsNotStarted,
        VersionIsNotSupported,
        PlayerIsNotInstalled
    }

    public interface IPlayerControl
    {
        /// <summary>
        /// Nullable, so an implementation can report having no volume value instead of a number.
        /// </summary>
        int? PlayerVolume { get; set; }
        event EventHandler PlayerVolumeChanged;

        void PlayerGoNextTrack();
        void PlayerGoBackTrack();
        void PlayerPlay();
        void PlayerPause();

        event EventHandler PlayingTrackSwitched;
        Trackinfo? InfoOfPlayingTrack { get; }

        int PlayingPosition { get; set; }
        bool PlayerIsNowPlaying { get; }

        event EventHandler PlayerStateMayBeSwitched;
    }

    interface IPlayerControlExtended1 : IPlayerControl
    {
        TrackState? StateOfPlayingTrack { get; }
    }

    interface ISeeked
    {
        event EventHandler Seeked;
    }

    interface IPlayerProcessControl
    {
        void PlayerQuit();
        void PlayerStart();
        bool PlayerVersionIsOk();
        event EventHandler PlayerWillQuitSoon;
        event EventHandler PlayerStarted;
        bool PlayerExists { get; }
        bool PlayerRunning { get; }
        string PlaterVersionErrorMessage { get; }
        Icon PlayerIcon { get; }
    }

    public interface IPlaylistAdd
    {
        List<string> GetListOfPlayList();
        void AddPlayingTrackToPlayList(string PlayListName);
    }

    interface IVolumeMultipleSetter
    {
        double FadingVolumeMultiple { get; set; }
    }

    /// <summary>
    /// Win7TaskbarFeature maps a clicked thumbnail button to one of these; None means the clicked
    /// button matched none of its five.
    /// </summary>
    enum ThumbnailButton
    {
        None,
        BackButton,
        NextButton,
        FullPlayButton,
        ContinueListeningButton,
        PlayPauseButton
    }

    /// <summary>
    /// The look Win7TaskbarFeature last applied to its buttons; NotInitialized marks no look yet or
    /// a failed one, so the next switch reapplies everything.
    /// </summary>
    enum ThumbnailButtonState
    {
        NotInitialized,
        CantControl,
        NotStarted,
        Pausing,
        Playing
    }

    internal enum DirectionOfFade
    {
        ToUp, ToDown
    }

    /// <summary>
    /// トラックの再生に対する、多様性を保つための概念です。
    /// </summary>
    public enum LengthMode
    {
        NotSet,
        SetLength,
        RanDom,
    }

    public enum PositionMode
    {
        /// <summary>
        /// この値が指定されたとき、再生開始位置は0秒と解釈されます。
        /// </summary>
        FromStart,
        /// <summary>
        /// この値が指定されたとき、再生開始位置は0秒～簡易トラック情報に含まれる曲の長さの間から、ランダムに選出されます。
        /// </summary>
        RanDom,
        /// <summary>
        /// この値が指定されたとき、再生開始位置は0秒～簡易トラック情報に含まれる曲の長さ-ユーザーが決定する秒数の間から、選出されます。
        /// </summary>
        ToEnd,
    }

    enum OsType
    {
        UnChecked,
        UnKnown,
        OlderWinNt,
        WinXpX64,
        WinVistaOrLater
    }
}
