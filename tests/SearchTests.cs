/*
 * Checks the audio tag, lyrics and artwork search classes by opening sample files under the
 * repository's stubs folder and asserting the values each search fills in. Root and Sample build
 * paths from this source file's location, so the working directory does not matter. Each fact
 * builds its object with a static Create call and runs one search method before reading
 * properties, since the properties hold what that search found.
 */
using System.IO;
using System.Runtime.CompilerServices;
using tTagSearch.Audio;
using tTagSearch.Tag;
using tTagSearch.Tools;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The search library against the stand-in web services (http_proxy set to stubs/server).
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// CallerFilePath fills file at compile time, and two GetDirectoryName calls climb from
        /// tests/SearchTests.cs to the repository root; a caller passing its own path gets that
        /// path's grandparent instead.
        /// </summary>
        public static string Root([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(file));
        }

        public static string Sample(string name)
        {
            // Example: Sample("garden.mp3") gives <root>/stubs/samples/garden.mp3.
            return Path.Combine(Root(), "stubs", "samples", name);
        }

        [Fact]
        public void GomAudioFindsLyricsAndTagsOfKnownFile()
        {
            GomAudio gom = GomAudio.Create(Sample("garden.mp3"));
            // Asserting getTag's true result first means a failed search stops the test before the
            // property reads.
            Assert.True(gom.getTag());
            Assert.Equal("봄날의 정원", gom.Title);
            Assert.Equal("하늘소리", gom.Artist);
            Assert.Equal("첫 번째 계절", gom.Album);
            Assert.Equal("발라드", gom.Genre);
            Assert.Equal(3u, gom.TrackNumber);
            Assert.Equal(2009u, gom.Year);
            // Decoding Artwork and checking its width of 300 confirms that complete image bytes
            // came back.
            Assert.Equal(300, System.Drawing.Image.FromStream(new MemoryStream(gom.Artwork)).Width);
            Assert.Equal("창문을 열면 바람이 불어와\n작은 정원에 봄이 내려앉네\n우리 함께 걷던 그 길 위로", gom.LyricsList[0]);
        }

        [Fact]
        public void GomAudioLyricsFileSearchJoinsSyncLines()
        {
            GomAudio gom = GomAudio.Create(Sample("harbor.mp3"));
            Assert.True(gom.searchLyricsByfile());
            // The expected text ends with a newline after the last line, so every joined line
            // carries a trailing newline.
            Assert.Equal("Paper lanterns on the water\nDrifting slowly out to sea\nEvery light a little promise\n", gom.LyricsList[0]);
        }

        [Fact]
        public void GomAudioReportsFalseForUnknownFile()
        {
            GomAudio gom = GomAudio.Create(Sample("unknown.mp3"));
            Assert.False(gom.getLyrics());
            // A failed lookup leaves LyricsList empty rather than null.
            Assert.Empty(gom.LyricsList);
        }

        [Fact]
        public void Mp3AudioStartSkipsId3v2Header()
        {
            Assert.Equal(335, Mp3.Create(Sample("harbor.mp3"), false).AudioStart);
            // A 511-byte tag: size bytes 00 00 03 7F, whose lowest repacked byte is 255.
            string large = Path.GetTempFileName();
            byte[] data = new byte[600];
            new byte[] { 73, 68, 51, 3, 0, 0, 0, 0, 3, 0x7F }.CopyTo(data, 0);
            File.WriteAllBytes(large, data);
            // The sync-safe size is 3 * 128 + 127 = 511 tag bytes, and the 10-byte header brings
            // AudioStart to 521.
            Assert.Equal(521, Mp3.Create(large, false).AudioStart);
            Mp3 plain = Mp3.Create(Sample("garden.mp3"), false);
            // This file has no leading tag, so audio starts at byte 0 even though hasID3v1 is
            // true.
            Assert.Equal(0, plain.AudioStart);
            Assert.True(plain.hasID3v1);
            // No ID3v2 tag, first bytes no valid UTF-8: an MPEG-2 frame header.
            string mpeg2 = Path.GetTempFileName();
            File.WriteAllBytes(mpeg2, new byte[] { 0xFF, 0xF3, 0xA4, 0xC4, 0, 0, 0, 0, 0, 0 });
            Assert.Equal(0, Mp3.Create(mpeg2, false).AudioStart);
        }

        [Fact]
        public void KyoboBookPassesOverBookAndGetsAlbumCover()
        {
            KyoboBook kyobo = KyoboBook.Create("하늘소리", "첫 번째 계절");
            Assert.True(kyobo.getArtwork());
            Assert.Equal(300, System.Drawing.Image.FromStream(new MemoryStream(kyobo.Artwork)).Width);
        }

        [Fact]
        public void CoverholicGetsCoverOfArtist()
        {
            Coverholic coverholic = Coverholic.Create("The Quiet Harbor", "Night Market");
            Assert.True(coverholic.getArtwork());
            Assert.Equal(320, System.Drawing.Image.FromStream(new MemoryStream(coverholic.Artwork)).Width);
        }

        [Fact]
        public void HttpAnswersNullForNotFound()
        {
            Http http = Http.Create("http://newlyrics.gomtv.com");
            http.LocalPath = "/nothing.php";
            // A not-found path yields null from GET instead of an exception.
            Assert.Null(http.GET(null));
        }
    }
}
