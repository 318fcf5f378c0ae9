using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarreRia;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("GarreRia.Tests.ExitLast", "GarreRia.Tests")]

namespace GarreRia.Tests
{
    /// <summary>
    /// The API stand-in, started once in-process, and the one UI thread every test runs on.
    /// </summary>
    static class TestHost
    {
        public static readonly ApiServer.Server Api;
        static SynchronizationContext ui;

        static TestHost()
        {
            Api = new ApiServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            int port = FreePort();
            Api.Start(port);
            Requests.serverUrl = "http://localhost:" + port + "/";
            Properties.Settings.Default.token = "";
            Properties.Settings.Default.listeningPort = 0;
            Translation.Init();
            // What the program asks to open is in its log; no browser is on this machine.
            Logs.loggingEnabled = true;

            // The UI thread must not touch this class's statics while this constructor runs.
            var ready = new ManualResetEvent(false);
            SynchronizationContext context = null;
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                context = SynchronizationContext.Current;
                ready.Set();
                // The program's exit ends a message loop; the next test gets a new one.
                while (true) Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            ui = context;
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Runs a test body on the UI thread, as the program's own code runs.
        /// </summary>
        public static void Ui(Func<Task> body, int seconds = 60)
        {
            var done = new TaskCompletionSource<bool>();
            ui.Post(async _ =>
            {
                try { await body(); done.SetResult(true); }
                catch (Exception ex) { done.SetException(ex); }
            }, null);
            if (!done.Task.Wait(seconds * 1000))
                throw new TimeoutException("The UI thread did not finish in " + seconds + " s");
        }

        /// <summary>
        /// Runs a test body with a portal this machine cannot reach answered by the handler given.
        /// </summary>
        public static void WithPortal(Portal portal, Func<Task> body)
        {
            HttpClient kept = Requests.httpClient;
            Requests.httpClient = new HttpClient(portal);
            try { Ui(body); }
            finally { Requests.httpClient = kept; }
        }

        /// <summary>
        /// Runs a sign-in as the program does it: with no session open. The session is back after.
        /// </summary>
        public static void SignedOut(Func<Task> body)
        {
            string session = Auth.token;
            Auth.token = null;
            try { Ui(body); }
            finally { Auth.token = session; }
        }

        /// <summary>
        /// Starts a request while the service's address points at a port nobody listens on.
        /// </summary>
        public static T Unreachable<T>(Func<T> request)
        {
            string server = Requests.serverUrl;
            Requests.serverUrl = "http://localhost:" + FreePort() + "/";
            try { return request(); }
            finally { Requests.serverUrl = server; }
        }

        public static bool WasOpened(string url)
        {
            return Logs.generalLogs.ToArray().Any(log => log.EndsWith("Open " + url));
        }

        public static void Set(Type owner, string field, object value)
        {
            owner.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Calls a form's event handler, as a click does.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// A copy of what the API stand-in holds, taken while no request is changing it.
        /// </summary>
        public static JObject[] Stored(string collection)
        {
            lock (Api.state)
                return Api.Collection(collection).Cast<JObject>().ToArray();
        }

        /// <summary>
        /// A shown window large enough for the menu to stand beside it.
        /// </summary>
        public static Form Window()
        {
            Form window = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(50, 50), Size = new System.Drawing.Size(700, 500) };
            window.Show();
            return window;
        }

        public static async Task WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            for (int waited = 0; !condition(); waited += 50)
            {
                if (waited > milliseconds) throw new TimeoutException("Condition not met");
                await Task.Delay(50);
            }
        }

        static bool started;

        /// <summary>
        /// Signs the paid user in and starts the program behind the subscription check, once.
        /// </summary>
        public static void StartProgram()
        {
            if (started) return;
            started = true;
            Api.SetSubscription("anna@example.com", "timesheets");
            Ui(async () =>
            {
                Assert.Equal("success", await Auth.LegacyLogin("anna@example.com", "welcome1"));
                Auth.Init(new frmLogin());
                await WaitFor(() => Forms.frmMain != null, 30000);
                await WaitFor(() => DayDetection.currentDayId.HasValue, 30000);
            });
        }
    }

    /// <summary>
    /// Answers a portal that this machine cannot reach; the rest goes through to the stand-in.
    /// </summary>
    class Portal : HttpClientHandler
    {
        readonly string host;
        readonly Func<HttpRequestMessage, string> answer;
        public readonly List<string> received = new List<string>();

        public Portal(string host, Func<HttpRequestMessage, string> answer)
        {
            this.host = host;
            this.answer = answer;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.RequestUri.Host != host)
                return await base.SendAsync(request, cancellationToken);

            received.Add(request.Method + " " + request.RequestUri.PathAndQuery + " " + (request.Content == null ? "" : await request.Content.ReadAsStringAsync()));
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer(request)) };
        }
    }

    /// <summary>
    /// The tests that end the program run after all others, by name among themselves.
    /// </summary>
    public class ExitLast : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains("ExitTests") ? 1 : 0);
        }

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
