using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using GarreRia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// Calls the listener over HTTP on loopback, as an add-in does.
    /// </summary>
    public class ListenerTests : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Process browser = DetectionTests.Named("chrome");

        public ListenerTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Detection.ForegroundUpdated(browser, IntPtr.Zero, "Chrome", browser.MainModule.FileName);
                Detection.SetDetection(true);
            });
        }

        public void Dispose()
        {
            browser.Kill();
        }

        static async Task<HttpResponseMessage> Send(string method, string path, string body = null, string token = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), "http://localhost:" + Properties.Settings.Default.listeningPort + "/" + path);
            if (token != null)
                request.Headers.Add("Authorization", "Bearer " + token);
            if (body != null)
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            return await client.SendAsync(request);
        }

        static async Task<string> Call(string path, string body = null)
        {
            return await (await Send("POST", path, body, Functions.GetSyncToken())).Content.ReadAsStringAsync();
        }

        [Fact]
        public void TokenCorsHandshakeAndAgentConfiguration()
        {
            TestHost.Ui(async () =>
            {
                Assert.Equal("UNAUTHORIZED", await (await Send("GET", "agents")).Content.ReadAsStringAsync());
                Assert.Equal("UNAUTHORIZED", await (await Send("GET", "agents", null, "wrong")).Content.ReadAsStringAsync());

                HttpResponseMessage preflight = await Send("OPTIONS", "log/website");
                Assert.Contains("Authorization", preflight.Headers.GetValues("Access-Control-Allow-Headers").First());
                Assert.Equal("*", preflight.Headers.GetValues("Access-Control-Allow-Origin").First());

                JObject handshake = JObject.Parse(await Call("handshake/chrome"));
                Assert.Equal(Requests.serverUrl, (string)handshake["serverUrl"]);
                Assert.True(RequestListener.chromeHandshakePerformed && Properties.Settings.Default.browserChromeInitialized);

                Assert.Equal(new[] { "exact", "afas" }, JObject.Parse(await Call("agents"))["native_processes"].ToObject<string[]>());
            });
        }

        [Fact]
        public void WebsiteFromTheActiveBrowserSetsTheHostAndWritesThePreviousSitesLog()
        {
            TestHost.Ui(async () =>
            {
                await Call("log/website", "{\"hostname\":\"first.example\",\"url\":\"https://first.example/\",\"browser\":\"chrome\"}");
                Assert.Equal("first.example", Detection.detBrowserHostname);
                for (int i = 0; i < 2; i++)
                    Detection.ForegroundUpdated(browser, IntPtr.Zero, "Chrome", browser.MainModule.FileName);

                await Call("log/website", "{\"hostname\":\"second.example\",\"url\":\"https://second.example/\",\"browser\":\"chrome\"}");
                Assert.Equal("second.example", Detection.detBrowserHostname);
                await TestHost.WaitFor(() => DetectionTests.LogOf("https://first.example") != null);
                Assert.Equal(2, (int)DetectionTests.LogOf("https://first.example")["duration"]);
            });
        }

        [Fact]
        public void GmailViewLooksTheConversationUp()
        {
            TestHost.Ui(async () =>
            {
                await Call("log/email/gmail/view", "{\"conversationId\":\"thread-17\"}");
                await TestHost.WaitFor(() => Detection.detEmailConversationId == "thread-17");
                Assert.Equal("Offerte verbouwing", Detection.detEmailSubject);
                Assert.Equal("piet@bakkerijsmit.example", Detection.detEmailEmail);
                Assert.Equal(MailClient.GMAIL, Detection.detEmailClient);
            });
        }

        [Fact]
        public void WordMirrorsExcelAndMessageShowsTheTooltip()
        {
            TestHost.Ui(async () =>
            {
                await Call("log/word/web", "{\"docid\":\"w1\",\"filename\":\"Plan.docx\",\"docname\":\"Plan\"}");
                Assert.Equal("Plan.docx", Detection.detWordFilename);
                Assert.Equal("", Detection.detExcelFilename);

                await Call("log/excel/web", "{\"docid\":\"x1\",\"filename\":\"Budget.xlsx\",\"docname\":\"Budget\"}");
                Assert.Equal("Budget.xlsx", Detection.detExcelFilename);
                Assert.Null(Detection.detWordFilename);

                await Call("message", "{\"message\":\"Hello from the add-in\",\"timeout\":2000}");
                // Mono draws the shown tooltip in a window of its own.
                System.Windows.Forms.Control shown = TestHost.Get<System.Windows.Forms.Control>(Tooltip.toolTip, "tooltip_window");
                Assert.True(shown.Visible);
                Assert.Equal("Hello from the add-in", shown.Text);
            });
        }
    }
}
