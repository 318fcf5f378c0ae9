using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Shows an appointment to confirm: its description, times and contact.
    /// </summary>
    public partial class frmAppointments : Form
    {
        private AppointmentObject appointment;

        public frmAppointments()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        /// <summary>
        /// Opens with the active appointment, if any; LoadAppointmentData shows another one.
        /// </summary>
        public void ShowForm(object appointment = null)
        {
            LoadAppointmentData(appointment ?? Appointments.activeAppointment, false);
            FormPosition.AboveBar(this);
            Show();
        }

        /// <summary>
        /// passed: the appointment's end has passed, and confirming ends it.
        /// </summary>
        public void LoadAppointmentData(object appointment, bool passed)
        {
            this.appointment = appointment as AppointmentObject;
            btnConfirm.Enabled = this.appointment != null;
            txtDescription.Text = this.appointment?.description ?? "";
            lblTimes.Text = this.appointment == null ? Translation.Get("NO_APPOINTMENT", "form.frmappointments") : this.appointment.started_at + " - " + this.appointment.ended_at;
            FormContacts.Fill(cmbContact, this.appointment?.contact);
        }

        public void ContactCreated(ContactObject contact)
        {
            FormContacts.Fill(cmbContact, contact);
        }

        private void lnkNewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frmContact("", "appointmentForm").Show();
        }

        private async void btnConfirm_Click(object sender, EventArgs e)
        {
            ContactObject contact = cmbContact.SelectedItem as ContactObject;
            appointment.description = txtDescription.Text;
            appointment.contact = contact;
            appointment.contact_id = contact?.id;

            if (await Appointments.Confirm(appointment))
                Hide();
        }
    }
}
