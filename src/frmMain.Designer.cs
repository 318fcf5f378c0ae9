namespace GarreRia
{
    partial class frmMain
    {
        /// <summary>
        /// Vereiste ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up alle gebruikte resources.
        /// </summary>
        /// <param name="disposing">true als beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Onderdelen die zijn gegenereerd door de Windows Form-ontwerpfunctie

        /// <summary>
        /// Deze methode wordt gebruikt bij het initialiseren van componenten en is niet bedoeld
        /// om te worden gewijzigd door broncodeeditors. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tmrProcessDetection = new System.Windows.Forms.Timer(this.components);
            this.btnSettings = new System.Windows.Forms.PictureBox();
            this.btnPhoneCalls = new System.Windows.Forms.PictureBox();
            this.btnTimer = new System.Windows.Forms.PictureBox();
            this.btnAppointments = new System.Windows.Forms.PictureBox();
            this.tmrInterface = new System.Windows.Forms.Timer(this.components);
            this.tmrTimeline = new System.Windows.Forms.Timer(this.components);
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.tmrMouseleave = new System.Windows.Forms.Timer(this.components);
            this.imgNotification = new System.Windows.Forms.PictureBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cntxtNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTonenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stilleModusAfsluitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.PictureBox();
            this.lblTicket = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPhoneCalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppointments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNotification)).BeginInit();
            this.cntxtNotifyIcon.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrProcessDetection
            // 
            this.tmrProcessDetection.Enabled = true;
            this.tmrProcessDetection.Interval = 1000;
            this.tmrProcessDetection.Tick += new System.EventHandler(this.tmrProcessDetection_Tick);
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.Image = global::GarreRia.Properties.Resources.icon_cog;
            this.btnSettings.Location = new System.Drawing.Point(154, 14);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(17, 17);
            this.btnSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSettings.TabIndex = 19;
            this.btnSettings.TabStop = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnSettings_MouseDown);
            // 
            // btnPhoneCalls
            // 
            this.btnPhoneCalls.BackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCalls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPhoneCalls.Image = global::GarreRia.Properties.Resources.icon_phone;
            this.btnPhoneCalls.Location = new System.Drawing.Point(127, 14);
            this.btnPhoneCalls.Name = "btnPhoneCalls";
            this.btnPhoneCalls.Size = new System.Drawing.Size(17, 17);
            this.btnPhoneCalls.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnPhoneCalls.TabIndex = 10;
            this.btnPhoneCalls.TabStop = false;
            this.btnPhoneCalls.Click += new System.EventHandler(this.btnPhoneCalls_Click);
            // 
            // btnTimer
            // 
            this.btnTimer.BackColor = System.Drawing.Color.Transparent;
            this.btnTimer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTimer.Image = global::GarreRia.Properties.Resources.icon_clock;
            this.btnTimer.Location = new System.Drawing.Point(17, 14);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(17, 17);
            this.btnTimer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnTimer.TabIndex = 9;
            this.btnTimer.TabStop = false;
            this.btnTimer.Click += new System.EventHandler(this.btnTimer_Click);
            // 
            // btnAppointments
            // 
            this.btnAppointments.BackColor = System.Drawing.Color.Transparent;
            this.btnAppointments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAppointments.Image = global::GarreRia.Properties.Resources.icon_calendar;
            this.btnAppointments.Location = new System.Drawing.Point(46, 14);
            this.btnAppointments.Name = "btnAppointments";
            this.btnAppointments.Size = new System.Drawing.Size(17, 17);
            this.btnAppointments.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAppointments.TabIndex = 8;
            this.btnAppointments.TabStop = false;
            this.btnAppointments.Click += new System.EventHandler(this.btnAppointments_Click);
            this.btnAppointments.MouseEnter += new System.EventHandler(this.BtnTag_MouseEnter);
            this.btnAppointments.MouseLeave += new System.EventHandler(this.BtnTag_MouseLeave);
            // 
            // tmrInterface
            // 
            this.tmrInterface.Interval = 5000;
            this.tmrInterface.Tick += new System.EventHandler(this.TmrPosition_Tick);
            // 
            // tmrTimeline
            // 
            this.tmrTimeline.Enabled = true;
            this.tmrTimeline.Tick += new System.EventHandler(this.tmrTimeline_Tick);
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.AutoSize = true;
            this.lblTotalTime.BackColor = System.Drawing.Color.White;
            this.lblTotalTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTotalTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblTotalTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lblTotalTime.Location = new System.Drawing.Point(84, 16);
            this.lblTotalTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(22, 14);
            this.lblTotalTime.TabIndex = 20;
            this.lblTotalTime.Text = "0.0";
            this.lblTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalTime.Click += new System.EventHandler(this.lblTotalTime_Click);
            this.lblTotalTime.MouseEnter += new System.EventHandler(this.lblTotalTime_MouseEnter);
            this.lblTotalTime.MouseLeave += new System.EventHandler(this.lblTotalTime_MouseLeave);
            // 
            // tmrMouseleave
            // 
            this.tmrMouseleave.Interval = 500;
            this.tmrMouseleave.Tick += new System.EventHandler(this.tmrMouseleave_Tick);
            // 
            // imgNotification
            // 
            this.imgNotification.BackColor = System.Drawing.Color.Transparent;
            this.imgNotification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgNotification.Image = global::GarreRia.Properties.Resources.icon_cog_bullet_red;
            this.imgNotification.Location = new System.Drawing.Point(166, 14);
            this.imgNotification.Name = "imgNotification";
            this.imgNotification.Size = new System.Drawing.Size(9, 9);
            this.imgNotification.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgNotification.TabIndex = 21;
            this.imgNotification.TabStop = false;
            this.imgNotification.Visible = false;
            this.imgNotification.Click += new System.EventHandler(this.imgNotification_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cntxtNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "GarreRia";
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            // 
            // cntxtNotifyIcon
            // 
            this.cntxtNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTonenToolStripMenuItem,
            this.stilleModusAfsluitenToolStripMenuItem});
            this.cntxtNotifyIcon.Name = "cntxtNotifyIcon";
            this.cntxtNotifyIcon.Size = new System.Drawing.Size(188, 48);
            // 
            // menuTonenToolStripMenuItem
            // 
            this.menuTonenToolStripMenuItem.Name = "menuTonenToolStripMenuItem";
            this.menuTonenToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.menuTonenToolStripMenuItem.Text = "Menu tonen";
            this.menuTonenToolStripMenuItem.Click += new System.EventHandler(this.menuTonenToolStripMenuItem_Click);
            // 
            // stilleModusAfsluitenToolStripMenuItem
            // 
            this.stilleModusAfsluitenToolStripMenuItem.Name = "stilleModusAfsluitenToolStripMenuItem";
            this.stilleModusAfsluitenToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.stilleModusAfsluitenToolStripMenuItem.Text = "Stille modus afsluiten";
            this.stilleModusAfsluitenToolStripMenuItem.Visible = false;
            this.stilleModusAfsluitenToolStripMenuItem.Click += new System.EventHandler(this.stilleModusAfsluitenToolStripMenuItem_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(54)))), ((int)(((byte)(68)))));
            this.pnlControls.Controls.Add(this.btnAppointments);
            this.pnlControls.Controls.Add(this.imgNotification);
            this.pnlControls.Controls.Add(this.btnTimer);
            this.pnlControls.Controls.Add(this.lblTotalTime);
            this.pnlControls.Controls.Add(this.btnPhoneCalls);
            this.pnlControls.Controls.Add(this.btnSettings);
            this.pnlControls.Controls.Add(this.btnRecord);
            this.pnlControls.Location = new System.Drawing.Point(0, 20);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(185, 45);
            this.pnlControls.TabIndex = 22;
            this.pnlControls.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlControls_MouseDown);
            this.pnlControls.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlControls_MouseMove);
            this.pnlControls.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlControls_MouseUp);
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.InitialImage = global::GarreRia.Properties.Resources.record_dot_on;
            this.btnRecord.Location = new System.Drawing.Point(72, 0);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(46, 46);
            this.btnRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRecord.TabIndex = 0;
            this.btnRecord.TabStop = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.MouseEnter += new System.EventHandler(this.btnRecord_MouseEnter);
            this.btnRecord.MouseLeave += new System.EventHandler(this.btnRecord_MouseLeave);
            // 
            // lblTicket
            // 
            this.lblTicket.AutoEllipsis = true;
            this.lblTicket.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTicket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTicket.Font = new System.Drawing.Font("Arial", 7F);
            this.lblTicket.ForeColor = System.Drawing.Color.White;
            this.lblTicket.Image = ((System.Drawing.Image)(resources.GetObject("lblTicket.Image")));
            this.lblTicket.Location = new System.Drawing.Point(0, 0);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.Size = new System.Drawing.Size(186, 20);
            this.lblTicket.TabIndex = 23;
            this.lblTicket.Text = "...";
            this.lblTicket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTicket.Click += new System.EventHandler(this.lblTicket_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Red;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(185, 65);
            this.Controls.Add(this.lblTicket);
            this.Controls.Add(this.pnlControls);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.Text = "GarreRia";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Leave += new System.EventHandler(this.frmMain_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseLeave += new System.EventHandler(this.frmMain_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.btnSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPhoneCalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppointments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNotification)).EndInit();
            this.cntxtNotifyIcon.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Timer tmrProcessDetection;
        public System.Windows.Forms.PictureBox btnRecord;
        public System.Windows.Forms.PictureBox btnAppointments;
        public System.Windows.Forms.PictureBox btnTimer;
        public System.Windows.Forms.PictureBox btnPhoneCalls;
        public System.Windows.Forms.PictureBox btnSettings;
        private System.Windows.Forms.Timer tmrInterface;
        private System.Windows.Forms.Timer tmrTimeline;
        private System.Windows.Forms.Label lblTotalTime;
        private System.Windows.Forms.Timer tmrMouseleave;
        public System.Windows.Forms.PictureBox imgNotification;
        public System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cntxtNotifyIcon;
        public System.Windows.Forms.ToolStripMenuItem menuTonenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem stilleModusAfsluitenToolStripMenuItem;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Label lblTicket;
    }
}
