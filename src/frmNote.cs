using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace GarreRia
{
    /// <summary>
    /// A note for the current day, stored with the service.
    /// </summary>
    public partial class frmNote : Form
    {
        public frmNote()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public void ShowForm()
        {
            txtNote.Text = "";
            FormPosition.AboveBar(this);
            Show();
            txtNote.Focus();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            string body = JsonConvert.SerializeObject(new { day_id = DayDetection.currentDayId, text = txtNote.Text });
            if (await Requests.Execute("post", "notes", body) is string)
                Hide();
        }
    }
}
