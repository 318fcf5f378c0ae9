using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// The ticket open in the web ticket system, and its name at the service.
    /// </summary>
    public partial class frmTicket : Form
    {
        public frmTicket()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public async void ShowForm()
        {
            FormPosition.AboveBar(this);
            Show();

            if (Tickets.ticketId == null)
                return;

            lblTicket.Text = Tickets.ticketId + ": " + (await Tickets.GetTicketData(Tickets.ticketId)).name;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
