/*
 * Reads and sets the rating of the currently playing track through COM, and relays library changes
 * as MusicDatabaseRenewed. The OnDatabaseChangedEvent subscription is made when PlProcess reports
 * a start, followed by one immediate call so listeners refresh right away. It is removed on either
 * the Core or the PlProcess quit notification. Rating access goes through EnableRating, then locks
 * rateCtrlExclusion, fetches CurrentTrack again and releases it in finally.
 */
using System;
using iTunesLib;
using System.Runtime.InteropServices;


namespace IntroTunes
{
    partial class ItunesRateControl
    {
        #region 初期化
        public ItunesRateControl(ItunesProcessWatchAndControl plProcess)
        {
            Core = ItunesPlayerInstanceControler.PlayerInstance;
            this.PlProcess = plProcess;

            Core.PlayerWillQuitSoon +=
                new EventHandler(Core_PlayerWillQuitSoon);
            PlProcess.PlayerStarted +=
                new EventHandler(PlProcess_PlayerStarted);
            PlProcess.PlayerWillQuitSoon +=
                new EventHandler(PlProcess_PlayerWillQuitSoon);

            rateCtrlExclusion = Core.GetLockKeyObject();
        }
        #region Core and PlProcess
        private ItunesControlCore Core;
        private ItunesProcessWatchAndControl PlProcess;
        #endregion

        /// <summary>
        /// プレイヤが起動したらデータベースの変更イベントを登録し、レーティングの表示を更新させる
        /// </summary>
        void PlProcess_PlayerStarted(object sender, EventArgs e)
        {
            iTunesAppClass itunes = Core.ItunesClass;
            if (itunes != null)
            {
                itunes.OnDatabaseChangedEvent += itunesClass_OnDatabaseChangedEvent;
                // Called once with nulls so MusicDatabaseRenewed fires right after start without
                // waiting for a database change.
                itunesClass_OnDatabaseChangedEvent(null, null);
            }
        }

        void Core_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            iTunesAppClass itunes = Core.ItunesClass;
            if (itunes != null)
            {
                itunes.OnDatabaseChangedEvent -= itunesClass_OnDatabaseChangedEvent;
            }
        }

        void PlProcess_PlayerWillQuitSoon(object sender, EventArgs e)
        {
            // Both quit notifications lead to the same unsubscription.
            Core_PlayerWillQuitSoon(sender, e);
        }

        #endregion

        #region レーティング

        /// <summary>
        /// レーティング操作が可能かどうかを返す
        /// </summary>
        public Boolean EnableRating
        {
            get
            {
                // True only when a current track exists and the version check passes. Any COM
                // failure gives false.
                lock (rateCtrlExclusion)
                {
              
                     IITTrack track = null;
                    Boolean res = false;
                    try
                    {
                        if (Core.ItunesClass != null && Core.EnableToAccessAPI)
                        {
                            track = Core.ItunesClass.CurrentTrack;
                            res = track != null;
                        }
                        else
                            res = false;
                    }
                    catch
                    {
                        res = false;
                    }
                    finally
                    {
                        if (track != null)
                        {
                            Marshal.ReleaseComObject(track);
                            track = null;
                        }
                    }
                   
                    // Because of &&, PlayerVersionIsOk runs only when a track was found.
                    return res && PlProcess.PlayerVersionIsOk();

                }
            }
        }

        /// <summary>
        /// 再生中トラックのレーティングが自動設定されているかどうかを返す
        /// </summary>
        public Boolean IsAutoRated
        {
            get
            {
                // EnableRating takes and releases the lock before this one is taken again.
                if (this.EnableRating)
                {
                    lock (rateCtrlExclusion)
                    {
                        
                        IITTrack track = null;
                        try
                        {
                            track = Core.ItunesClass.CurrentTrack;
                            // Only file or CD tracks expose ratingKind, so any other kind of track
                            // returns false. A computed rating kind gives true.
                            if (track is IITFileOrCDTrack)
                            {
                                return ((IITFileOrCDTrack)track)
                                    .ratingKind == ITRatingKind.ITRatingKindComputed;
                            }
                            else return false;
                        }
                        catch { }
                        finally
                        {
                            if (track != null)
                            {
                                Marshal.ReleaseComObject(track);
                                track = null;
                            }
                        }
                       
                    }
                }
                // Reached when rating is not possible or the COM read throws.
                return false;
            }
        }

        ItunesPlayerInstanceExclusionKey rateCtrlExclusion;
        /// <summary>
        /// 再生中トラックのレーティングを設定する
        /// </summary>
        public Nullable<Trackinfo> SetCurrentTrackRating(int rating)
        {
            Nullable<Trackinfo> result = null;

            if (!PlProcess.PlayerVersionIsOk())
                return null;

            int rate = rating;

            // Clamps to 0..100; for example, 120 becomes 100 and -3 becomes 0.
            if (rate < 0)
                rate = 0;
            else if (rate > 100)
                rate = 100;
            if (EnableRating)
            {
                lock (rateCtrlExclusion)
                {
                    
                    IITTrack track = null;
                    try
                    {
                        track = Core.ItunesClass.CurrentTrack;
                        // The info is read before Rating is written. If the write throws, result
                        // is reset to null, so a non-null result means the rating was set.
                        result = MusicInfoConvert.ToMusicinfo(track);
                        track.Rating = rate;
                    }
                    catch
                    {
                        result = null;
                    }
                    finally
                    {
                        if (track != null)
                        {
                            Marshal.ReleaseComObject(track);
                            track = null;
                        }
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// 再生中トラックのレーティングを参照する
        /// </summary>
        public int GetCurrentTrackRating()
        {
            // Returns 0 both when no rating can be read and when the track is unrated.
            Int32 val = 0;
            if (EnableRating)
            {
                lock (rateCtrlExclusion)
                {
                    IITTrack track = null;
                    try
                    {
                        track = Core.ItunesClass.CurrentTrack;

                        val = track.Rating;
                    }
                    catch { }
                    finally
                    {
                        if (track != null)
                        {
                            Marshal.ReleaseComObject(track);
                            track = null;
                        }
                    }
                }
            }
            return val;
        }

        private void itunesClass_OnDatabaseChangedEvent(object deletedObjectIDs, object changedObjectIDs)
        {
            // The ID arguments are ignored; every database change raises the event.
            if (this.MusicDatabaseRenewed != null)
                this.MusicDatabaseRenewed(this, new EventArgs());
        }
        #endregion

        public event EventHandler MusicDatabaseRenewed;

    }
}
