using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Reminds the user of the onboarding at the service until it is done.
    /// </summary>
    public partial class frmOnboardingReminder : Form
    {
        public frmOnboardingReminder()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public void ShowForm()
        {
            FormPosition.AboveBar(this);
            Show();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Functions.OpenUrl(Partners.config.urls.portal + "onboarding");
        }

        private async void btnDone_Click(object sender, EventArgs e)
        {
            await Onboarding.Finish();
            Hide();
        }
    }
}
