/*
 * Moves cover art between iTunes tracks and System.Drawing images through one temp file,
 * artwork.tmp. Reading exports a track's first artwork there and loads it, while saveArtwork
 * writes an image there and returns the path. The other two helpers delete all of a track's
 * artwork or report whether its first image was downloaded. Both directions reuse the same file,
 * so their calls must not overlap.
 */
using System.Drawing;
using System.IO;
using iTunesLib;
using System.Windows.Forms;

namespace tTunes.Tag
{
    class Artwork
    {
        /// <summary>
        /// With alwaysReturn set, the placeholder is returned when the track has no artwork or any
        /// step throws; without it, null is returned.
        /// </summary>
        public static Image getiTunesCoverArt(IITFileOrCDTrack iTunesTrack, bool alwaysReturn)
        {

            Stream strm = null;
            Image ret = null;

            if (alwaysReturn)
            {
                ret = tTunes.Properties.Resources.img_noArtwork;
            }

            try
            {
                string path = System.IO.Path.GetTempPath() + "\\artwork.tmp";
                IITArtworkCollection c = iTunesTrack.Artwork;

                if (c.Count > 0)
                {
                    // The collection is indexed from 1, so this is the first image.
                    IITArtwork a = c[1];
                    a.SaveArtworkToFile(path);
                    strm = File.Open(path, FileMode.Open);
                    using (Image loaded = Image.FromStream(strm))
                    {
                        // Copying into a new Bitmap frees the result from the stream, which the
                        // finally block closes.
                        ret = new Bitmap(loaded);
                    }

                }

                return ret;
            }
            catch
            {
                if (alwaysReturn)
                {
                    return tTunes.Properties.Resources.img_noArtwork;
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                if (strm != null)
                {
                    strm.Close();
                }
            }
        }

        /// <summary>
        /// Any earlier temp file is deleted before saving, and every exception passes to the
        /// caller.
        /// </summary>
        public static string saveArtwork(Image image)
        {
            string path = System.IO.Path.GetTempPath() + "\\artwork.tmp";

            try
            {
                System.IO.FileInfo info = new System.IO.FileInfo(path);
                if (info.Exists)
                {
                    info.Delete();
                }
                image.Save(path);
                return path;
            }
            catch
            {
                throw;
            }


        }

        public static void deleteiTunesCoverArt(IITFileOrCDTrack iTunesTrack)
        {
           
            try
            {
                IITArtworkCollection c = iTunesTrack.Artwork;

                if (c.Count > 0)
                {

                    // From the last to the first, as each delete shifts the ones after it.
                    for (int i = c.Count; i > 0; i--)
                    {
                        c[i].Delete();
                    }
                    // Runs only after all images have been deleted.
                    iTunesTrack.UpdateInfoFromFile();
                    
                }


            }
            catch
            {
                throw;
            }
        }

        public static bool isDownloadiTunesCoverArt(IITFileOrCDTrack iTunesTrack)
        {
            try
            {
                IITArtworkCollection c = iTunesTrack.Artwork;

                if (c.Count > 0)
                {
                    // Only the first image is checked; a track with no artwork gives false.
                    return c[1].IsDownloadedArtwork;
                }
                return false;

            }
            catch
            {
                throw;
            }
        }

    }
}
