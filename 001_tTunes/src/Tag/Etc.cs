/*
 * Static helpers for an iTunes file track: blanking some text fields, probing whether its tags can
 * be written, checking that its file exists, normalizing blank strings and deciding whether a
 * value may be overwritten.
 */
using System.IO;

namespace tTunes.Tag
{
    class Etc
    {
        public static void CleanTag(iTunesLib.IITFileOrCDTrack iTunesTrack)
        {
            iTunesTrack.AlbumArtist = string.Empty;
            iTunesTrack.Composer = string.Empty;
            iTunesTrack.Grouping = string.Empty;
            iTunesTrack.Comment = string.Empty;
            iTunesTrack.Genre = string.Empty;
            // Reloads the track's info from its file after the fields are blanked.
            iTunesTrack.UpdateInfoFromFile();
        }

        public static bool isModify(iTunesLib.IITFileOrCDTrack iTunesTrack)
        {
            // Probes writability by blanking Composer and writing the old value back. Any
            // exception means false, and a null Composer is left empty.
            try
            {
                string tmp = iTunesTrack.Composer;
                iTunesTrack.Composer = string.Empty;

                if (tmp != null) {
                    iTunesTrack.Composer = tmp;
                }
                
                return true;
            }
            catch { return false; }
        }

        public static bool isFileExist(iTunesLib.IITFileOrCDTrack iTunesTrack)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(iTunesTrack.Location))
                {
                    FileInfo file = new FileInfo(iTunesTrack.Location);
                    if (file.Exists == true) { 
                        return true;
                    }
                }
                return false;
            }
            catch { return false; }
        }

        public static string stringNulltoEmpty(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                value = string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Returns false only when the value already has text and overwrite is off, so blank values
        /// are always writable.
        /// </summary>
        public static bool isOverwrite(string value, bool overwrite)
        {
            if (!string.IsNullOrWhiteSpace(value) && overwrite == false)
            {
                return false;
            }
            return true;
        }

        public static bool isOverwrite(int value, int minvalue, bool overwrite)
        {
            // Both conditions must hold: value 600, minvalue 500 and overwrite true give true,
            // while overwrite false always gives false.
            if (minvalue <= value && overwrite == true)
            {
                return true;
            }
            return false;
        }
    }
}
