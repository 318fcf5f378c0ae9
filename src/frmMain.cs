/*
 * Runs the small borderless, always-on-top control bar (record button, shortcut icons, total-hours
 * label, ticket strip) and its tray icon; without the control_panel feature only the tray icon is
 * shown. A 5-second timer calls UpdateInterface, which picks visibility from slave mode, silent
 * mode and fullscreen apps, then refreshes the notification dot, size, position and record image.
 * Every child control reports mouse moves and leaves: a leave starts a 500 ms timer that clears
 * mouseInForm, a move cancels it, and UpdateFormDimensions collapses or expands the bar from that
 * flag. Dragging the panel moves the bar; dropping it near the screen bottom snaps it to the tray
 * and saves that choice.
 */
using GarreRia.Models;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GarreRia
{
    public partial class frmMain : Form
    {
        public bool formHidden = false;

        /// <summary>
        /// Drag state: set on mouse-down on the form or panel, cleared on panel mouse-up;
        /// lastLocation is the grab point in control coordinates.
        /// </summary>
        bool mouseDown;
        Point lastLocation;

        /// <summary>
        /// When true the bar is placed next to the rectangle from IconTray.GetTrayPosition instead
        /// of the bottom-right corner; every mouse-down clears it and a drop near the screen bottom
        /// sets it again.
        /// </summary>
        public bool stickToIconTray = false;
        Rectangle iconTrayPosition;

        /// <summary>
        /// Ticks of tmrTimeline spent hovering over, or away from, the record button; they decide
        /// when the timeline form opens and closes.
        /// </summary>
        int mouseInRecordbuttonCount = 0;
        int mouseOutRecordbuttonCount = 0;

        /// <summary>
        /// mouseInForm drives the collapsed view; mouseInRecordButton is also set by lblTotalTime,
        /// which sits on top of the record button.
        /// </summary>
        bool mouseInForm;
        bool mouseInRecordButton;
        public bool ignoreMouseInRecordButton = false;

        public bool minimizedView = false;

        public frmMain()
        {
            InitializeComponent();

            LoadTheme();

            // Show raises Load, which reads snapTaskbar into stickToIconTray, so PositionForm
            // right after it already knows whether the bar is snapped and leaves the position
            // alone if so.
            if (Partners.config.settings.features.control_panel)
            {
                Show();
                PositionForm();
                UpdateFormDimensions();
                // Hooks every nested control, so hovering any icon keeps the bar counted as
                // entered instead of firing the form's own MouseLeave.
                HookMouseMove(Controls);
                UpdateRecordImage();
                tmrInterface.Enabled = true;
            } else
            {
                notifyIcon.Visible = true;
            }
        }

        private void LoadTheme()
        {
            notifyIcon.Icon = Partners.partnerIcon;
            notifyIcon.Text = Partners.config.name;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            stickToIconTray = Properties.Settings.Default.snapTaskbar;
            notifyIcon.Icon = Partners.partnerIcon;
        }

        private void UpdateIconTrayPosition()
        {
            iconTrayPosition = IconTray.GetTrayPosition();
        }

        /// <summary>
        /// Recurses into each control's children, so controls inside pnlControls are hooked too.
        /// </summary>
        private void HookMouseMove(Control.ControlCollection ctls)
        {
            foreach (Control c in ctls)
            {
                c.MouseMove += new MouseEventHandler(Ctl_MouseMove);
                c.MouseLeave += new EventHandler(Ctl_MouseLeave);

                HookMouseMove(c.Controls);
            }
        }

        /// <summary>
        /// Starts the 500 ms grace timer instead of collapsing at once; a move over a neighbouring
        /// control cancels it, so crossing from one control to the next does not flicker the bar.
        /// </summary>
        private void Ctl_MouseLeave(Object sender, EventArgs e)
        {
            tmrMouseleave.Enabled = true;
        }

        private void Ctl_MouseMove(Object sender, MouseEventArgs e)
        {
            tmrMouseleave.Enabled = false;
            FormEntered();
        }

        private void tmrProcessDetection_Tick(object sender, EventArgs e)
        {
            // Forces a garbage collection before each detection pass, once per second.
            GC.Collect();
            Detection.Run();
            GC.SuppressFinalize(this);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            RecordButtonClicked();
        }

        /// <summary>
        /// Picks one action by priority, so with both a Teams meeting and an appointment active
        /// only the Teams meeting is processed. Offline, the click does nothing. With nothing
        /// active it toggles detection on or off.
        /// </summary>
        private void RecordButtonClicked()
        {
            if (!InternetCheck.internetConnected)
            {
                return;
            }

            if (Teams.meetingOrCallStatus)
            {
                Teams.ProcessMeetingOrCall();
            }
            else if (Meetings.meetingStatus)
            {
                Meetings.GenerateAppointmentForMeetingDuration(Meetings.meetingStarted, DateTime.Now);
            }
            else if (PhoneCalls.manualPhoneCall != null)
            {
                Forms.frmPhoneCalls.ShowForm(null);
            }
            else if (Appointments.appointmentStatus)
            {
                Forms.frmAppointments.ShowForm(null);
                Forms.frmAppointments.LoadAppointmentData(Appointments.activeAppointment, true);
            }
            else if (Detection.detectionStatus)
            {
                Detection.SetDetection(false);
            }
            else
            {
                Detection.SetDetection(true);
            }
        }

        /// <summary>
        /// Toggles the manual time form: closes every other form before opening it, or closes all
        /// forms if it is already open.
        /// </summary>
        private void btnTimer_Click(object sender, EventArgs e)
        {
            if (!Forms.frmWrite.Visible)
            {
                HideAllForms();
                Forms.frmWrite.ShowForm(null, null);
            }
            else
            {
                HideAllForms();
            }
        }

        private void HideAllForms()
        {
            Forms.frmWrite.Hide();
            Forms.frmAppointments.Hide();
            Forms.frmMainContext.Hide();
            Forms.frmTimeline.HideForm();
            Forms.frmOnboardingReminder.Hide();

            // The phone call form stays open while a manual call is running, so switching to
            // another form does not drop it.
            if (PhoneCalls.manualPhoneCall == null)
            {
                Forms.frmPhoneCalls.Hide();
            }
        }

        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            stickToIconTray = false;
            lastLocation = e.Location;
        }

        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void BtnTimer_MouseEnter(object sender, EventArgs e)
        {
            btnTimer.Image = Properties.Resources.icon_clock_highlight;
        }

        private void BtnTimer_MouseLeave(object sender, EventArgs e)
        {
            btnTimer.Image = Properties.Resources.icon_clock;
        }

        private void BtnTag_MouseEnter(object sender, EventArgs e)
        {
        }

        private void BtnTag_MouseLeave(object sender, EventArgs e)
        {
        }

        private void BtnSettings_MouseEnter(object sender, EventArgs e)
        {
            btnSettings.Image = Properties.Resources.icon_cog_highlight;
        }

        private void BtnSettings_MouseLeave(object sender, EventArgs e)
        {
            btnSettings.Image = Properties.Resources.icon_cog;
        }

        private void BtnSettings_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Invariant culture keeps a dot as separator in any locale; 7.46 hours shows as "7.5".
        /// </summary>
        public void UpdateTotalTime()
        {
            lblTotalTime.Text = Timeline.currentTotalHours.ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The hours label is hidden first and shown only in the plain recording state (red text)
        /// or with detection off (grey text); meeting, call and offline states show only the dot
        /// image.
        /// </summary>
        public void UpdateRecordImage()
        {
            lblTotalTime.Visible = false;

            if (!InternetCheck.internetConnected)
            {
                if (!InternetCheck.internetConnected)
                {
                    btnRecord.Image = Properties.Resources.internet_dot_small;
                }

                return;
            }
            else
            {
                if (Detection.detectionStatus)
                {
                    // Meeting image wins over the paused image: an appointment, a calendar meeting
                    // or a Teams meeting of type "meeting" all count, while a manual call or a
                    // Teams "call" gives the paused image.
                    if (Appointments.appointmentStatus || Meetings.meetingStatus || (Teams.meetingOrCallStatus && Teams.currentMeetingCallType == "meeting"))
                    {
                        btnRecord.Image = Properties.Resources.record_dot_meeting_small;
                    }
                    else if (PhoneCalls.manualPhoneCall != null || (Teams.meetingOrCallStatus && Teams.currentMeetingCallType == "call"))
                    {
                        btnRecord.Image = Properties.Resources.record_dot_paused_small;
                    }
                    else
                    {
                        btnRecord.Image = Properties.Resources.record_dot_on_small;
                        lblTotalTime.Visible = true;
                        lblTotalTime.ForeColor = Color.FromArgb(219, 67, 67);
                    }
                }
                else
                {
                    lblTotalTime.Visible = true;
                    lblTotalTime.ForeColor = Color.FromArgb(142, 141, 154);
                    btnRecord.Image = Properties.Resources.record_dot_off_small;
                }
            }
        }

        private void BtnDebug_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Invoke runs the body on the UI thread, so callers on other threads can pass the raw
        /// JSON; the body is deserialized into message and timeout and shown as a tooltip tagged
        /// "main".
        /// </summary>
        public void ProcessMessage(string body)
        {
            Invoke((MethodInvoker)delegate
            {
                MessageObject messageData = JsonConvert.DeserializeObject<MessageObject>(body);

                Logs.Log("Show message: " + messageData.message);
                Tooltip.Show(
                    messageData.message,
                    messageData.timeout,
                    "main",
                    null,
                    ""
                );
            });
        }

        /// <summary>
        /// Unsnapped default spot: 15 px from the right of the primary working area and 55 px above
        /// its bottom; on a 1920x1040 working area with width 185 that is Left 1720, Top 985.
        /// </summary>
        private void PositionForm()
        {
            if (!stickToIconTray)
            {
                Left = Screen.PrimaryScreen.WorkingArea.Width - Width - 15;
                Top = Screen.PrimaryScreen.WorkingArea.Height - 55;
            }
        }

        public void UpdateFormDimensions()
        {
            // The bar collapses only when the collapse_menu preference is on, the mouse is outside
            // the bar, and no GarreRia form is open.
            minimizedView = Preferences.userPreferences.windows_options.collapse_menu && !mouseInForm && !Conditions.GarreRiaFormShown();

            lblTicket.Visible = Tickets.integrationActive;
            // The control panel sits below the ticket strip only when the ticket integration is
            // active, otherwise at the top.
            pnlControls.Top = Tickets.integrationActive ? lblTicket.Height : 0;

            // The Width checks make this idempotent, so repeated calls from timers and mouse
            // events resize and shift the bar only once per state change.
            if (minimizedView && Width != 40)
            {
                Width = 40;

                // Red is the form's TransparencyKey, so in the collapsed view the background
                // vanishes and only the record dot stays visible.
                BackColor = Color.Red;
                pnlControls.BackColor = Color.Red;

                if (!stickToIconTray)
                {
                    // Shifting by 72 keeps the record button on the same screen spot: centred at x
                    // 69 in the 185 px bar and at x -3 in the 40 px bar, so -3 + 72 = 69.
                    Left = Left + 72;
                }

                if(Forms.frmNotificationCount != null)
                {
                    Forms.frmNotificationCount.PositionForm();
                }
            } 

            if (!minimizedView && Width != 185)
            {
                Width = 185;

                BackColor = Color.FromArgb(55, 54, 68);
                pnlControls.BackColor = Color.FromArgb(55, 54, 68);

                if (!stickToIconTray)
                {
                    Left = Left - 72;
                }

                if (Forms.frmNotificationCount != null)
                {
                    Forms.frmNotificationCount.PositionForm();
                }
            }

            // When snapped, the bar takes the tray rectangle's height and sits left of it; the
            // offset is half the width plus 25 with collapse_menu on (40 px gives 45) and the
            // width plus 10 otherwise (185 px gives 195). The ticket strip extends the form upward
            // above the tray rectangle.
            if (stickToIconTray)
            {
                UpdateIconTrayPosition();

                int left = Preferences.userPreferences.windows_options.collapse_menu ? (Width / 2) + 25: Width + 10;

                pnlControls.Height = iconTrayPosition.Height;

                Left = iconTrayPosition.Left - left;
                
                Top = Tickets.integrationActive ? iconTrayPosition.Top - lblTicket.Height: iconTrayPosition.Top;
                Height = Tickets.integrationActive ? iconTrayPosition.Height + lblTicket.Height : iconTrayPosition.Height;
            } else
            {
                Height = Tickets.integrationActive ? lblTicket.Height + pnlControls.Height : pnlControls.Height;
            }

            // Feature icons show only when their partner feature is enabled and the bar is
            // expanded; settings depends only on the view.
            btnTimer.Visible = Partners.config.settings.features.manual_time && !minimizedView;
            btnAppointments.Visible = Partners.config.settings.features.appointments && !minimizedView;
            btnPhoneCalls.Visible = Partners.config.settings.features.manual_calls && !minimizedView;
            btnSettings.Visible = !minimizedView;

            pnlControls.Width = Width;

            // Centres the 17 px icons vertically: a 45 px panel gives Top 13.
            btnTimer.Top = pnlControls.Height / 2 - 9;
            btnAppointments.Top = pnlControls.Height / 2 - 9;
            btnPhoneCalls.Top = pnlControls.Height / 2 - 9;
            btnSettings.Top = pnlControls.Height / 2 - 9;

            btnRecord.Top = pnlControls.Height / 2 - (btnRecord.Height / 2) - 1;
            lblTotalTime.Top = pnlControls.Height / 2 - (lblTotalTime.Height / 2) - 1;

            btnRecord.Left = pnlControls.Width / 2 - (btnRecord.Width / 2);
            lblTotalTime.Left = pnlControls.Width / 2 - (lblTotalTime.Width / 2);

            imgNotification.Top = pnlControls.Height / 2 - 9;
        }

        /// <summary>
        /// Runs every 5 seconds; besides refreshing the interface it keeps the ticket strip
        /// current, red with a fixed text when no ticket is active.
        /// </summary>
        private void TmrPosition_Tick(object sender, EventArgs e)
        {
            UpdateInterface();
            
            if(Tickets.ticketId == null)
            {
                lblTicket.BackColor = Color.FromArgb(185, 64, 70);
                lblTicket.Text = "Geen ticket actief";
            } else
            {
                lblTicket.BackColor = Color.SteelBlue;

                LoadTicketDescription();
            }
        }

        /// <summary>
        /// async void so the timer handler need not wait; the label is set after the fetch
        /// completes, on the UI thread the await resumed on, showing "id: name".
        /// </summary>
        async void LoadTicketDescription()
        {
            var ticketData = await Tickets.GetTicketData(Tickets.ticketId);

            string ticketLabel = Tickets.ticketId + ": " + ticketData.name;

            lblTicket.Text = ticketLabel;
        }

        /// <summary>
        /// Slave and silent modes hide the bar, show only the tray icon and return before any
        /// layout work; silent mode also swaps the tray menu to offer leaving it. Otherwise the bar
        /// hides while a fullscreen application runs.
        /// </summary>
        public void UpdateInterface()
        {
            if (App.mode == Mode.SLAVE)
            {
                Hide();
                notifyIcon.Visible = true;
                return;
            }

            if (SilentMode.silentMode)
            {
                menuTonenToolStripMenuItem.Visible = false;
                stilleModusAfsluitenToolStripMenuItem.Visible = true;

                Hide();
                notifyIcon.Visible = true;
                return;
            } else
            {
                notifyIcon.Visible = false;
                menuTonenToolStripMenuItem.Visible = true;
                stilleModusAfsluitenToolStripMenuItem.Visible = false;

                if (Functions.FullscreenApplication())
                {
                    Hide();
                }
                else
                {
                    Show();
                }
            }

            if(stickToIconTray && !Detection.selfActive)
            {
                UpdateIconTrayPosition();
            }

            imgNotification.Visible = Notifications.unreadNotificationCount > 0;

            UpdateFormDimensions();
            UpdateRecordImage();

            // The bar is raised to topmost only when no GarreRia form is open and
            // Detection.selfActive is false.
            if (!Conditions.GarreRiaFormShown() && !Detection.selfActive) {
                IconTray.SetMainTopMost();
            }
        }

        /// <summary>
        /// Toggles the phone call form; opening it closes the other forms first.
        /// </summary>
        private void btnPhoneCalls_Click(object sender, EventArgs e)
        {
            if (!Forms.frmPhoneCalls.Visible)
            {
                HideAllForms();
                Forms.frmPhoneCalls.ShowForm(null);
            }
            else
            {
                Forms.frmPhoneCalls.Hide();
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            ShowSettingsContext();
        }

        /// <summary>
        /// Shared by the settings icon, the notification dot, the "Menu tonen" item and the tray
        /// icon click; opening the context menu also hides the notification count and tray forms.
        /// </summary>
        private void ShowSettingsContext()
        {
            if (!Forms.frmMainContext.Visible)
            {
                HideAllForms();
                Forms.frmMainContext.ShowForm();
                Forms.frmNotificationCount.HideForm();
                Forms.frmIconTray.Hide();
            } else
            {
                Forms.frmMainContext.Hide();
            }
        }

        private void btnAppointments_Click(object sender, EventArgs e)
        {
            if (!Forms.frmAppointments.Visible)
            {
                HideAllForms();
                Forms.frmAppointments.ShowForm(null);
            }
            else
            {
                Forms.frmAppointments.Hide();
            }
        }

        /// <summary>
        /// Messages with this number are passed to Hotkeys.OnPressed with WParam as the id; every
        /// message, including these, still goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0312)
            {
                Hotkeys.OnPressed(m.WParam.ToInt32());
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Acts only on the first move after the mouse was counted as out, so the notification
        /// popup and counter reset happen once per entry.
        /// </summary>
        private void FormEntered()
        {
            if (mouseInForm)
            {
                return;
            }

            if(Notifications.unreadNotificationCount > 0 && !Conditions.GarreRiaFormShown())
            {
                Forms.frmNotificationCount.ShowNotification();
            }

            Forms.frmTimeline.mouseEnterred = false;
            mouseInRecordbuttonCount = 0;

            mouseInForm = true;
            ignoreMouseInRecordButton = false;

            UpdateFormDimensions();
        }

        /// <summary>
        /// With the default 100 ms timer interval, hovering the record button for 15 ticks (about
        /// 1.5 s) opens the timeline once, since the check is for exactly 15. Leaving the bar's
        /// bounds resets both counters.
        /// </summary>
        private void tmrTimeline_Tick(object sender, EventArgs e)
        {
            if (!Partners.config.settings.features.timeline)
            {
                return;
            }

            if (mouseInRecordButton)
            {
                if (Control.MousePosition.X > Left && Control.MousePosition.X < Left + Width
                    && Control.MousePosition.Y > Top && Control.MousePosition.Y < Top + Height
                    && !Conditions.GarreRiaFormShown())
                {
                    mouseInRecordbuttonCount++;

                    if (mouseInRecordbuttonCount == 15)
                    {
                        Forms.frmTimeline.ShowForm();
                    }
                }
                else
                {
                    mouseInRecordbuttonCount = 0;
                    mouseOutRecordbuttonCount = 0;
                }
            }
            else
            {
                // Away from the record button, the timeline closes after 10 ticks unless
                // ignoreMouseInRecordButton is set; FormEntered clears that flag on the next
                // entry.
                if (mouseOutRecordbuttonCount >= 10 && !ignoreMouseInRecordButton)
                {
                    Forms.frmTimeline.Hide();
                    mouseOutRecordbuttonCount = 0;
                    mouseInRecordbuttonCount = 0;
                }
                else
                {
                    mouseOutRecordbuttonCount++;
                }
            }
        }

        /// <summary>
        /// The hours label overlays the record button, so clicking it acts the same.
        /// </summary>
        private void lblTotalTime_Click(object sender, EventArgs e)
        {
            RecordButtonClicked();
        }

        private void tmrAnimate_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One-shot: disables itself so the collapse check runs once per leave, 500 ms after the
        /// last leave with no move in between.
        /// </summary>
        private void tmrMouseleave_Tick(object sender, EventArgs e)
        {
            mouseInForm = false;

            tmrMouseleave.Enabled = false;

            UpdateFormDimensions();
        }

        private void frmMain_Leave(object sender, EventArgs e)
        {
        }

        private void frmMain_MouseLeave(object sender, EventArgs e)
        {
            tmrMouseleave.Enabled = true;
        }

        private void imgNotification_Click(object sender, EventArgs e)
        {
            ShowSettingsContext();
        }

        private void menuTonenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSettingsContext();
        }

        private void btnRecord_MouseEnter(object sender, EventArgs e)
        {
            mouseInRecordButton = true;
        }

        private void btnRecord_MouseLeave(object sender, EventArgs e)
        {
            mouseInRecordButton = false;
        }

        /// <summary>
        /// The label counts as part of the record button for the hover timers, so passing from the
        /// button onto the label does not reset the hover count.
        /// </summary>
        private void lblTotalTime_MouseLeave(object sender, EventArgs e)
        {
            mouseInRecordButton = false;
        }

        private void lblTotalTime_MouseEnter(object sender, EventArgs e)
        {
            mouseInRecordButton = true;
        }

        private void stilleModusAfsluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SilentMode.End();
        }

        /// <summary>
        /// With the control panel on, the tray icon click does nothing; the menu is reached from
        /// the bar instead.
        /// </summary>
        private void notifyIcon_Click(object sender, EventArgs e)
        {
            if (!Partners.config.settings.features.control_panel)
            {
                ShowSettingsContext();
            }
        }

        private void lblTicket_Click(object sender, EventArgs e)
        {
            Forms.frmTicket.ShowForm();
        }

        private void pnlControls_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            stickToIconTray = false;
            lastLocation = e.Location;
        }

        /// <summary>
        /// Panel moves also mark the form as entered, since the panel is not covered by
        /// HookMouseMove on its own events. While dragging, the form moves by the pointer's offset
        /// from the grab point: grabbed at (10,10), pointer at (15,12) moves it 5 right and 2 down.
        /// Update repaints at once.
        /// </summary>
        private void pnlControls_MouseMove(object sender, MouseEventArgs e)
        {
            tmrMouseleave.Enabled = false;
            FormEntered();

            if (mouseDown)
            {
                Location = new Point(
                    (Location.X - lastLocation.X) + e.X, (Location.Y - lastLocation.Y) + e.Y
                );

                Update();
            }
        }

        /// <summary>
        /// Dropping with Top more than 50 px above the working area bottom unsnaps; lower snaps to
        /// the tray (bottom 1040, Top 995 snaps). The choice is saved to snapTaskbar, which Load
        /// reads at the next start.
        /// </summary>
        private void pnlControls_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            Rectangle workingArea = Screen.FromControl(this).WorkingArea;
            if (Top > workingArea.Bottom - 50)
            {
                stickToIconTray = true;
                UpdateIconTrayPosition();
            } else
            {
                stickToIconTray = false;
            }

            Properties.Settings.Default.snapTaskbar = stickToIconTray;
            Properties.Settings.Default.Save();

            UpdateFormDimensions();
        }
    }
}
