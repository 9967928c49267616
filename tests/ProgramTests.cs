using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using iTunesLib;
using tTunes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's jobs through its own windows, with the iTunes stand-in and the stand-in web
    /// services. They share config.ini beside the program, so they run one at a time.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// This is the same config.ini that iniUtil reads, as the default test shows when the file
        /// is deleted.
        /// </summary>
        private static readonly string ConfigIni = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.ini");

        /// <summary>
        /// This reads a private instance field by its exact name. With a wrong name, GetField
        /// returns null and the call fails here.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Selects the given samples in the iTunes stand-in, through a library file of their own.
        /// </summary>
        private static FileTrack[] Select(params string[] lines)
        {
            // A GUID in the name gives each call its own library file.
            string library = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid() + ".txt");
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line holds file, name, artist and album, tab-separated, and passes through
                // SearchTests.Sample before it is written.
                lines[i] = SearchTests.Sample(lines[i]);
            }
            File.WriteAllLines(library, lines);
            Environment.SetEnvironmentVariable("ITUNES_LIBRARY", library);
            // The array holds one track per line, in selection order, which is the order the tests
            // index by.
            FileTrack[] tracks = new FileTrack[lines.Length];
            int n = 0;
            foreach (FileTrack track in new iTunesApp().SelectedTracks)
            {
                tracks[n++] = track;
            }
            return tracks;
        }

        private static void WriteConfig(string text)
        {
            File.WriteAllText(ConfigIni, text);
        }

        [Fact]
        public void SettingsSavedAreShownAgainAndCloseKeepsThem()
        {
            // Deleting the file first makes the settings window start from iniUtil's defaults.
            File.Delete(ConfigIni);
            MainForm main = new MainForm();
            main.Show();
            ToolStripButton settingButton = Field<ToolStripButton>(main, "toolStripButton_Setting");

            settingButton.PerformClick();
            Assert.False(settingButton.Enabled);
            SettingForm setting = (SettingForm)main.OwnedForms[0];
            Field<CheckBox>(setting, "checkBox_Tag").Checked = true;
            Field<CheckBox>(setting, "checkBox_TagOverwrite").Checked = true;
            // Save writes config.ini and closes the window, which re-enables the settings button.
            Field<Button>(setting, "button_Save").PerformClick();
            Assert.True(settingButton.Enabled);
            Assert.Contains("isTagOverwrite=true", File.ReadAllText(ConfigIni));

            settingButton.PerformClick();
            setting = (SettingForm)main.OwnedForms[0];
            Assert.True(Field<CheckBox>(setting, "checkBox_TagOverwrite").Checked);
            Field<CheckBox>(setting, "checkBox_Tag").Checked = false;
            // Close must not save, so a new SettingForm reading the file still shows tags checked.
            Field<Button>(setting, "button_Close").PerformClick();

            setting = new SettingForm();
            Assert.True(Field<CheckBox>(setting, "checkBox_Tag").Checked);
            Assert.True(Field<CheckBox>(setting, "checkBox_TagOverwrite").Checked);
            main.Close();
        }

        [Fact]
        public void IniUtilGivesDefaultsAndReadsTrueInAnyCase()
        {
            File.Delete(ConfigIni);
            iniUtil ini = new iniUtil();
            // These are the defaults with no file: lyrics on, tags off, update on.
            Assert.True(ini.isLyrics);
            Assert.False(ini.isTag);
            Assert.True(ini.isUpdate);

            // The section and key here use other letter cases, with spaces around the equals sign,
            // and "True" must still read as true.
            WriteConfig("[TTUNES]\nisTag = True\n");
            Assert.True(new iniUtil().isTag);
        }

        [Fact]
        public void SyncWritesFoundValuesAndKeepsSetLyrics()
        {
            // Keys left out of this config take iniUtil's defaults.
            WriteConfig("[tTunes]\nisLyrics=true\nisTag=true\nisArtwork=true\nisArtworkOverwrite=true\n");
            // The four tracks are, in order: one with tags, one with empty tags, one no service
            // knows, and one whose file is missing.
            FileTrack[] tracks = Select("garden.mp3\t봄날의 정원\t하늘소리\t첫 번째 계절", "harbor.mp3\t\t\t", "unknown.mp3\tLost Signal\tNobody Known\tEmpty Rooms", "missing.mp3\tGone\t\t");
            // Lyrics overwrite isn't turned on, so these lyrics must survive the run.
            tracks[0].Lyrics = "kept";
            // Two smaller covers, both replaced by the one found.
            byte[] small = File.ReadAllBytes(Path.Combine(SearchTests.Root(), "stubs", "server", "covers", "9788900000017.png"));
            tracks[1].Artworks.Items.Add(new iTunesLib.Artwork(tracks[1].Artworks, small));
            tracks[1].Artworks.Items.Add(new iTunesLib.Artwork(tracks[1].Artworks, small));

            MainForm main = new MainForm();
            main.Show();
            Field<ToolStripButton>(main, "toolStripButton_Sync").PerformClick();
            BackgroundWorker worker = Field<BackgroundWorker>(main, "backgroundWorker_Sync");
            // Pumping messages lets ProgressChanged and RunWorkerCompleted run. The 60-second
            // limit makes a stuck run fail instead of hanging the test.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (worker.IsBusy && DateTime.Now < end)
            {
                Application.DoEvents();
            }

            Assert.Equal("kept", tracks[0].Lyrics);
            Assert.Equal(300, Image(tracks[0]).Width);
            Assert.Equal("Paper Lanterns", tracks[1].Name);
            Assert.Equal("The Quiet Harbor", tracks[1].Artist);
            Assert.Equal("Night Market", tracks[1].Album);
            Assert.Equal("Folk", tracks[1].Genre);
            Assert.Equal(2012, tracks[1].Year);
            Assert.Equal(1, tracks[1].TrackNumber);
            Assert.Equal("Paper lanterns on the water\nDrifting slowly out to sea\nEvery light a little promise", tracks[1].Lyrics);
            // The two 300-wide covers give way to one 320-wide cover, because the found image is
            // at least as wide.
            Assert.Equal(320, Image(tracks[1]).Width);
            // A track that nothing was found for keeps its values, and its row is red.
            Assert.Null(tracks[2].Lyrics);
            Assert.Empty(tracks[2].Artworks.Items);

            ListView list = Field<ListView>(main, "listView_Track");
            Assert.Equal(4, list.Items.Count);
            Assert.Equal("Paper Lanterns", list.Items[1].Text);
            Assert.Equal(System.Drawing.Color.Black, list.Items[1].ForeColor);
            Assert.Equal(System.Drawing.Color.Red, list.Items[2].ForeColor);
            // SubItems[3] is the lyrics column, holding RESULT_NOFILE.
            Assert.Equal("파일없음", list.Items[3].SubItems[3].Text);
            Assert.Null(tracks[3].Composer);
            // The button text returns to its default once the worker completes.
            Assert.Equal(tTunes.Properties.Resources.String_ButtonSync_Default, Field<ToolStripButton>(main, "toolStripButton_Sync").Text);
            main.Close();
        }

        private static System.Drawing.Image Image(FileTrack track)
        {
            // Exactly one cover must remain before its width is read.
            Assert.Single(track.Artworks.Items);
            return System.Drawing.Image.FromStream(new MemoryStream(track.Artworks.Items[0].Data));
        }

        [Fact]
        public void CleanBlanksFiveFields()
        {
            FileTrack track = Select("harbor.mp3\tPaper Lanterns\tThe Quiet Harbor\tNight Market")[0];
            track.AlbumArtist = track.Composer = track.Grouping = track.Comment = track.Genre = "x";

            MainForm main = new MainForm();
            main.Show();
            // CleanTag runs synchronously, so the checks can follow the click directly.
            Field<ToolStripButton>(main, "toolStripButton_CleanTag").PerformClick();

            Assert.Equal(string.Empty, track.AlbumArtist + track.Composer + track.Grouping + track.Comment + track.Genre);
            Assert.Equal("Paper Lanterns", track.Name);
            main.Close();
        }

        [Fact]
        public void OverwriteRules()
        {
            // A whitespace-only current value counts as empty.
            Assert.True(tTunes.Tag.Etc.isOverwrite(" ", false));
            Assert.False(tTunes.Tag.Etc.isOverwrite("set", false));
            Assert.True(tTunes.Tag.Etc.isOverwrite("set", true));
            // With width overwrite on, an equal width is enough to replace, but a smaller one is
            // not.
            Assert.True(tTunes.Tag.Etc.isOverwrite(300, 300, true));
            Assert.False(tTunes.Tag.Etc.isOverwrite(200, 300, true));
            // With overwrite off, even a wider image doesn't replace the current cover.
            Assert.False(tTunes.Tag.Etc.isOverwrite(500, 300, false));
        }
    }
}
