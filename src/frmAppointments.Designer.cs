namespace GarreRia
{
    partial class frmAppointments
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
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblTimes = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.cmbContact = new System.Windows.Forms.ComboBox();
            this.lnkNewContact = new System.Windows.Forms.LinkLabel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "DESCRIPTION";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(15, 30);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(230, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // lblTimes
            // 
            this.lblTimes.Location = new System.Drawing.Point(12, 58);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(236, 17);
            this.lblTimes.TabIndex = 2;
            this.lblTimes.Text = "";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(12, 80);
            this.lblContact.Name = "lblContact";
            this.lblContact.TabIndex = 3;
            this.lblContact.Text = "CONTACT";
            // 
            // cmbContact
            // 
            this.cmbContact.Location = new System.Drawing.Point(15, 98);
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Size = new System.Drawing.Size(230, 21);
            this.cmbContact.TabIndex = 4;
            this.cmbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContact.DisplayMember = "name";
            // 
            // lnkNewContact
            // 
            this.lnkNewContact.AutoSize = true;
            this.lnkNewContact.Location = new System.Drawing.Point(12, 125);
            this.lnkNewContact.Name = "lnkNewContact";
            this.lnkNewContact.TabIndex = 5;
            this.lnkNewContact.Text = "NEW_CONTACT";
            this.lnkNewContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewContact_LinkClicked);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(148, 165);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(97, 30);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "CONFIRM";
            this.btnConfirm.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // frmAppointments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(260, 210);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.cmbContact);
            this.Controls.Add(this.lnkNewContact);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "frmAppointments";
            this.Text = "TITLE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblTimes;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.ComboBox cmbContact;
        private System.Windows.Forms.LinkLabel lnkNewContact;
        private System.Windows.Forms.Button btnConfirm;
    }
}
