/*
 * Plain value struct grouping a track's name, artist, album, artwork, three result strings and a
 * display colour.
 */
using System.Drawing;

namespace tTunes
{
    public struct TrackInfo
    {
        public string Name;
        public string Artist;
        public string Album;
        public Image Artwork;
        public string ResultLyrics;
        public string ResultTag;
        public string ResultArtwork;
        public Color itemColor;
    }
}
