/*
 * Copies an iTunes COM track into a Trackinfo value, turning null Album, Artist and Name into
 * empty strings; a null track gives null.
 */
using iTunesLib;
using System.Windows.Forms;

namespace IntroTunes
{
    static class MusicInfoConvert
    {
        public static Trackinfo? ToMusicinfo(IITTrack track)
        {
            if (track == null)
                return null;
            return new Trackinfo
            {
                Album = track.Album != null ? track.Album : "",
                Artist = track.Artist != null ? track.Artist : "",
                Duration = track.Duration,
                Title = track.Name != null ? track.Name : "",
                TrackNumber = track.TrackNumber
            };
        }
    }
}
