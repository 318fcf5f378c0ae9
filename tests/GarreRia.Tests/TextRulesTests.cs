using System;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    public class TextRulesTests
    {
        public TextRulesTests()
        {
            TestHost.StartProgram();
        }

        [Fact]
        public void TranslationLooksUpSpecificThenGeneralKeysWithVariablesAndTheAppName()
        {
            Assert.Equal("Sign in to GarreRia", Translation.Get("TITLE", "form.frmlogin"));
            Assert.Equal("Open", Translation.Get("OPEN", "class.reminders"));
            Assert.Equal("NOT_A_KEY", Translation.Get("NOT_A_KEY", "class.reminders"));
            Assert.Equal("Your trial ends in 5 days", Translation.Get("TRIAL_ENDS_DAYS", "form.frmmaincontext", new[] { "5" }));

            PartnerConfig kept = Partners.config;
            Partners.config = new PartnerConfig { name = "Acme Hours", whitelabel = true };
            Assert.Equal("Sign in to Acme Hours", Translation.Get("TITLE", "form.frmlogin"));
            Partners.config = kept;

            Preferences.userPreferences.language.code = "nl";
            Translation.PreferencesUpdated();
            Assert.Equal("Inloggen bij GarreRia", Translation.Get("TITLE", "form.frmlogin"));
            Preferences.userPreferences.language.code = "en";
            Translation.PreferencesUpdated();
        }

        [Fact]
        public void LogsKeepStringsAndExceptionsEmptyPastAThousandAndKeepTheLongestRun()
        {
            for (int i = Logs.generalLogs.Count; i <= 1000; i++)
                Logs.generalLogs.Add("filler");
            Logs.Log("after the clear");
            Assert.Single(Logs.generalLogs);

            Logs.Log(42);
            Assert.Single(Logs.generalLogs);
            int exceptions = Logs.exceptionLogs.Count;
            Logs.Log(new InvalidOperationException("broken"));
            Assert.Equal(2, Logs.generalLogs.Count);
            Assert.Equal(exceptions + 1, Logs.exceptionLogs.Count);

            Logs.logRuntime = true;
            Logs.LogRuntime("sync", 30);
            Logs.LogRuntime("sync", 25);
            Logs.LogRuntime("sync", 10);
            Logs.LogRuntime("quick", 15);
            Assert.Equal(10, Logs.runtimeLogs["sync"]);
            Assert.Equal(30, Logs.longRuntimeLogs["sync"]);
            Assert.False(Logs.longRuntimeLogs.ContainsKey("quick"));
            Logs.logRuntime = false;
        }

        [Fact]
        public void NotificationIdsGrowAndCountsFollowWhatWasShown()
        {
            TestHost.Ui(async () =>
            {
                Notifications.ClearAllNotifications();
                Notifications.ClearCurrentNotification();
                SilentMode.silentMode = true;
                Notification first = new Notification { title = "First", persist = true };
                Notification second = new Notification { title = "Second" };
                Notifications.Add(first);
                Notifications.Add(second);
                Assert.Equal(first.id + 1, second.id);
                Assert.Equal(2, Notifications.unshownNotificationCount);
                Assert.Equal(0, Notifications.unreadNotificationCount);

                Notifications.RemoveNotification(second);
                Notification third = new Notification { title = "Third" };
                Notifications.Add(third);
                Assert.Equal(second.id + 1, third.id);
                Assert.Same(first, Notifications.GetById(first.id));
                Assert.Null(Notifications.GetById(second.id));

                Notifications.MarkNotificationShown(first);
                Notifications.MarkNotificationShown(third);
                Notifications.UpdateNotificationCounts();
                Assert.Equal(0, Notifications.unshownNotificationCount);
                Assert.Equal(1, Notifications.unreadNotificationCount);
                SilentMode.silentMode = false;
                Notifications.ClearAllNotifications();
            });
        }
    }
}
