// Stand-in for the player's COM type library (the interop assembly of iTunesLib). The player is a
// host program reached only through COM, and there is no COM under Mono, so this holds the type
// library's declarations alone, with just the members IntroTunes calls. iTunesAppClass is declared
// as a COM interop class: creating it without the player's COM server fails, as it does on a
// machine where the player is not installed. Nothing here plays anything.
using System;
using System.Runtime.InteropServices;

namespace iTunesLib
{
    /// <summary>
    /// This stub names only the stopped and playing states; the iTunes library also defines
    /// fast-forward and rewind, which have no name here.
    /// </summary>
    public enum ITPlayerState
    {
        ITPlayerStateStopped,
        ITPlayerStatePlaying
    }

    /// <summary>
    /// Only None is declared here, whereas the iTunes library defines further kinds such as the
    /// folder and podcast playlists.
    /// </summary>
    public enum ITUserPlaylistSpecialKind
    {
        ITUserPlaylistSpecialKindNone
    }

    public enum ITRatingKind
    {
        ITRatingKindUser,
        ITRatingKindComputed
    }

    public enum ITCOMDisabledReason
    {
        ITCOMDisabledReasonOther,
        ITCOMDisabledReasonDialog,
        ITCOMDisabledReasonQuitting
    }

    public interface IITTrack
    {
        string Album { get; }
        string Artist { get; }
        int Duration { get; }
        string Name { get; }
        int TrackNumber { get; }
        DateTime PlayedDate { get; }
        int PlayedCount { get; }
        int Rating { get; set; }
        int trackID { get; }
    }

    public interface IITFileOrCDTrack : IITTrack
    {
        ITRatingKind ratingKind { get; }
    }

    public interface IITTrackCollection
    {
        IITTrack get_ItemByPersistentID(int highID, int lowID);
    }

    public interface IITPlaylist
    {
        string Name { get; }
        IITTrackCollection Tracks { get; }
        void Delete();
    }

    public interface IITUserPlaylist : IITPlaylist
    {
        IITUserPlaylist Parent { get; }
        bool Smart { get; }
        ITUserPlaylistSpecialKind SpecialKind { get; }
        IITTrack AddTrack(ref object iTrackToAdd);
    }

    public interface IITPlaylistCollection
    {
        int Count { get; }
        IITPlaylist this[int index] { get; }
    }

    public interface IITSource
    {
        IITPlaylistCollection Playlists { get; }
    }

    public delegate void _IiTunesEvents_OnPlayerPlayEventEventHandler(object iTrack);
    public delegate void _IiTunesEvents_OnPlayerStopEventEventHandler(object iTrack);
    public delegate void _IiTunesEvents_OnSoundVolumeChangedEventEventHandler(int newVolume);
    public delegate void _IiTunesEvents_OnDatabaseChangedEventEventHandler(object deletedObjectIDs, object changedObjectIDs);
    public delegate void _IiTunesEvents_OnQuittingEventEventHandler();
    public delegate void _IiTunesEvents_OnAboutToPromptUserToQuitEventEventHandler();
    public delegate void _IiTunesEvents_OnCOMCallsEnabledEventEventHandler();
    public delegate void _IiTunesEvents_OnCOMCallsDisabledEventEventHandler(ITCOMDisabledReason reason);

    [ComImport]
    [Guid("DA4F92EC-5E17-4656-9E21-0CC2DCD4AC32")]
    [ClassInterface(ClassInterfaceType.None)]
    public class iTunesAppClass
    {
        public virtual extern bool CheckVersion(int majorVersion, int minorVersion);
        public virtual extern IITPlaylist CreatePlaylist(string playlistName);
        public virtual extern void GetITObjectPersistentIDs(ref object iObject, out int highID, out int lowID);
        public virtual extern void NextTrack();
        public virtual extern void Pause();
        public virtual extern void Play();
        public virtual extern void PreviousTrack();
        public virtual extern void Quit();

        public virtual extern IITTrack CurrentTrack { get; }
        public virtual extern IITSource LibrarySource { get; }
        public virtual extern int PlayerPosition { get; set; }
        public virtual extern ITPlayerState PlayerState { get; }
        public virtual extern int SoundVolume { get; set; }
        public virtual extern bool SoundVolumeControlEnabled { get; }

        public virtual extern event _IiTunesEvents_OnPlayerPlayEventEventHandler OnPlayerPlayEvent;
        public virtual extern event _IiTunesEvents_OnPlayerStopEventEventHandler OnPlayerStopEvent;
        public virtual extern event _IiTunesEvents_OnSoundVolumeChangedEventEventHandler OnSoundVolumeChangedEvent;
        public virtual extern event _IiTunesEvents_OnDatabaseChangedEventEventHandler OnDatabaseChangedEvent;
        public virtual extern event _IiTunesEvents_OnQuittingEventEventHandler OnQuittingEvent;
        public virtual extern event _IiTunesEvents_OnAboutToPromptUserToQuitEventEventHandler OnAboutToPromptUserToQuitEvent;
        public virtual extern event _IiTunesEvents_OnCOMCallsEnabledEventEventHandler OnCOMCallsEnabledEvent;
        public virtual extern event _IiTunesEvents_OnCOMCallsDisabledEventEventHandler OnCOMCallsDisabledEvent;
    }
}
