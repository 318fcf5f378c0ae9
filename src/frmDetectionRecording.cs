using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Explains why the activity is not detected, and records the window with screenshots every
    /// few seconds once the user starts it.
    /// </summary>
    public partial class frmDetectionRecording : Form
    {
        private static string translationResource = "form.frmdetectionrecording";

        private DetectionRecordingType type;
        private DetectionRecordingReason reason;
        private string identifier;
        private IntPtr windowHandle;

        internal frmDetectionRecording(DetectionRecordingType type, string identifier, DetectionRecordingReason reason, string title, IntPtr windowHandle)
        {
            InitializeComponent();
            Translation.ProcessForm(this);

            this.type = type;
            this.identifier = identifier;
            this.reason = reason;
            this.windowHandle = windowHandle;

            lblExplanation.Text = Translation.Get(reason == DetectionRecordingReason.UNSUPPORTED_APP ? "EXPLANATION_UNSUPPORTED" : "EXPLANATION_BROKEN", translationResource, new string[] { title ?? identifier });
            btnStop.Enabled = false;
        }

        private async void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            if (await DetectionRecording.StartRecording(type, reason, identifier, windowHandle))
            {
                btnStop.Enabled = true;
                tmrSnapshot.Enabled = true;
            }
            else
            {
                btnStart.Enabled = true;
                lblExplanation.Text = Translation.Get("RECORDING_FAILED", translationResource);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            DetectionRecording.recordingStatus = false;
            Close();
        }

        /// <summary>
        /// Takes the recorded window's picture until the recording is stopped.
        /// </summary>
        private async void tmrSnapshot_Tick(object sender, EventArgs e)
        {
            if (!DetectionRecording.recordingStatus)
            {
                tmrSnapshot.Enabled = false;
                return;
            }

            Rectangle edges = Functions.GetDetectedProcessRect(DetectionRecording.recordingWindowHandle);
            Rectangle area = Rectangle.FromLTRB(edges.Left, edges.Top, edges.Width, edges.Height);
            if (area.Width <= 0 || area.Height <= 0)
                area = Screen.PrimaryScreen.Bounds;

            Bitmap screenshot = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(screenshot))
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);

            try
            {
                await DetectionRecording.PerformSnapshot(screenshot);
            }
            catch (Exception ex)
            {
                // A failed fetch of the upload URLs answers no string; the next tick tries again.
                Logs.Log(ex);
            }
        }
    }
}
