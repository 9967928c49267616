namespace tTunes
{
    partial class SettingForm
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
            System.Windows.Forms.TreeNode treeNode_Lyrics = new System.Windows.Forms.TreeNode("Lyrics");
            System.Windows.Forms.TreeNode treeNode_Artwork = new System.Windows.Forms.TreeNode("Artwork");
            System.Windows.Forms.TreeNode treeNode_Tag = new System.Windows.Forms.TreeNode("Tag");
            System.Windows.Forms.TreeNode treeNode_Update = new System.Windows.Forms.TreeNode("Update");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.checkBox_Lyrics = new System.Windows.Forms.CheckBox();
            this.checkBox_LyricsOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_Artwork = new System.Windows.Forms.CheckBox();
            this.checkBox_ArtworkOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_ArtworkOverwriteDownload = new System.Windows.Forms.CheckBox();
            this.checkBox_Tag = new System.Windows.Forms.CheckBox();
            this.checkBox_TagOverwrite = new System.Windows.Forms.CheckBox();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Setting = new System.Windows.Forms.SplitContainer();
            this.treeView_Setting = new System.Windows.Forms.TreeView();
            this.label_Info = new System.Windows.Forms.Label();
            this.checkBox_Update = new System.Windows.Forms.CheckBox();
            this.label_Title = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Setting)).BeginInit();
            this.splitContainer_Setting.Panel1.SuspendLayout();
            this.splitContainer_Setting.Panel2.SuspendLayout();
            this.splitContainer_Setting.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Lyrics
            // 
            this.checkBox_Lyrics.AutoSize = true;
            this.checkBox_Lyrics.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_Lyrics.Location = new System.Drawing.Point(15, 40);
            this.checkBox_Lyrics.Name = "checkBox_Lyrics";
            this.checkBox_Lyrics.Size = new System.Drawing.Size(138, 16);
            this.checkBox_Lyrics.TabIndex = 0;
            this.checkBox_Lyrics.Text = "가사를 가져옵니다.";
            this.checkBox_Lyrics.UseVisualStyleBackColor = true;
            this.checkBox_Lyrics.CheckedChanged += new System.EventHandler(this.checkBox_Lyrics_CheckedChanged);
            // 
            // checkBox_LyricsOverwrite
            // 
            this.checkBox_LyricsOverwrite.AutoSize = true;
            this.checkBox_LyricsOverwrite.Location = new System.Drawing.Point(35, 65);
            this.checkBox_LyricsOverwrite.Name = "checkBox_LyricsOverwrite";
            this.checkBox_LyricsOverwrite.Size = new System.Drawing.Size(279, 16);
            this.checkBox_LyricsOverwrite.TabIndex = 1;
            this.checkBox_LyricsOverwrite.Text = "Overwrite - 기존에 가사가 있어도 덮어 씁니다.";
            this.checkBox_LyricsOverwrite.UseVisualStyleBackColor = true;
            // 
            // checkBox_Artwork
            // 
            this.checkBox_Artwork.AutoSize = true;
            this.checkBox_Artwork.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_Artwork.Location = new System.Drawing.Point(15, 40);
            this.checkBox_Artwork.Name = "checkBox_Artwork";
            this.checkBox_Artwork.Size = new System.Drawing.Size(169, 16);
            this.checkBox_Artwork.TabIndex = 2;
            this.checkBox_Artwork.Text = "앨범 커버를 가져옵니다.";
            this.checkBox_Artwork.UseVisualStyleBackColor = true;
            this.checkBox_Artwork.CheckedChanged += new System.EventHandler(this.checkBox_Artwork_CheckedChanged);
            // 
            // checkBox_ArtworkOverwrite
            // 
            this.checkBox_ArtworkOverwrite.AutoSize = true;
            this.checkBox_ArtworkOverwrite.Location = new System.Drawing.Point(35, 65);
            this.checkBox_ArtworkOverwrite.Name = "checkBox_ArtworkOverwrite";
            this.checkBox_ArtworkOverwrite.Size = new System.Drawing.Size(295, 16);
            this.checkBox_ArtworkOverwrite.TabIndex = 3;
            this.checkBox_ArtworkOverwrite.Text = "Overwrite - 기존 이미지보다 클 경우 덮어 씁니다.";
            this.checkBox_ArtworkOverwrite.UseVisualStyleBackColor = true;
            this.checkBox_ArtworkOverwrite.CheckedChanged += new System.EventHandler(this.checkBox_ArtworkOverwrite_CheckedChanged);
            // 
            // checkBox_ArtworkOverwriteDownload
            // 
            this.checkBox_ArtworkOverwriteDownload.AutoSize = true;
            this.checkBox_ArtworkOverwriteDownload.Enabled = false;
            this.checkBox_ArtworkOverwriteDownload.Location = new System.Drawing.Point(55, 90);
            this.checkBox_ArtworkOverwriteDownload.Name = "checkBox_ArtworkOverwriteDownload";
            this.checkBox_ArtworkOverwriteDownload.Size = new System.Drawing.Size(272, 16);
            this.checkBox_ArtworkOverwriteDownload.TabIndex = 4;
            this.checkBox_ArtworkOverwriteDownload.Text = "iTune에서 다운로드 한 이미지도 덮어 씁니다.";
            this.checkBox_ArtworkOverwriteDownload.UseVisualStyleBackColor = true;
            // 
            // checkBox_Tag
            // 
            this.checkBox_Tag.AutoSize = true;
            this.checkBox_Tag.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_Tag.Location = new System.Drawing.Point(15, 40);
            this.checkBox_Tag.Name = "checkBox_Tag";
            this.checkBox_Tag.Size = new System.Drawing.Size(251, 16);
            this.checkBox_Tag.TabIndex = 5;
            this.checkBox_Tag.Text = "Tag정보를 가져옵니다. (Mp3만 지원)";
            this.checkBox_Tag.UseVisualStyleBackColor = true;
            this.checkBox_Tag.CheckedChanged += new System.EventHandler(this.checkBox_Tag_CheckedChanged);
            // 
            // checkBox_TagOverwrite
            // 
            this.checkBox_TagOverwrite.AutoSize = true;
            this.checkBox_TagOverwrite.Location = new System.Drawing.Point(35, 65);
            this.checkBox_TagOverwrite.Name = "checkBox_TagOverwrite";
            this.checkBox_TagOverwrite.Size = new System.Drawing.Size(351, 16);
            this.checkBox_TagOverwrite.TabIndex = 10;
            this.checkBox_TagOverwrite.Text = "Overwrite - 현재설정된 정보를 무시하고 무조건 적용합니다.";
            this.checkBox_TagOverwrite.UseVisualStyleBackColor = true;
            // 
            // checkBox_Update
            // 
            this.checkBox_Update.AutoSize = true;
            this.checkBox_Update.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_Update.Location = new System.Drawing.Point(15, 40);
            this.checkBox_Update.Name = "checkBox_Update";
            this.checkBox_Update.Size = new System.Drawing.Size(208, 16);
            this.checkBox_Update.TabIndex = 12;
            this.checkBox_Update.Text = "시작시 업데이트를 확인합니다.";
            this.checkBox_Update.UseVisualStyleBackColor = true;
            this.checkBox_Update.CheckedChanged += new System.EventHandler(this.checkBox_Update_CheckedChanged);
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Main.Name = "splitContainer_Main";
            this.splitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Main.Panel1.Controls.Add(this.splitContainer_Setting);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_Save);
            this.splitContainer_Main.Panel2.Controls.Add(this.button_Close);
            this.splitContainer_Main.Size = new System.Drawing.Size(684, 362);
            this.splitContainer_Main.SplitterDistance = 325;
            this.splitContainer_Main.TabIndex = 11;
            // 
            // splitContainer_Setting
            // 
            this.splitContainer_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Setting.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Setting.Name = "splitContainer_Setting";
            this.splitContainer_Setting.Panel1.Controls.Add(this.treeView_Setting);
            this.splitContainer_Setting.Panel1.Margin = new System.Windows.Forms.Padding(10);
            this.splitContainer_Setting.Panel1.Padding = new System.Windows.Forms.Padding(10);
            this.splitContainer_Setting.Panel2.Controls.Add(this.label_Info);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_Update);
            this.splitContainer_Setting.Panel2.Controls.Add(this.label_Title);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_Artwork);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_Lyrics);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_ArtworkOverwrite);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_TagOverwrite);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_ArtworkOverwriteDownload);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_LyricsOverwrite);
            this.splitContainer_Setting.Panel2.Controls.Add(this.checkBox_Tag);
            this.splitContainer_Setting.Size = new System.Drawing.Size(684, 325);
            this.splitContainer_Setting.SplitterDistance = 210;
            this.splitContainer_Setting.TabIndex = 11;
            // 
            // treeView_Setting
            // 
            this.treeView_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Setting.Location = new System.Drawing.Point(10, 10);
            this.treeView_Setting.Margin = new System.Windows.Forms.Padding(10);
            this.treeView_Setting.Name = "treeView_Setting";
            treeNode_Lyrics.Name = "Lyrics";
            treeNode_Lyrics.Text = "Lyrics";
            treeNode_Artwork.Name = "Artwork";
            treeNode_Artwork.Text = "Artwork";
            treeNode_Tag.Name = "Tag";
            treeNode_Tag.Text = "Tag";
            treeNode_Update.Name = "Update";
            treeNode_Update.Text = "Update";
            this.treeView_Setting.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode_Lyrics,
            treeNode_Artwork,
            treeNode_Tag,
            treeNode_Update});
            this.treeView_Setting.Size = new System.Drawing.Size(190, 305);
            this.treeView_Setting.TabIndex = 0;
            this.treeView_Setting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Setting_AfterSelect);
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_Info.Location = new System.Drawing.Point(3, 244);
            this.label_Info.Margin = new System.Windows.Forms.Padding(3);
            this.label_Info.Name = "label_Info";
            this.label_Info.Padding = new System.Windows.Forms.Padding(3);
            this.label_Info.Size = new System.Drawing.Size(454, 42);
            this.label_Info.TabIndex = 13;
            this.label_Info.Text = "서버에서 가져오는 정보는 완벽한것은 아닙니다.\n사용시 주의 하시기 바랍니다.\n앨범커버의 경우 가져온이미지가 현재 이미지보다 클 경우에만 적용합니다.";
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_Title.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_Title.Location = new System.Drawing.Point(14, 10);
            this.label_Title.Name = "label_Title";
            this.label_Title.Padding = new System.Windows.Forms.Padding(2);
            this.label_Title.Size = new System.Drawing.Size(61, 16);
            this.label_Title.TabIndex = 11;
            this.label_Title.Text = "가사설정";
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(516, 2);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "저장";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(597, 2);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 10;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.Controls.Add(this.splitContainer_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(700, 400);
            this.Name = "SettingForm";
            this.Text = "환경설정";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingForm_FormClosed);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.splitContainer_Setting.Panel1.ResumeLayout(false);
            this.splitContainer_Setting.Panel2.ResumeLayout(false);
            this.splitContainer_Setting.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Setting)).EndInit();
            this.splitContainer_Setting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBox_Lyrics;
        private System.Windows.Forms.CheckBox checkBox_LyricsOverwrite;
        private System.Windows.Forms.CheckBox checkBox_Artwork;
        private System.Windows.Forms.CheckBox checkBox_ArtworkOverwrite;
        private System.Windows.Forms.CheckBox checkBox_ArtworkOverwriteDownload;
        private System.Windows.Forms.CheckBox checkBox_Tag;
        private System.Windows.Forms.CheckBox checkBox_TagOverwrite;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.SplitContainer splitContainer_Setting;
        private System.Windows.Forms.TreeView treeView_Setting;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.CheckBox checkBox_Update;
        private System.Windows.Forms.Label label_Info;
    }
}
