namespace GarreRia
{
    partial class frmContact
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
            this.txtName = new System.Windows.Forms.TextBox();
            this.chkPartner = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnInfo = new System.Windows.Forms.LinkLabel();
            this.lblContactCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(21, 33);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(248, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtName_KeyUp);
            // 
            // chkPartner
            // 
            this.chkPartner.AutoSize = true;
            this.chkPartner.Location = new System.Drawing.Point(21, 119);
            this.chkPartner.Name = "chkPartner";
            this.chkPartner.Size = new System.Drawing.Size(135, 17);
            this.chkPartner.TabIndex = 3;
            this.chkPartner.Text = "PARTNER_CONTACT";
            this.chkPartner.UseVisualStyleBackColor = true;
            this.chkPartner.CheckedChanged += new System.EventHandler(this.chkPartner_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(200, 207, 203);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(172, 111);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "CREATE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(18, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(95, 13);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "CONTACT_NAME";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.AutoSize = true;
            this.btnInfo.Location = new System.Drawing.Point(118, 120);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(24, 13);
            this.btnInfo.TabIndex = 4;
            this.btnInfo.TabStop = true;
            this.btnInfo.Text = "info";
            this.btnInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnInfo_LinkClicked);
            // 
            // lblContactCode
            // 
            this.lblContactCode.AutoSize = true;
            this.lblContactCode.Location = new System.Drawing.Point(18, 62);
            this.lblContactCode.Name = "lblContactCode";
            this.lblContactCode.Size = new System.Drawing.Size(94, 13);
            this.lblContactCode.TabIndex = 6;
            this.lblContactCode.Text = "CONTACT_CODE";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(21, 79);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(248, 20);
            this.txtCode.TabIndex = 1;
            // 
            // frmContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(287, 156);
            this.Controls.Add(this.lblContactCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkPartner);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContact";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TITLE";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmContact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkPartner;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.LinkLabel btnInfo;
        private System.Windows.Forms.Label lblContactCode;
        private System.Windows.Forms.TextBox txtCode;
    }
}
