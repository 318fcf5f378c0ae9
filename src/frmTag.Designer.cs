namespace GarreRia
{
    partial class frmTag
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.lstContacts = new System.Windows.Forms.ListBox();
            this.lnkNewContact = new System.Windows.Forms.LinkLabel();
            this.chkInternal = new System.Windows.Forms.CheckBox();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(236, 30);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "";
            // 
            // lstContacts
            // 
            this.lstContacts.Location = new System.Drawing.Point(15, 45);
            this.lstContacts.Name = "lstContacts";
            this.lstContacts.Size = new System.Drawing.Size(230, 95);
            this.lstContacts.TabIndex = 1;
            this.lstContacts.DisplayMember = "name";
            // 
            // lnkNewContact
            // 
            this.lnkNewContact.AutoSize = true;
            this.lnkNewContact.Location = new System.Drawing.Point(12, 145);
            this.lnkNewContact.Name = "lnkNewContact";
            this.lnkNewContact.TabIndex = 2;
            this.lnkNewContact.Text = "NEW_CONTACT";
            this.lnkNewContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewContact_LinkClicked);
            // 
            // chkInternal
            // 
            this.chkInternal.AutoSize = true;
            this.chkInternal.Location = new System.Drawing.Point(15, 165);
            this.chkInternal.Name = "chkInternal";
            this.chkInternal.TabIndex = 3;
            this.chkInternal.Text = "INTERNAL";
            // 
            // btnIgnore
            // 
            this.btnIgnore.Location = new System.Drawing.Point(15, 190);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(97, 30);
            this.btnIgnore.TabIndex = 4;
            this.btnIgnore.Text = "IGNORE";
            this.btnIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(148, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "SAVE";
            this.btnSave.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(260, 230);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lstContacts);
            this.Controls.Add(this.lnkNewContact);
            this.Controls.Add(this.chkInternal);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "frmTag";
            this.Text = "TITLE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ListBox lstContacts;
        private System.Windows.Forms.LinkLabel lnkNewContact;
        private System.Windows.Forms.CheckBox chkInternal;
        private System.Windows.Forms.Button btnIgnore;
        private System.Windows.Forms.Button btnSave;
    }
}
