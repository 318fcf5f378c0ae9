using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// The small menu beside the active window: switch recording off, or tag the activity.
    /// </summary>
    public partial class frmMenu : Form
    {
        public bool frmShown = false;
        public bool suggestionTooltipShown = false;

        public frmMenu()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        /// <summary>
        /// Showing the menu must not take the focus from the window it stands beside.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        /// <summary>
        /// Checked with every detection run: shown while Conditions.MenuFormShown holds, at the
        /// top right of the active window.
        /// </summary>
        public void UpdateVisibility()
        {
            frmShown = Conditions.MenuFormShown();
            Opacity = frmShown ? 1 : 0;
            // Where the window system draws no opacity, the hidden menu must not be seen either.
            Visible = frmShown;

            if (frmShown)
            {
                Rectangle edges = Functions.GetDetectedProcessRect();
                Left = edges.Width - Width - 120;
                Top = edges.Top;
            }

            // First-use tips: the first that holds is shown; the record and suggestion tips once.
            if (Conditions.MenuTooltipButtonToRecord())
            {
                Reminders.menuTooltipShown = true;
                Tooltip.Show(Translation.Get("TOOLTIP_RECORD", "form.frmmenu"), 6000, "menu", null, "");
            }
            else if (Conditions.ShowShouldTagTooltip())
            {
                Tooltip.Show(Translation.Get("TOOLTIP_SHOULD_TAG", "form.frmtag"), 6000, null, Forms.frmTag, "");
            }
            else if (Conditions.MenuTooltipRecordingDisabled())
            {
                Tooltip.Show(Translation.Get("TOOLTIP_RECORDING_DISABLED", "form.frmmenu"), 6000, "menu", null, "");
            }
            else if (Conditions.MenuTooltipSuggestionAvailible())
            {
                suggestionTooltipShown = true;
                Tooltip.Show(Translation.Get("TOOLTIP_SUGGESTION", "form.frmmenu"), 6000, "menu", null, "");
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (Conditions.CanToggleRecordingStatus())
            {
                Detection.SetDetection(false);
                ActiveProcess.Focus();
            }
        }

        private void btnTag_Click(object sender, EventArgs e)
        {
            if (Conditions.CanToggleRecordingStatus())
            {
                Forms.frmTag.ShowForm();
            }
        }
    }
}
