using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// A phone call registered by hand: started, given a contact, stopped and stored.
    /// </summary>
    public partial class frmPhoneCalls : Form
    {
        private static string translationResource = "form.frmphonecalls";

        public frmPhoneCalls()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public void ShowForm(object call)
        {
            UpdateState();
            FormPosition.AboveBar(this);
            Show();
        }

        private void UpdateState()
        {
            bool running = PhoneCalls.manualPhoneCall != null;
            lblStatus.Text = Translation.Get(running ? "CALL_RUNNING" : "NO_CALL", translationResource);
            btnStart.Enabled = !running;
            btnStop.Enabled = running;
            FormContacts.Fill(cmbContact, PhoneCalls.manualPhoneCall?.contact);
            Forms.frmMain.UpdateRecordImage();
        }

        public void ContactCreated(ContactObject contact)
        {
            FormContacts.Fill(cmbContact, contact);
        }

        private void lnkNewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frmContact("", "phoneCallForm").Show();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            PhoneCalls.manualPhoneCall = new PhoneCallObject { manual = true, started_at = Appointments.Format(DateTime.Now) };
            UpdateState();
        }

        private async void btnStop_Click(object sender, EventArgs e)
        {
            PhoneCallObject call = PhoneCalls.manualPhoneCall;
            call.contact = cmbContact.SelectedItem as ContactObject;
            call.contact_id = call.contact?.id;
            call.ended_at = Appointments.Format(DateTime.Now);

            if (await PhoneCalls.Store(call))
            {
                PhoneCalls.manualPhoneCall = null;
                UpdateState();
                Hide();
            }
        }
    }
}
