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
            this.SaveButton = new System.Windows.Forms.Button();
            this.FixButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.FindButton = new System.Windows.Forms.Button();
            this.ChartButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.SiteListBox = new System.Windows.Forms.ListBox();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.CategoryComboBox = new System.Windows.Forms.ComboBox();
            this.SiteLabel = new System.Windows.Forms.Label();
            this.SiteTextBox = new System.Windows.Forms.TextBox();
            this.ObserverLabel = new System.Windows.Forms.Label();
            this.ObserverTextBox = new System.Windows.Forms.TextBox();
            this.EastingLabel = new System.Windows.Forms.Label();
            this.EastingTextBox = new System.Windows.Forms.TextBox();
            this.NorthingLabel = new System.Windows.Forms.Label();
            this.NorthingTextBox = new System.Windows.Forms.TextBox();
            this.PositionLabel = new System.Windows.Forms.Label();
            this.FilterLabel = new System.Windows.Forms.Label();
            this.AllSitesCheckBox = new System.Windows.Forms.CheckBox();
            this.FileNumberLabel = new System.Windows.Forms.Label();
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileTimeLabel = new System.Windows.Forms.Label();
            this.RecordingPanel = new System.Windows.Forms.Panel();
            this.RecordingPictureBox = new System.Windows.Forms.PictureBox();
            this.MeasureLabel = new System.Windows.Forms.Label();
            this.ChartPictureBox = new System.Windows.Forms.PictureBox();
            this.CountsLabel = new System.Windows.Forms.Label();
            this.RecordingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPictureBox)).BeginInit();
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
            // SaveButton
            // 
            this.SaveButton.Enabled = false;
            this.SaveButton.Image = global::Bat_Search_Play.Properties.Resources.SaveHL;
            this.SaveButton.Location = new System.Drawing.Point(104, 8);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(90, 28);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = "Save";
            this.SaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // FixButton
            // 
            this.FixButton.Enabled = false;
            this.FixButton.Location = new System.Drawing.Point(200, 8);
            this.FixButton.Name = "FixButton";
            this.FixButton.Size = new System.Drawing.Size(90, 28);
            this.FixButton.TabIndex = 2;
            this.FixButton.Text = "Fix";
            this.FixButton.Click += new System.EventHandler(this.FixButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Image = global::Bat_Search_Play.Properties.Resources.delete;
            this.DeleteButton.Location = new System.Drawing.Point(296, 8);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(90, 28);
            this.DeleteButton.TabIndex = 3;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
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
            // FindButton
            // 
            this.FindButton.Location = new System.Drawing.Point(612, 8);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(90, 28);
            this.FindButton.TabIndex = 6;
            this.FindButton.Text = "Find";
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // ChartButton
            // 
            this.ChartButton.Image = global::Bat_Search_Play.Properties.Resources.base_charts;
            this.ChartButton.Location = new System.Drawing.Point(760, 8);
            this.ChartButton.Name = "ChartButton";
            this.ChartButton.Size = new System.Drawing.Size(90, 28);
            this.ChartButton.TabIndex = 7;
            this.ChartButton.Text = "Chart";
            this.ChartButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ChartButton.Click += new System.EventHandler(this.ChartButton_Click);
            // 
            // ExportButton
            // 
            this.ExportButton.Enabled = false;
            this.ExportButton.Location = new System.Drawing.Point(856, 8);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(90, 28);
            this.ExportButton.TabIndex = 8;
            this.ExportButton.Text = "Export";
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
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
            // CategoryLabel
            // 
            this.CategoryLabel.Location = new System.Drawing.Point(8, 238);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Size = new System.Drawing.Size(220, 16);
            this.CategoryLabel.Text = "Category";
            // 
            // CategoryComboBox
            // 
            this.CategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryComboBox.Location = new System.Drawing.Point(8, 254);
            this.CategoryComboBox.Name = "CategoryComboBox";
            this.CategoryComboBox.Size = new System.Drawing.Size(220, 21);
            this.CategoryComboBox.TabIndex = 11;
            this.CategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.CategoryComboBox_SelectedIndexChanged);
            // 
            // SiteLabel
            // 
            this.SiteLabel.Location = new System.Drawing.Point(8, 282);
            this.SiteLabel.Name = "SiteLabel";
            this.SiteLabel.Size = new System.Drawing.Size(220, 16);
            this.SiteLabel.Text = "Site";
            // 
            // SiteTextBox
            // 
            this.SiteTextBox.Location = new System.Drawing.Point(8, 298);
            this.SiteTextBox.Name = "SiteTextBox";
            this.SiteTextBox.Size = new System.Drawing.Size(220, 20);
            this.SiteTextBox.TabIndex = 12;
            this.SiteTextBox.TextChanged += new System.EventHandler(this.SiteTextBox_TextChanged);
            // 
            // ObserverLabel
            // 
            this.ObserverLabel.Location = new System.Drawing.Point(8, 326);
            this.ObserverLabel.Name = "ObserverLabel";
            this.ObserverLabel.Size = new System.Drawing.Size(220, 16);
            this.ObserverLabel.Text = "Observer";
            // 
            // ObserverTextBox
            // 
            this.ObserverTextBox.Location = new System.Drawing.Point(8, 342);
            this.ObserverTextBox.Name = "ObserverTextBox";
            this.ObserverTextBox.Size = new System.Drawing.Size(220, 20);
            this.ObserverTextBox.TabIndex = 13;
            this.ObserverTextBox.TextChanged += new System.EventHandler(this.ObserverTextBox_TextChanged);
            // 
            // EastingLabel
            // 
            this.EastingLabel.Location = new System.Drawing.Point(8, 370);
            this.EastingLabel.Name = "EastingLabel";
            this.EastingLabel.Size = new System.Drawing.Size(105, 16);
            this.EastingLabel.Text = "Easting (NZTM)";
            // 
            // EastingTextBox
            // 
            this.EastingTextBox.Location = new System.Drawing.Point(8, 386);
            this.EastingTextBox.Name = "EastingTextBox";
            this.EastingTextBox.Size = new System.Drawing.Size(105, 20);
            this.EastingTextBox.TabIndex = 14;
            this.EastingTextBox.TextChanged += new System.EventHandler(this.EastingTextBox_TextChanged);
            // 
            // NorthingLabel
            // 
            this.NorthingLabel.Location = new System.Drawing.Point(123, 370);
            this.NorthingLabel.Name = "NorthingLabel";
            this.NorthingLabel.Size = new System.Drawing.Size(105, 16);
            this.NorthingLabel.Text = "Northing (NZTM)";
            // 
            // NorthingTextBox
            // 
            this.NorthingTextBox.Location = new System.Drawing.Point(123, 386);
            this.NorthingTextBox.Name = "NorthingTextBox";
            this.NorthingTextBox.Size = new System.Drawing.Size(105, 20);
            this.NorthingTextBox.TabIndex = 15;
            this.NorthingTextBox.TextChanged += new System.EventHandler(this.NorthingTextBox_TextChanged);
            // 
            // PositionLabel
            // 
            this.PositionLabel.Location = new System.Drawing.Point(8, 412);
            this.PositionLabel.Name = "PositionLabel";
            this.PositionLabel.Size = new System.Drawing.Size(220, 16);
            // 
            // FilterLabel
            // 
            this.FilterLabel.Location = new System.Drawing.Point(8, 436);
            this.FilterLabel.Name = "FilterLabel";
            this.FilterLabel.Size = new System.Drawing.Size(220, 16);
            this.FilterLabel.Text = "Categories to find and chart";
            // 
            // AllSitesCheckBox
            // 
            this.AllSitesCheckBox.Location = new System.Drawing.Point(8, 618);
            this.AllSitesCheckBox.Name = "AllSitesCheckBox";
            this.AllSitesCheckBox.Size = new System.Drawing.Size(220, 20);
            this.AllSitesCheckBox.TabIndex = 25;
            this.AllSitesCheckBox.Text = "All sites";
            this.AllSitesCheckBox.CheckedChanged += new System.EventHandler(this.AllSitesCheckBox_CheckedChanged);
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
            this.RecordingPanel.Size = new System.Drawing.Size(1046, 520);
            this.RecordingPanel.TabIndex = 30;
            // 
            // RecordingPictureBox
            // 
            this.RecordingPictureBox.Location = new System.Drawing.Point(0, 0);
            this.RecordingPictureBox.Name = "RecordingPictureBox";
            this.RecordingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RecordingPictureBox.TabStop = false;
            this.RecordingPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RecordingPictureBox_MouseDown);
            this.RecordingPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RecordingPictureBox_MouseUp);
            // 
            // MeasureLabel
            // 
            this.MeasureLabel.Location = new System.Drawing.Point(908, 46);
            this.MeasureLabel.Name = "MeasureLabel";
            this.MeasureLabel.Size = new System.Drawing.Size(200, 20);
            // 
            // ChartPictureBox
            // 
            this.ChartPictureBox.Location = new System.Drawing.Point(236, 600);
            this.ChartPictureBox.Name = "ChartPictureBox";
            this.ChartPictureBox.Size = new System.Drawing.Size(1024, 128);
            this.ChartPictureBox.TabStop = false;
            this.ChartPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChartPictureBox_MouseClick);
            // 
            // CountsLabel
            // 
            this.CountsLabel.Location = new System.Drawing.Point(236, 736);
            this.CountsLabel.Name = "CountsLabel";
            this.CountsLabel.Size = new System.Drawing.Size(1046, 20);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1290, 810);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.FixButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.ChartButton);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.SiteListBox);
            this.Controls.Add(this.CategoryLabel);
            this.Controls.Add(this.CategoryComboBox);
            this.Controls.Add(this.SiteLabel);
            this.Controls.Add(this.SiteTextBox);
            this.Controls.Add(this.ObserverLabel);
            this.Controls.Add(this.ObserverTextBox);
            this.Controls.Add(this.EastingLabel);
            this.Controls.Add(this.EastingTextBox);
            this.Controls.Add(this.NorthingLabel);
            this.Controls.Add(this.NorthingTextBox);
            this.Controls.Add(this.PositionLabel);
            this.Controls.Add(this.FilterLabel);
            this.Controls.Add(this.AllSitesCheckBox);
            this.Controls.Add(this.FileNumberLabel);
            this.Controls.Add(this.FileNameLabel);
            this.Controls.Add(this.FileTimeLabel);
            this.Controls.Add(this.RecordingPanel);
            this.Controls.Add(this.MeasureLabel);
            this.Controls.Add(this.ChartPictureBox);
            this.Controls.Add(this.CountsLabel);
            this.Name = "Form1";
            this.Text = "Bat Search Play";
            this.RecordingPanel.ResumeLayout(false);
            this.RecordingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button FixButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button FindButton;
        private System.Windows.Forms.Button ChartButton;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.ListBox SiteListBox;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.ComboBox CategoryComboBox;
        private System.Windows.Forms.Label SiteLabel;
        private System.Windows.Forms.TextBox SiteTextBox;
        private System.Windows.Forms.Label ObserverLabel;
        private System.Windows.Forms.TextBox ObserverTextBox;
        private System.Windows.Forms.Label EastingLabel;
        private System.Windows.Forms.TextBox EastingTextBox;
        private System.Windows.Forms.Label NorthingLabel;
        private System.Windows.Forms.TextBox NorthingTextBox;
        private System.Windows.Forms.Label PositionLabel;
        private System.Windows.Forms.Label FilterLabel;
        private System.Windows.Forms.CheckBox AllSitesCheckBox;
        private System.Windows.Forms.Label FileNumberLabel;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.Label FileTimeLabel;
        private System.Windows.Forms.Panel RecordingPanel;
        private System.Windows.Forms.PictureBox RecordingPictureBox;
        private System.Windows.Forms.Label MeasureLabel;
        private System.Windows.Forms.PictureBox ChartPictureBox;
        private System.Windows.Forms.Label CountsLabel;
    }
}
