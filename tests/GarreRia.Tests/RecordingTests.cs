using System;
using System.Net.Http;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void RecordingFormStartsTheRecordingAndSendsSnapshotsUntilStopped()
        {
            TestHost.StartProgram();
            Portal portal = new Portal("app.worktracker.example", request => request.RequestUri.AbsolutePath == "/api/recordings" ? "{\"recording_id\":\"r1\"}"
                : request.Method == HttpMethod.Get ? "{\"screenshot\":{\"uuid\":\"s1\",\"url\":\"http://localhost:1/upload\"}}" : "{}");
            TestHost.WithPortal(portal, async () =>
            {
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Detection.activeProcessTitle = "Cash Book";
                Detection.activeProcessName = "cashbook";
                frmDetectionRecording form = new frmDetectionRecording(DetectionRecordingType.NATIVE, "cashbook", DetectionRecordingReason.UNSUPPORTED_APP, "Cash Book", IntPtr.Zero);
                form.Show();
                TestHost.Get<Button>(form, "btnStart").PerformClick();
                await TestHost.WaitFor(() => DetectionRecording.recordingStatus);
                Assert.Equal("r1", DetectionRecording.recordingId);
                Assert.Contains("\"identifier\":\"cashbook\"", portal.received[0]);

                TestHost.Click(form, "tmrSnapshot_Tick");
                await TestHost.WaitFor(() => portal.received.Exists(r => r.StartsWith("POST /api/recordings/snapshots/r1")));
                Assert.Contains("\"title\":\"Cash Book\"", portal.received.Find(r => r.StartsWith("POST /api/recordings/snapshots/r1")));

                TestHost.Get<Button>(form, "btnStop").PerformClick();
                Assert.False(DetectionRecording.recordingStatus);
                Assert.True(form.IsDisposed);
            });
        }
    }
}
