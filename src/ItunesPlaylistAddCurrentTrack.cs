/*
 * Keeps a list of top-level user playlist names from the iTunes library and adds the currently
 * playing track to a named playlist. When PlProcess reports a start, the handler subscribes to
 * OnDatabaseChangedEvent and calls RenewPlayList. RenewPlayList runs RenewListThread on a separate
 * lowest-priority thread, one at a time. That thread rebuilds the list under LockKey_PlayList,
 * swaps it into _playlist and raises PlayListRenewed. AddPlayingTrackToPlayList takes the same
 * lock, finds a matching playlist or creates one, and reports the outcome through AddTrackResult.
 * _continue and _disposed let the enumeration stop early on quit or dispose.
 */
using System;
using System.Collections.Generic;
using iTunesLib;
using System.Runtime.InteropServices;
using System.Threading;

namespace IntroTunes
{
    partial class ItunesPlaylistAddCurrentTrack : IDisposable
    {
        ItunesPlayerInstanceExclusionKey LockKey_PlayList;
        private ItunesControlCore Core;
        /// <summary>
        /// Holds the current renewal thread. RenewPlayList replaces it only after the previous one
        /// has finished.
        /// </summary>
        Thread getplthread;


        private ItunesProcessWatchAndControl PlProcess;
        #region プレイリストの取得

        /// <summary>
        /// OK means the track was added, either to an existing playlist or to a newly created one.
        /// DuplicatedInPlaylist is returned only when duplicates are refused and the track is
        /// already present. AddingError covers a failed version check and COM failures.
        /// </summary>
        public enum AddTrackResult
        {
            OK, DuplicatedInPlaylist, AddingError
        }
        /// <summary>
        /// Replaced wholesale by RenewListThread and never changed in place, so a list already
        /// returned by GetListOfPlayList is not altered by later renewals.
        /// </summary>
        List<String> _playlist = new List<String>();

        /// <summary>
        /// Cleared by Core.PlayerWillQuitSoon to stop the enumeration loop; RenewListThread sets it
        /// back to true each time it starts.
        /// </summary>
        Boolean _continue = true;

        private System.Timers.Timer timer = new System.Timers.Timer(200);

        
        /// <summary>
        /// プレイリスト情報が更新されたときに発生
        /// </summary>
        public event EventHandler PlayListRenewed;
        #endregion

        #region 初期化
        private Boolean _disposed = false;
        /// <summary>
        /// Core.PlayerWillQuitSoon stops enumeration, while PlProcess's start and quit events add
        /// and remove the database-change subscription.
        /// </summary>
        public ItunesPlaylistAddCurrentTrack(ItunesProcessWatchAndControl plProcess)
		{
            Core = ItunesPlayerInstanceControler.PlayerInstance;
            LockKey_PlayList = Core.GetLockKeyObject();
			PlProcess = plProcess;
            Core.PlayerWillQuitSoon+=
                new EventHandler(Core_PlayerWillQuitSoon);

            getplthread = new Thread(
                new ThreadStart(RenewListThread));
            PlProcess.PlayerStarted +=
                new EventHandler(PlProcess_PlayerStarted);
            PlProcess.PlayerWillQuitSoon+=
                new EventHandler(PlProcess_PlayerWillQuitSoon);
		}
        #endregion        

        /// <summary>
        /// Each argument is a 2-D array with one row per object. A row qualifies when its column 3
        /// is 0 and its column 1 is non-zero, and the first qualifying column-1 value is kept in
        /// pid. A second qualifying row returns without renewing; for example, deleted rows with
        /// column 1 equal to 5 and 7 cause no renewal. One qualifying deleted row renews the list
        /// and skips the changed rows.
        /// </summary>
        private void itunesClass_OnDatabaseChangedEvent(object deletedObjectIDs, object changedObjectIDs)
        {
            object[,] objs = null;
            Int32 pid = 0;
            if (deletedObjectIDs != null)
            {
                objs = (object[,])deletedObjectIDs;
                for (Int32 i = 0; i < objs.GetLength(0); i++)
                {
                    if ((Int32)objs[i, 3] == 0
                              && (Int32)objs[i, 1] != 0)
                    {
                        if (pid == 0)
                            pid = (Int32)objs[i, 1];
                        else if (pid != 0)
                            //同時に複数プレイリスト操作をすると乱れる
                            return;
                    }
                }
            }
            if (pid != 0)
            {
                RenewPlayList();
                return;
            }

            // A non-null changed array renews the list even when no row qualified. The only
            // exception is a second qualifying row, which returns early.
            if (changedObjectIDs != null)
            {
                objs = (object[,])changedObjectIDs;
                for (Int32 i = 0; i < objs.GetLength(0); i++)
                {
                    if ((Int32)objs[i, 3] == 0
                                    && (Int32)objs[i, 1] != 0)
                    {
                        if (pid == 0)
                            pid = (Int32)objs[i, 1];
                        else if (pid != 0)
                            //同時に複数プレイリスト操作をすると乱れる
                            return;
                    }
                }
                RenewPlayList();
            }
        }

        /// <summary>
        /// Stops RenewListThread after the playlist it is currently reading.
        /// </summary>
        void Core_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            this._continue = false;
        }

        /// <summary>
        /// プレイヤが起動したらデータベースの変更イベントを登録し、プレイリストの一覧を読み込む
        /// </summary>
        void PlProcess_PlayerStarted(object sender, EventArgs e)
        {
            // Mirrors the unsubscription in PlProcess_PlayerWillQuitSoon, so the handler is
            // attached only while the player runs.
            iTunesAppClass itunes = Core.ItunesClass;
            if (itunes != null)
            {
                itunes.OnDatabaseChangedEvent += itunesClass_OnDatabaseChangedEvent;
                RenewPlayList();
            }
        }

        void PlProcess_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            iTunesAppClass itunes = Core.ItunesClass;
            if (itunes != null)
            {
                itunes.OnDatabaseChangedEvent -= itunesClass_OnDatabaseChangedEvent;
            }
        }

        /// <summary>
        /// プレイリスト名の一覧を返す
        /// </summary>
        public List<string> GetListOfPlayList()
        {
                // Returns an empty list until the first renewal has finished.
                return _playlist;
        }

        private void RenewPlayList()
        {
            // A request made while a renewal is still running is dropped, not queued.
            if (this.getplthread == null || !this.getplthread.IsAlive)
            {
                getplthread = new Thread(
                    new ThreadStart(RenewListThread));
             
                this.getplthread.Priority = ThreadPriority.Lowest;
                this.getplthread.Start();
            }
        }

        private void RenewListThread()
        {
            List<string> list = new List<string>();
            // A failed version check returns without touching _playlist and without raising
            // PlayListRenewed.
            if (!PlProcess.PlayerVersionIsOk())
                return;
            this._continue = true;
            lock (this.LockKey_PlayList)
            {
                IITSource library = null;
                IITPlaylistCollection pColl = null;
                try
                {
                    library = Core.ItunesClass.LibrarySource;
                    pColl = library.Playlists;

                    // The COM collection is 1-based, so i runs from 1 to Count. The loop also ends
                    // as soon as the object is disposed or the player is about to quit.
                    for (Int32 i = 1; i <= pColl.Count && !this._disposed && _continue; i++)
                    {
                        IITUserPlaylist playlist = null;
                        IITUserPlaylist parent = null;
                        String name = null;
                        try
                        {
                            // An item that is not an IITUserPlaylist throws on the cast and is
                            // skipped by the empty catch, while finally still releases whatever
                            // was obtained.
                            playlist = (IITUserPlaylist)pColl[i];
                           parent = playlist.Parent;
                            name = playlist.Name;
                            // Only playlists that are not special, not smart and have no parent
                            // are listed. AddPlayingTrackToPlayList uses the same filter, so
                            // offered names are the ones it can find.
                            if (playlist.SpecialKind == ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone
                                && !playlist.Smart && parent == null)
                                list.Add(name);
                        }
                        catch { }
                        finally
                        {
                            if (playlist != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(playlist);
                                playlist = null;
                            }
                            if (parent != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(parent);
                                parent = null;
                            }
                        }
                    }
                }
                catch { }
                finally
                {

                    if (pColl != null)
                    {
                        Marshal.ReleaseComObject(pColl);
                        pColl = null;
                    }
                    if (library != null)
                    {
                        Marshal.ReleaseComObject(library);
                        library = null;
                    }
                }
                // Assigned even when enumeration threw or stopped early, so a shorter list can
                // replace the previous one.
                _playlist = list;
            }
            // Raised outside the lock on the renewal thread, so handlers run on that thread.
            if (PlayListRenewed != null)
                PlayListRenewed(this, new EventArgs());


        }


        /// <summary>
        /// 再生中トラックを、指定した名前のプレイリストに登録する
        /// </summary>
        /// <param name="PlayListName">プレイリスト名</param>
        /// <param name="notAllowDuplicate">重複登録を禁止する場合はtrue</param>
        /// <returns>トラック情報</returns>
       public Nullable<Trackinfo>  AddPlayingTrackToPlayList(string PlayListName, Boolean notAllowDuplicate, out AddTrackResult result)
        {
            IITUserPlaylist pl = null;

               object track = null;
            // The version check comes before the lock. Failing it returns AddingError and null
            // without any COM access.
            if (!this.PlProcess.PlayerVersionIsOk())
            {
                result = AddTrackResult.AddingError;
                return null;
            }

            lock (this.LockKey_PlayList)
            {
                
                IITSource library = null;
                IITPlaylistCollection pColl = null;
                    try
                    {
                        // The track is kept as object because AddTrack and
                        // GetITObjectPersistentIDs take it by ref.
                        track = Core.ItunesClass.CurrentTrack;
                        // Read before the search, so the returned info describes the track current
                        // at the start; it is null when nothing is playing.
                        Trackinfo? minfo = MusicInfoConvert.ToMusicinfo((IITTrack)track);
                        library = Core.ItunesClass.LibrarySource;
                        pColl = library.Playlists;
                        for (Int32 i = 1; i <= pColl.Count; i++)
                        {
                            IITUserPlaylist playlist = null;
                            IITUserPlaylist parent = null;
                            String name = null;


                            try
                            {
                                playlist = (IITUserPlaylist)pColl[i];
                                parent = playlist.Parent;
                                name = playlist.Name;
                                // CompareTo compares using the current culture, and the filter
                                // matches RenewListThread. The first matching playlist in
                                // collection order is used.
                                if (!playlist.Smart && parent == null
                                    && name.CompareTo(PlayListName) == 0
                                    && playlist.SpecialKind == ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone)
                                {
                                    // pl is set only for the matching playlist, so it never refers
                                    // to another item examined in the loop.
                                    pl = playlist;
                                    if (notAllowDuplicate && track != null && track is IITTrack)
                                    {
                                        int dbid;
                                        int trid;
                                        object obj = track;
                                        // The track's persistent IDs are looked up in the
                                        // playlist's Tracks. A hit returns DuplicatedInPlaylist
                                        // with minfo, and the track is not added.
                                        Core.ItunesClass.GetITObjectPersistentIDs(ref obj, out dbid, out trid);
                                        if (pl.Tracks.get_ItemByPersistentID(dbid, trid) != null)
                                        {
                                            result = AddTrackResult.DuplicatedInPlaylist;
                                            return minfo;
                                        }
                                    }
                                    try
                                    {
                                        pl.AddTrack(ref track);
                                    }
                                    catch
                                    {
                                        result = AddTrackResult.AddingError;
                                        return null;
                                    }
                                    finally
                                    {
                                        // The loops call ReleaseComObject until the count reaches
                                        // 0, fully releasing pl and track. Track is then null, so
                                        // the outer finally skips it.
                                        if (pl != null)
                                        {
                                            while (Marshal.ReleaseComObject(pl) != 0) ;
                                            // playlist is the same wrapper, released with pl.
                                            pl = playlist = null;
                                        }
                                        if (track != null)
                                        {
                                            while (Marshal.ReleaseComObject(track) != 0) ;
                                            track = null;
                                        }
                                        if (playlist != null)
                                        {
                                            Marshal.ReleaseComObject(playlist);
                                            playlist = null;
                                        }
                                        if (parent != null)
                                        {
                                            Marshal.ReleaseComObject(parent);
                                            parent = null;
                                        }
                                    }
                                    result = AddTrackResult.OK;
                                    return minfo;
                                }
                                // Non-matching playlists are released on each pass. An exception
                                // for one playlist lands in the empty catch and the search moves
                                // on.
                                Marshal.ReleaseComObject(playlist);
                                if (parent != null) Marshal.ReleaseComObject(parent);

                            }
                            catch { }
                        }

                        // Reached only when no playlist matched. For example, an absent name
                        // "Favorites" makes a new playlist with that name, which then receives the
                        // track.
                        pl = (IITUserPlaylist)Core.ItunesClass.CreatePlaylist(PlayListName);
                        pl.AddTrack(ref track);
                        result = AddTrackResult.OK;
                        return minfo;
                    }
                    catch
                    {
                        try
                        {
                            // The delete is attempted on the created playlist when adding to it
                            // fails; when creation fails pl is null and only throws into the empty
                            // catch.
                            pl.Delete();
                        }
                        catch { }
                        result = AddTrackResult.AddingError;
                        return null;
                    }
                    finally
                    {
                        // Runs after every return and catch above, releasing whatever COM wrappers
                        // are still held.
                        if (pl != null)
                        {
                            while (Marshal.ReleaseComObject(pl) != 0) ;
                            pl = null;
                        }
                        if (track != null)
                        {
                            while (Marshal.ReleaseComObject(track) != 0) ;
                            track = null;
                        }
                        if (pColl != null)
                        {
                            Marshal.ReleaseComObject(pColl);
                            pColl = null;
                        }
                        if (library != null)
                        {
                            Marshal.ReleaseComObject(library);
                            library = null;
                        }
                    }

            }

        }

        #region IDisposable メンバ

        /// <summary>
        /// Only sets _disposed, which stops the renewal loop at its next check; no COM objects or
        /// event subscriptions are released here.
        /// </summary>
        public void Dispose()
        {
            this._disposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Finalize
        ~ItunesPlaylistAddCurrentTrack()
        {
            // Calls Dispose from the finalizer, which only sets _disposed.
            Dispose();
        }
        #endregion
    }
}
