using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarreRia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarreRia.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestHost.StartProgram();
        }

        [Fact]
        public void StartAfterSignInShowsTheBarWithTheConfigurationsButtons()
        {
            TestHost.Ui(async () =>
            {
                Assert.True(Forms.frmMain.Visible);
                Assert.Equal("garreria", Partners.partnerIdentifier);
                Assert.True(Preferences.dynamicPreferencesLoaded);
                Assert.Equal(AccountState.ACTIVE, App.accountState);
                Assert.True(Forms.frmMain.btnTimer.Visible && Forms.frmMain.btnAppointments.Visible && Forms.frmMain.btnPhoneCalls.Visible);
                Assert.True(Properties.Settings.Default.listeningPort > 40000);

                TestHost.Click(Forms.frmMain, "btnSettings_Click");
                Assert.True(Forms.frmMainContext.Visible);
                Assert.Equal("Anna de Vries", TestHost.Get<Label>(Forms.frmMainContext, "lblUsername").Text);
                Assert.Equal("More", Forms.frmMainContext.Controls.Find("btnSettings", true)[0].Text);
                Forms.frmMainContext.Hide();
            });
        }

        [Fact]
        public void RecordClickSwitchesDetectionAndTheImageUnlessOffline()
        {
            TestHost.Ui(async () =>
            {
                Label total = TestHost.Get<Label>(Forms.frmMain, "lblTotalTime");
                Assert.True(Detection.detectionStatus);

                TestHost.Click(Forms.frmMain, "btnRecord_Click");
                Assert.False(Detection.detectionStatus);
                await TestHost.WaitFor(() => total.ForeColor.ToArgb() == Color.FromArgb(142, 141, 154).ToArgb());

                InternetCheck.internetConnected = false;
                TestHost.Click(Forms.frmMain, "btnRecord_Click");
                Assert.False(Detection.detectionStatus);
                InternetCheck.internetConnected = true;

                TestHost.Click(Forms.frmMain, "btnRecord_Click");
                Assert.True(Detection.detectionStatus);
                await TestHost.WaitFor(() => total.ForeColor.ToArgb() == Color.FromArgb(219, 67, 67).ToArgb());
            });
        }

        [Fact]
        public void SilentModeHoldsNewNotificationsUntilItEndsThenShowsThemOneByOne()
        {
            TestHost.Ui(async () =>
            {
                Notifications.ClearAllNotifications();
                Notifications.ClearCurrentNotification();
                SilentMode.Activate(15);
                Notification held = new Notification { title = "Held", timeout = 5 };
                Notification next = new Notification { title = "Next", timeout = 5 };
                Notifications.Add(held);
                Notifications.Add(next);
                Assert.False(held.shown);

                SilentMode.End();
                Assert.True(held.shown);
                Assert.True(Forms.frmNotification.Visible);
                Assert.False(next.shown);
                Notifications.ActionCallback(held, null);
                Assert.True(next.shown);
                Assert.Equal("Next", TestHost.Get<Label>(Forms.frmNotification, "lblTitle").Text);
                Notifications.ActionCallback(next, null);
            });
        }

        [Fact]
        public void UpdateCheckAnswersTrueOnlyForANewerVersion()
        {
            TestHost.Ui(async () =>
            {
                Assert.False(await VersionCheck.CheckForNewVersion());

                TestHost.Api.state["version"]["version"] = "9.1.0";
                Assert.True(await VersionCheck.CheckForNewVersion());
                Assert.Contains(Notifications.notifications, n => n.subtitle == "Version 9.1.0 is available.");
                TestHost.Api.state["version"]["version"] = "1.0.0";
            });
        }
    }
}
