namespace Launcher
{
    partial class Launcher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Launcher));
            this.btnRun = new System.Windows.Forms.Button();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.chkMusic = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.tbVolume = new System.Windows.Forms.TrackBar();
            this.chkWindowMode = new System.Windows.Forms.CheckBox();
            this.gbVideo = new System.Windows.Forms.GroupBox();
            this.gbAudio = new System.Windows.Forms.GroupBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
            this.gbVideo.SuspendLayout();
            this.gbAudio.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.Location = new System.Drawing.Point(133, 298);
            this.btnRun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(90, 29);
            this.btnRun.TabIndex = 0;
            this.btnRun.Text = "Play";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // cbResolution
            // 
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Location = new System.Drawing.Point(10, 23);
            this.cbResolution.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(190, 24);
            this.cbResolution.TabIndex = 1;
            // 
            // chkMusic
            // 
            this.chkMusic.AutoSize = true;
            this.chkMusic.Location = new System.Drawing.Point(10, 64);
            this.chkMusic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMusic.Name = "chkMusic";
            this.chkMusic.Size = new System.Drawing.Size(58, 20);
            this.chkMusic.TabIndex = 2;
            this.chkMusic.Text = "Music";
            this.chkMusic.UseVisualStyleBackColor = true;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Location = new System.Drawing.Point(137, 64);
            this.chkSound.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(62, 20);
            this.chkSound.TabIndex = 3;
            this.chkSound.Text = "Sound";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // tbVolume
            // 
            this.tbVolume.Location = new System.Drawing.Point(10, 22);
            this.tbVolume.Maximum = 9;
            this.tbVolume.Name = "tbVolume";
            this.tbVolume.Size = new System.Drawing.Size(190, 45);
            this.tbVolume.TabIndex = 4;
            // 
            // chkWindowMode
            // 
            this.chkWindowMode.AutoSize = true;
            this.chkWindowMode.Location = new System.Drawing.Point(10, 63);
            this.chkWindowMode.Name = "chkWindowMode";
            this.chkWindowMode.Size = new System.Drawing.Size(107, 20);
            this.chkWindowMode.TabIndex = 5;
            this.chkWindowMode.Text = "Window Mode";
            this.chkWindowMode.UseVisualStyleBackColor = true;
            // 
            // gbVideo
            // 
            this.gbVideo.Controls.Add(this.chkWindowMode);
            this.gbVideo.Controls.Add(this.cbResolution);
            this.gbVideo.Location = new System.Drawing.Point(12, 12);
            this.gbVideo.Name = "gbVideo";
            this.gbVideo.Size = new System.Drawing.Size(211, 95);
            this.gbVideo.TabIndex = 6;
            this.gbVideo.TabStop = false;
            this.gbVideo.Text = "Video Options";
            // 
            // gbAudio
            // 
            this.gbAudio.Controls.Add(this.tbVolume);
            this.gbAudio.Controls.Add(this.chkMusic);
            this.gbAudio.Controls.Add(this.chkSound);
            this.gbAudio.Location = new System.Drawing.Point(12, 113);
            this.gbAudio.Name = "gbAudio";
            this.gbAudio.Size = new System.Drawing.Size(211, 102);
            this.gbAudio.TabIndex = 7;
            this.gbAudio.TabStop = false;
            this.gbAudio.Text = "Audio Options";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(10, 24);
            this.cbLanguage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(190, 24);
            this.cbLanguage.TabIndex = 8;
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.cbLanguage);
            this.gbLanguage.Location = new System.Drawing.Point(12, 221);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(211, 61);
            this.gbLanguage.TabIndex = 9;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // Launcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(235, 336);
            this.Controls.Add(this.gbLanguage);
            this.Controls.Add(this.gbAudio);
            this.Controls.Add(this.gbVideo);
            this.Controls.Add(this.btnRun);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Launcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TalmeVio Client Config";
            this.Load += new System.EventHandler(this.Launcher_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
            this.gbVideo.ResumeLayout(false);
            this.gbVideo.PerformLayout();
            this.gbAudio.ResumeLayout(false);
            this.gbAudio.PerformLayout();
            this.gbLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ComboBox cbResolution;
        private System.Windows.Forms.CheckBox chkMusic;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.TrackBar tbVolume;
        private System.Windows.Forms.CheckBox chkWindowMode;
        private System.Windows.Forms.GroupBox gbVideo;
        private System.Windows.Forms.GroupBox gbAudio;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.GroupBox gbLanguage;

        #endregion
    }
}
