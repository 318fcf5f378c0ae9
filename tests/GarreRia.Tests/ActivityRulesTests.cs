using System;
using System.Diagnostics;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// ActiveProcess and Conditions read Detection's state as the detection leaves it.
    /// </summary>
    public class ActivityRulesTests
    {
        public ActivityRulesTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Detection.ForegroundUpdated(null, IntPtr.Zero, "", "");
                Detection.activeProcessLocation = "/usr/bin/gedit";
                Detection.SetDetection(true);
            });
        }

        [Fact]
        public void ActivityTypeFollowsTheProcessAndTheWebTypeAndOnlyRdpMarksAnExternalDesktop()
        {
            Assert.Equal(ActivityType.MAIL_NATIVE, ActiveProcess.GetActivityType("outlook"));
            Assert.Equal(ActivityType.TEAMS_NATIVE, ActiveProcess.GetActivityType("teams"));
            Assert.Equal(ActivityType.NATIVE, ActiveProcess.GetActivityType("exact"));
            Detection.webActivityType = WebActivityType.EMAIL;
            Assert.Equal(ActivityType.MAIL_WEB, ActiveProcess.GetActivityType("chrome"));
            Detection.webActivityType = WebActivityType.TICKET;
            Assert.Equal(ActivityType.WEBSITE, ActiveProcess.GetActivityType("firefox"));

            Assert.Equal(ActivityType.RDP, ActiveProcess.GetActivityType("mstsc"));
            Assert.True(Detection.externalDesktop);
            Assert.Equal(ActivityType.NATIVE_CUSTOM, ActiveProcess.GetActivityType("gedit"));
            Assert.False(Detection.externalDesktop);

            Detection.activeProcessTitle = "invoice.PDF - Viewer";
            Assert.Equal(ActivityType.PDF_NATIVE, ActiveProcess.GetActivityType("viewer"));
            Detection.activeProcessTitle = null;
            Detection.webActivityType = WebActivityType.UNKNOWN;
        }

        [Fact]
        public void DataReceivedAndIgnoreThresholdsFollowTheActivity()
        {
            Assert.False(ActiveProcess.DataReceived("outlook"));
            Detection.detEmailConversationId = "c1";
            Detection.detEmailEmail = "a@b.example";
            Assert.True(ActiveProcess.DataReceived("outlook"));
            Assert.False(ActiveProcess.DataReceived("excel"));
            Assert.True(ActiveProcess.DataReceived("gedit"));

            Assert.Equal(30, ActiveProcess.GetIgnoreThreshold("outlook"));
            Detection.detBrowserHostname = "site.example";
            Assert.Equal(90, ActiveProcess.GetIgnoreThreshold("chrome"));
            Detection.detBrowserHostname = "";
            Assert.Equal(120, ActiveProcess.GetIgnoreThreshold("gedit"));

            UserPreferences kept = Preferences.userPreferences;
            Preferences.userPreferences = null;
            Assert.Equal(60, ActiveProcess.GetIgnoreThreshold("gedit"));
            Preferences.userPreferences = kept;
        }

        [Fact]
        public void TagDescriptionShortensTheAddressAndTakesTheCustomTitleFromTheWindowTitle()
        {
            Detection.detEmailEmail = "someone.with.a.long.address@example.com";
            Assert.Equal("Which contact does someone.with.a.long.addre.. belong to?", ActiveProcess.GetTagDescription("outlook"));

            Detection.activeProcessName = "ledger";
            Detection.activeProcessTitle = "Report 2026 - Ledger accounting suite";
            Assert.Equal("Which contact are you working for in  Ledger accounting s..?", ActiveProcess.GetTagDescription("ledger"));
            Detection.activeProcessTitle = null;
            Assert.Equal("Which contact are you working for in Ledger?", ActiveProcess.GetTagDescription("ledger"));
        }

        [Fact]
        public void PauseDetectionByActivityTakesTheFirstMatchAndItsFlags()
        {
            try
            {
                Teams.meetingOrCallStatus = true;
                Assert.True(Conditions.PauseDetectionByActivity());
                Assert.False(Conditions.PauseDetectionByActivity(includeMeetings: false));

                Detection.externalDesktop = true;
                Assert.True(Conditions.PauseDetectionByActivity(includeMeetings: false));
                Assert.False(Conditions.PauseDetectionByActivity(includeRdp: false, includeMeetings: false));

                Meetings.meetingStatus = true;
                Assert.False(Conditions.PauseDetectionByActivity(includeRdp: false, includeMeetings: false, includeAppointments: false));
                Assert.True(Conditions.PauseDetectionByActivity(includeRdp: false));
            }
            finally
            {
                Teams.meetingOrCallStatus = Meetings.meetingStatus = Detection.externalDesktop = false;
            }
        }

        [Fact]
        public void MenuShowsBesideALargeWindowOnlyWhenOnlineAndNotFullScreenOrSelf()
        {
            var editor = DetectionTests.Named("gedit");
            TestHost.Ui(async () =>
            {
                Form window = TestHost.Window();
                Detection.ForegroundUpdated(editor, window.Handle, "notes - gedit", editor.MainModule.FileName);
                Assert.True(Conditions.MenuFormShown());

                InternetCheck.internetConnected = false;
                Assert.False(Conditions.MenuFormShown());
                InternetCheck.internetConnected = true;

                Detection.selfActive = true;
                Assert.False(Conditions.MenuFormShown());
                Detection.selfActive = false;

                window.Size = new System.Drawing.Size(300, 200);
                await TestHost.WaitFor(() => !Conditions.MenuFormShown());

                window.Bounds = Screen.PrimaryScreen.Bounds;
                await TestHost.WaitFor(() => !Conditions.MenuFormShown() && Conditions.IsRectangleFullscreen(Functions.GetDetectedProcessRect()));
                window.Close();
            });
            editor.Kill();
        }

        [Fact]
        public void TagRulesDecideOnUpdatesTooltipsAndLoading()
        {
            ContactObject chosen = new ContactObject { id = 51, name = "Jansen Bouw", type = "regular" };
            Tags.Reset();
            Assert.False(Conditions.ShouldUpdateTagsOnTagUpdate(chosen));
            Tags.currentTags = new[] { new Tag { contact_id = null, @internal = false } };
            Detection.currentTagInternal = false;
            Assert.False(Conditions.ShouldUpdateTagsOnTagUpdate(chosen));
            Tags.currentTags = new[] { new Tag { contact_id = "51" } };
            Tags.currentTaggedContacts = new[] { chosen };
            Assert.False(Conditions.ShouldUpdateTagsOnTagUpdate(chosen));
            Assert.True(Conditions.ShouldUpdateTagsOnTagUpdate(new ContactObject { id = 50 }));

            Tags.Reset();
            Detection.activeProcessName = "gedit";
            Forms.frmMenu.frmShown = true;
            Detection.activityCount = 120;
            Assert.True(Conditions.MenuTooltipRecordingDisabled());
            Detection.currentTagIgnore = true;
            Assert.False(Conditions.MenuTooltipRecordingDisabled());
            Detection.currentTagIgnore = null;
            Detection.activityCount = 119;
            Assert.False(Conditions.MenuTooltipRecordingDisabled());
            Forms.frmMenu.frmShown = false;

            Detection.activityCount = 1;
            Assert.False(Conditions.ShouldLoadCurrentActivityTag());
            Detection.activityCount = 2;
            Assert.True(Conditions.ShouldLoadCurrentActivityTag());
            Tags.currentActivityTagLoaded = true;
            Assert.False(Conditions.ShouldLoadCurrentActivityTag());
            Tags.Reset();
        }
    }
}
