/*
 * Reads, saves and deletes the cover art of an iTunes track through the iTunesLib COM interface.
 * Reading writes each artwork to a fixed temp file, artwork.tmp, then loads it into a detached
 * Bitmap. saveArtwork writes to that same path, so reads and saves share the file and must not run
 * at the same time. Reading, deleting and the download check swallow errors and fall back to a
 * placeholder image, nothing or false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using iTunesLib;

namespace tTunes
{
    class Artwork
    {
        public static List<Image> getiTunesCoverArt(IITFileOrCDTrack iTunesTrack)
        {
            List<Image> images = new List<Image>();
            // The placeholder is returned when the track has no artwork, or when accessing Artwork
            // throws before the list is cleared.
            images.Add(tTunes.Properties.Resources.img_noArtwork);

            try
            {
                string filepath = Path.GetTempPath() + "\\artwork.tmp";

                IITArtworkCollection coll = iTunesTrack.Artwork;
                if (coll.Count > 0)
                {
                    // The list is cleared only once artwork is known to exist.
                    images.Clear();
                    foreach (IITArtwork artwork in coll)
                    {
                        Stream img = null;
                        try
                        {
                            artwork.SaveArtworkToFile(filepath);
                            img = File.Open(filepath, FileMode.Open);
                            // A copy, as the image needs its stream, which is closed below.
                            using (Image imgRet = Image.FromStream(img))
                            {
                                images.Add(new Bitmap(imgRet));
                            }
                        }
                        catch
                        {
                            // An artwork that fails to save or decode is skipped, so three
                            // artworks with one bad one yield two images.
                            continue;
                        }
                        finally
                        {
                            // The stream is closed here so that the next artwork can overwrite the
                            // temp file.
                            if (img != null)
                                img.Close();
                        }
                    }
                }

                // If every artwork failed, the placeholder is restored so callers never get an
                // empty list.
                if (images.Count == 0)
                    images.Add(tTunes.Properties.Resources.img_noArtwork);
            }
            catch { }
                
            return images;
        }
        public static string saveArtwork(Image image)
        {
            string filepath = Path.GetTempPath() + "\\artwork.tmp";
            try
            {
                // delete if it exists...
                FileInfo fi = new FileInfo(filepath);
                // A file left over from an earlier read or save is removed first.
                if (fi.Exists) fi.Delete();

                // save
                image.Save(filepath);

                return filepath;
            }
            catch
            {
                // Unlike the other methods, failures propagate to the caller.
                throw;
            }
        }
        public static void deleteiTunesCoverArt(IITFileOrCDTrack iTunesTrack)
        {
            try
            {
                IITArtworkCollection coll = iTunesTrack.Artwork;
                if (coll.Count > 0)
                {
                    // From the last to the first, as each delete shifts the ones after it.
                    for (int i = coll.Count; i > 0; i--)
                    {
                        // The collection is 1-based, so i runs from Count down to 1.
                        coll[i].Delete();
                    }
                    iTunesTrack.UpdateInfoFromFile();
                }
            }
            catch { }
        }
        public static bool isDownloadiTunesCoverArt(IITFileOrCDTrack iTunesTrack)
        {
            try
            {
                IITArtworkCollection coll = iTunesTrack.Artwork;
                if (coll.Count > 0)
                {
                    // Only the first artwork is checked.
                    return coll[1].IsDownloadedArtwork;
                }
            }
            catch { }
            return false;
        }

    }
}
