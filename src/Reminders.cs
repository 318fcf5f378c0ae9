/*
 * Runs the timed reminders: Init starts a one-second timer that walks through a gated sequence of
 * reminder checks and a one-minute timer that watches running meetings and calls. Most checks test
 * their own preconditions and a per-reminder deadline kept in a static DateTime field. They move
 * that deadline forward and then raise a tooltip or a Notification whose action callbacks open
 * settings, forms, the appointment form or the day page. The shared generalReminderThreshold lets
 * the current-day, appointment and open-day reminders hold back the previous-day reminder for
 * fifteen minutes. Nothing runs until Init has created and enabled the timers, and forms are
 * opened through Forms.frmMain.Invoke because the timer callbacks do not run on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace GarreRia
{
    /// <summary>
    /// Every member is static, so both timer callbacks share the same counters, flags and
    /// deadlines; System.Timers.Timer raises Elapsed on thread-pool threads when no synchronizing
    /// object is set, as here.
    /// </summary>
    class Reminders
    {
        /// <summary>
        /// Drives ReminderInterval once per second, so counters advanced there, such as
        /// recordReminderCount, count seconds.
        /// </summary>
        private static System.Timers.Timer reminderTimer;
        /// <summary>
        /// Drives MeetingReminderInterval once per minute, so the rounded minute counts and
        /// abandonedMeetingSoftwareCount there move by about one per tick.
        /// </summary>
        private static System.Timers.Timer meetingReminderTimer;

        /// <summary>
        /// Resource name passed to Translation.Get for the keys this class owns; calls that omit
        /// it, such as those for "ACTIVATE", "OPEN" and "PROCESS", use the resource-less form of
        /// Translation.Get.
        /// </summary>
        private static string translationResource = "class.reminders";

        /// <summary>
        /// Counts one-second ticks while recording is disabled; DisabledDetection shows its tooltip
        /// on the tick after this reaches 900 and then starts over at 0.
        /// </summary>
        private static int recordReminderCount = 0;
        private static int openAppointmentsReminderCount = 0;

        /// <summary>
        /// Consecutive one-minute ticks of an active meeting during which no meeting hostname, no
        /// communication process and no presenting web meeting was detected; any tick with one of
        /// them present resets it to 0.
        /// </summary>
        private static int abandonedMeetingSoftwareCount = 0;

        /// <summary>
        /// Earliest time BookOpenDays may run; BookCurrentDay, PassedAppointments and
        /// LoadOpenDaysAsync set it fifteen minutes ahead when they notify, and within this file
        /// only BookOpenDays reads it.
        /// </summary>
        public static DateTime generalReminderThreshold = DateTime.Now;

        /// <summary>
        /// Each next* field is the earliest moment its reminder may fire again; the start values
        /// are taken when these static fields are initialized and stagger first appearances, e.g. 5
        /// minutes for the previous-day check, 1 minute for the trial tooltip and 10 for calendars.
        /// </summary>
        private static DateTime nextBookReminder = DateTime.Now.AddMinutes(5);
        private static DateTime nextBookCurrentDayReminder = DateTime.Now;
        private static DateTime nextUnsupportedBrowserReminder = DateTime.Now;
        private static DateTime nextConnectOfficeReminder = DateTime.Now;
        private static DateTime nextTimeWriteDetectedReminder = DateTime.Now;
        private static DateTime nextTagReminder = DateTime.Now.AddMinutes(30);
        private static DateTime nextPdfReaderReminder = DateTime.Now.AddMinutes(5);

        private static DateTime nextOnboardingReminder = DateTime.Now;
        private static DateTime nextOutlookIntegrationReminder = DateTime.Now;
        private static DateTime nextTrialReminder = DateTime.Now.AddMinutes(1);
        private static DateTime nextActivateCalendarReminder = DateTime.Now.AddMinutes(10);
        private static DateTime nextNotificationCountBalloon = DateTime.Now.AddMinutes(10);
        private static DateTime nextWebmailIntegrationReminder = DateTime.Now;

        /// <summary>
        /// Reference point for OnboardingPopup, which stays silent until the app has been running
        /// for an hour.
        /// </summary>
        private static DateTime applicationStarted = DateTime.Now;

        public static bool menuTooltipShown = false;
        /// <summary>
        /// Set when the unsupported-browser tooltip is shown and cleared by ProcessUpdated, so that
        /// tooltip appears at most once between calls to ProcessUpdated.
        /// </summary>
        public static bool unsupportedBrowserTooltipShown = false;
        /// <summary>
        /// While true, DisabledDetection neither counts nor shows its tooltip.
        /// </summary>
        public static bool dayIsProcessed = false;

        public static void Init()
        {
            // AutoReset keeps both timers firing repeatedly rather than once; Enabled = true
            // starts them immediately.
            reminderTimer = new System.Timers.Timer(1000);
            reminderTimer.Elapsed += ReminderInterval;
            reminderTimer.AutoReset = true;
            reminderTimer.Enabled = true;

            meetingReminderTimer = new System.Timers.Timer(1000 * 60);
            meetingReminderTimer.Elapsed += MeetingReminderInterval;
            meetingReminderTimer.AutoReset = true;
            meetingReminderTimer.Enabled = true;
        }

        /// <summary>
        /// Lets one branch win per tick: silent mode and slave mode stop everything, disabled
        /// detection only feeds the recording tooltip, an active meeting suppresses all one-second
        /// reminders, and an active appointment (with the appointments feature on) only checks for
        /// a passed appointment. Only when none of these hold do the other reminders run, each
        /// gated by its own deadline.
        /// </summary>
        public static void ReminderInterval(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (SilentMode.silentMode)
            {
                return;
            }

            if (App.mode == Mode.SLAVE)
            {
                return;
            }

            /**
             * Detection is disabled
             */
            if (!Detection.detectionStatus)
            {
                // The return keeps every other reminder quiet while detection is off.
                DisabledDetection();
                return;
            }

            /**
             * Detection is enabled and meeting status is active
             */
            if (Meetings.meetingStatus)
            {
                return;
            }

            /**
             * Detection is enabled and appointment status is active
             */
            if (Appointments.appointmentStatus && Partners.config.settings.features.appointments)
            {
                // Returning here means the booking and integration reminders wait until no
                // appointment is active.
                PassedAppointments();
                return;
            }

            /**
             * Run outside days methods
             */
            UnsupportedBrowsers();

            // BookOpenDays runs before BookCurrentDay, so a current-day notification raised on
            // this tick moves generalReminderThreshold and holds back the previous-day check from
            // the next tick on.
            BookOpenDays();
            BookCurrentDay();

            // Office365Integration and ActivateCalendars are async void: they return to this
            // method at their first await and finish later, so the calls after them do not wait
            // for those requests.
            Office365Integration();
            WebmailIntegration();

            OnboardingPopup();
            ActivateCalendars();
            TrialExpires();
            NotificationBalloon();
            OutlookIntegrationReminder();

            return;
        }

        public static void OutlookIntegrationReminder()
        {
            if (MSOffice.outlookRegistryKeysInstalled)
            {
                return;
            }


            // Compares against the lowercase process name, so the reminder only appears while
            // Outlook is the active process.
            if (Detection.activeProcessName != "outlook")
            {
                return;
            }

            // A positive remaining span means the deadline has not been reached; the same test is
            // used by the other reminders that follow this pattern.
            if ((Reminders.nextOutlookIntegrationReminder - DateTime.Now).TotalMinutes > 0)
            {
                return;
            }

            // Moving the deadline before building the notification makes the next one-second tick
            // return above, so this shows at most once per 8 hours even while Outlook stays in
            // focus.
            Reminders.nextOutlookIntegrationReminder = DateTime.Now.AddHours(8);


            NotificationAction activateOutlookNotification = new NotificationAction();
            activateOutlookNotification.title = Translation.Get("ACTIVATE");
            activateOutlookNotification.callback = (object reference) => {
                // The callback can run off the UI thread, so the form is created and shown through
                // frmMain.Invoke.
                Forms.frmMain.Invoke((MethodInvoker)delegate {
                    frmOutlookIntegration frmOutlookIntegration = new frmOutlookIntegration();
                    frmOutlookIntegration.Show();
                });
            };


            Notifications.Add(new Notification
            {
                title = Translation.Get("OUTLOOK_INTEGRATION_TITLE", Reminders.translationResource),
                subtitle = Translation.Get("OUTLOOK_INTEGRATION_SUBTITLE", Reminders.translationResource),
                icon = NotificationIcon.CONNECT,
                timeout = 7,
                persist = true,
                action1 = activateOutlookNotification,
            });

        }

        /// <summary>
        /// Shows the unread-count popup at most once an hour, the first time no earlier than about
        /// ten minutes after the fields are initialized.
        /// </summary>
        public static void NotificationBalloon()
        {
            /**
             * Stop on time
             */
            if ((Reminders.nextNotificationCountBalloon - DateTime.Now).TotalMinutes > 0)
            {
                return;
            }

            /**
             * The garreria form is open, no need to show the tooltip
             */
            if (Conditions.GarreRiaFormShown())
            {
                return;
            }

            if (Notifications.unreadNotificationCount == 0)
            {
                return;
            }

            if (Forms.frmNotification.Visible)
            {
                return;
            }

            /**
             * Initiate for 1 hour
             */
            Reminders.nextNotificationCountBalloon = DateTime.Now.AddHours(1);

            // The deadline moves only after every check has passed, so while the main form is open
            // or nothing is unread the popup appears on the first tick after those conditions
            // clear.
            Forms.frmMain.Invoke((MethodInvoker)delegate {
                Forms.frmNotificationCount.ShowNotification();
            });

        }

        /// <summary>
        /// Runs every 8 hours, the first time about a minute in; the deadline moves whether or not
        /// a tooltip is shown.
        /// </summary>
        public static void TrialExpires()
        {
            /**
             * Stop on time
             */
            if ((Reminders.nextTrialReminder - DateTime.Now).TotalMinutes > 0)
            {
                return;
            }

            Reminders.nextTrialReminder = DateTime.Now.AddHours(8);

            // Below 4 covers 3, 2, 1 and 0 days remaining: with 3 days the ending-soon tooltip
            // shows, with 4 nothing shows this round.
            if (App.accountState == AccountState.TRIAL && App.trialDaysRemaining < 4)
            {
                Tooltip.InvokeShow(Translation.Get("TRIAL_ENDS_SOON", Reminders.translationResource), 5000, "main");
            }


            // A separate if rather than else, so each account state is tested on its own.
            if (App.accountState == AccountState.TRIAL_EXPIRED)
            {
                Tooltip.InvokeShow(Translation.Get("TRIAL_HAS_ENDED", Reminders.translationResource), 5000, "main");
            }
        }

        /// <summary>
        /// Suggests enabling synced calendars to users with Microsoft Graph, the appointments
        /// feature and loaded appointment conditions.
        /// </summary>
        public async static void ActivateCalendars()
        {

            if (!Auth.User.profile.microsoft.graph_enabled)
            {
                return;
            }

            if (!Partners.config.settings.features.appointments)
            {
                return;
            }

            // Returning before the deadline moves means the check is retried every second until
            // preferences and appointment conditions are loaded.
            if(Preferences.userPreferences == null || Preferences.userPreferences.appointment_conditions == null)
            {
                return;
            }

            /**
             * Stop on time
             */
            if ((Reminders.nextActivateCalendarReminder - DateTime.Now).TotalMinutes > 0)
            {
                return;
            }

            // The deadline moves before the await, so ticks that arrive while LoadDynamic is
            // running return at the time check instead of starting another load.
            Reminders.nextActivateCalendarReminder = DateTime.Now.AddHours(8);

            // Preferences are refreshed first so HasCalendarsAndAreDisabled judges current data.
            await Preferences.LoadDynamic();

            if(!Functions.HasCalendarsAndAreDisabled())
            {
                return;
            }

            NotificationAction activateOnboardingNotification = new NotificationAction();
            activateOnboardingNotification.title = Translation.Get("OPEN");
            activateOnboardingNotification.callback = (object reference) => {
                // Opens the settings form on its "calendars" page through the UI thread.
                Forms.frmMain.Invoke((MethodInvoker)delegate {
                    Forms.frmSettings.ShowForm("calendars");
                });
            };


            Notifications.Add(new Notification
            {
                title = Translation.Get("ACTIVATE_CALENDARS_TITLE", Reminders.translationResource),
                subtitle = Translation.Get("ACTIVATE_CALENDARS", Reminders.translationResource),
                icon = NotificationIcon.APPOINTMENT,
                timeout = 7,
                persist = true,
                action1 = activateOnboardingNotification,
            });

        }

        /// <summary>
        /// Shows the onboarding nudge on a first login when the onboarding flow applies, activity
        /// does not pause detection and the app has run for an hour; after that it repeats hourly.
        /// </summary>
        public static void OnboardingPopup()
        {
            if (!App.firstLogin)
            {
                return;
            }

            if (!Onboarding.ShowOnboardingFlow())
            {
                return;
            }

            /**
             * Active products pause detection if there's a day processed
             */
            if (Conditions.PauseDetectionByActivity(true, true, true, true, true))
            {
                // Tested before the time gate, so a paused period leaves the deadline untouched
                // and the nudge can show on the first unpaused tick.
                return;
            }

            /**
             * Stop on time
             */
            if ((Reminders.nextOnboardingReminder - DateTime.Now).TotalMinutes > 0)
            {
                return;
            }

            // Before an hour of uptime nothing happens and the deadline stays put, so this test
            // repeats each tick; e.g. started at 09:00, a tick at 09:59 does nothing, one at 10:00
            // shows the notification and sets the next deadline to 11:00.
            if ((DateTime.Now - Reminders.applicationStarted).TotalMinutes >= 60)
            {
                Reminders.nextOnboardingReminder = DateTime.Now.AddHours(1);

                string title = "";
                string subtitle = "";

                // A partner configuration takes priority over the product; with no partner and
                // neither product, title and subtitle stay empty strings.
                if (Partners.config != null)
                {
                    title = Translation.Get("ONBOARDING_PARTNER_TITLE", Reminders.translationResource, new string[] {
                        Partners.config.name
                    });

                    subtitle = Translation.Get("ONBOARDING_PARTNER_SUBTITLE", Reminders.translationResource);
                }
                else if (App.activeProduct == ActivatedProduct.TIMESHEETS)
                {
                    title = Translation.Get("ONBOARDING_TIMESHEETS_TITLE", Reminders.translationResource);
                    subtitle = Translation.Get("ONBOARDING_TIMESHEETS_SUBTITLE", Reminders.translationResource);
                }
                else if (App.activeProduct == ActivatedProduct.SIDEKICK)
                {
                    title = Translation.Get("ONBOARDING_SIDEKICK_TITLE", Reminders.translationResource);
                    subtitle = Translation.Get("ONBOARDING_SIDEKICK_SUBTITLE", Reminders.translationResource);
                }

                NotificationAction openOnboardingFormNotification = new NotificationAction();
                openOnboardingFormNotification.title = Translation.Get("OPEN");
                openOnboardingFormNotification.callback = (object reference) => {
                    Forms.frmMain.Invoke((MethodInvoker)delegate {
                        Forms.frmOnboardingReminder.ShowForm();
                    });
                };

                Notifications.Add(new Notification
                {
                    title = title,
                    subtitle = subtitle,
                    icon = NotificationIcon.LIGHTNING,
                    timeout = 10,
                    persist = true,
                    action1 = openOnboardingFormNotification,
                });
            }
        }

        /// <summary>
        /// Pushes the onboarding nudge two hours out; called at 10:15, it allows no onboarding
        /// notification before 12:15.
        /// </summary>
        public static void DayProcessingStarted()
        {
            // Only the deadline changes here; the one-hour uptime rule in OnboardingPopup still
            // applies on its own.
            Reminders.nextOnboardingReminder = DateTime.Now.AddHours(2);
        }

        /// <summary>
        /// Suggests connecting web mail when web mail is in focus, the feature and partner
        /// integration allow it, the user wants the reminder and the mail provider's API access is
        /// not already enabled; then waits 8 hours.
        /// </summary>
        public static void WebmailIntegration()
        {
            /**
             * Base
             */
            if (!AppFeatures.FeatureAvailable("webmail_integration"))
            {
                return;
            }

            if (!Partners.config.integrations.webmail)
            {
                return;
            }

            /**
             * Conditions
             */
            if (Conditions.GarreRiaFormShown())
            {
                return;
            }


            // The same five-flag activity pause used by the onboarding and Office 365 reminders.
            if (Conditions.PauseDetectionByActivity(true, true, true, true, true))
            {
                return;
            }

            if (Detection.activeActivityType != ActivityType.MAIL_WEB)
            {
                return;
            }

            if (!Preferences.userPreferences.reminders.webmail_integration)
            {
                return;
            }

            // Already connected through Microsoft Graph email, so there is nothing to suggest for
            // Outlook on the web.
            if(Detection.detEmailClient == MailClient.OUTLOOK && Auth.User.profile.microsoft.graph_email_enabled)
            {
                return;
            }

            // Likewise skipped for Gmail once Google API email access is enabled.
            if (Detection.detEmailClient == MailClient.GMAIL && Auth.User.profile.google.api_email_enabled)
            {
                return;
            }

            /**
             * Stop on time
             */
            if (Reminders.nextWebmailIntegrationReminder > DateTime.Now)
            {
                return;
            }

            // Moved before the notification is built so the following ticks return at the time
            // check above.
            Reminders.nextWebmailIntegrationReminder = DateTime.Now.AddHours(8);


            NotificationAction activateOfficeNotification = new NotificationAction();
            activateOfficeNotification.title = Translation.Get("ACTIVATE");
            activateOfficeNotification.callback = (object reference) => {

                // Detection.detEmailClient is read when the button is clicked, not when the
                // notification was created, so the settings page matches the client detected at
                // click time; any client other than Outlook or Gmail opens nothing.
                if (Detection.detEmailClient == MailClient.OUTLOOK)
                {
                    Forms.frmMain.Invoke((MethodInvoker)delegate
                    {
                        Forms.frmSettings.ShowForm("attach_office_webmail");
                    });
                }

                if (Detection.detEmailClient == MailClient.GMAIL)
                {
                    Forms.frmMain.Invoke((MethodInvoker)delegate
                    {
                        Forms.frmSettings.ShowForm("attach_google_webmail");
                    });
                }
            };
            
            Notifications.Add(new Notification
            {
                title = Translation.Get("WEBMAIL_INTEGRATION_TITLE", Reminders.translationResource),
                subtitle = Translation.Get("WEBMAIL_INTEGRATION_SUBTITLE", Reminders.translationResource),
                icon = NotificationIcon.CONNECT,
                timeout = 6,
                persist = true,
                action1 = activateOfficeNotification,
            });
        }

        /// <summary>
        /// Suggests connecting Office 365 when native Teams or native mail is in focus, the feature
        /// and partner integration allow it, the user wants the reminder and Graph is not enabled
        /// in the profile.
        /// </summary>
        public async static void Office365Integration()
        {
            /**
             * Base
             */
            if (!AppFeatures.FeatureAvailable("integration_detection"))
            {
                return;
            }

            if (!Partners.config.integrations.office365)
            {
                return;
            }

            /**
             * Conditions
             */
            if (Conditions.GarreRiaFormShown())
            {
                return;
            }


            if (Conditions.PauseDetectionByActivity(true, true, true, true, true))
            {
                return;
            }

            // Only native Teams and native mail activity qualify; web mail is handled by
            // WebmailIntegration.
            if (Detection.activeActivityType != ActivityType.TEAMS_NATIVE &&
                Detection.activeActivityType != ActivityType.MAIL_NATIVE)
            {
                return;
            }

            if (!Preferences.userPreferences.reminders.graph_integration)
            {
                return;
            }

            // First check uses the profile already in memory, so no reload happens when Graph is
            // known to be enabled.
            if (Auth.User.profile.microsoft.graph_enabled)
            {
                return;
            }

            /**
             * Stop on time
             */
            if (Reminders.nextConnectOfficeReminder > DateTime.Now)
            {
                return;
            }

            // The deadline moves before the reload, so a user who turns out to be connected is not
            // checked again for 8 hours.
            Reminders.nextConnectOfficeReminder = DateTime.Now.AddHours(8);


            await Auth.LoadUserData();

            // Checked again after LoadUserData refreshes the profile, so a user who connected
            // since the last load is not prompted.
            if (Auth.User.profile.microsoft.graph_enabled)
            {
                return;
            }


            NotificationAction activateOfficeNotification = new NotificationAction();
            activateOfficeNotification.title = Translation.Get("ACTIVATE");
            activateOfficeNotification.callback = (object reference) => {

                Forms.frmMain.Invoke((MethodInvoker)delegate {
                    // Opens the settings form on its "attach_office" page through the UI thread.
                    Forms.frmSettings.ShowForm("attach_office");
                });
            };


            Notifications.Add(new Notification
            {
                title = Translation.Get("OFFICE365_TITLE", Reminders.translationResource),
                subtitle = Translation.Get("OFFICE365_SUBTITLE", Reminders.translationResource),
                icon = NotificationIcon.CONNECT,
                timeout = 6,
                persist = true,
                action1 = activateOfficeNotification,
            });
        }


        /// <summary>
        /// Runs every minute outside slave mode. During an active meeting or a silent Teams call it
        /// shows a reminder tooltip at 15, 75 and 105 minutes and an Ended / Still active
        /// notification at 30, 60, 90 and 120 minutes, or once nothing meeting-related has been
        /// detected for a while.
        /// </summary>
        public static void MeetingReminderInterval(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (App.mode == Mode.SLAVE)
            {
                return;
            }

            /**
             * For enterprises without access to caller records we need to gather some extra info
             */
            bool teamsIsActive = false;
            bool webMeetingIsActive = false;
            // When call records are enabled both flags stay false, and only Meetings.meetingStatus
            // can start the checks below.
            if (!Auth.User.client.integrations.microsoft.call_records_enabled)
            {
                // A Teams meeting or call counts here only while no audio is detected.
                teamsIsActive = Teams.meetingOrCallStatus && !Teams.audioDetected;
                // Counts as a web meeting only while Graph is enabled and the directory activity
                // from Heartbeat is "Presenting".
                webMeetingIsActive = Teams.meetingOrCallStatus && Auth.User.profile.microsoft.graph_enabled && Heartbeat.activeDirectoryActivity == "Presenting";
            }

            /**
             * Detect abandoned meetings
             */
            if (teamsIsActive || Meetings.meetingStatus)
            {
                Boolean abandonTimeTracking = false;

                /**
                 * Webmeetings
                 */
                if (!Meetings.meetingHostnames.Contains(Detection.detBrowserHostname) &&
                    !Meetings.communicatonProcesses.Contains(Detection.activeProcessName.ToLower()) &&
                    !webMeetingIsActive)
                {
                    // Equality, not >=, so the abandonment notification is raised once per streak:
                    // with no meeting software in focus the counter goes 0→1 on the first tick and
                    // reaches 5 after the fifth, the sixth tick sees 5 and sets the flag, and
                    // later ticks see 6, 7 and so on.
                    if (Reminders.abandonedMeetingSoftwareCount == 5)
                    {
                        abandonTimeTracking = true;
                    }

                    // Keeps counting past 5, which prevents a repeat of the abandonment
                    // notification until a tick with meeting software resets the counter.
                    Reminders.abandonedMeetingSoftwareCount = Reminders.abandonedMeetingSoftwareCount + 1;
                }
                else
                {
                    Reminders.abandonedMeetingSoftwareCount = 0;
                }


                double timeStarted = 0;

                // The start time comes from Teams when the silent Teams call qualifies, otherwise
                // from the meeting tracked by Meetings.
                if (teamsIsActive)
                {
                    // Rounded to whole minutes so a one-minute tick lands on each listed value
                    // about once; e.g. 29 minutes 40 seconds after the start rounds to 30.
                    timeStarted = Math.Round((DateTime.Now - Teams.meetingOrCallStarted).TotalMinutes);
                }
                else
                {
                    timeStarted = Math.Round((DateTime.Now - Meetings.meetingStarted).TotalMinutes);
                }

                // The return means that on these minutes the notification block below is skipped,
                // even when abandonment is due on the same tick.
                if (timeStarted == 15 || timeStarted == 75 || timeStarted == 105)
                {
                    Tooltip.InvokeShow(Translation.Get("CLICK_MEETING_ENDED", Reminders.translationResource), 5000, "main");
                    return;
                }

                // Half-hour marks up to two hours, or abandonment, raise the notification with two
                // actions.
                if (timeStarted == 30 || timeStarted == 60 || timeStarted == 90 || timeStarted == 120 || abandonTimeTracking)
                {

                    NotificationAction endTimeTrack = new NotificationAction();
                    endTimeTrack.title = Translation.Get("ENDED");
                    // Both checks run independently, so when a Teams call and a tracked meeting
                    // are both active, clicking Ended processes the call and also creates an
                    // appointment from the meeting start to the click time.
                    endTimeTrack.callback = (object reference) => {
                        if (Teams.meetingOrCallStatus)
                        {
                            Teams.ProcessMeetingOrCall();
                        }

                        if (Meetings.meetingStatus)
                        {
                            Meetings.GenerateAppointmentForMeetingDuration(Meetings.meetingStarted, DateTime.Now);
                        }
                    };

                    // The second action sets only a title here.
                    NotificationAction keepAlive = new NotificationAction();
                    keepAlive.title = Translation.Get("STILL_ACTIVE", Reminders.translationResource);

                    Notifications.Add(new Notification
                    {
                        title = Translation.Get("MEETING_STILL_ACTIVE_TITLE", Reminders.translationResource),
                        subtitle = Translation.Get("MEETING_STILL_ACTIVE_SUBTITLE", Reminders.translationResource),
                        icon = NotificationIcon.MEETING,
                        timeout = 6,
                        persist = false,
                        action1 = endTimeTrack,
                        action2 = keepAlive,
                    });
                }
            }
        }

        /// <summary>
        /// Clears the shown flag so the unsupported-browser tooltip may appear once more, still
        /// subject to the three-hour deadline.
        /// </summary>
        public static void ProcessUpdated()
        {
            Reminders.unsupportedBrowserTooltipShown = false;
        }

        /// <summary>
        /// Within one shared three-hour window, shows a once-only tooltip for browsers in
        /// Detection.unsupportedBrowsers and suggests configuring the web extension for Chrome,
        /// Edge or Firefox until their initialized setting is true.
        /// </summary>
        private static void UnsupportedBrowsers()
        {
            // One deadline covers both the tooltip and the three extension notifications, so
            // showing either holds back all of them.
            if (Reminders.nextUnsupportedBrowserReminder > DateTime.Now)
            {
                return;
            }

            // Needs three conditions at once: a listed process in focus, no tooltip shown since
            // the last ProcessUpdated, and detection on.
            if (Detection.unsupportedBrowsers.Contains(Detection.activeProcessName) &&
                !Reminders.unsupportedBrowserTooltipShown &&
                Detection.detectionStatus == true
            )
            {
                Reminders.unsupportedBrowserTooltipShown = true;
                Tooltip.InvokeShow(Translation.Get("WEBBROWSER_NOT_SUPPORTED", Reminders.translationResource), 5000, "main");

                Reminders.nextUnsupportedBrowserReminder = DateTime.Now.AddHours(3);
            }

            // Per-browser flags in the application settings; e.g. with "chrome" in focus and
            // browserChromeInitialized false, a Chrome notification is raised and the deadline
            // moves three hours ahead.
            if (Detection.activeProcessName == "chrome" && !GarreRia.Properties.Settings.Default.browserChromeInitialized)
            {
                Reminders.GenerateUnsupportedBrowserNotification("Chrome");
                Reminders.nextUnsupportedBrowserReminder = DateTime.Now.AddHours(3);
            }

            if (Detection.activeProcessName == "msedge" && !GarreRia.Properties.Settings.Default.browserEdgeInitialized)
            {
                Reminders.GenerateUnsupportedBrowserNotification("Edge");
                Reminders.nextUnsupportedBrowserReminder = DateTime.Now.AddHours(3);
            }

            if (Detection.activeProcessName == "firefox" && !GarreRia.Properties.Settings.Default.browserFirefoxInitialized)
            {
                Reminders.GenerateUnsupportedBrowserNotification("Firefox");
                Reminders.nextUnsupportedBrowserReminder = DateTime.Now.AddHours(3);
            }
        }

        /// <summary>
        /// Raises a notification asking to configure the given browser; its button installs the
        /// matching web extension.
        /// </summary>
        private static void GenerateUnsupportedBrowserNotification(string browser)
        {
            NotificationAction activateBrowserNotification = new NotificationAction();
            activateBrowserNotification.title = Translation.Get("CONFIGURE", Reminders.translationResource);
            // The callback gets the notification's reference, which is the display name set below,
            // and maps it to the process name that InitializeWebExtension expects.
            activateBrowserNotification.callback = (dynamic reference) => {

                /**
                 * Install web extensions
                 */
                if (reference is string)
                {
                    // A reference that is not one of the three names, or not a string, does
                    // nothing.
                    if (reference == "Chrome")
                    {
                        Functions.InitializeWebExtension("chrome", Functions.ExtensionInitAction.INSTALL);
                    }
                    else if (reference == "Edge")
                    {
                        Functions.InitializeWebExtension("msedge", Functions.ExtensionInitAction.INSTALL);
                    }
                    else if (reference == "Firefox")
                    {
                        Functions.InitializeWebExtension("firefox", Functions.ExtensionInitAction.INSTALL);
                    }
                }
            };

            Notifications.Add(new Notification
            {
                title = Translation.Get("WEBBROWSER_NOT_CONFIGURED_TITLE", Reminders.translationResource),
                subtitle = Translation.Get("WEBBROWSER_NOT_CONFIGURED_SUBTITLE", Reminders.translationResource, new string[]
                {
                    browser
                }),
                icon = NotificationIcon.ALERT,
                timeout = 6,
                persist = true,
                reference = browser,
                action1 = activateBrowserNotification,
            });
        }

        /// <summary>
        /// Repeats the recording-disabled tooltip while detection is off, the day is not processed
        /// and suppression has expired, if the user's reminder preference allows it.
        /// </summary>
        private static void DisabledDetection()
        {
            if(!Preferences.userPreferences.reminders.recording_disabled)
            {
                return;
            }

            // Detection.surpressRecordTooltipUntill postpones the counting; while it lies in the
            // future recordReminderCount does not advance.
            if (!Reminders.dayIsProcessed && !Detection.detectionStatus && DateTime.Now > Detection.surpressRecordTooltipUntill)
            {
                // At one tick per second the tooltip appears on the 901st qualifying tick, roughly
                // every 15 minutes, after which counting restarts at 0.
                if (recordReminderCount == 900)
                {
                    Tooltip.InvokeShow(Translation.Get("RECORDING_DISABLED", Reminders.translationResource), 7000, "main");
                    recordReminderCount = 0;
                }
                else
                {
                    recordReminderCount++;
                }
            }
        }

        /// <summary>
        /// Runs every second while an appointment is active and raises a notification whenever
        /// Appointments reports a recently passed appointment.
        /// </summary>
        private static void PassedAppointments()
        {
            dynamic recentlyPassed = Appointments.RecentlyPassedAppointment();
            // Anything that is not an AppointmentObject, such as a null result, means no
            // notification.
            if (recentlyPassed is AppointmentObject)
            {
                // Also holds back BookOpenDays for fifteen minutes.
                Reminders.generalReminderThreshold = DateTime.Now.AddMinutes(15);

                NotificationAction clickActive = new NotificationAction();
                clickActive.title = "Afgelopen";
                // Captures the appointment found on this tick, so clicking opens the appointments
                // form loaded with that appointment even if later ticks find another.
                clickActive.callback = (dynamic reference) => {
                    Forms.frmMain.Invoke((MethodInvoker)delegate
                    {
                        Forms.frmAppointments.ShowForm();
                        Forms.frmAppointments.LoadAppointmentData(recentlyPassed, true);
                    });
                };

                NotificationAction keepAlive = new NotificationAction();
                keepAlive.title = Translation.Get("STILL_ACTIVE", Reminders.translationResource);

                Notifications.Add(new Notification
                {
                    title = Translation.Get("APPOINTMENT_STILL_ACTIVE_TITLE", Reminders.translationResource),
                    subtitle = Translation.Get("APPOINTMENT_STILL_ACTIVE_SUBTITLE", Reminders.translationResource),
                    icon = NotificationIcon.APPOINTMENT,
                    timeout = 6,
                    persist = false,
                    action1 = clickActive,
                    action2 = keepAlive,
                });


                return;
            }
        }

        /// <summary>
        /// Fires once a day, on the first tick within the configured minute hh:mm, so a tick that
        /// lands late by a second still reminds. A time that cannot be parsed is swallowed by the
        /// empty catch.
        /// </summary>
        private static void BookCurrentDay()
        {
            if (!Preferences.userPreferences.reminders.book_current_day)
            {
                return;
            }

            if (App.activeProduct != ActivatedProduct.TIMESHEETS)
            {
                return;
            }

            // An empty time setting skips the reminder without calling the parser.
            if (Preferences.userPreferences.reminders.book_current_day_time != "")
            {
                try
                {
                    // DateTime.Parse reads the setting as a time of day; only its hour and minute
                    // are compared below.
                    DateTime rtime = DateTime.Parse(Preferences.userPreferences.reminders.book_current_day_time);

                    if (rtime.Hour == DateTime.Now.Hour)
                    {
                        if (rtime.Minute == DateTime.Now.Minute)
                        {
                            // Guards against repeats within the configured minute, since sixty
                            // one-second ticks fall inside it.
                            if (DateTime.Now >= nextBookCurrentDayReminder)
                            {
                                // DateTime.Today.AddDays(1) is the coming midnight; e.g. with a
                                // configured 17:00, the 17:00:00 tick notifies and the remaining
                                // ticks up to 17:00:59 return, while 17:00 the next day notifies
                                // again.
                                nextBookCurrentDayReminder = DateTime.Today.AddDays(1);
                                generalReminderThreshold = DateTime.Now.AddMinutes(15);

                                NotificationAction bookNotificationClicked = new NotificationAction();
                                bookNotificationClicked.title = Translation.Get("PROCESS");
                                bookNotificationClicked.callback = (object reference) => {
                                    // Clicking asks Functions.ProcessCurrentDay to process today.
                                    Functions.ProcessCurrentDay();
                                };

                                Notifications.Add(new Notification
                                {
                                    title = Translation.Get("PROCESS_DAY_TITLE"),
                                    subtitle = Translation.Get("PROCESS_DAY_SUBTITLE"),
                                    icon = NotificationIcon.LIGHTNING,
                                    timeout = 6,
                                    persist = true,
                                    action1 = bookNotificationClicked,
                                });
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every 8 hours, for the timesheets product, when no other reminder has set
        /// generalReminderThreshold ahead and the user wants previous-day reminders, starts a
        /// lookup for a recent open day.
        /// </summary>
        private static void BookOpenDays()
        {
            if (App.activeProduct != ActivatedProduct.TIMESHEETS)
            {
                return;
            }

            if ((DateTime.Now < nextBookReminder) || DateTime.Now < Reminders.generalReminderThreshold || !Preferences.userPreferences.reminders.book_previous_day)
            {
                return;
            }

            // The deadline moves before the lookup starts, so a failed or empty lookup is not
            // retried for 8 hours.
            nextBookReminder = DateTime.Now.AddHours(8);
            
            // The task is discarded, so the one-second tick carries on without waiting for the
            // request.
            _ = LoadOpenDaysAsync();
        }

        /// <summary>
        /// Last open day found by LoadOpenDaysAsync, or null when the last lookup found none; the
        /// notification callback reads it at click time.
        /// </summary>
        public static DayObject currentOpenDay;

        /// <summary>
        /// Fetches at most one open day from the recent past and, if found, stores it and raises a
        /// notification that opens it for processing.
        /// </summary>
        private async static Task LoadOpenDaysAsync()
        {
            // Date range for unfinished days is 5 days ago from yesterday
            string rangeStart = DateTime.Now.AddDays(-5).ToString("yyyy-MM-dd");
            // The range runs from five days ago to yesterday by local date; e.g. on a Friday it
            // spans the previous Sunday to Thursday.
            string rangeEnd = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

            // Limited to one result sorted by date descending, so the most recent open day in the
            // range comes back.
            string query = $"days?status=eq:open&user_id=eq:{Auth.User.id}&date=btwd:{rangeStart},{rangeEnd}&limit=1&sort=date:desc";

            dynamic rsp = await Requests.Execute("get", query);
            // A response that is not a string goes straight to clearing currentOpenDay below.
            if (rsp is string)
            {
                // The body is read with the JSON:API serializer settings into an array of days.
                DayObject[] dayObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<DayObject[]>(rsp, new JsonApiSerializer.JsonApiSerializerSettings());

                // Exactly one day means a day to process; an empty array falls through to clearing
                // currentOpenDay.
                if (dayObjects.Length == 1)
                {
                    currentOpenDay = dayObjects[0];
                    generalReminderThreshold = DateTime.Now.AddMinutes(15);

                    NotificationAction bookNotificationClicked = new NotificationAction();
                    bookNotificationClicked.title = Translation.Get("PROCESS");
                    // currentOpenDay is read when clicked, so if a later lookup has cleared it the
                    // general day page opens instead of the specific day.
                    bookNotificationClicked.callback = (dynamic reference) => {
                        try
                        {
                            // The page opened for a known day carries the day's id and a process
                            // flag; errors from Process.Start are caught and dropped.
                            if(currentOpenDay != null)
                            {
                                Process.Start("https://app.dayplanner.example/day?day_id=" + currentOpenDay.id + "&process=true");
                            }
                            else
                            {
                                Process.Start("https://app.dayplanner.example/day");
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                    };

                    Notifications.Add(new Notification
                    {
                        title = Translation.Get("PROCESS_PREVIOUS_DAY_TITLE", Reminders.translationResource),
                        subtitle = Translation.Get("PROCESS_PREVIOUS_DAY_SUBTITLE", Reminders.translationResource),
                        icon = NotificationIcon.LIGHTNING,
                        timeout = 6,
                        persist = true,
                        action1 = bookNotificationClicked,
                    });
                    return;
                }
            }

            // Reached when no open day was found or the response was not a string, so a stale day
            // from an earlier lookup does not stay behind.
            currentOpenDay = null;
        }
    }
}
