namespace GarreRia
{
    partial class frmSettings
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
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.chkCollapseMenu = new System.Windows.Forms.CheckBox();
            this.chkRecordButton = new System.Windows.Forms.CheckBox();
            this.chkRecordingDisabled = new System.Windows.Forms.CheckBox();
            this.chkBookPreviousDay = new System.Windows.Forms.CheckBox();
            this.chkBookCurrentDay = new System.Windows.Forms.CheckBox();
            this.lblFolders = new System.Windows.Forms.Label();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnAutoDiscover = new System.Windows.Forms.Button();
            this.lblFolderResult = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 12);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "LANGUAGE";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Location = new System.Drawing.Point(15, 30);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(120, 21);
            this.cmbLanguage.TabIndex = 1;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkCollapseMenu
            // 
            this.chkCollapseMenu.AutoSize = true;
            this.chkCollapseMenu.Location = new System.Drawing.Point(15, 60);
            this.chkCollapseMenu.Name = "chkCollapseMenu";
            this.chkCollapseMenu.TabIndex = 2;
            this.chkCollapseMenu.Text = "COLLAPSE_MENU";
            // 
            // chkRecordButton
            // 
            this.chkRecordButton.AutoSize = true;
            this.chkRecordButton.Location = new System.Drawing.Point(15, 82);
            this.chkRecordButton.Name = "chkRecordButton";
            this.chkRecordButton.TabIndex = 3;
            this.chkRecordButton.Text = "RECORD_BUTTON";
            // 
            // chkRecordingDisabled
            // 
            this.chkRecordingDisabled.AutoSize = true;
            this.chkRecordingDisabled.Location = new System.Drawing.Point(15, 104);
            this.chkRecordingDisabled.Name = "chkRecordingDisabled";
            this.chkRecordingDisabled.TabIndex = 4;
            this.chkRecordingDisabled.Text = "REMINDER_RECORDING_DISABLED";
            // 
            // chkBookPreviousDay
            // 
            this.chkBookPreviousDay.AutoSize = true;
            this.chkBookPreviousDay.Location = new System.Drawing.Point(15, 126);
            this.chkBookPreviousDay.Name = "chkBookPreviousDay";
            this.chkBookPreviousDay.TabIndex = 5;
            this.chkBookPreviousDay.Text = "REMINDER_BOOK_PREVIOUS_DAY";
            // 
            // chkBookCurrentDay
            // 
            this.chkBookCurrentDay.AutoSize = true;
            this.chkBookCurrentDay.Location = new System.Drawing.Point(15, 148);
            this.chkBookCurrentDay.Name = "chkBookCurrentDay";
            this.chkBookCurrentDay.TabIndex = 6;
            this.chkBookCurrentDay.Text = "REMINDER_BOOK_CURRENT_DAY";
            // 
            // lblFolders
            // 
            this.lblFolders.AutoSize = true;
            this.lblFolders.Location = new System.Drawing.Point(12, 178);
            this.lblFolders.Name = "lblFolders";
            this.lblFolders.TabIndex = 7;
            this.lblFolders.Text = "CUSTOMER_FOLDERS";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(15, 196);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(130, 30);
            this.btnSelectFolder.TabIndex = 8;
            this.btnSelectFolder.Text = "SELECT_FOLDER";
            this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // btnAutoDiscover
            // 
            this.btnAutoDiscover.Location = new System.Drawing.Point(155, 196);
            this.btnAutoDiscover.Name = "btnAutoDiscover";
            this.btnAutoDiscover.Size = new System.Drawing.Size(130, 30);
            this.btnAutoDiscover.TabIndex = 9;
            this.btnAutoDiscover.Text = "AUTO_DISCOVER";
            this.btnAutoDiscover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoDiscover.Click += new System.EventHandler(this.btnAutoDiscover_Click);
            // 
            // lblFolderResult
            // 
            this.lblFolderResult.Location = new System.Drawing.Point(12, 232);
            this.lblFolderResult.Name = "lblFolderResult";
            this.lblFolderResult.Size = new System.Drawing.Size(276, 30);
            this.lblFolderResult.TabIndex = 10;
            this.lblFolderResult.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(188, 285);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "SAVE";
            this.btnSave.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 330);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.chkCollapseMenu);
            this.Controls.Add(this.chkRecordButton);
            this.Controls.Add(this.chkRecordingDisabled);
            this.Controls.Add(this.chkBookPreviousDay);
            this.Controls.Add(this.chkBookCurrentDay);
            this.Controls.Add(this.lblFolders);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.btnAutoDiscover);
            this.Controls.Add(this.lblFolderResult);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "frmSettings";
            this.Text = "TITLE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.CheckBox chkCollapseMenu;
        private System.Windows.Forms.CheckBox chkRecordButton;
        private System.Windows.Forms.CheckBox chkRecordingDisabled;
        private System.Windows.Forms.CheckBox chkBookPreviousDay;
        private System.Windows.Forms.CheckBox chkBookCurrentDay;
        private System.Windows.Forms.Label lblFolders;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Button btnAutoDiscover;
        private System.Windows.Forms.Label lblFolderResult;
        private System.Windows.Forms.Button btnSave;
    }
}
