namespace GarreRia
{
    partial class frmMainContext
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
            this.components = new System.ComponentModel.Container();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlNotifications = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnAction = new System.Windows.Forms.Button();
            this.pctButtonbar = new System.Windows.Forms.PictureBox();
            this.lblTrial = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblDebug = new System.Windows.Forms.Label();
            this.lblSilentMode = new System.Windows.Forms.Label();
            this.lblNotificationTooltip = new System.Windows.Forms.Label();
            this.btnSilentMode = new System.Windows.Forms.PictureBox();
            this.btnClearNotifications = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.pctArrow = new System.Windows.Forms.PictureBox();
            this.cntxtMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.instellingenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notitieMakenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uitloggenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.afsluitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNoNotifications = new System.Windows.Forms.Label();
            this.cntxtNotification = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.action1 = new System.Windows.Forms.ToolStripMenuItem();
            this.action2 = new System.Windows.Forms.ToolStripMenuItem();
            this.action3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveNotifcation = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtSilent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dur15MinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dur30MinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dur1HourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dur2HoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dur3HoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctButtonbar)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSilentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow)).BeginInit();
            this.cntxtMore.SuspendLayout();
            this.cntxtNotification.SuspendLayout();
            this.cntxtSilent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.BackColor = System.Drawing.Color.White;
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.pnlNotifications);
            this.pnlContainer.Controls.Add(this.btnSettings);
            this.pnlContainer.Controls.Add(this.btnSupport);
            this.pnlContainer.Controls.Add(this.btnAction);
            this.pnlContainer.Controls.Add(this.pctButtonbar);
            this.pnlContainer.Controls.Add(this.lblTrial);
            this.pnlContainer.Controls.Add(this.pnlHeader);
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(240, 362);
            this.pnlContainer.TabIndex = 24;
            // 
            // pnlNotifications
            // 
            this.pnlNotifications.AutoScroll = true;
            this.pnlNotifications.BackColor = System.Drawing.Color.White;
            
            this.pnlNotifications.Location = new System.Drawing.Point(0, 95);
            this.pnlNotifications.Name = "pnlNotifications";
            this.pnlNotifications.Size = new System.Drawing.Size(238, 190);
            this.pnlNotifications.TabIndex = 69;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(207)))), ((int)(((byte)(203)))));
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Image = global::GarreRia.Properties.Resources.icon_cog_white;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.Location = new System.Drawing.Point(161, 295);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnSettings.Size = new System.Drawing.Size(66, 54);
            this.btnSettings.TabIndex = 28;
            this.btnSettings.Text = "BUTTON_MORE";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSettings_MouseDown);
            // 
            // btnSupport
            // 
            this.btnSupport.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSupport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(207)))), ((int)(((byte)(203)))));
            this.btnSupport.FlatAppearance.BorderSize = 0;
            this.btnSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSupport.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnSupport.ForeColor = System.Drawing.Color.White;
            this.btnSupport.Image = global::GarreRia.Properties.Resources.icon_buey;
            this.btnSupport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSupport.Location = new System.Drawing.Point(86, 295);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnSupport.Size = new System.Drawing.Size(66, 54);
            this.btnSupport.TabIndex = 5;
            this.btnSupport.Text = "\r\n\r\nSupport";
            this.btnSupport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSupport.UseVisualStyleBackColor = false;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAction.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(207)))), ((int)(((byte)(203)))));
            this.btnAction.FlatAppearance.BorderSize = 0;
            this.btnAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnAction.ForeColor = System.Drawing.Color.White;
            this.btnAction.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAction.Location = new System.Drawing.Point(12, 295);
            this.btnAction.Name = "btnAction";
            this.btnAction.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnAction.Size = new System.Drawing.Size(66, 54);
            this.btnAction.TabIndex = 1;
            this.btnAction.Text = "\r\n\r\nDYNAMIC";
            this.btnAction.UseVisualStyleBackColor = false;
            this.btnAction.Click += new System.EventHandler(this.btnWebportal_Click);
            // 
            // pctButtonbar
            // 
            this.pctButtonbar.Image = global::GarreRia.Properties.Resources.buttonbar_bg;
            this.pctButtonbar.Location = new System.Drawing.Point(0, 284);
            this.pctButtonbar.Name = "pctButtonbar";
            this.pctButtonbar.Size = new System.Drawing.Size(238, 76);
            this.pctButtonbar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctButtonbar.TabIndex = 68;
            this.pctButtonbar.TabStop = false;
            // 
            // lblTrial
            // 
            this.lblTrial.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.lblTrial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTrial.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrial.ForeColor = System.Drawing.Color.White;
            this.lblTrial.Location = new System.Drawing.Point(0, 64);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new System.Drawing.Size(238, 21);
            this.lblTrial.TabIndex = 29;
            this.lblTrial.Text = "...";
            this.lblTrial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTrial.Visible = false;
            this.lblTrial.Click += new System.EventHandler(this.lblTrial_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblDebug);
            this.pnlHeader.Controls.Add(this.lblSilentMode);
            this.pnlHeader.Controls.Add(this.lblNotificationTooltip);
            this.pnlHeader.Controls.Add(this.btnSilentMode);
            this.pnlHeader.Controls.Add(this.btnClearNotifications);
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Controls.Add(this.lblUsername);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(238, 86);
            this.pnlHeader.TabIndex = 26;
            // 
            // lblDebug
            // 
            this.lblDebug.BackColor = System.Drawing.Color.White;
            this.lblDebug.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
            this.lblDebug.Location = new System.Drawing.Point(3, 0);
            this.lblDebug.Name = "lblDebug";
            this.lblDebug.Size = new System.Drawing.Size(163, 47);
            this.lblDebug.TabIndex = 48;
            this.lblDebug.Text = "Debug";
            this.lblDebug.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDebug.Visible = false;
            this.lblDebug.DoubleClick += new System.EventHandler(this.lblDebug_DoubleClick);
            // 
            // lblSilentMode
            // 
            this.lblSilentMode.AutoSize = true;
            this.lblSilentMode.BackColor = System.Drawing.Color.SteelBlue;
            this.lblSilentMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSilentMode.ForeColor = System.Drawing.Color.White;
            this.lblSilentMode.Location = new System.Drawing.Point(165, 31);
            this.lblSilentMode.Name = "lblSilentMode";
            this.lblSilentMode.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.lblSilentMode.Size = new System.Drawing.Size(80, 16);
            this.lblSilentMode.TabIndex = 47;
            this.lblSilentMode.Text = "SILENT_MODE";
            this.lblSilentMode.Visible = false;
            // 
            // lblNotificationTooltip
            // 
            this.lblNotificationTooltip.AutoSize = true;
            this.lblNotificationTooltip.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNotificationTooltip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotificationTooltip.ForeColor = System.Drawing.Color.White;
            this.lblNotificationTooltip.Location = new System.Drawing.Point(133, 31);
            this.lblNotificationTooltip.Name = "lblNotificationTooltip";
            this.lblNotificationTooltip.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.lblNotificationTooltip.Size = new System.Drawing.Size(126, 16);
            this.lblNotificationTooltip.TabIndex = 46;
            this.lblNotificationTooltip.Text = "CLEAR_NOTIFICATIONS";
            this.lblNotificationTooltip.Visible = false;
            // 
            // btnSilentMode
            // 
            this.btnSilentMode.BackColor = System.Drawing.Color.White;
            this.btnSilentMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSilentMode.Image = global::GarreRia.Properties.Resources.menu_icon_snooze;
            this.btnSilentMode.Location = new System.Drawing.Point(190, 14);
            this.btnSilentMode.Name = "btnSilentMode";
            this.btnSilentMode.Size = new System.Drawing.Size(18, 14);
            this.btnSilentMode.TabIndex = 7;
            this.btnSilentMode.TabStop = false;
            this.btnSilentMode.Click += new System.EventHandler(this.btnSilentMode_Click);
            this.btnSilentMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSilentMode_MouseDown);
            this.btnSilentMode.MouseEnter += new System.EventHandler(this.btnSilentMode_MouseEnter);
            this.btnSilentMode.MouseLeave += new System.EventHandler(this.btnSilentMode_MouseLeave);
            // 
            // btnClearNotifications
            // 
            this.btnClearNotifications.BackColor = System.Drawing.Color.White;
            this.btnClearNotifications.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearNotifications.Image = global::GarreRia.Properties.Resources.menu_icon_notifications;
            this.btnClearNotifications.Location = new System.Drawing.Point(172, 14);
            this.btnClearNotifications.Name = "btnClearNotifications";
            this.btnClearNotifications.Size = new System.Drawing.Size(18, 14);
            this.btnClearNotifications.TabIndex = 6;
            this.btnClearNotifications.TabStop = false;
            this.btnClearNotifications.Click += new System.EventHandler(this.btnClearNotifications_Click);
            this.btnClearNotifications.MouseEnter += new System.EventHandler(this.btnClearNotifications_MouseEnter);
            this.btnClearNotifications.MouseLeave += new System.EventHandler(this.btnClearNotifications_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::GarreRia.Properties.Resources.menu_icon_close;
            this.btnClose.Location = new System.Drawing.Point(208, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(18, 14);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblUsername
            // 
            this.lblUsername.BackColor = System.Drawing.Color.White;
            this.lblUsername.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
            this.lblUsername.Location = new System.Drawing.Point(11, 39);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(216, 19);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username..";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctArrow
            // 
            this.pctArrow.Image = global::GarreRia.Properties.Resources.arrow_down_lightblue;
            this.pctArrow.Location = new System.Drawing.Point(181, 361);
            this.pctArrow.Name = "pctArrow";
            this.pctArrow.Size = new System.Drawing.Size(19, 10);
            this.pctArrow.TabIndex = 26;
            this.pctArrow.TabStop = false;
            // 
            // cntxtMore
            // 
            this.cntxtMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instellingenToolStripMenuItem,
            this.notitieMakenToolStripMenuItem,
            this.updatenToolStripMenuItem,
            this.toolStripSeparator1,
            this.uitloggenToolStripMenuItem,
            this.afsluitenToolStripMenuItem});
            this.cntxtMore.Name = "cntxtMore";
            this.cntxtMore.Size = new System.Drawing.Size(133, 120);
            this.cntxtMore.Opening += new System.ComponentModel.CancelEventHandler(this.cntxtMore_Opening);
            // 
            // instellingenToolStripMenuItem
            // 
            this.instellingenToolStripMenuItem.Name = "instellingenToolStripMenuItem";
            this.instellingenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.instellingenToolStripMenuItem.Text = "SETTINGS";
            this.instellingenToolStripMenuItem.Click += new System.EventHandler(this.instellingenToolStripMenuItem_Click_1);
            // 
            // notitieMakenToolStripMenuItem
            // 
            this.notitieMakenToolStripMenuItem.Name = "notitieMakenToolStripMenuItem";
            this.notitieMakenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.notitieMakenToolStripMenuItem.Text = "ADD_NOTE";
            this.notitieMakenToolStripMenuItem.Click += new System.EventHandler(this.notitieMakenToolStripMenuItem_Click);
            // 
            // updatenToolStripMenuItem
            // 
            this.updatenToolStripMenuItem.Name = "updatenToolStripMenuItem";
            this.updatenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.updatenToolStripMenuItem.Text = "UPDATE";
            this.updatenToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.updatenToolStripMenuItem_MouseDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
            // 
            // uitloggenToolStripMenuItem
            // 
            this.uitloggenToolStripMenuItem.Name = "uitloggenToolStripMenuItem";
            this.uitloggenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.uitloggenToolStripMenuItem.Text = "LOGOUT";
            this.uitloggenToolStripMenuItem.Click += new System.EventHandler(this.uitloggenToolStripMenuItem_Click);
            // 
            // afsluitenToolStripMenuItem
            // 
            this.afsluitenToolStripMenuItem.Name = "afsluitenToolStripMenuItem";
            this.afsluitenToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.afsluitenToolStripMenuItem.Text = "EXIT";
            this.afsluitenToolStripMenuItem.Click += new System.EventHandler(this.afsluitenToolStripMenuItem_Click);
            // 
            // lblNoNotifications
            // 
            this.lblNoNotifications.BackColor = System.Drawing.Color.White;
            this.lblNoNotifications.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoNotifications.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(172)))), ((int)(((byte)(210)))));
            this.lblNoNotifications.Location = new System.Drawing.Point(21, 158);
            this.lblNoNotifications.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNoNotifications.Name = "lblNoNotifications";
            this.lblNoNotifications.Size = new System.Drawing.Size(198, 20);
            this.lblNoNotifications.TabIndex = 45;
            this.lblNoNotifications.Text = "NO_NOTIFICATIONS";
            this.lblNoNotifications.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cntxtNotification
            // 
            this.cntxtNotification.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.action1,
            this.action2,
            this.action3,
            this.toolStripSeparator2,
            this.btnRemoveNotifcation});
            this.cntxtNotification.Name = "cntxtMore";
            this.cntxtNotification.Size = new System.Drawing.Size(181, 98);
            // 
            // action1
            // 
            this.action1.Name = "action1";
            this.action1.Size = new System.Drawing.Size(180, 22);
            this.action1.Text = "Instellingen";
            this.action1.Click += new System.EventHandler(this.action1_Click);
            // 
            // action2
            // 
            this.action2.Name = "action2";
            this.action2.Size = new System.Drawing.Size(180, 22);
            this.action2.Text = "toolStripMenuItem1";
            this.action2.Click += new System.EventHandler(this.action2_Click);
            // 
            // action3
            // 
            this.action3.Name = "action3";
            this.action3.Size = new System.Drawing.Size(180, 22);
            this.action3.Text = "toolStripMenuItem1";
            this.action3.Click += new System.EventHandler(this.action3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // btnRemoveNotifcation
            // 
            this.btnRemoveNotifcation.Name = "btnRemoveNotifcation";
            this.btnRemoveNotifcation.Size = new System.Drawing.Size(180, 22);
            this.btnRemoveNotifcation.Text = "HIDE";
            this.btnRemoveNotifcation.Click += new System.EventHandler(this.btnRemoveNotifcation_Click);
            // 
            // cntxtSilent
            // 
            this.cntxtSilent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dur15MinToolStripMenuItem,
            this.dur30MinToolStripMenuItem,
            this.dur1HourToolStripMenuItem,
            this.dur2HoursToolStripMenuItem,
            this.dur3HoursToolStripMenuItem});
            this.cntxtSilent.Name = "cntxtSilent";
            this.cntxtSilent.Size = new System.Drawing.Size(153, 114);
            // 
            // dur15MinToolStripMenuItem
            // 
            this.dur15MinToolStripMenuItem.Name = "dur15MinToolStripMenuItem";
            this.dur15MinToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dur15MinToolStripMenuItem.Text = "DUR_15_MIN";
            this.dur15MinToolStripMenuItem.Click += new System.EventHandler(this.dur15MinToolStripMenuItem_Click);
            // 
            // dur30MinToolStripMenuItem
            // 
            this.dur30MinToolStripMenuItem.Name = "dur30MinToolStripMenuItem";
            this.dur30MinToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dur30MinToolStripMenuItem.Text = "DUR_30_MIN";
            this.dur30MinToolStripMenuItem.Click += new System.EventHandler(this.dur30MinToolStripMenuItem_Click);
            // 
            // dur1HourToolStripMenuItem
            // 
            this.dur1HourToolStripMenuItem.Name = "dur1HourToolStripMenuItem";
            this.dur1HourToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dur1HourToolStripMenuItem.Text = "DUR_1_HOUR";
            this.dur1HourToolStripMenuItem.Click += new System.EventHandler(this.dur1HourToolStripMenuItem_Click);
            // 
            // dur2HoursToolStripMenuItem
            // 
            this.dur2HoursToolStripMenuItem.Name = "dur2HoursToolStripMenuItem";
            this.dur2HoursToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dur2HoursToolStripMenuItem.Text = "DUR_2_HOURS";
            this.dur2HoursToolStripMenuItem.Click += new System.EventHandler(this.dur2HoursToolStripMenuItem_Click);
            // 
            // dur3HoursToolStripMenuItem
            // 
            this.dur3HoursToolStripMenuItem.Name = "dur3HoursToolStripMenuItem";
            this.dur3HoursToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dur3HoursToolStripMenuItem.Text = "DUR_3_HOURS";
            this.dur3HoursToolStripMenuItem.Click += new System.EventHandler(this.dur3HoursToolStripMenuItem_Click);
            // 
            // frmMainContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(240, 371);
            this.Controls.Add(this.lblNoNotifications);
            this.Controls.Add(this.pctArrow);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMainContext";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmMainContext";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Load += new System.EventHandler(this.frmMainContext_Load);
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctButtonbar)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSilentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow)).EndInit();
            this.cntxtMore.ResumeLayout(false);
            this.cntxtNotification.ResumeLayout(false);
            this.cntxtSilent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pctArrow;
        public System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.ContextMenuStrip cntxtMore;
        private System.Windows.Forms.ToolStripMenuItem updatenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uitloggenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem afsluitenToolStripMenuItem;
        public System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.PictureBox btnClose;
        public System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblTrial;
        private System.Windows.Forms.Label lblNoNotifications;
        private System.Windows.Forms.PictureBox pctButtonbar;
        private System.Windows.Forms.ToolStripMenuItem notitieMakenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instellingenToolStripMenuItem;
        public System.Windows.Forms.Panel pnlNotifications;
        private System.Windows.Forms.ContextMenuStrip cntxtNotification;
        private System.Windows.Forms.ToolStripMenuItem action1;
        private System.Windows.Forms.ToolStripMenuItem action2;
        private System.Windows.Forms.ToolStripMenuItem action3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btnRemoveNotifcation;
        private System.Windows.Forms.PictureBox btnSilentMode;
        private System.Windows.Forms.PictureBox btnClearNotifications;
        private System.Windows.Forms.Label lblSilentMode;
        private System.Windows.Forms.Label lblNotificationTooltip;
        private System.Windows.Forms.ContextMenuStrip cntxtSilent;
        private System.Windows.Forms.ToolStripMenuItem dur15MinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dur30MinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dur1HourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dur2HoursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dur3HoursToolStripMenuItem;
        private System.Windows.Forms.Label lblDebug;
    }
}
