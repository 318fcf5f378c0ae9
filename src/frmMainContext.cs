/*
 * Runs a borderless, always-on-top popup panel that shows the signed-in user, a scrollable list of
 * notifications and a bar of buttons whose menus lead to settings, notes, update checks, logout,
 * exit and timed silent mode. The constructor translates and themes the controls once, and
 * ShowForm refreshes the name, position, action button, trial banner and notification rows each
 * time the panel is opened. Notification rows are built in code and carry their notification id in
 * the row panel's Name. A mouse press on any part of a row resolves that id into
 * notificationClicked and opens a per-notification menu, whose action and hide items then act on
 * that stored notification. Many handlers hide the panel once their action has started.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarreRia
{
    public partial class frmMainContext : Form
    {

        /// <summary>
        /// Resource key passed to every Translation.Get call in this form, so all of the form's
        /// strings come from one translation table.
        /// </summary>
        private static readonly string translationResource = "form.frmmaincontext";

        /// <summary>
        /// Holds the notification whose row was pressed last. The action items and the hide item of
        /// cntxtNotification read it, so OnItemClick must set it before that menu opens. It stays
        /// null until the first row press.
        /// </summary>
        private Notification notificationClicked;


        public frmMainContext()
        {
            InitializeComponent();
            // Translation and theming run only after InitializeComponent has created the controls
            // they change. The menu items are translated separately, by TranslateContextMenu.
            Translation.ProcessForm(this);
            LoadTheme();
            TranslateContextMenu();
        }

        /// <summary>
        /// The designer text of each menu item is a lookup key, such as SETTINGS or DUR_15_MIN, and
        /// is replaced here by its translation. A second call would look up text that is already
        /// translated, so this runs once, from the constructor.
        /// </summary>
        private void TranslateContextMenu()
        {
            foreach (ToolStripItem item in cntxtMore.Items)
                item.Text = Translation.Get(item.Text, translationResource);

            foreach (ToolStripItem item in cntxtSilent.Items)
                item.Text = Translation.Get(item.Text, translationResource);

            foreach (ToolStripItem item in cntxtNotification.Items)
                item.Text = Translation.Get(item.Text, translationResource);
        }

        private void LoadTheme()
        {
            // The partner theme supplies the header image and the "primary" colour for the three
            // bar buttons and both hover labels. The trial banner keeps its own colours, which
            // RenderTrial sets.
            pnlHeader.BackgroundImage = Partners.GetImage(Partners.config.theming.assets.menu_header);
            btnAction.BackColor = Partners.GetColor("primary");
            btnSupport.BackColor = Partners.GetColor("primary");
            btnSettings.BackColor = Partners.GetColor("primary");

            lblNotificationTooltip.BackColor = Partners.GetColor("primary");
            lblSilentMode.BackColor = Partners.GetColor("primary");
        }

        private void frmMainContext_Load(object sender, EventArgs e)
        {
            // The form is also positioned on load, before ShowForm positions it again on each
            // open.
            PositionForm();


            // A shortcut hint is added only for a one-character key. For example, key "N" gives
            // the translated NOTE text followed by " (alt+n)", which replaces the ADD_NOTE text
            // set in the constructor.
            if(Preferences.userPreferences.windows_options.note_shortcut_key != null && Preferences.userPreferences.windows_options.note_shortcut_key.Length == 1)
            {
                notitieMakenToolStripMenuItem.Text = Translation.Get("NOTE", translationResource) + " (alt+" + Preferences.userPreferences.windows_options.note_shortcut_key.ToLower() + ")";
            }

            btnSilentMode.Visible = Partners.config.settings.features.silent_mode;
            // When silent mode is off, its icon is hidden and the clear icon moves from x 172 to
            // the silent icon's x of 190. This keeps the clear icon next to the close icon at 208
            // with no gap.
            btnClearNotifications.Left = Partners.config.settings.features.silent_mode ? btnClearNotifications.Left : btnSilentMode.Left;

            // Only the text is set here. lblDebug keeps the designer's Visible = false.
            if (App.environment != Environments.PRODUCTION || Auth.User.email.Contains("garreria"))
                lblDebug.Text = App.environment.ToString() + "\n" + Auth.User.email + "\n" + Partners.config.key;
        }

        /// <summary>
        /// Called for every opening of the panel, so the user name, trial state, product button and
        /// notification list always reflect the current app state.
        /// </summary>
        public void ShowForm()
        {
            lblUsername.Text = Auth.User.name_full;

            this.Show();
            PositionForm();
            RenderActionButton();
            RenderTrial();
            RenderNotifications();

            btnSupport.Visible = true;
            // The arrow below the container is shown only in presence-registration mode with the
            // control panel feature on, the same feature that makes PositionForm anchor the panel
            // to the main form.
            pctArrow.Visible = App.mode == Mode.PRESENCE_REGISTRATION && Partners.config.settings.features.control_panel;
            notitieMakenToolStripMenuItem.Visible = Partners.config.settings.features.notes;

        }

        public void RenderNotifications()
        {
            // Clear first, because RenderNotification places each row by the current control
            // count. The removed rows are disposed with their labels, so their handles are freed.
            while (pnlNotifications.Controls.Count > 0)
                pnlNotifications.Controls[0].Dispose();

            // The shared list is locked while it is read, so its count and indexes stay consistent
            // with other code that locks the same object. The loop runs from the last entry down,
            // so the last list entry becomes the top row at y 0. With more than two entries, three
            // rows need 3 × 78 = 234 px, more than the 190 or 220 px panel, so the rows are
            // narrowed to make room for the scrollbar.
            lock (Notifications.notifications)
            {
                lblNoNotifications.Visible = Notifications.notifications.Count == 0;
                for (int i = Notifications.notifications.Count-1; i >= 0; i--)
                    RenderNotification(Notifications.notifications[i], Notifications.notifications.Count > 2);
            }
            
        }

        public void RenderNotification(Notification notification, bool condensedWidth)
        {

            // The row count already in the panel gives the slot, so the panel must be emptied
            // before a full render. Each row takes 68 px plus a 10 px gap, so the fourth row
            // (counter 3) lands at y 234.
            var counter = pnlNotifications.Controls.Count;
            var notificationHeight = 68;
            var posY = (counter * (notificationHeight + 10));
            var notificationWidth = condensedWidth ? 200 : 214;

            // The row's Name carries the notification id as text, and OnItemClick parses it back
            // with int.Parse.
            var row = new Panel()
            {
                BackColor = Color.FromArgb(240, 241, 251),
                Location = new Point(12, posY),
                Size = new Size(notificationWidth, notificationHeight),
                Cursor = Cursors.Hand,
                Name = notification.id.ToString(),
                
            };

            // The title leaves 60 px for the time label. At width 214 the title is 154 px wide,
            // and the time label starts at x 157 and ends at 207.
            var lblTitle = new Label()
            {
                AutoEllipsis = true,
                Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                Location = new Point(10, 9),
                Name = "lblItemTitle",
                Size = new Size(notificationWidth-60, 17),
                Text = notification.title,
                Cursor = Cursors.Hand
            };

            var lblSubtitle = new Label()
            {
                AutoEllipsis = true,
                Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Name = "lblItemSubtitle",
                Text = notification.subtitle,
                Size = new Size(notificationWidth-20, 32),
                Location = new Point(10, 28),
                ForeColor = Color.FromArgb(100, 100, 110),
                Cursor = Cursors.Hand
            };

            var lblHour = new Label
            {
                Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Text = notification.created.ToString("HH:mm"),
                Size = new Size(50, 14),
                TextAlign = ContentAlignment.MiddleRight,
                Location = new Point(notificationWidth - 57, 10),
                ForeColor = Color.FromArgb(100, 100, 110),
                Cursor = Cursors.Hand
            };

            row.Controls.Add(lblTitle);
            row.Controls.Add(lblSubtitle);
            row.Controls.Add(lblHour);

            pnlNotifications.Controls.Add(row);

            // Each label gets the handler too, because a press on a child label does not reach the
            // row panel. OnItemClick maps a label back to its parent row.
            row.MouseDown += new MouseEventHandler(this.OnItemClick);
            lblTitle.MouseDown += new MouseEventHandler(this.OnItemClick);
            lblSubtitle.MouseDown += new MouseEventHandler(this.OnItemClick);
            lblHour.MouseDown += new MouseEventHandler(this.OnItemClick);
        }
        private void OnItemClick(object sender, MouseEventArgs e)
        {
            // Stays empty when the sender is neither a row panel nor a label inside one, and in
            // that case nothing happens.
            string id = "";

            if (sender is Label)
                sender = ((Label)sender).Parent as Panel;
            if (sender is Panel)
                id = ((Panel)sender).Name;

            if (id == "")
                return;

            // GetById yields null when the notification has gone since the list was drawn, and
            // then no menu opens.
            var notification = Notifications.GetById(int.Parse(id));
            if (notification == null)
                return;

            notificationClicked = notification;

            // show button when action was set
            cntxtNotification.Items[0].Visible = notification.action1 != null;
            cntxtNotification.Items[1].Visible = notification.action2 != null;
            cntxtNotification.Items[2].Visible = notification.action3 != null;

            // update button name
            if (notification.action1 != null)
                cntxtNotification.Items[0].Text = notification.action1.title;

            if (notification.action2 != null)
                cntxtNotification.Items[1].Text = notification.action2.title;

            if (notification.action3 != null)
                cntxtNotification.Items[2].Text = notification.action3.title;

            // e.Location is relative to the pressed control, but Show treats it as relative to the
            // form. The 120 px shift moves the menu down into the notification area.
            var menuLocation = e.Location;
            menuLocation.Y += 120;
            cntxtNotification.Show(this, menuLocation);

        }

        public void RenderTrial()
        {
            // Active accounts show no banner, so the list moves up to 65 and grows to 220. Other
            // states put it at 95 with height 190, below the 21 px banner at 64. Both layouts end
            // at y 285, next to the button bar at 284.
            pnlNotifications.Top = App.accountState == AccountState.ACTIVE ? 65 : 95;
            pnlNotifications.Height = App.accountState == AccountState.ACTIVE ? 220 : 190;

            if (App.accountState == AccountState.TRIAL)
            {
                // One remaining day gives the "tomorrow" text. Any other count, for example 5, is
                // passed as "5" into TRIAL_ENDS_DAYS.
                lblTrial.Text = App.trialDaysRemaining == 1 ? 
                    Translation.Get("TRIAL_ENDS_TOMORROW", translationResource) : 
                    Translation.Get("TRIAL_ENDS_DAYS", translationResource, new string[] { App.trialDaysRemaining.ToString() });
                lblTrial.Visible = true;
                lblTrial.BackColor = Color.MediumSeaGreen;

            } else if (App.accountState == AccountState.TRIAL_EXPIRED)
            {
                lblTrial.Text = Translation.Get("TRIAL_ENDED", translationResource);
                lblTrial.Visible = true;
                lblTrial.BackColor = Color.FromArgb(185, 64, 70);
            } else
            {
                // Any state other than TRIAL or TRIAL_EXPIRED hides the banner.
                lblTrial.Visible = false;
            }
        }

        private void RenderActionButton()
        {
            // Each product sets its own image and label. TIMESHEETS and SIDEKICK also disable the
            // button after the trial expires, while EMBEDDED leaves Enabled as it is. Any other
            // product keeps the button's previous image and text.
            if (App.activeProduct == ActivatedProduct.EMBEDDED)
            {
                btnAction.Image = Partners.GetImage(Partners.config.theming.assets.menu_action);
                btnAction.Text = "\n\nWebportal";
            }

            if (App.activeProduct == ActivatedProduct.TIMESHEETS)
            {
                btnAction.Image = Properties.Resources.icon_process_white;
                btnAction.Text = Translation.Get("BUTTON_PROCESS", translationResource);
                btnAction.Enabled = App.accountState != AccountState.TRIAL_EXPIRED;
            }
                

            if (App.activeProduct == ActivatedProduct.SIDEKICK)
            {
                btnAction.Image = Properties.Resources.icon_helping_hand;
                btnAction.Text = "\n\nSidekick";
                btnAction.Enabled = App.accountState != AccountState.TRIAL_EXPIRED;
            }
                
        }

        private void PositionForm()
        {
            // With the control panel on, the panel sits 30 px left of the main form and 5 px above
            // its top edge.
            if (Partners.config.settings.features.control_panel)
            {
                Left = Forms.frmMain.Left - 30;
                Top = Forms.frmMain.Top - this.Height - 5;
            } else
            {
                // Otherwise the panel is centred horizontally on the mouse pointer, with its
                // bottom 5 px above the bottom of the primary screen's working area. For example,
                // a height of 371 and a working height of 1040 give a top of 664.
                Forms.frmMainContext.Left = this.Left = Cursor.Position.X - Forms.frmMainContext.Width / 2;
                this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height - 5;
            }
        }

        private void btnWebportal_Click(object sender, EventArgs e)
        {
            // These are the same product checks as RenderActionButton, so the action matches the
            // button's label.
            if (App.activeProduct == ActivatedProduct.EMBEDDED)
                System.Diagnostics.Process.Start(Partners.config.urls.portal);

            if (App.activeProduct == ActivatedProduct.TIMESHEETS)
                Functions.ProcessCurrentDay();

            if (App.activeProduct == ActivatedProduct.SIDEKICK)
                Sidekick.Open();

            Hide();
        }

        private void btnFeedback_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://intercom.help/garreria/nl/");
            Hide();
        }

        private void btnInstellingen_Click(object sender, EventArgs e)
        {
            
        }

        private async Task CheckUpdate(bool forceUpdate)
        {
            // VersionCheck.CheckForNewVersion is awaited, and the message appears only when it
            // returns false. forceUpdate comes from the Ctrl key state in
            // updatenToolStripMenuItem_MouseDown.
            bool result = await VersionCheck.CheckForNewVersion(forceUpdate);
            if (!result)
                MessageBox.Show(Translation.Get("NO_UPDATE_AVAILABLE", translationResource));
        }

        private void afsluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before Application.Exit, so it is already true while the forms
            // close.
            App.isClosingApplication = true;
            Application.Exit();
        }

        private void uitloggenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The emptied token is saved before a new copy of the executable starts, so the new
            // instance reads settings that have no token.
            Properties.Settings.Default.token = "";
            Properties.Settings.Default.Save();

            System.Diagnostics.Process.Start(Application.ExecutablePath);
            Application.Exit();
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            Partners.OpenSupportUrl();
            this.Hide();
        }

        private void instellingenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnOpenWebportal_Click(object sender, EventArgs e)
        {
            Sidekick.Open();
            this.Hide();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {

        }

        private void lblTrial_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void updatenToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Holding Ctrl while pressing the update item passes forceUpdate as true.
            CheckUpdate(ModifierKeys.HasFlag(Keys.Control));
            Hide();
        }

        private void notitieMakenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
            Forms.frmNote.ShowForm();
        }

        private void btnSettings_MouseDown(object sender, MouseEventArgs e)
        {
            var menuLocation = e.Location;
            // The menu opens below the settings button. A press at (10, 5) on the button adds its
            // top of 295 plus 30 to y, so the menu appears at (10, 330) on the form.
            menuLocation.Y += btnSettings.Top + 30;
            cntxtMore.Show(this, menuLocation);
        }

        private void instellingenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Forms.frmSettings.ShowForm();
            this.Hide();
        }

        private void action1_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Relies on notificationClicked having been set by OnItemClick when the menu opened.
            Notifications.ActionCallback(notificationClicked, notificationClicked.action1);
        }

        private void action2_Click(object sender, EventArgs e)
        {
            this.Hide();
            Notifications.ActionCallback(notificationClicked, notificationClicked.action2);
        }

        private void action3_Click(object sender, EventArgs e)
        {
            this.Hide();
            Notifications.ActionCallback(notificationClicked, notificationClicked.action3);
        }

        private void btnRemoveNotifcation_Click(object sender, EventArgs e)
        {
            // The panel stays open, and the list is redrawn from the updated collection.
            Notifications.RemoveNotification(notificationClicked);
            Notifications.ClearCurrentNotification();
            Notifications.NotificationsUpdated();
            RenderNotifications();
        }

        private void btnClearNotifications_MouseEnter(object sender, EventArgs e)
        {
            lblNotificationTooltip.Visible = true;
        }

        private void btnClearNotifications_MouseLeave(object sender, EventArgs e)
        {
            lblNotificationTooltip.Visible = false;
        }

        private void btnSilentMode_MouseEnter(object sender, EventArgs e)
        {
            lblSilentMode.Visible = true;
        }

        private void btnSilentMode_MouseLeave(object sender, EventArgs e)
        {
            lblSilentMode.Visible = false;
        }

        private void btnClearNotifications_Click(object sender, EventArgs e)
        {
            // After clearing, the list is empty, so RenderNotifications shows lblNoNotifications.
            Notifications.ClearAllNotifications();
            RenderNotifications();
        }

        private void dur15MinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateSilentMode(15);
        }

        private void dur30MinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateSilentMode(30);
        }

        private void dur1HourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateSilentMode(60);
        }

        private void dur2HoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateSilentMode(120);
        }

        private void dur3HoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateSilentMode(180);
        }

        /// <summary>
        /// The menu items pass 15, 30, 60, 120 or 180 minutes. The main tray icon is made visible
        /// so that the 30-second balloon can appear before SilentMode.Activate runs.
        /// </summary>
        private void ActivateSilentMode(int minutes)
        {
            Hide();
            Forms.frmMain.notifyIcon.BalloonTipTitle = Translation.Get("SILENT_MODE_ACTIVATED_TITLE", translationResource);
            Forms.frmMain.notifyIcon.BalloonTipText = Translation.Get("SILENT_MODE_ACTIVATED", translationResource);
            Forms.frmMain.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            Forms.frmMain.notifyIcon.Visible = true;
            Forms.frmMain.notifyIcon.ShowBalloonTip(30000);
            SilentMode.Activate(minutes);
        }

        private void btnSilentMode_MouseDown(object sender, MouseEventArgs e)
        {
            var menuLocation = e.Location;
            // Both offsets convert the press point on the silent icon into form coordinates plus a
            // 30 px drop. A press at (5, 5) opens the menu at (195, 49).
            menuLocation.Y += btnSilentMode.Top + 30;
            menuLocation.X += btnSilentMode.Left;
            cntxtSilent.Show(this, menuLocation);
        }

        private void btnSilentMode_Click(object sender, EventArgs e)
        {

        }

        private void cntxtMore_Opening(object sender, CancelEventArgs e)
        {

        }

        private void lblDebug_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
