namespace Bat_Search_Play
{
    partial class Form1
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
            this.OpenButton = new System.Windows.Forms.Button();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.SiteListBox = new System.Windows.Forms.ListBox();
            this.FileNumberLabel = new System.Windows.Forms.Label();
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileTimeLabel = new System.Windows.Forms.Label();
            this.RecordingPanel = new System.Windows.Forms.Panel();
            this.RecordingPictureBox = new System.Windows.Forms.PictureBox();
            this.RecordingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenButton
            // 
            this.OpenButton.Image = global::Bat_Search_Play.Properties.Resources.FolderOpen_16x16_72;
            this.OpenButton.Location = new System.Drawing.Point(8, 8);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(90, 28);
            this.OpenButton.TabIndex = 0;
            this.OpenButton.Text = "Open";
            this.OpenButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // PreviousButton
            // 
            this.PreviousButton.Image = global::Bat_Search_Play.Properties.Resources.GoToPrevious;
            this.PreviousButton.Location = new System.Drawing.Point(420, 8);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(90, 28);
            this.PreviousButton.TabIndex = 4;
            this.PreviousButton.Text = "Previous";
            this.PreviousButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Image = global::Bat_Search_Play.Properties.Resources.GoToNextHS;
            this.NextButton.Location = new System.Drawing.Point(516, 8);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(90, 28);
            this.NextButton.TabIndex = 5;
            this.NextButton.Text = "Next";
            this.NextButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // SiteListBox
            // 
            this.SiteListBox.FormattingEnabled = true;
            this.SiteListBox.Location = new System.Drawing.Point(8, 44);
            this.SiteListBox.Name = "SiteListBox";
            this.SiteListBox.Size = new System.Drawing.Size(220, 186);
            this.SiteListBox.TabIndex = 10;
            this.SiteListBox.SelectedIndexChanged += new System.EventHandler(this.SiteListBox_SelectedIndexChanged);
            // 
            // FileNumberLabel
            // 
            this.FileNumberLabel.Location = new System.Drawing.Point(236, 46);
            this.FileNumberLabel.Name = "FileNumberLabel";
            this.FileNumberLabel.Size = new System.Drawing.Size(160, 20);
            this.FileNumberLabel.Text = "No recordings";
            // 
            // FileNameLabel
            // 
            this.FileNameLabel.Location = new System.Drawing.Point(400, 46);
            this.FileNameLabel.Name = "FileNameLabel";
            this.FileNameLabel.Size = new System.Drawing.Size(300, 20);
            // 
            // FileTimeLabel
            // 
            this.FileTimeLabel.Location = new System.Drawing.Point(704, 46);
            this.FileTimeLabel.Name = "FileTimeLabel";
            this.FileTimeLabel.Size = new System.Drawing.Size(200, 20);
            // 
            // RecordingPanel
            // 
            this.RecordingPanel.AutoScroll = true;
            this.RecordingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RecordingPanel.Controls.Add(this.RecordingPictureBox);
            this.RecordingPanel.Location = new System.Drawing.Point(236, 70);
            this.RecordingPanel.Name = "RecordingPanel";
            this.RecordingPanel.Size = new System.Drawing.Size(1046, 560);
            this.RecordingPanel.TabIndex = 30;
            // 
            // RecordingPictureBox
            // 
            this.RecordingPictureBox.Location = new System.Drawing.Point(0, 0);
            this.RecordingPictureBox.Name = "RecordingPictureBox";
            this.RecordingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RecordingPictureBox.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1290, 810);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.SiteListBox);
            this.Controls.Add(this.FileNumberLabel);
            this.Controls.Add(this.FileNameLabel);
            this.Controls.Add(this.FileTimeLabel);
            this.Controls.Add(this.RecordingPanel);
            this.Name = "Form1";
            this.Text = "Bat Search Play";
            this.RecordingPanel.ResumeLayout(false);
            this.RecordingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.ListBox SiteListBox;
        private System.Windows.Forms.Label FileNumberLabel;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.Label FileTimeLabel;
        private System.Windows.Forms.Panel RecordingPanel;
        private System.Windows.Forms.PictureBox RecordingPictureBox;
    }
}
