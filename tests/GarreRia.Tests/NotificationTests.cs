using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    public class NotificationTests
    {
        public NotificationTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Notifications.ClearAllNotifications();
                Notifications.ClearCurrentNotification();
            });
        }

        [Fact]
        public void CountdownRemovesANoticeAndCountsAPersistentOneAsUnread()
        {
            TestHost.Ui(async () =>
            {
                Notification passing = new Notification { title = "Passing", timeout = 1, persist = false };
                Notification kept = new Notification { title = "Kept", timeout = 1, persist = true };
                Notifications.Add(passing);
                Notifications.Add(kept);
                Assert.True(Forms.frmNotification.Visible);
                Assert.Equal("Passing", TestHost.Get<Label>(Forms.frmNotification, "lblTitle").Text);

                await TestHost.WaitFor(() => TestHost.Get<Label>(Forms.frmNotification, "lblTitle").Text == "Kept");
                Assert.DoesNotContain(passing, Notifications.notifications);

                await TestHost.WaitFor(() => !Forms.frmNotification.Visible);
                Assert.Contains(kept, Notifications.notifications);
                Assert.Equal(1, Notifications.unreadNotificationCount);
                Assert.True(Forms.frmNotificationCount.Visible);
                Assert.Equal("1", TestHost.Get<Label>(Forms.frmNotificationCount, "lblCount").Text);
                Forms.frmNotificationCount.HideForm();
            });
        }

        [Fact]
        public void ActionButtonRunsItsCallbackAndRemovesTheNotice()
        {
            TestHost.Ui(async () =>
            {
                object handed = null;
                Notification notice = new Notification { title = "Act", timeout = 30, reference = "ref", action1 = new NotificationAction { title = "Do", callback = reference => handed = reference } };
                Notifications.Add(notice);
                Assert.Equal("Do", TestHost.Get<Button>(Forms.frmNotification, "btnAction1").Text);
                Assert.False(TestHost.Get<Button>(Forms.frmNotification, "btnAction2").Visible);

                TestHost.Get<Button>(Forms.frmNotification, "btnAction1").PerformClick();
                Assert.Equal("ref", handed);
                Assert.DoesNotContain(notice, Notifications.notifications);
                Assert.False(Forms.frmNotification.Visible);
            });
        }

        [Fact]
        public void PortalsListBecomesNotificationsWithTheirButtons()
        {
            Portal portal = new Portal("portal.example", request => "[{\"title\":\"Chat with us\",\"subtitle\":\"We are online\",\"icon\":3,\"persist\":1,\"timeout\":5,\"actions\":[{\"title\":\"Chat\",\"action\":\"start_chat\"},{\"title\":\"Read\",\"action\":\"open_url\",\"reference\":\"https://news.example/update\"}]}]");
            TestHost.WithPortal(portal, async () =>
            {
                // The interval's tick, as the timer gives it.
                typeof(Notifications).GetMethod("DynamicNotificationInterval_Elapsed", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, null });
                await TestHost.WaitFor(() => Notifications.notifications.Any(n => n.title == "Chat with us"));
                Assert.Equal("GET /api/notifications?user_id=" + Auth.User.id + " ", portal.received.Single());
                Notification notice = Notifications.notifications.Single(n => n.title == "Chat with us");
                Assert.True(notice.persist);
                Assert.Equal(NotificationIcon.LIGHTNING, notice.icon);
                Assert.Equal("Read", notice.action2.title);
                Assert.Null(notice.action3);

                notice.action1.callback(notice.reference);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmChatSupport);
                Assert.True(TestHost.WasOpened(Partners.config.urls.chat));
                Application.OpenForms.Cast<Form>().First(f => f is frmChatSupport).Close();
            });
        }

        [Fact]
        public void RemindersBookAnOpenDayAndWarnOfTheTrialsEnd()
        {
            TestHost.Ui(async () =>
            {
                TestHost.Api.SetSubscription("anna@example.com", "timesheets", DateTime.Now.AddDays(3));
                await Auth.LoadUserData();
                App.LoadAccount(Auth.User);
                Assert.Equal(AccountState.TRIAL, App.accountState);
                Assert.Equal(3, App.trialDaysRemaining);
                TestHost.Set(typeof(Reminders), "nextTrialReminder", DateTime.Now.AddMinutes(-1));
                TestHost.Set(typeof(Reminders), "nextBookReminder", DateTime.Now.AddMinutes(-1));
                Reminders.generalReminderThreshold = DateTime.Now.AddMinutes(-1);
                Detection.SetDetection(true);

                Reminders.ReminderInterval(null, null);
                await TestHost.WaitFor(() => Notifications.notifications.Any(n => n.title == "Process your day"));
                Assert.Equal(11, Reminders.currentOpenDay.id);

                await TestHost.WaitFor(() => TestHost.Get<Control>(Tooltip.toolTip, "tooltip_window")?.Text == "Your trial ends soon.");
                TestHost.Api.SetSubscription("anna@example.com", "timesheets");
                await Auth.LoadUserData();
                App.LoadAccount(Auth.User);
            });
        }

        [Fact]
        public void DiagnosticsWarnAfterTwoMinutesWithoutAddInData()
        {
            var browser = DetectionTests.Named("chrome");
            TestHost.Ui(async () =>
            {
                Detection.ForegroundUpdated(null, IntPtr.Zero, "", "");
                Detection.ForegroundUpdated(browser, IntPtr.Zero, "Chrome", browser.MainModule.FileName);
                Detection.SetDetection(true);
                Properties.Settings.Default.browserChromeInitialized = true;
                RequestListener.chromeHandshakePerformed = false;
                Detection.activityCount = 120;

                await TestHost.WaitFor(() => Notifications.notifications.Any(n => n.title == "Detection error"));
                RequestListener.chromeHandshakePerformed = true;
            });
            browser.Kill();
        }

        [Fact]
        public void DetectionRecordingIsOfferedAfterFifteenMinutesWithoutData()
        {
            var unknown = DetectionTests.Named("ledgerpro");
            TestHost.Ui(async () =>
            {
                Detection.ForegroundUpdated(unknown, IntPtr.Zero, "Ledger Pro", unknown.MainModule.FileName);
                Detection.SetDetection(true);
                AbsenceDetection.absenceStatus = false;
                DetectionRecording.noDetectionCount["ledgerpro"] = 15 * 60;

                await TestHost.WaitFor(() => Notifications.notifications.Any(n => n.title == "Detection"));
                Assert.Contains("ledgerpro", DetectionRecording.dataReceivedIdentifiers);
            });
            unknown.Kill();
        }
    }
}
