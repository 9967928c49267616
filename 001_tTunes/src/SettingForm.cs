/*
 * Lets the user switch the lyrics, artwork, tag and update options and writes them back through
 * iniUtil. The constructor builds the controls, copies the stored values into the checkboxes, then
 * enables each Overwrite box only while its parent option is checked. CheckedChanged handlers keep
 * that rule as the user clicks. The tree on the left chooses which group of checkboxes is shown,
 * and Save stores every checkbox before closing. Any close raises sendClosed with true.
 */
using System;
using System.Windows.Forms;

namespace tTunes
{
    public partial class SettingForm : Form
    {

        #region "이벤트"

        /// <summary>
        /// Signature of the close notification; this form only ever passes true.
        /// </summary>
        public delegate void sendClosedDele(Boolean close);

        public event sendClosedDele sendClosed;

        #endregion

        #region "private"

        /// <summary>
        /// Enables each Overwrite checkbox only while its parent option is checked; the artwork
        /// download box is not touched here and keeps its designer Enabled state.
        /// </summary>
        private void InitializeUI()
        {
            checkBox_LyricsOverwrite.Enabled = checkBox_Lyrics.Checked;
            checkBox_ArtworkOverwrite.Enabled = checkBox_Artwork.Checked;
            checkBox_TagOverwrite.Enabled = checkBox_Tag.Checked;
        }

        /// <summary>
        /// Reads each option from a new iniUtil into its checkbox. The CheckedChanged handlers are
        /// already wired at this point, so a value that differs from the designer default runs
        /// them. A stored true for update raises no prompt, because the prompt runs only on
        /// unchecking.
        /// </summary>
        private void loadConfig()
        {
            tTunes.iniUtil iniUtil = new tTunes.iniUtil();

            checkBox_Lyrics.Checked = iniUtil.isLyrics;
            checkBox_LyricsOverwrite.Checked = iniUtil.isLyricsOverwrite;

            checkBox_Artwork.Checked = iniUtil.isArtwork;
            checkBox_ArtworkOverwrite.Checked = iniUtil.isArtworkOverwrite;
            checkBox_ArtworkOverwriteDownload.Checked = iniUtil.isArtworkOverwriteDownload;

            checkBox_Tag.Checked = iniUtil.isTag;
            checkBox_TagOverwrite.Checked = iniUtil.isTagOverwrite;

            checkBox_Update.Checked = iniUtil.isUpdate;
        }

        /// <summary>
        /// Copies every checkbox state, including those in hidden groups, onto a new iniUtil
        /// through its properties.
        /// </summary>
        private void saveConfig()
        {
            tTunes.iniUtil iniUtil = new tTunes.iniUtil();

            iniUtil.isLyrics = checkBox_Lyrics.Checked;
            iniUtil.isLyricsOverwrite = checkBox_LyricsOverwrite.Checked;


            iniUtil.isArtwork = checkBox_Artwork.Checked;
            iniUtil.isArtworkOverwrite = checkBox_ArtworkOverwrite.Checked;
            iniUtil.isArtworkOverwriteDownload = checkBox_ArtworkOverwriteDownload.Checked;

            iniUtil.isTag = checkBox_Tag.Checked;
            iniUtil.isTagOverwrite = checkBox_TagOverwrite.Checked;

            iniUtil.isUpdate = checkBox_Update.Checked;
        }

        #endregion

        #region "event"

        public SettingForm()
        {
            // Controls must exist before loadConfig fills them, and InitializeUI runs last so the
            // Enabled states match the loaded values.
            InitializeComponent();

            loadConfig();
            InitializeUI();
        }

        private void checkBox_Lyrics_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the parent also unchecks its Overwrite box, so this handler never leaves
            // a disabled box checked.
            if (checkBox_Lyrics.Checked == false)
            {
                checkBox_LyricsOverwrite.Checked = checkBox_Lyrics.Checked;
            }
            InitializeUI();
        }

        private void checkBox_Artwork_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Artwork.Checked == false)
            {
                // Clearing Overwrite raises its own CheckedChanged, which in turn clears the
                // download box, so unchecking Artwork clears all three.
                checkBox_ArtworkOverwrite.Checked = checkBox_Artwork.Checked;
            }
            InitializeUI();
        }

        private void checkBox_ArtworkOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ArtworkOverwrite.Checked == false)
            {
                checkBox_ArtworkOverwriteDownload.Checked = checkBox_ArtworkOverwrite.Checked;
            }
            InitializeUI();
        }

        private void checkBox_Tag_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Tag.Checked == false)
            {
                checkBox_TagOverwrite.Checked = checkBox_Tag.Checked;
            }
            InitializeUI();
        }

        private void checkBox_Update_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Update.Checked == false)
            {
                // Only unchecking asks for confirmation. Answering No sets Checked back to true,
                // which raises this handler again; that second run sees true and skips the prompt.
                if (MessageBox.Show("앞으로 업데이트를 정보를 알려주지 않습니다.\n그래도 적용하시겠습니까?", "알림", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The box is already false, so this raises no further CheckedChanged.
                    checkBox_Update.Checked = false;
                }
                else
                {
                    checkBox_Update.Checked = true;
                }
            }
            InitializeUI();
        }


        private void button_Save_Click(object sender, EventArgs e)
        {
            saveConfig();
            Close();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Raised after every close, whether it comes from Save, Close or the window frame.
            sendClosed(true);
        }

        private void treeView_Setting_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Hides every option first, then shows only the group whose node Name matches; a node
            // with any other name leaves the panel empty and the title unchanged.
            checkBox_Lyrics.Visible = false;
            checkBox_LyricsOverwrite.Visible = false;

            checkBox_Artwork.Visible = false;
            checkBox_ArtworkOverwrite.Visible = false;
            checkBox_ArtworkOverwriteDownload.Visible = false;

            checkBox_Tag.Visible = false;
            checkBox_TagOverwrite.Visible = false;

            checkBox_Update.Visible = false;

            label_Info.Visible = false;

            string name = e.Node.Name;
            if (name.Equals("Lyrics"))
            {
                label_Title.Text = "가사설정";

                checkBox_Lyrics.Visible = true;
                checkBox_LyricsOverwrite.Visible = true;
            }

            if (name.Equals("Artwork"))
            {
                label_Title.Text = "앨범커버설정";

                checkBox_Artwork.Visible = true;
                checkBox_ArtworkOverwrite.Visible = true;
                checkBox_ArtworkOverwriteDownload.Visible = true;
            }

            if (name.Equals("Tag"))
            {
                label_Title.Text = "태그설정";

                checkBox_Tag.Visible = true;
                checkBox_TagOverwrite.Visible = true;

                // The info label is shown only with the tag group.
                label_Info.Visible = true;
            }

            if (name.Equals("Update"))
            {
                label_Title.Text = "업데이트";

                checkBox_Update.Visible = true;
            }
        }
        #endregion
    }
}
