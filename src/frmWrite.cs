using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace GarreRia
{
    /// <summary>
    /// Time written by hand for a contact on the current day.
    /// </summary>
    public partial class frmWrite : Form
    {
        public frmWrite()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        /// <summary>
        /// Opens with the given contact and description; nulls open it empty.
        /// </summary>
        public void ShowForm(object contact, object description)
        {
            FormContacts.Fill(cmbContact, contact as ContactObject);
            txtDescription.Text = description as string ?? "";
            dtpStart.Value = DateTime.Now.AddHours(-1);
            dtpEnd.Value = DateTime.Now;
            FormPosition.AboveBar(this);
            Show();
        }

        public void ContactCreated(ContactObject contact)
        {
            FormContacts.Fill(cmbContact, contact);
        }

        private void lnkNewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frmContact("", "writeForm").Show();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            string body = JsonConvert.SerializeObject(new
            {
                day_id = DayDetection.currentDayId,
                contact_id = (cmbContact.SelectedItem as ContactObject)?.id,
                description = txtDescription.Text,
                started_at = Appointments.Format(DateTime.Today + dtpStart.Value.TimeOfDay),
                ended_at = Appointments.Format(DateTime.Today + dtpEnd.Value.TimeOfDay)
            });

            if (await Requests.Execute("post", "time-entries", body) is string)
            {
                Timeline.UpdateTimelineData();
                Hide();
            }
        }
    }
}
