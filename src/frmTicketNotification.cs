using System.Windows.Forms;

namespace GarreRia
{
    public partial class frmTicketNotification : Form
    {
        public frmTicketNotification()
        {
            InitializeComponent();
        }
    }
}
