using System;
using System.Windows.Forms;
using JsonApiSerializer;
using Newtonsoft.Json;

namespace GarreRia
{
    /// <summary>
    /// Today's activity logs at the service, shown above the bar while the record button is
    /// hovered.
    /// </summary>
    public partial class frmTimeline : Form
    {
        public bool mouseEnterred = false;

        public frmTimeline()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public async void ShowForm()
        {
            FormPosition.AboveBar(this);
            Show();

            lstLogs.Items.Clear();
            object response = await Requests.Execute("get", "logs?day_id=eq:" + DayDetection.currentDayId);
            if (response is string)
            {
                foreach (Log log in JsonConvert.DeserializeObject<Log[]>((string)response, new JsonApiSerializerSettings()))
                    lstLogs.Items.Add(log.started_at.ToString("HH:mm") + " - " + log.ended_at.ToString("HH:mm") + "  " + log.status);
            }
        }

        public void HideForm()
        {
            Hide();
        }
    }
}
