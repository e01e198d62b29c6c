/*
 * Plain value type holding the track details copied by MusicInfoConvert.
 */
namespace IntroTunes
{
    public struct Trackinfo
    {
        public string Album;

        public string Artist;

        public int Duration;

        public string Title;

        public int TrackNumber;
    }
}
