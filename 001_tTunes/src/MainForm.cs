/*
 * Runs the main window's three jobs on the tracks currently selected in iTunes. Sync reloads the
 * options, clears the list and passes the selection to backgroundWorker_Sync. On the worker thread
 * each file track goes through syncTrack, which fills tags and lyrics through GomAudio and artwork
 * from KyoboBook or Coverholic. The resulting TrackInfo is reported back, so ProgressChanged adds
 * its row on the UI thread. Clean tag goes through the selection at once on the UI thread. The
 * option fields are written only by loadConfig before a run starts, and the worker reads them
 * during the run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iTunesLib;
using tTagSearch.Tag;
using tTunes.Tag;

namespace tTunes
{
    public partial class MainForm : Form
    {
        #region "private"

        // Result words of the lyrics, tag and artwork columns.
        private const string RESULT_WRITTEN = "적용";
        private const string RESULT_KEPT = "유지";
        private const string RESULT_OFF = "끔";
        private const string RESULT_NOTFOUND = "없음";
        /// <summary>
        /// RESULT_NOFILE and RESULT_READONLY are only ever set by syncTrack on all three columns at
        /// once, before any lookup is made.
        /// </summary>
        private const string RESULT_NOFILE = "파일없음";
        private const string RESULT_READONLY = "수정불가";

        // Options, read at the start of each run.
        private bool isLyrics;
        private bool isLyricsOverwrite;
        private bool isArtwork;
        private bool isArtworkOverwrite;
        /// <summary>
        /// When this is off, a cover that iTunes reports as downloaded is kept whatever the width
        /// rule in syncArtwork allows.
        /// </summary>
        private bool isArtworkOverwriteDownload;
        private bool isTag;
        private bool isTagOverwrite;

        /// <summary>
        /// This is called only from the Sync click, while no run is going. A settings change saved
        /// during a run therefore takes effect on the next run, and the worker never sees these
        /// fields change under it.
        /// </summary>
        private void loadConfig()
        {
            // A fresh iniUtil is made on every call, so values saved by the settings window are
            // picked up. The tests show that with no config file it gives lyrics on and tags off.
            tTunes.iniUtil iniUtil = new tTunes.iniUtil();

            isLyrics = iniUtil.isLyrics;
            isLyricsOverwrite = iniUtil.isLyricsOverwrite;

            isArtwork = iniUtil.isArtwork;
            isArtworkOverwrite = iniUtil.isArtworkOverwrite;
            isArtworkOverwriteDownload = iniUtil.isArtworkOverwriteDownload;

            isTag = iniUtil.isTag;
            isTagOverwrite = iniUtil.isTagOverwrite;
        }

        /// <summary>
        /// Connects to iTunes and returns its selection; null, after a message, when iTunes can't
        /// be reached or nothing is selected.
        /// </summary>
        private IITTrackCollection getSelectedTracks()
        {
            IITTrackCollection tracks;
            // Any exception from creating the application object or reading its selection is
            // caught here and shown as one generic message.
            try
            {
                iTunesApp app = new iTunesApp();
                tracks = app.SelectedTracks;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.String_Message_UnKnownError);
                return null;
            }
            // An empty selection is handled like a null one, so callers never receive a collection
            // with Count 0.
            if (tracks == null || tracks.Count == 0)
            {
                MessageBox.Show(Properties.Resources.String_Message_NoSelect);
                return null;
            }
            return tracks;
        }

        /// <summary>
        /// One button both starts and stops a run, so its image and text show what the next click
        /// does. It is set true by the Sync click and reset in RunWorkerCompleted.
        /// </summary>
        private void setSyncButton(bool running)
        {
            if (running)
            {
                toolStripButton_Sync.Image = Properties.Resources.img_Stop;
                toolStripButton_Sync.Text = Properties.Resources.String_ButtonSync_Stop;
            }
            else
            {
                toolStripButton_Sync.Image = Properties.Resources.img_Sync;
                toolStripButton_Sync.Text = Properties.Resources.String_ButtonSync_Default;
            }
        }

        /// <summary>
        /// A found value is written where the track has none yet or tag overwrite is on.
        /// </summary>
        private bool isTagWrite(string current, string found)
        {
            // A blank found value never clears a field, and an equal value is not rewritten. For
            // example, current "" and found "Folk" writes. Current "Rock" and found "Folk" writes
            // only with tag overwrite on, because isOverwrite treats a blank or whitespace current
            // value as empty.
            return !string.IsNullOrWhiteSpace(found) && found != current && Etc.isOverwrite(current, isTagOverwrite);
        }

        private static string numberText(long number)
        {
            // Zero becomes empty text, so an unset year or track number counts as missing. For
            // example, a track year 0 against a found 2012 compares "" with "2012" and is written.
            // A found 0 is never written, because blank found values are skipped.
            return number == 0 ? string.Empty : number.ToString();
        }

        private string syncTag(IITFileOrCDTrack track, GomAudio gomAudio)
        {
            // Tags are MP3 only, as the option says.
            if (!isTag || !track.KindAsString.StartsWith("MPEG"))
            {
                return RESULT_OFF;
            }
            // getTag is reached only for MP3 tracks with tags turned on. When it returns false, no
            // field is touched.
            if (!gomAudio.getTag())
            {
                return RESULT_NOTFOUND;
            }
            // The result starts as RESULT_KEPT and becomes RESULT_WRITTEN if any one of the six
            // fields is written. No per-field result is kept.
            string result = RESULT_KEPT;
            if (isTagWrite(track.Name, gomAudio.Title)) { track.Name = gomAudio.Title; result = RESULT_WRITTEN; }
            if (isTagWrite(track.Artist, gomAudio.Artist)) { track.Artist = gomAudio.Artist; result = RESULT_WRITTEN; }
            if (isTagWrite(track.Album, gomAudio.Album)) { track.Album = gomAudio.Album; result = RESULT_WRITTEN; }
            if (isTagWrite(track.Genre, gomAudio.Genre)) { track.Genre = gomAudio.Genre; result = RESULT_WRITTEN; }
            // Year and track number are compared as text through numberText and cast to int only
            // when written.
            if (isTagWrite(numberText(track.Year), numberText(gomAudio.Year))) { track.Year = (int)gomAudio.Year; result = RESULT_WRITTEN; }
            if (isTagWrite(numberText(track.TrackNumber), numberText(gomAudio.TrackNumber))) { track.TrackNumber = (int)gomAudio.TrackNumber; result = RESULT_WRITTEN; }
            return result;
        }

        private string syncLyrics(IITFileOrCDTrack track, GomAudio gomAudio)
        {
            if (!isLyrics)
            {
                return RESULT_OFF;
            }
            // The overwrite check comes before the lookup, so a track that already has lyrics,
            // with overwrite off, is kept without any search.
            if (!Etc.isOverwrite(track.Lyrics, isLyricsOverwrite))
            {
                return RESULT_KEPT;
            }
            if (!gomAudio.getLyrics())
            {
                return RESULT_NOTFOUND;
            }
            // Only the first entry of LyricsList is written.
            track.Lyrics = gomAudio.LyricsList[0];
            return RESULT_WRITTEN;
        }

        private string syncArtwork(IITFileOrCDTrack track)
        {
            if (!isArtwork)
            {
                return RESULT_OFF;
            }
            byte[] found = null;
            // KyoboBook is asked first, and Coverholic only when KyoboBook finds nothing. Both
            // search by the track's artist and album as they stand now, which includes any values
            // syncTag has just written.
            KyoboBook kyoboBook = KyoboBook.Create(track.Artist, track.Album);
            if (kyoboBook.getArtwork())
            {
                found = kyoboBook.Artwork;
            }
            else
            {
                Coverholic coverholic = Coverholic.Create(track.Artist, track.Album);
                if (coverholic.getArtwork())
                {
                    found = coverholic.Artwork;
                }
            }
            if (found == null)
            {
                return RESULT_NOTFOUND;
            }

            // The bytes are decoded so that their width can be compared. If Image.FromStream
            // throws here, the exception ends the whole run and reaches RunWorkerCompleted as
            // e.Error.
            Image image = Image.FromStream(new MemoryStream(found));
            // A track with no artwork gets the found image directly. Otherwise, per the tests,
            // isOverwrite on widths allows replacement only with overwrite on and a found width at
            // least the current one. For example, 320 replaces 300, but 200 does not.
            if (track.Artwork.Count > 0)
            {
                Image current = tTunes.Tag.Artwork.getiTunesCoverArt(track, false);
                // A current cover that can't be read counts as width 0, so any found image is wide
                // enough.
                int currentWidth = (current == null) ? 0 : current.Width;
                if (!Etc.isOverwrite(image.Width, currentWidth, isArtworkOverwrite)
                    || (tTunes.Tag.Artwork.isDownloadiTunesCoverArt(track) && !isArtworkOverwriteDownload))
                {
                    return RESULT_KEPT;
                }
                // Every existing cover is removed before the new one is added, so the track ends
                // with a single cover. The test starts a track with two and expects one.
                tTunes.Tag.Artwork.deleteiTunesCoverArt(track);
            }
            track.AddArtworkFromFile(tTunes.Tag.Artwork.saveArtwork(image));
            return RESULT_WRITTEN;
        }

        private TrackInfo syncTrack(IITFileOrCDTrack track)
        {
            TrackInfo info = new TrackInfo();
            // A missing file or a track that can't be modified skips every lookup and gives all
            // three columns the same word.
            if (!Etc.isFileExist(track))
            {
                info.ResultLyrics = info.ResultTag = info.ResultArtwork = RESULT_NOFILE;
            }
            else if (!Etc.isModify(track))
            {
                info.ResultLyrics = info.ResultTag = info.ResultArtwork = RESULT_READONLY;
            }
            else
            {
                // GomAudio is seeded with the track's name, artist and album as they are before
                // syncing.
                GomAudio gomAudio = GomAudio.Create(track.Location);
                gomAudio.Title = track.Name;
                gomAudio.Artist = track.Artist;
                gomAudio.Album = track.Album;

                // The order matters: syncArtwork reads track.Artist and track.Album, which syncTag
                // may have just filled. That is how a track with empty tags still gets a cover.
                info.ResultTag = syncTag(track, gomAudio);
                info.ResultLyrics = syncLyrics(track, gomAudio);
                info.ResultArtwork = syncArtwork(track);
            }

            // The row shows the track's values after syncing, so written tags appear in the list.
            info.Name = Etc.stringNulltoEmpty(track.Name);
            info.Artist = Etc.stringNulltoEmpty(track.Artist);
            info.Album = Etc.stringNulltoEmpty(track.Album);
            // This is read after syncArtwork, so a cover added in this run is the one the row
            // shows.
            info.Artwork = tTunes.Tag.Artwork.getiTunesCoverArt(track, true);

            // A row where something was not found, or nothing could be written, is marked red.
            bool problem = info.ResultLyrics == RESULT_NOTFOUND || info.ResultTag == RESULT_NOTFOUND
                || info.ResultArtwork == RESULT_NOTFOUND || info.ResultTag == RESULT_NOFILE || info.ResultTag == RESULT_READONLY;
            info.itemColor = problem ? Color.Red : Color.Black;
            return info;
        }

        #endregion

        #region "event"

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts a run over the tracks selected in iTunes; pressed again while a run goes, it
        /// stops the run after the current track.
        /// </summary>
        private void toolStripButton_Sync_Click(object sender, EventArgs e)
        {
            // A click during a run only requests cancellation. The worker checks for it between
            // tracks, so the current track finishes, and RunWorkerCompleted then resets the
            // button.
            if (backgroundWorker_Sync.IsBusy)
            {
                backgroundWorker_Sync.CancelAsync();
                return;
            }
            IITTrackCollection tracks = getSelectedTracks();
            if (tracks == null)
            {
                return;
            }
            // Rows and images are both cleared so that ProgressChanged keeps them one to one from
            // index 0.
            loadConfig();
            listView_Track.Items.Clear();
            imageList_Artwork.Images.Clear();
            setSyncButton(true);
            // The selection collection itself is handed to the worker and is enumerated on its
            // thread.
            backgroundWorker_Sync.RunWorkerAsync(tracks);
        }

        private void backgroundWorker_Sync_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            foreach (IITTrack track in (IITTrackCollection)e.Argument)
            {
                // Cancellation is checked before each track, never in the middle of one.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Tracks that are no files (CD, stream) are passed over.
                IITFileOrCDTrack fileTrack = track as IITFileOrCDTrack;
                if (fileTrack != null)
                {
                    // Each TrackInfo is carried to the UI thread in UserState. The percentage is
                    // always 0.
                    worker.ReportProgress(0, syncTrack(fileTrack));
                }
            }
        }

        private void backgroundWorker_Sync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TrackInfo info = (TrackInfo)e.UserState;

            // The image is added first, so Images.Count - 1 is its index, and the row uses that
            // index for its icon.
            imageList_Artwork.Images.Add(info.Artwork);
            // The texts follow the designer's column order: name, artist, album, lyrics, tag,
            // artwork.
            ListViewItem item = new ListViewItem(new string[] { info.Name, info.Artist, info.Album, info.ResultLyrics, info.ResultTag, info.ResultArtwork }, imageList_Artwork.Images.Count - 1);
            item.ForeColor = info.itemColor;
            listView_Track.Items.Add(item);

            toolStripStatusLabel_Result.Text = info.Artist + " - " + info.Album + " : 가사 " + info.ResultLyrics + " / 태그 " + info.ResultTag + " / 앨범커버 " + info.ResultArtwork;
            // The status icon follows the row colour, so a red row shows the problem image.
            toolStripStatusLabel_Result.Image = (info.itemColor == Color.Red) ? Properties.Resources.img_Problem : Properties.Resources.img_ok;
        }

        private void backgroundWorker_Sync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here and ends the run at that track.
            // Cancellation leaves no message.
            if (e.Error != null)
            {
                toolStripStatusLabel_Result.Text = e.Error.Message;
                toolStripStatusLabel_Result.Image = Properties.Resources.img_Problem;
            }
            // The button is reset in every case: a finished, cancelled or failed run.
            setSyncButton(false);
        }

        /// <summary>
        /// This runs synchronously on the UI thread, with no worker and no way to stop it. The
        /// tests show CleanTag blanking album artist, composer, grouping, comment and genre while
        /// keeping the name.
        /// </summary>
        private void toolStripButton_CleanTag_Click(object sender, EventArgs e)
        {
            IITTrackCollection tracks = getSelectedTracks();
            if (tracks == null)
            {
                return;
            }
            int count = 0;
            foreach (IITTrack track in tracks)
            {
                IITFileOrCDTrack fileTrack = track as IITFileOrCDTrack;
                // These are the same file and modify checks as syncTrack. Tracks skipped here are
                // not counted.
                if (fileTrack != null && Etc.isFileExist(fileTrack) && Etc.isModify(fileTrack))
                {
                    Etc.CleanTag(fileTrack);
                    count++;
                }
            }
            toolStripStatusLabel_Result.Text = count + "곡을 정리했습니다.";
            toolStripStatusLabel_Result.Image = Properties.Resources.img_ok;
        }

        /// <summary>
        /// Opens the settings; the button stays disabled until the dialog is closed.
        /// </summary>
        private void toolStripButton_Setting_Click(object sender, EventArgs e)
        {
            SettingForm settingForm = new SettingForm();
            // The settings window reports its closing through sendClosed, and the value it passes
            // becomes the button's Enabled state.
            settingForm.sendClosed += new SettingForm.sendClosedDele(settingForm_sendClosed);
            toolStripButton_Setting.Enabled = false;
            // Show with an owner is modeless. The disabled button is what keeps a second settings
            // window from opening.
            settingForm.Show(this);
        }

        private void settingForm_sendClosed(Boolean close)
        {
            toolStripButton_Setting.Enabled = close;
        }

        #endregion
    }
}
