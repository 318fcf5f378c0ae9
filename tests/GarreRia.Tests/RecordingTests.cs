using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    public class RecordingTests
    {
        /// <summary>
        /// Answers the recordings portal, which this machine cannot reach; the rest goes through.
        /// </summary>
        class Portal : HttpClientHandler
        {
            public readonly List<string> received = new List<string>();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (request.RequestUri.Host != "app.worktracker.example")
                    return await base.SendAsync(request, cancellationToken);

                received.Add(request.Method + " " + request.RequestUri.AbsolutePath + " " + (request.Content == null ? "" : await request.Content.ReadAsStringAsync()));
                string answer = request.RequestUri.AbsolutePath == "/api/recordings" ? "{\"recording_id\":\"r1\"}"
                    : request.Method == HttpMethod.Get ? "{\"screenshot\":{\"uuid\":\"s1\",\"url\":\"http://localhost:1/upload\"}}" : "{}";
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer) };
            }
        }

        [Fact]
        public void RecordingFormStartsTheRecordingAndSendsSnapshotsUntilStopped()
        {
            TestHost.StartProgram();
            Portal portal = new Portal();
            HttpClient kept = Requests.httpClient;
            Requests.httpClient = new HttpClient(portal);
            try
            {
                TestHost.Ui(async () =>
                {
                    Forms.frmMain.tmrProcessDetection.Enabled = false;
                    Detection.activeProcessTitle = "Ledger Pro";
                    Detection.activeProcessName = "ledgerpro";
                    frmDetectionRecording form = new frmDetectionRecording(DetectionRecordingType.NATIVE, "ledgerpro", DetectionRecordingReason.UNSUPPORTED_APP, "Ledger Pro", IntPtr.Zero);
                    form.Show();
                    form.btnStart.PerformClick();
                    await TestHost.WaitFor(() => DetectionRecording.recordingStatus);
                    Assert.Equal("r1", DetectionRecording.recordingId);
                    Assert.Contains("\"identifier\":\"ledgerpro\"", portal.received[0]);

                    TestHost.Click(form, "tmrSnapshot_Tick");
                    await TestHost.WaitFor(() => portal.received.Exists(r => r.StartsWith("POST /api/recordings/snapshots/r1")));
                    Assert.Contains("\"title\":\"Ledger Pro\"", portal.received.Find(r => r.StartsWith("POST /api/recordings/snapshots/r1")));

                    form.btnStop.PerformClick();
                    Assert.False(DetectionRecording.recordingStatus);
                    Assert.True(form.IsDisposed);
                });
            }
            finally
            {
                Requests.httpClient = kept;
            }
        }
    }
}
