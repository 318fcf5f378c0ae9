using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Shows a short text beside the bar for a given time.
    /// </summary>
    class Tooltip
    {
        internal static ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Safe from any thread: the tooltip is shown on the thread that owns frmMain.
        /// </summary>
        public static void InvokeShow(string text, int duration, string target = null)
        {
            if (Forms.frmMain == null || !Forms.frmMain.IsHandleCreated) return;

            Forms.frmMain.BeginInvoke((MethodInvoker)delegate { Show(text, duration, target, null, ""); });
        }

        /// <summary>
        /// target "main" (or none) places it above the bar, anchor beside another control; title is
        /// shown above the text when not empty.
        /// </summary>
        public static void Show(string text, int duration, string target, Control anchor, string title)
        {
            Control owner = anchor ?? (target == "menu" && Forms.frmMenu != null ? (Control)Forms.frmMenu : Forms.frmMain);
            toolTip.ToolTipTitle = title ?? "";
            toolTip.Show(text, owner, 0, -40, duration);
        }
    }
}
