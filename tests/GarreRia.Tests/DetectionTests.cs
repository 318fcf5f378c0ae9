using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarreRia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// The foreground processes are real processes, named as the program would see them.
    /// </summary>
    public class DetectionTests : IDisposable
    {
        readonly Process editor = Named("gedit");
        readonly Process terminal = Named("xterm");

        public DetectionTests()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                // Each test decides what is in front; the bar's own timer would ask X instead.
                Forms.frmMain.tmrProcessDetection.Enabled = false;
                Detection.ForegroundUpdated(terminal, IntPtr.Zero, "bash", "");
                Detection.SetDetection(true);
            });
        }

        public void Dispose()
        {
            foreach (Process process in new[] { editor, terminal })
                process.Kill();
        }

        public static Process Named(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "garreria-tests");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            if (!File.Exists(path))
            {
                    File.Copy("/bin/sleep", path);
                Process.Start("chmod", "+x " + path).WaitForExit();
            }
            int id = Process.Start(path, "120").Id;
            // Until the child has started the copy, it still carries the test runner's name.
            for (int tries = 0; tries < 200 && Process.GetProcessById(id).ProcessName != name; tries++)
                System.Threading.Thread.Sleep(10);
            return Process.GetProcessById(id);
        }

        /// <summary>
        /// The stored log whose content names this; logs of earlier steps may still be arriving.
        /// </summary>
        public static JObject LogOf(string d) => TestHost.Stored("logs").LastOrDefault(l => (string)l["content"]["context"]["d"] == d);

        static void InFront(Process process, string title, int seconds)
        {
            for (int i = 0; i < seconds; i++)
                Detection.ForegroundUpdated(process, IntPtr.Zero, title, process.MainModule.FileName);
        }

        [Fact]
        public void NewForegroundProcessWritesOneLogOfThePreviousActivity()
        {
            TestHost.Ui(async () =>
            {
                InFront(editor, "report.txt - gedit", 3);
                InFront(terminal, "bash", 1);
                await TestHost.WaitFor(() => LogOf("report.txt - gedit") != null);

                JObject log = LogOf("report.txt - gedit");
                Assert.Equal("gedit", (string)log["process"]);
                Assert.Equal(3, (int)log["duration"]);
                Assert.Equal(DayDetection.currentDayId, (int)log["day_id"]);
                Assert.Equal("native", (string)log["content"]["source"]["id"]);
                Assert.Equal("report.txt - gedit", (string)log["content"]["context"]["d"]);
                Assert.Equal(3, (DateTime.Parse((string)log["ended_at"]) - DateTime.Parse((string)log["started_at"])).TotalSeconds);
            });
        }

        [Fact]
        public void OwnWindowInFrontKeepsTheActivityAndAbsentSecondsDoNotCount()
        {
            TestHost.Ui(async () =>
            {
                InFront(editor, "tender.txt - gedit", 2);
                InFront(Process.GetCurrentProcess(), "Tag", 2);
                Assert.True(Detection.selfActive);
                Assert.Equal("native:gedit", Tags.CurrentActivityKey());

                AbsenceDetection.absenceThreshold = -1;
                InFront(editor, "tender.txt - gedit", 3);
                AbsenceDetection.absenceThreshold = 300;
                InFront(editor, "tender.txt - gedit", 1);
                InFront(terminal, "bash", 1);
                await TestHost.WaitFor(() => LogOf("tender.txt - gedit") != null);
                Assert.Equal(3, (int)LogOf("tender.txt - gedit")["duration"]);
            });
        }

        [Fact]
        public void NoLogWhileRecordingIsOff()
        {
            TestHost.Ui(async () =>
            {
                Detection.SetDetection(false);
                InFront(editor, "notes.txt - gedit", 3);
                InFront(terminal, "bash", 1);
                await System.Threading.Tasks.Task.Delay(500);
                Assert.Null(LogOf("notes.txt - gedit"));
                Detection.SetDetection(true);
            });
        }

        [Fact]
        public void StoppingRecordingWritesTheRunningLog()
        {
            TestHost.Ui(async () =>
            {
                InFront(editor, "minutes.txt - gedit", 2);
                Detection.SetDetection(false);
                await TestHost.WaitFor(() => LogOf("minutes.txt - gedit") != null);
                Assert.Equal(2, (int)LogOf("minutes.txt - gedit")["duration"]);
                Detection.SetDetection(true);
            });
        }
    }
}
