namespace tTunes
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip_Main = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Sync = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CleanTag = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Setting = new System.Windows.Forms.ToolStripButton();
            this.listView_Track = new System.Windows.Forms.ListView();
            this.columnHeader_Name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Artist = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Album = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Lyrics = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Tag = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Artwork = new System.Windows.Forms.ColumnHeader();
            this.imageList_Artwork = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Result = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker_Sync = new System.ComponentModel.BackgroundWorker();
            this.toolStrip_Main.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.ImageScalingSize = new System.Drawing.Size(16, 16);
            this.toolStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Sync,
            this.toolStripButton_CleanTag,
            this.toolStripButton_Setting});
            this.toolStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Main.Name = "toolStrip_Main";
            this.toolStrip_Main.Size = new System.Drawing.Size(784, 25);
            this.toolStrip_Main.TabIndex = 0;
            // 
            // toolStripButton_Sync
            // 
            this.toolStripButton_Sync.Image = global::tTunes.Properties.Resources.img_Sync;
            this.toolStripButton_Sync.Name = "toolStripButton_Sync";
            this.toolStripButton_Sync.Text = global::tTunes.Properties.Resources.String_ButtonSync_Default;
            this.toolStripButton_Sync.Click += new System.EventHandler(this.toolStripButton_Sync_Click);
            // 
            // toolStripButton_CleanTag
            // 
            this.toolStripButton_CleanTag.Image = global::tTunes.Properties.Resources.img_CleanTag;
            this.toolStripButton_CleanTag.Name = "toolStripButton_CleanTag";
            this.toolStripButton_CleanTag.Text = global::tTunes.Properties.Resources.String_ButtonCleanTag_Default;
            this.toolStripButton_CleanTag.Click += new System.EventHandler(this.toolStripButton_CleanTag_Click);
            // 
            // toolStripButton_Setting
            // 
            this.toolStripButton_Setting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Setting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Setting.Image = global::tTunes.Properties.Resources.img_Setting;
            this.toolStripButton_Setting.Name = "toolStripButton_Setting";
            this.toolStripButton_Setting.Text = "환경설정";
            this.toolStripButton_Setting.Click += new System.EventHandler(this.toolStripButton_Setting_Click);
            // 
            // listView_Track
            // 
            this.listView_Track.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Name,
            this.columnHeader_Artist,
            this.columnHeader_Album,
            this.columnHeader_Lyrics,
            this.columnHeader_Tag,
            this.columnHeader_Artwork});
            this.listView_Track.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Track.FullRowSelect = true;
            this.listView_Track.Location = new System.Drawing.Point(0, 25);
            this.listView_Track.Name = "listView_Track";
            this.listView_Track.Size = new System.Drawing.Size(784, 414);
            this.listView_Track.SmallImageList = this.imageList_Artwork;
            this.listView_Track.TabIndex = 1;
            this.listView_Track.UseCompatibleStateImageBehavior = false;
            this.listView_Track.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_Name
            // 
            this.columnHeader_Name.Text = "제목";
            this.columnHeader_Name.Width = 220;
            // 
            // columnHeader_Artist
            // 
            this.columnHeader_Artist.Text = "아티스트";
            this.columnHeader_Artist.Width = 150;
            // 
            // columnHeader_Album
            // 
            this.columnHeader_Album.Text = "앨범";
            this.columnHeader_Album.Width = 150;
            // 
            // columnHeader_Lyrics
            // 
            this.columnHeader_Lyrics.Text = "가사";
            this.columnHeader_Lyrics.Width = 80;
            // 
            // columnHeader_Tag
            // 
            this.columnHeader_Tag.Text = "태그";
            this.columnHeader_Tag.Width = 80;
            // 
            // columnHeader_Artwork
            // 
            this.columnHeader_Artwork.Text = "앨범커버";
            this.columnHeader_Artwork.Width = 80;
            // 
            // imageList_Artwork
            // 
            this.imageList_Artwork.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_Artwork.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Result});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 439);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Size = new System.Drawing.Size(784, 22);
            this.statusStrip_Main.TabIndex = 2;
            // 
            // toolStripStatusLabel_Result
            // 
            this.toolStripStatusLabel_Result.Name = "toolStripStatusLabel_Result";
            this.toolStripStatusLabel_Result.Spring = true;
            this.toolStripStatusLabel_Result.Text = global::tTunes.Properties.Resources.String_toolStripStatus_Result_Default;
            this.toolStripStatusLabel_Result.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorker_Sync
            // 
            this.backgroundWorker_Sync.WorkerReportsProgress = true;
            this.backgroundWorker_Sync.WorkerSupportsCancellation = true;
            this.backgroundWorker_Sync.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Sync_DoWork);
            this.backgroundWorker_Sync.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Sync_ProgressChanged);
            this.backgroundWorker_Sync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Sync_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.listView_Track);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.toolStrip_Main);
            this.Icon = global::tTunes.Properties.Resources.icon_tTunes;
            this.Name = "MainForm";
            this.Text = "tTunes";
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip_Main;
        private System.Windows.Forms.ToolStripButton toolStripButton_Sync;
        private System.Windows.Forms.ToolStripButton toolStripButton_CleanTag;
        private System.Windows.Forms.ToolStripButton toolStripButton_Setting;
        private System.Windows.Forms.ListView listView_Track;
        private System.Windows.Forms.ColumnHeader columnHeader_Name;
        private System.Windows.Forms.ColumnHeader columnHeader_Artist;
        private System.Windows.Forms.ColumnHeader columnHeader_Album;
        private System.Windows.Forms.ColumnHeader columnHeader_Lyrics;
        private System.Windows.Forms.ColumnHeader columnHeader_Tag;
        private System.Windows.Forms.ColumnHeader columnHeader_Artwork;
        private System.Windows.Forms.ImageList imageList_Artwork;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Result;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Sync;
    }
}
