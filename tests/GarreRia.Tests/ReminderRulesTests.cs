using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// The reminders' own timers are held while a test ticks them by hand.
    /// </summary>
    public class ReminderRulesTests : IDisposable
    {
        readonly System.Timers.Timer reminderTimer = Timer("reminderTimer");
        readonly System.Timers.Timer meetingTimer = Timer("meetingReminderTimer");

        public ReminderRulesTests()
        {
            TestHost.StartProgram();
            reminderTimer.Enabled = meetingTimer.Enabled = false;
            TestHost.Ui(async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Notifications.ClearAllNotifications();
                Notifications.ClearCurrentNotification();
            });
        }

        public void Dispose()
        {
            reminderTimer.Enabled = meetingTimer.Enabled = true;
        }

        static System.Timers.Timer Timer(string name) => (System.Timers.Timer)typeof(Reminders).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        static void Run(string reminder) => typeof(Reminders).GetMethod(reminder, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

        static bool Noticed(string subtitle) => Notifications.notifications.Any(n => n.subtitle == subtitle);

        [Fact]
        public void CurrentDayIsBookedAtItsMinuteOnly()
        {
            TestHost.Ui(async () =>
            {
                ReminderPreferences reminders = Preferences.userPreferences.reminders;
                string kept = reminders.book_current_day_time;
                await TestHost.WaitFor(() => DateTime.Now.Second == 59, 61000);
                DateTime next = DateTime.Now.AddSeconds(1);

                reminders.book_current_day_time = next.AddMinutes(1).ToString("HH:mm");
                await TestHost.WaitFor(() => DateTime.Now.Second == 0);
                Run("BookCurrentDay");
                Assert.False(Noticed("Process today's registered time."));

                reminders.book_current_day_time = next.ToString("HH:mm");
                Run("BookCurrentDay");
                Assert.True(Noticed("Process today's registered time."));
                reminders.book_current_day_time = kept;
            }, 90);
        }

        [Fact]
        public void DisabledRecordingIsRemindedEveryNineHundredTicks()
        {
            TestHost.Ui(async () =>
            {
                Detection.SetDetection(false);
                Detection.surpressRecordTooltipUntill = DateTime.Now.AddMinutes(-1);
                TestHost.Set(typeof(Reminders), "recordReminderCount", 899);

                Run("DisabledDetection");
                Assert.Equal(900, (int)typeof(Reminders).GetField("recordReminderCount", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                Run("DisabledDetection");
                await TestHost.WaitFor(() => TestHost.Get<Control>(Tooltip.toolTip, "tooltip_window")?.Text == "Recording is switched off.");
                Assert.Equal(0, (int)typeof(Reminders).GetField("recordReminderCount", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                Detection.SetDetection(true);
            });
        }

        [Fact]
        public void MeetingIsQuestionedAtTheHalfHourAndAfterFiveMinutesAway()
        {
            TestHost.Ui(async () =>
            {
                try
                {
                    Detection.activeProcessName = "zoom";
                    Meetings.meetingStatus = true;
                    Meetings.meetingStarted = DateTime.Now.AddMinutes(-29);
                    Reminders.MeetingReminderInterval(null, null);
                    Assert.False(Noticed("Is your meeting still going on?"));

                    Meetings.meetingStarted = DateTime.Now.AddMinutes(-30);
                    Reminders.MeetingReminderInterval(null, null);
                    Assert.True(Noticed("Is your meeting still going on?"));
                    Notifications.ClearAllNotifications();

                    Meetings.meetingStarted = DateTime.Now.AddMinutes(-40);
                    Detection.activeProcessName = "gedit";
                    for (int minute = 0; minute < 5; minute++)
                        Reminders.MeetingReminderInterval(null, null);
                    Assert.False(Noticed("Is your meeting still going on?"));
                    Reminders.MeetingReminderInterval(null, null);
                    Assert.True(Noticed("Is your meeting still going on?"));
                }
                finally
                {
                    Meetings.meetingStatus = false;
                    Notifications.ClearAllNotifications();
                    Notifications.ClearCurrentNotification();
                }
            });
        }
    }
}
