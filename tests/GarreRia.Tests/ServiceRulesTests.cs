using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarreRia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarreRia.Tests
{
    public class ServiceRulesTests : IDisposable
    {
        readonly Process browser = DetectionTests.Named("chrome");

        public ServiceRulesTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Detection.ForegroundUpdated(null, IntPtr.Zero, "", "");
                Detection.ForegroundUpdated(browser, IntPtr.Zero, "Chrome", browser.MainModule.FileName);
                Detection.SetDetection(true);
            });
        }

        public void Dispose()
        {
            browser.Kill();
        }

        static JObject[] Logs() => TestHost.Stored("logs");

        static bool Logged(string field, string value) => Logs().Any(l => (string)l["content"]["context"][field] == value);

        static void Count(int seconds)
        {
            Detection.activityCount = seconds;
        }

        [Fact]
        public void ListeningPortIsKeptUnlessForcedAndATakenPortIsSkipped()
        {
            TestHost.Ui(async () =>
            {
                int listening = Properties.Settings.Default.listeningPort;
                Assert.False(RequestListener.CheckPortAvailible(listening));
                Assert.True(await RequestListener.SetListeningPort(Auth.token));
                Assert.Equal(listening, Properties.Settings.Default.listeningPort);

                Assert.True(await RequestListener.SetListeningPort(Auth.token, true));
                int forced = Properties.Settings.Default.listeningPort;
                Assert.True(forced != listening && forced > 40000 && forced % 10000 == 1);
                Properties.Settings.Default.listeningPort = listening;

                Assert.Equal(1, await Auth.DefineUserIndex(Auth.token));
                Assert.Equal(-1, await Auth.DefineUserIndex("not-issued"));
            });
        }

        [Fact]
        public void ExcelWritesALogOnlyForAnotherDocumentFromTheRightSourceAndLoadsTheOtherFilesTag()
        {
            TestHost.Ui(async () =>
            {
                ExcelProcessor.Process("{\"docid\":\"x1\",\"filename\":\"Budget.xlsx\"}", "native");
                Assert.NotEqual("Budget.xlsx", Detection.detExcelFilename);

                ExcelProcessor.Process("{\"docid\":\"x1\",\"filename\":\"Budget.xlsx\"}", "web");
                Assert.Equal("Budget.xlsx", Detection.detExcelFilename);
                Detection.webActivityType = WebActivityType.EXCEL;
                Detection.activeActivityType = ActiveProcess.GetActivityType();

                Count(4);
                ExcelProcessor.Process("{\"docid\":\"x1\",\"filename\":\"Budget-v2.xlsx\"}", "web");
                Count(4);
                Detection.currentTagIgnore = true;
                ExcelProcessor.Process("{\"docid\":\"x2\",\"filename\":\"Plan.xlsx\"}", "web");
                // The other spreadsheet's own tag is loaded in place of the ignored one.
                await TestHost.WaitFor(() => Detection.currentTagIgnore == false);
                await TestHost.WaitFor(() => Logged("filename", "Budget-v2.xlsx"));
                Assert.False(Logged("filename", "Budget.xlsx"));
                Detection.webActivityType = WebActivityType.UNKNOWN;
            });
        }

        [Fact]
        public void WebApplicationMarksASectionChangeAndSearchSessionsWriteNoLog()
        {
            TestHost.Ui(async () =>
            {
                WebAppProcessor.Process("{\"application\":\"crm\",\"section\":\"deals\",\"contact\":\"Smit\",\"browser\":\"chrome\"}");
                WebAppProcessor.Process("{\"application\":\"crm\",\"section\":\"deals\",\"contact\":\"Smit\",\"browser\":\"firefox\"}");
                Detection.webActivityType = WebActivityType.WEBAPPLICATION;
                Detection.activeActivityType = ActiveProcess.GetActivityType();
                Count(3);
                WebAppProcessor.Process("{\"application\":\"crm\",\"section\":\"notes\",\"contact\":\"Smit\",\"browser\":\"chrome\"}");
                await TestHost.WaitFor(() => Logged("s", "deals"));
                Assert.True((bool)Logs().Last(l => (string)l["content"]["context"]["s"] == "deals")["section_changed"]);

                Detection.webActivityType = WebActivityType.UNKNOWN;
                Detection.activeActivityType = ActiveProcess.GetActivityType();
                WebsiteProcessor.Process("{\"hostname\":\"www.google.com\",\"browser\":\"chrome\"}");
                Assert.True(Detection.detSearchSessionStatus);
                Count(5);
                WebsiteProcessor.Process("{\"hostname\":\"docs.example\",\"browser\":\"chrome\"}");
                Assert.False(Detection.detSearchSessionStatus);
                await System.Threading.Tasks.Task.Delay(300);
                Assert.False(Logged("d", "https://www.google.com"));
            });
        }

        [Fact]
        public void WebmailComposeTimeIsReportedAndLookupsComeFromTheCache()
        {
            TestHost.Ui(async () =>
            {
                EmailProcessor.lookupCache["cached-1"] = new EmailProcessor.EmailDataLookup { conversationId = "cached-1", subject = "From the cache", email = "c@cache.example" };
                EmailProcessor.Process("{\"conversationId\":\"cached-1\"}", "gmail", "view");
                await TestHost.WaitFor(() => Detection.detEmailSubject == "From the cache");
                Assert.Equal("c@cache.example", Detection.detEmailName);

                EmailProcessor.Process("{}", "gmail", "compose");
                Assert.True(Detection.detEmailComposing);
                Assert.Equal("", Detection.detEmailConversationId);
                Count(90);
                EmailProcessor.Process("{\"conversationId\":\"thread-17\"}", "gmail", "view");
                await TestHost.WaitFor(() => TestHost.Api.Collection("rpc_google_email-compose-time").Count > 0);
                JObject span = (JObject)TestHost.Api.Collection("rpc_google_email-compose-time").Last();
                Assert.Equal(90, (DateTimeOffset.Parse((string)span["end"]) - DateTimeOffset.Parse((string)span["start"])).TotalSeconds);
                await TestHost.WaitFor(() => Detection.activityCount == 0);
            });
        }

        [Fact]
        public void CustomerFoldersAreAddedThenUpdatedAndAStoredOneIsNotAskedAgain()
        {
            TestHost.Ui(async () =>
            {
                string folder = Path.Combine(Path.GetTempPath(), "garreria-customers");
                Directory.CreateDirectory(Path.Combine(folder, "Bakkerij Smit"));
                await DynamicFolders.AddDynamicFolder(folder, true);
                JArray stored = (JArray)TestHost.Api.state["preferences"]["1"]["document_folders"]["folders"];
                Assert.True((bool)stored.Single(f => (string)f["path"] == folder)["taggable"]);

                await DynamicFolders.AddDynamicFolder(folder, false);
                stored = (JArray)TestHost.Api.state["preferences"]["1"]["document_folders"]["folders"];
                Assert.False((bool)stored.Single(f => (string)f["path"] == folder)["taggable"]);
                Assert.False(DynamicFolders.CheckTaggableSubdirectories(folder, 0));
            });
        }
    }
}
